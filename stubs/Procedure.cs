// Stand-in for the GeneXus .NET runtime: the base of a procedure, with its report printer.
namespace GeneXus.Procedure {
   using GeneXus.Application;
   using GeneXus.Printer;

   public abstract class GXProcedure
   {
      protected IGxContext context ;
      protected bool IsMain ;
      protected string Gx_out ;
      protected int Gx_line ;
      protected int Gx_page ;
      protected int P_lines ;
      protected int lineHeight ;
      protected int gxXPage ;
      protected int gxYPage ;
      private GxPdfReport reportHandler ;

      public abstract void initialize( );

      /// <summary>
      /// The report handler of this run, made on first use; endPrinter lets the next run make a new one.
      /// </summary>
      protected IReportHandler getPrinter( )
      {
         if ( reportHandler == null )
         {
            reportHandler = new GxPdfReport( ) ;
         }
         return reportHandler ;
      }

      /// <summary>
      /// Takes pageWidth x pageLength as twips and sets gxXPage and gxYPage to the page's size in
      /// report units of 1/100 inch. Whatever the output (PDF, PRN, SCR), the report goes to a PDF file.
      /// </summary>
      protected bool initPrinter( string output ,
                                  int xPage ,
                                  int yPage ,
                                  string iniFile ,
                                  string form ,
                                  string printer ,
                                  int mode ,
                                  int orientation ,
                                  int pageSize ,
                                  int pageLength ,
                                  int pageWidth ,
                                  int scale ,
                                  int copies ,
                                  int defSrc ,
                                  int quality ,
                                  int color ,
                                  int duplex )
      {
         getPrinter( ) ;
         gxXPage = pageWidth*100/1440;
         gxYPage = pageLength*100/1440;
         reportHandler.SetPageSize( gxXPage, gxYPage);
         return true ;
      }

      protected void endPrinter( )
      {
         reportHandler = null;
      }

      // The PDF is complete when GxEndDocument returns: nothing to wait for.
      protected void waitPrinterEnd( )
      {
      }

      // A caller may go on after the procedure, so the process is not ended.
      protected void exitApplication( )
      {
      }

   }

}
