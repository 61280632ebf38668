// Stand-in for the GeneXus .NET runtime: picture formatting, string functions and small utilities.
namespace GeneXus.Utils {
   using System;
   using System.Globalization;
   using System.IO;

   public class LocalUtil
   {
      /// <summary>
      /// Formats a number by a picture: Z a digit shown as a blank while leading, 9 a digit always
      /// shown, one . as decimal point (always a dot). The value is rounded to the picture's decimals
      /// and the result is as wide as the picture, e.g. 1234.5 with ZZZZ9.99 gives " 1234.50".
      /// </summary>
      public string Format( decimal value ,
                            string picture )
      {
         int point = picture.IndexOf( '.');
         int decimals = ( point < 0 ) ? 0 : picture.Length-point-1;
         decimal rounded = Math.Round( value, decimals, MidpointRounding.AwayFromZero);
         string digits = Math.Abs( rounded).ToString( "F" + decimals, CultureInfo.InvariantCulture);
         string intDigits = digits.Split( '.')[0].TrimStart( '0');
         string intPicture = ( point < 0 ) ? picture : picture.Substring( 0, point);
         string text = "";
         int d = intDigits.Length;
         for ( int p = intPicture.Length-1 ; p >= 0 ; p-- )
         {
            text = ( ( d > 0 ) ? intDigits[--d] : ( ( intPicture[p] == '9' ) ? '0' : ' ' ) ) + text;
         }
         text = intDigits.Substring( 0, d) + text;
         if ( rounded < 0 )
         {
            int first = text.Length-text.TrimStart( ).Length;
            text = ( first > 0 ) ? text.Substring( 0, first-1) + "-" + text.Substring( first) : "-" + text;
         }
         return ( point < 0 ) ? text : text + digits.Substring( digits.Length-decimals-1) ;
      }

      /// <summary>
      /// Picture 99/99/99 gives dd/MM/yy; an empty date gives blanks between the slashes.
      /// </summary>
      public string Format( DateTime value ,
                            string picture )
      {
         return ( value == DateTime.MinValue ) ? "  /  /  " : value.ToString( "dd'/'MM'/'yy", CultureInfo.InvariantCulture) ;
      }

      /// <summary>
      /// A string with the empty picture comes back as it is.
      /// </summary>
      public string Format( string value ,
                            string picture )
      {
         return value ;
      }

   }

   public static class StringUtil
   {
      /// <summary>
      /// Counts from 1; a range past either end is cut to the text.
      /// </summary>
      public static string Substring( string text ,
                                      int from ,
                                      int length )
      {
         int start = Math.Min( Math.Max( from-1, 0), text.Length);
         return text.Substring( start, Math.Max( 0, Math.Min( length, text.Length-start))) ;
      }

      public static string StringReplace( string text ,
                                          string oldValue ,
                                          string newValue )
      {
         return text.Replace( oldValue, newValue) ;
      }

      public static string Trim( string text ) => text.Trim( );

      public static string RTrim( string text ) => text.TrimEnd( );

      public static int StrCmp( string a ,
                                string b )
      {
         return Math.Sign( String.CompareOrdinal( a, b)) ;
      }

      public static string NewLine( ) => Environment.NewLine;

      /// <summary>
      /// The number with dec decimals, right-aligned in len characters.
      /// </summary>
      public static string Str( decimal value ,
                                int len ,
                                int dec )
      {
         return Math.Round( value, dec, MidpointRounding.AwayFromZero).ToString( "F" + dec, CultureInfo.InvariantCulture).PadLeft( len) ;
      }

   }

   public static class GXUtil
   {
      /// <summary>
      /// No event log here: the source and the exception go to standard error.
      /// </summary>
      public static void SaveToEventLog( string source ,
                                         Exception e )
      {
         Console.Error.WriteLine( source + ": " + e);
      }

   }

   public static class GXDbFile
   {
      public static string PathToUrl( string path )
      {
         return String.IsNullOrEmpty( path) ? "" : new Uri( Path.GetFullPath( path)).AbsoluteUri ;
      }

   }

   public class ProcessInterruptedException : Exception
   {
   }

}
