/*
 * Tests the receipt report end to end, along with two helpers. Most tests go through Print, which
 * deletes the old PDF and runs arcomprobantealkitodocfeimpresora.Main with output, company 900, a
 * date, a receipt id and the file name. Print then reads the written pages with PdfPig, and the
 * tests assert on text, word positions and page count. Each receipt id loaded by TestRows covers a
 * different case. All tests share one collection, so they never write the same file at the same
 * time.
 */
namespace GeneXus.Programs.Tests {
   using System;
   using System.IO;
   using System.Linq;
   using System.Threading;
   using GeneXus.Application;
   using GeneXus.Data;
   using Npgsql;
   using UglyToad.PdfPig;
   using UglyToad.PdfPig.Content;
   using Xunit;

   /// <summary>
   /// Loads the tests' own rows (data.sql) once, on the database that db/setup.sh prepared.
   /// </summary>
   public class TestRows
   {
      /// <summary>
      /// xUnit builds this fixture once, before the first test of the collection. The whole
      /// data.sql file runs as a single command. The connection is then closed, and each test opens
      /// its own.
      /// </summary>
      public TestRows( )
      {
         GxContext context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         using ( NpgsqlCommand cmd = new NpgsqlCommand( File.ReadAllText( "data.sql"), context.GetDataStore( "Default").Connection) )
         {
            cmd.ExecuteNonQuery( ) ;
         }
         context.CloseConnections( ) ;
      }

   }

   /// <summary>
   /// This name ties the collection to the attribute on ReceiptTests, and ICollectionFixture makes
   /// xUnit create TestRows for it.
   /// </summary>
   [CollectionDefinition( "RComprobante.pdf")]
   public class PdfCollection : ICollectionFixture<TestRows>
   {
   }

   /// <summary>
   /// Every run writes RComprobante.pdf in the working directory, so the tests run one at a time.
   /// </summary>
   [Collection( "RComprobante.pdf")]
   public class ReceiptTests
   {
      private const string Pdf = "RComprobante.pdf";
      /// <summary>
      /// The same day as the date string Print passes to Main, so direct calls and Main print the
      /// same data.
      /// </summary>
      private static readonly DateTime FechaAlta = new DateTime( 2026, 12, 1);

      private static Page[] Print( long FECabId )
      {
         // Deleting first means a run that writes nothing makes Pages throw, instead of passing on
         // a previous test's PDF.
         File.Delete( Pdf);
         Assert.Equal( 0, arcomprobantealkitodocfeimpresora.Main( new string[] { "PDF", "900", "2026-12-01", FECabId.ToString( ), Pdf }));
         return Pages( ) ;
      }

      private static Page[] Pages( )
      {
         // Reading all bytes first releases the file, so the next test's File.Delete is not
         // blocked by an open handle.
         using ( PdfDocument document = PdfDocument.Open( File.ReadAllBytes( Pdf)) )
         {
            return document.GetPages( ).ToArray( ) ;
         }
      }

      /// <summary>
      /// Pages are joined with no separator, so a phrase split across pages could run together.
      /// </summary>
      private static string Text( Page[] pages ) => String.Concat( pages.Select( p => p.Text));

      /// <summary>
      /// First throws when no word matches, which fails the test with an exception rather than an
      /// assertion.
      /// </summary>
      private static Word WordOf( Page page, string text ) => page.GetWords( ).First( w => w.Text == text);

      [Fact]
      public void Main_PrintsTheReceiptOrTellsItsUsage( )
      {
         Page page = Print( 1)[0];
         string text = page.Text;
         // Each word's right edge must lie within the page width, so no text runs off the right
         // side.
         Assert.All( page.GetWords( ), w => Assert.InRange( w.BoundingBox.Right, 0, page.Width));
         Assert.Contains( "Emisor Novecientos", text);
         Assert.Contains( "E-Factura", text);
         Assert.Contains( "1234.50", text);
         // The runs of blanks check that both range numbers keep their padded width.
         Assert.Contains( "Serie A Del       1 al    5000", text);
         // Too few arguments make Main return 1 instead of printing.
         Assert.Equal( 1, arcomprobantealkitodocfeimpresora.Main( new string[] { "PDF", "900" }));
      }

      [Fact]
      public void CallersContext_PrintsTwoReceiptsInARowAndThroughExecuteUdp( )
      {
         // One context and one report object are reused for three runs. This checks that a second
         // run prints its own receipt rather than the first one again.
         GxContext context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         arcomprobantealkitodocfeimpresora report = new arcomprobantealkitodocfeimpresora( context) ;
         string output = "PDF";
         long EmpresaId = 900;
         DateTime FEFechaAlta = FechaAlta;
         string NomPdf = Pdf;
         foreach ( long id in new long[] { 1, 2 } )
         {
            long FECabId = id;
            File.Delete( Pdf);
            report.execute( ref output, ref EmpresaId, ref FEFechaAlta, ref FECabId, ref NomPdf);
            Assert.Contains( ( id == 1 ) ? "Serie A" : "Serie B", Text( Pages( )));
         }
         long udpId = 3;
         File.Delete( Pdf);
         // executeUdp gets no file name, yet the check reads RComprobante.pdf.
         report.executeUdp( ref output, ref EmpresaId, ref FEFechaAlta, ref udpId);
         Assert.Contains( "Serie C", Text( Pages( )));
         // The context was created here, so the test closes its connections itself.
         context.CloseConnections( ) ;
      }

      [Fact]
      public void ExecuteSubmit_ReturnsAtOnceAndThePdfFollows( )
      {
         string output = "PDF";
         long EmpresaId = 900;
         DateTime FEFechaAlta = FechaAlta;
         long FECabId = 1;
         string NomPdf = Pdf;
         File.Delete( Pdf);
         new arcomprobantealkitodocfeimpresora( ).executeSubmit( ref output, ref EmpresaId, ref FEFechaAlta, ref FECabId, ref NomPdf);
         string text = null;
         // Polls every 100 ms, up to 300 times (about 30 s). A missing or half-written file makes
         // Pages throw, which is swallowed and retried. If the PDF never appears, text stays null
         // and the assertion below fails.
         for ( int i = 0 ; i < 300 && text == null ; i++ )
         {
            Thread.Sleep( 100);
            try
            {
               text = Text( Pages( ));
            }
            catch ( Exception )
            {
            }
         }
         Assert.Contains( "Emisor Novecientos", text);
      }

      [Fact]
      public void NoSuchReceipt_GivesOneEmptyPage( )
      {
         // An id with no receipt must still yield exactly one page, with no text on it.
         Page[] pages = Print( 99);
         Assert.Single( pages);
         Assert.Equal( "", pages[0].Text);
      }

      [Fact]
      public void Receiver_DependsOnTheType( )
      {
         // Receipt 2 shows the document label, the ID as "C.I - number - UY" and the address.
         // Receipt 1 shows the RUT without the " - " prefix and without the address.
         string ticket = Text( Print( 2));
         Assert.Contains( "Nº de documento", ticket);
         Assert.Contains( "C.I - 12345678 - UY", ticket);
         Assert.Contains( "Dir Receptor Dos", ticket);
         string factura = Text( Print( 1));
         Assert.Contains( "RUT Receptor", factura);
         Assert.Contains( "211111110019", factura);
         Assert.DoesNotContain( " - 211111110019", factura);
         Assert.DoesNotContain( "Dir Receptor Uno", factura);
      }

      [Fact]
      public void TypeRow_ReplacesTheNameAndTheResolution( )
      {
         string own = Text( Print( 3));
         Assert.Contains( "Nota Debito Propia", own);
         Assert.Contains( "Resolucion propia del tipo", own);
         Assert.DoesNotContain( "ND E-Factura", own);
         Assert.DoesNotContain( "novecientos", own);
         string fallback = Text( Print( 1));
         Assert.Contains( "E-Factura", fallback);
         // This pair pins the cut to exactly 75 characters: the kept text is 75 characters long,
         // and the same text plus one more letter (76) is absent.
         Assert.Contains( "Resolucion de la empresa novecientos: texto de prueba que pasa los 75 carac", fallback);
         Assert.DoesNotContain( "Resolucion de la empresa novecientos: texto de prueba que pasa los 75 caract", fallback);
      }

      [Fact]
      public void ExternalReceipt_HasNoSecurityCodeNorResolution( )
      {
         string external = Text( Print( 2));
         Assert.DoesNotContain( "HASHEXT", external);
         Assert.DoesNotContain( "novecientos", external);
         Page ordinary = Print( 1)[0];
         Word label = WordOf( ordinary, "Cod.Seguridad:");
         Word hash = WordOf( ordinary, "HASH900");
         // The hash must sit to the right of its label, on the same baseline within one point.
         Assert.True( hash.BoundingBox.Left > label.BoundingBox.Right);
         Assert.Equal( label.BoundingBox.Bottom, hash.BoundingBox.Bottom, 1.0);
      }

      [Fact]
      public void RetentionReceipt_PrintsEachLineAndTheRetentionTotal( )
      {
         Page page = Print( 4)[0];
         Assert.Contains( "5545.45", page.Text);
         // The leading blank checks the padded, three-decimal form of the value.
         Assert.Contains( " 22.000", page.Text);
         Assert.Contains( "Total Retenciones", page.Text);
         double line = WordOf( page, "2183114").BoundingBox.Bottom;
         // The amount must lie within 3 points of the baseline of word 2183114, that is, on the
         // same printed line.
         Assert.Contains( page.GetWords( ), w => w.Text == "1220.00" && Math.Abs( w.BoundingBox.Bottom-line) < 3);
      }

      [Fact]
      public void FortyLines_BreakOntoASecondPageWithTheTotals( )
      {
         Page[] pages = Print( 5);
         Assert.Equal( 2, pages.Length);
         Assert.DoesNotContain( "TOTAL A PAGAR", pages[0].Text);
         Assert.Contains( "TOTAL A PAGAR", pages[1].Text);
      }

      [Fact]
      public void Wrapping_DescriptionsReferencesAndAddenda( )
      {
         Page page = Print( 1)[0];
         // PdfPig measures y upward from the bottom of the page, so a smaller Bottom is lower.
         // Each pair checks that the first word prints on a later line.
         Assert.True( WordOf( page, "Una").BoundingBox.Bottom < WordOf( page, "largo").BoundingBox.Bottom);
         Assert.True( WordOf( page, "FINAL").BoundingBox.Bottom < WordOf( page, "Una").BoundingBox.Bottom);
         // The word must appear exactly once.
         Assert.Single( page.GetWords( ), w => w.Text == "igual");
         Assert.True( WordOf( page, "Segunda").BoundingBox.Bottom < WordOf( page, "Primera").BoundingBox.Bottom);
         Assert.True( WordOf( page, "Primera").BoundingBox.Bottom < WordOf( page, "REFERENCIAS").BoundingBox.Bottom);
         Assert.DoesNotContain( "ADENDA", page.Text);
      }

      [Fact]
      public void PaymentForm_OneIsCashAndTwoIsCredit( )
      {
         Assert.Contains( "Contado", Text( Print( 1)));
         Assert.Contains( "Crédito", Text( Print( 2)));
      }

      [Fact]
      public void LVCharUtil_KeepsLineBreaksWrapsAtBlanksAndCutsLongWords( )
      {
         // Traced: the text becomes "uno dos tres" and twelve x's. The final newline adds no line.
         // The blank at index 7 gives "uno dos" and "tres", and the x's are cut into 8 and 4
         // characters, for 4 lines in all.
         string text = "uno dos tres\r\n" + new string( 'x', 12) + "\n";
         Assert.Equal( 4, LVCharUtil.LinesWrap( text, 8m));
         Assert.Equal( new[] { "uno dos", "tres", "xxxxxxxx", "xxxx" }, Enumerable.Range( 1, 4).Select( i => LVCharUtil.GetLineWrap( text, (short)i, 8)));
         // An empty text skips the loop entirely, so it gives 0 lines rather than one empty line.
         Assert.Equal( 0, LVCharUtil.LinesWrap( "", 8m));
      }

      [Fact]
      public void Prcgetempresaparm_GivesEmptyForAMissingParameter( )
      {
         GxContext context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         // A code with no row must come back as "", not null.
         new prcgetempresaparm( context).execute( 900, "NO_EXISTE", out string value);
         Assert.Equal( "", value);
         context.CloseConnections( ) ;
      }

   }

}
