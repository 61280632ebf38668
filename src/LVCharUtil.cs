namespace GeneXus.Programs {
   using System.Collections.Generic;

   /// <summary>
   /// Wraps a text at a width in characters. The text's own line breaks always start a new line; a
   /// longer line breaks at the last blank that keeps it within the width, and a word longer than
   /// the width is cut at the width. A final line break adds no empty line.
   /// </summary>
   public static class LVCharUtil
   {
      /// <summary>
      /// The number of lines of the wrapped text; an empty text has none.
      /// </summary>
      public static int LinesWrap( string text ,
                                   decimal width )
      {
         return Wrap( text, (int)width).Count ;
      }

      /// <summary>
      /// Line number line, counted from 1, of the wrapped text; "" past the last line.
      /// </summary>
      public static string GetLineWrap( string text ,
                                        short line ,
                                        int width )
      {
         List<string> lines = Wrap( text, width);
         return ( line >= 1 && line <= lines.Count ) ? lines[line-1] : "" ;
      }

      private static List<string> Wrap( string text ,
                                        int width )
      {
         List<string> lines = new List<string>( ) ;
         string[] paragraphs = text.Replace( "\r\n", "\n").Split( '\n');
         int count = text.EndsWith( "\n") ? paragraphs.Length-1 : paragraphs.Length;
         for ( int i = 0 ; i < count && text.Length > 0 ; i++ )
         {
            string rest = paragraphs[i];
            while ( rest.Length > width )
            {
               int blank = rest.LastIndexOf( ' ', width);
               if ( blank > 0 )
               {
                  lines.Add( rest.Substring( 0, blank));
                  rest = rest.Substring( blank+1);
               }
               else
               {
                  lines.Add( rest.Substring( 0, width));
                  rest = rest.Substring( width);
               }
            }
            lines.Add( rest);
         }
         return lines ;
      }

   }

}
