// Stand-in for the GeneXus .NET runtime: the report handler, which draws each page with PDFsharp
// and writes the document to <document name>.pdf in the working directory.
namespace GeneXus.Printer {
   using System;
   using System.IO;
   using PdfSharp.Drawing;
   using PdfSharp.Fonts;
   using PdfSharp.Pdf;

   public interface IReportHandler
   {
      void GxClearAttris( );
      void GxSetDocName( string name );
      void setModal( bool modal );
      void setPageLines( int lines );
      void setLineHeight( int height );
      void setM_top( int top );
      void setM_bot( int bottom );
      void setPage( int page );
      void GxStartPage( );
      void GxEndPage( );
      void GxEndDocument( );
      void GxAttris( string fontName, int fontSize, bool bold, bool italic, bool underline, bool strike, int pen, int foreRed, int foreGreen, int foreBlue, int backMode, int backRed, int backGreen, int backBlue );
      void GxDrawText( string text, int left, int top, int right, int bottom, int align, int htmlFormat, int border );
      void GxDrawRect( int left, int top, int right, int bottom, int pen, int foreRed, int foreGreen, int foreBlue, int backMode, int backRed, int backGreen, int backBlue, int styleTop, int styleBottom, int styleRight, int styleLeft, int cornerRadioTL, int cornerRadioTR, int cornerRadioBL, int cornerRadioBR );
      void GxDrawLine( int left, int top, int right, int bottom, int width, int red, int green, int blue, int style );
      void GxDrawBitMap( string bitmap, int left, int top, int right, int bottom );
   }

   /// <summary>
   /// A report unit is 1/100 inch, 0.72 pt. The report's fonts are not on these machines: every
   /// family is drawn in DejaVu Sans Condensed, regular or bold.
   /// </summary>
   public class GxPdfReport : IReportHandler
   {
      private const double Unit = 0.72;
      private readonly PdfDocument document = new PdfDocument( ) ;
      private XGraphics gfx ;
      private XFont font ;
      private XBrush textBrush ;
      private string docName = "Report";
      private int pageWidth ;
      private int pageHeight ;

      static GxPdfReport( )
      {
         if ( GlobalFontSettings.FontResolver == null )
         {
            GlobalFontSettings.FontResolver = new DejaVuFontResolver( ) ;
         }
      }

      public GxPdfReport( )
      {
         document.Options.CompressContentStreams = false;
         GxClearAttris( ) ;
      }

      public void SetPageSize( int width ,
                               int height )
      {
         pageWidth = width;
         pageHeight = height;
      }

      public void GxClearAttris( )
      {
         GxAttris( "Microsoft Sans Serif", 8, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255);
      }

      public void GxSetDocName( string name )
      {
         docName = name;
      }

      // The page length is kept by the procedure itself; these settings have nothing to do here.
      public void setModal( bool modal ) { }
      public void setPageLines( int lines ) { }
      public void setLineHeight( int height ) { }
      public void setM_top( int top ) { }
      public void setM_bot( int bottom ) { }
      public void setPage( int page ) { }

      public void GxStartPage( )
      {
         PdfPage page = document.AddPage( ) ;
         page.Width = XUnit.FromPoint( pageWidth*Unit);
         page.Height = XUnit.FromPoint( pageHeight*Unit);
         gfx = XGraphics.FromPdfPage( page);
         gfx.ScaleTransform( Unit);
      }

      /// <summary>
      /// With no page open this does nothing.
      /// </summary>
      public void GxEndPage( )
      {
         gfx?.Dispose( ) ;
         gfx = null;
      }

      public void GxEndDocument( )
      {
         GxEndPage( ) ;
         if ( document.PageCount > 0 )
         {
            document.Save( docName + ".pdf");
         }
      }

      public void GxAttris( string fontName ,
                            int fontSize ,
                            bool bold ,
                            bool italic ,
                            bool underline ,
                            bool strike ,
                            int pen ,
                            int foreRed ,
                            int foreGreen ,
                            int foreBlue ,
                            int backMode ,
                            int backRed ,
                            int backGreen ,
                            int backBlue )
      {
         XFontStyleEx style = ( bold ? XFontStyleEx.Bold : 0 ) | ( italic ? XFontStyleEx.Italic : 0 ) | ( underline ? XFontStyleEx.Underline : 0 ) | ( strike ? XFontStyleEx.Strikeout : 0 );
         font = new XFont( fontName, fontSize/Unit, style);
         textBrush = new XSolidBrush( XColor.FromArgb( foreRed, foreGreen, foreBlue));
      }

      /// <summary>
      /// The low two bits of align place the text in its box: 0 left, 1 centre, 2 right.
      /// </summary>
      public void GxDrawText( string text ,
                              int left ,
                              int top ,
                              int right ,
                              int bottom ,
                              int align ,
                              int htmlFormat ,
                              int border )
      {
         XStringFormat format = ( ( align & 3 ) == 1 ) ? XStringFormats.TopCenter : ( ( ( align & 3 ) == 2 ) ? XStringFormats.TopRight : XStringFormats.TopLeft );
         if ( gfx != null && text.Length > 0 )
         {
            gfx.DrawString( text, font, textBrush, new XRect( left, top, right-left, bottom-top), format);
         }
      }

      /// <summary>
      /// Fills with the back colour when backMode is 1 and strokes with the pen width.
      /// </summary>
      public void GxDrawRect( int left ,
                              int top ,
                              int right ,
                              int bottom ,
                              int pen ,
                              int foreRed ,
                              int foreGreen ,
                              int foreBlue ,
                              int backMode ,
                              int backRed ,
                              int backGreen ,
                              int backBlue ,
                              int styleTop ,
                              int styleBottom ,
                              int styleRight ,
                              int styleLeft ,
                              int cornerRadioTL ,
                              int cornerRadioTR ,
                              int cornerRadioBL ,
                              int cornerRadioBR )
      {
         XPen xpen = ( pen > 0 ) ? new XPen( XColor.FromArgb( foreRed, foreGreen, foreBlue), pen) : null;
         XBrush brush = ( backMode == 1 ) ? new XSolidBrush( XColor.FromArgb( backRed, backGreen, backBlue)) : null;
         if ( gfx != null && ( xpen != null || brush != null ) )
         {
            gfx.DrawRectangle( xpen, brush, new XRect( left, top, right-left, bottom-top));
         }
      }

      public void GxDrawLine( int left ,
                              int top ,
                              int right ,
                              int bottom ,
                              int width ,
                              int red ,
                              int green ,
                              int blue ,
                              int style )
      {
         gfx?.DrawLine( new XPen( XColor.FromArgb( red, green, blue), width), left, top, right, bottom);
      }

      /// <summary>
      /// Draws the image file into its box; an empty or missing path draws nothing.
      /// </summary>
      public void GxDrawBitMap( string bitmap ,
                                int left ,
                                int top ,
                                int right ,
                                int bottom )
      {
         if ( gfx != null && ! String.IsNullOrEmpty( bitmap) && File.Exists( bitmap) )
         {
            gfx.DrawImage( XImage.FromFile( bitmap), left, top, right-left, bottom-top);
         }
      }

   }

   internal class DejaVuFontResolver : IFontResolver
   {
      public FontResolverInfo ResolveTypeface( string familyName ,
                                               bool bold ,
                                               bool italic )
      {
         return new FontResolverInfo( bold ? "DejaVuSansCondensed-Bold" : "DejaVuSansCondensed") ;
      }

      public byte[] GetFont( string faceName )
      {
         return File.ReadAllBytes( "/usr/share/fonts/truetype/dejavu/" + faceName + ".ttf") ;
      }

   }

}
