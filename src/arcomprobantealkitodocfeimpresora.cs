/*
 * Prints one electronic tax document as a paged report. Main or one of the execute methods pass
 * the company id, registration date and header id into fields. initialize builds the cursor
 * buffers, and executePrivate opens the printer and reads the company logo and the header row. It
 * then draws a header band, a heading row, item or retention lines, a totals band, and optional
 * references and addenda. Before each band H7N0 breaks the page if the band would pass P_lines,
 * and after it Gx_line advances by the same height. The helper class supplies the SQL, the
 * parameter binding and the column-to-buffer copying for the seven cursors.
 */
namespace GeneXus.Programs {
   using System;
   using System.Threading;
   using GeneXus.Utils;
   using GeneXus.Application;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Procedure;
   using GeneXus.Printer;
   
   /// <summary>
   /// Report procedure whose run state lives entirely in instance fields. executeSubmit works on a
   /// fresh instance, so the queued run does not share these fields with the caller.
   /// </summary>
   public class arcomprobantealkitodocfeimpresora : GeneXus.Procedure.GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it builds its own context, loads the data stores and sets IsMain.
      /// Because of IsMain, cleanup later waits for the printer and closes the connections this
      /// instance opened.
      /// </summary>
      public arcomprobantealkitodocfeimpresora( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true ;
         context.SetDefaultTheme("Classic");
      }

      /// <summary>
      /// Constructor for calls from other programs: it reuses the caller's context and data store.
      /// IsMain false keeps cleanup from closing the caller's connections or waiting on its
      /// printer.
      /// </summary>
      public arcomprobantealkitodocfeimpresora( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Starts the standalone run with the five parameters of execute, in their order: output,
      /// EmpresaId, FEFechaAlta as yyyy-MM-dd, FECabId and NomPdf.
      /// </summary>
      public static int Main( string[] args )
      {
         // With fewer than five arguments, Main prints the usage line and returns exit code 1.
         // Arguments beyond the fifth are ignored.
         if ( args.Length < 5 )
         {
            Console.WriteLine( "usage: arcomprobantealkitodocfeimpresora output EmpresaId FEFechaAlta(yyyy-MM-dd) FECabId NomPdf");
            return 1 ;
         }
         string aP0_Gx_out = args[0];
         // long.Parse and DateTime.ParseExact throw on malformed text. A bad id, or a date not
         // written exactly as yyyy-MM-dd (for instance with a one-digit month), ends Main with an
         // exception rather than the usage message.
         long aP1_EmpresaId = long.Parse( args[1]);
         DateTime aP2_FEFechaAlta = DateTime.ParseExact( args[2], "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
         long aP3_FECabId = long.Parse( args[3]);
         string aP4_NomPdf = args[4];
         // Runs synchronously on a new standalone instance; exit code 0 is returned once execute
         // comes back.
         new arcomprobantealkitodocfeimpresora().execute( ref aP0_Gx_out, ref aP1_EmpresaId, ref aP2_FEFechaAlta, ref aP3_FECabId, ref aP4_NomPdf);
         return 0 ;
      }

      /// <summary>
      /// Does nothing; the cursors, printer and connections are released by cleanup at the end of
      /// executePrivate.
      /// </summary>
      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry: it copies the ref arguments into fields, resets every buffer through
      /// initialize, prints, then writes the fields back into the ref arguments.
      /// </summary>
      public void execute( ref string aP0_Gx_out ,
                           ref long aP1_EmpresaId ,
                           ref DateTime aP2_FEFechaAlta ,
                           ref long aP3_FECabId ,
                           ref string aP4_NomPdf )
      {
         this.Gx_out = aP0_Gx_out;
         this.AV19EmpresaId = aP1_EmpresaId;
         this.AV26FEFechaAlta = aP2_FEFechaAlta;
         this.AV23FECabId = aP3_FECabId;
         this.AV35NomPdf = aP4_NomPdf;
         // initialize must run before executePrivate, because it builds pr_default and the row
         // buffers that every cursor call in executePrivate uses.
         initialize();
         executePrivate();
         // The ref arguments receive the field values after the run. executePrivate assigns none
         // of AV19EmpresaId, AV26FEFechaAlta, AV23FECabId or AV35NomPdf, so those come back as
         // they were passed.
         aP0_Gx_out=this.Gx_out;
         aP1_EmpresaId=this.AV19EmpresaId;
         aP2_FEFechaAlta=this.AV26FEFechaAlta;
         aP3_FECabId=this.AV23FECabId;
         aP4_NomPdf=this.AV35NomPdf;
      }

      /// <summary>
      /// Variant with no NomPdf argument. It reads NomPdf from the aP4_NomPdf field, runs the same
      /// print, stores the value back in that field and returns it.
      /// </summary>
      public string executeUdp( ref string aP0_Gx_out ,
                                ref long aP1_EmpresaId ,
                                ref DateTime aP2_FEFechaAlta ,
                                ref long aP3_FECabId )
      {
         this.Gx_out = aP0_Gx_out;
         this.AV19EmpresaId = aP1_EmpresaId;
         this.AV26FEFechaAlta = aP2_FEFechaAlta;
         this.AV23FECabId = aP3_FECabId;
         this.AV35NomPdf = this.aP4_NomPdf;
         initialize();
         executePrivate();
         aP0_Gx_out=this.Gx_out;
         aP1_EmpresaId=this.AV19EmpresaId;
         aP2_FEFechaAlta=this.AV26FEFechaAlta;
         aP3_FECabId=this.AV23FECabId;
         this.aP4_NomPdf=this.AV35NomPdf;
         return AV35NomPdf ;
      }

      /// <summary>
      /// Asynchronous entry: it prepares a separate instance and queues its run on the thread pool,
      /// returning before anything is printed.
      /// </summary>
      public void executeSubmit( ref string aP0_Gx_out ,
                                 ref long aP1_EmpresaId ,
                                 ref DateTime aP2_FEFechaAlta ,
                                 ref long aP3_FECabId ,
                                 ref string aP4_NomPdf )
      {
         arcomprobantealkitodocfeimpresora objarcomprobantealkitodocfeimpresora;
         // The parameterless constructor gives the queued instance IsMain true and its own
         // context. Its cleanup therefore waits for its own printer and closes its own
         // connections.
         objarcomprobantealkitodocfeimpresora = new arcomprobantealkitodocfeimpresora();
         objarcomprobantealkitodocfeimpresora.Gx_out = aP0_Gx_out;
         objarcomprobantealkitodocfeimpresora.AV19EmpresaId = aP1_EmpresaId;
         objarcomprobantealkitodocfeimpresora.AV26FEFechaAlta = aP2_FEFechaAlta;
         objarcomprobantealkitodocfeimpresora.AV23FECabId = aP3_FECabId;
         objarcomprobantealkitodocfeimpresora.AV35NomPdf = aP4_NomPdf;
         // Hands this instance's context to the new instance's context through
         // SetSubmitInitialConfig. This happens before initialize builds the new instance's
         // cursors.
         objarcomprobantealkitodocfeimpresora.context.SetSubmitInitialConfig(context);
         objarcomprobantealkitodocfeimpresora.initialize();
         // The worker thread receives the prepared instance as its state object, so
         // executePrivateCatch runs executePrivate on that object and not on this one.
         ThreadPool.QueueUserWorkItem( new WaitCallback( executePrivateCatch ), objarcomprobantealkitodocfeimpresora);
         aP0_Gx_out=this.Gx_out;
         aP1_EmpresaId=this.AV19EmpresaId;
         aP2_FEFechaAlta=this.AV26FEFechaAlta;
         aP3_FECabId=this.AV23FECabId;
         aP4_NomPdf=this.AV35NomPdf;
      }

      /// <summary>
      /// Thread-pool callback. A failure is written to the event log under the "Design" source and
      /// then rethrown on the worker thread.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((arcomprobantealkitodocfeimpresora)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw e;
         }
      }

      /// <summary>
      /// Draws the whole document: it sets the page metrics, opens the printer, loads the company
      /// and header data, draws the bands in order, and closes the document in finally. Only the
      /// first header row the cursor returns is printed.
      /// </summary>
      private void executePrivate( )
      {
         // Margins are counted in lines. M_top 0 adds nothing when a new page starts, and P_lines
         // starts as 66 − 6 = 60 until the printer is opened.
         M_top = 0;
         M_bot = 6;
         P_lines = (int)(66-M_bot);
         // Resets the printer's text attributes before any band sets its own font.
         getPrinter().GxClearAttris() ;
         lineHeight = 15;
         PrtOffset = 0;
         // gxXPage and gxYPage start at 100 and are passed to initPrinter. gxYPage then sets the
         // usable page height below.
         gxXPage = 100;
         gxYPage = 100;
         // An interruption (ProcessInterruptedException) ends the drawing quietly. Any other
         // exception passes out after the finally block, and then the cleanup call that follows
         // the finally is not reached.
         try
         {
            // When the printer cannot be opened, the method calls cleanup and returns. Because
            // that return sits inside the try, the finally block still ends the page and the
            // document and calls endPrinter.
            if ( ! initPrinter (Gx_out, gxXPage, gxYPage, "GXPRN.INI", "IMPRESORA", "", 2, 1, 256, 16834, 10800, 0, 1, 1, 0, 1, 1) )
            {
               cleanup();
               return;
            }
            // Names the print document "RComprobante" and turns off modal printing before the page
            // metrics are handed to the printer.
            getPrinter().GxSetDocName("RComprobante") ;
            getPrinter().setModal(false) ;
            // The usable page height is gxYPage less six line heights (6 × 15 = 90). Setting
            // Gx_line one past that height makes the first H7N0 call open page 1 before any band
            // is drawn.
            P_lines = (int)(gxYPage-(lineHeight*6));
            Gx_line = (int)(P_lines+1);
            // Page lines, line height and margins go to the printer only after it is open, because
            // P_lines has just been recomputed.
            getPrinter().setPageLines(P_lines);
            getPrinter().setLineHeight(lineHeight);
            getPrinter().setM_top(M_top);
            getPrinter().setM_bot(M_bot);
            // Fetches the company parameter RESOLUCION_DGI. The 75 characters starting at position
            // 1 become the default resolution text drawn in the footer.
            new prcgetempresaparm(context ).execute(  AV19EmpresaId, "RESOLUCION_DGI", out  AV41Resolucion_DGI) ;
            AV40Resolucion = StringUtil.Substring( AV41Resolucion_DGI, 1, 75);
            /* Using cursor P007N2 */
            pr_default.execute(0, new Object[] {AV19EmpresaId});
            while ( (pr_default.getStatus(0) != 101) )
            {
               A1EmpresaId = P007N2_A1EmpresaId[0];
               A40000EmpresaLogo_GXI = P007N2_A40000EmpresaLogo_GXI[0];
               n40000EmpresaLogo_GXI = P007N2_n40000EmpresaLogo_GXI[0];
               A333EmpresaLogo = P007N2_A333EmpresaLogo[0];
               n333EmpresaLogo = P007N2_n333EmpresaLogo[0];
               AV20EmpresaLogo = A333EmpresaLogo;
               AV85Empresalogo_GXI = A40000EmpresaLogo_GXI;
               /* Exiting from a For First loop. */
               break;
            }
            pr_default.close(0);
            /* Using cursor P007N3 */
            pr_default.execute(1, new Object[] {AV19EmpresaId, AV26FEFechaAlta, AV23FECabId});
            while ( (pr_default.getStatus(1) != 101) )
            {
               // Copies the buffered row into the A fields. Each n field takes the null flag that
               // getResults stored beside the matching nullable column.
               A3FECabId = P007N3_A3FECabId[0];
               A2FEFechaAlta = P007N3_A2FEFechaAlta[0];
               A1EmpresaId = P007N3_A1EmpresaId[0];
               A4FEIDDocTipoCFE = P007N3_A4FEIDDocTipoCFE[0];
               n4FEIDDocTipoCFE = P007N3_n4FEIDDocTipoCFE[0];
               A316FEQRImageType = P007N3_A316FEQRImageType[0];
               n316FEQRImageType = P007N3_n316FEQRImageType[0];
               A315FEQRImageName = P007N3_A315FEQRImageName[0];
               n315FEQRImageName = P007N3_n315FEQRImageName[0];
               A13FEIDDocFchVenc = P007N3_A13FEIDDocFchVenc[0];
               n13FEIDDocFchVenc = P007N3_n13FEIDDocFchVenc[0];
               A310FEFacturaEsExterna = P007N3_A310FEFacturaEsExterna[0];
               n310FEFacturaEsExterna = P007N3_n310FEFacturaEsExterna[0];
               A231FEHash = P007N3_A231FEHash[0];
               n231FEHash = P007N3_n231FEHash[0];
               A12FEIDDocFmaPago = P007N3_A12FEIDDocFmaPago[0];
               n12FEIDDocFmaPago = P007N3_n12FEIDDocFmaPago[0];
               A55FETOTMntPagar = P007N3_A55FETOTMntPagar[0];
               n55FETOTMntPagar = P007N3_n55FETOTMntPagar[0];
               A54FETOTMontoNF = P007N3_A54FETOTMontoNF[0];
               n54FETOTMontoNF = P007N3_n54FETOTMontoNF[0];
               A49FETOTMntTotRetenido = P007N3_A49FETOTMntTotRetenido[0];
               n49FETOTMntTotRetenido = P007N3_n49FETOTMntTotRetenido[0];
               A38FETOTMntImpuestoPerc = P007N3_A38FETOTMntImpuestoPerc[0];
               n38FETOTMntImpuestoPerc = P007N3_n38FETOTMntImpuestoPerc[0];
               A48FETOTMntTotal = P007N3_A48FETOTMntTotal[0];
               n48FETOTMntTotal = P007N3_n48FETOTMntTotal[0];
               A37FETOTMntExpoyAsim = P007N3_A37FETOTMntExpoyAsim[0];
               n37FETOTMntExpoyAsim = P007N3_n37FETOTMntExpoyAsim[0];
               A39FETOTMntIVaenSusp = P007N3_A39FETOTMntIVaenSusp[0];
               n39FETOTMntIVaenSusp = P007N3_n39FETOTMntIVaenSusp[0];
               A45FETOTMntIVATasaMin = P007N3_A45FETOTMntIVATasaMin[0];
               n45FETOTMntIVATasaMin = P007N3_n45FETOTMntIVATasaMin[0];
               A40FETOTMntNetoIvaTasaMin = P007N3_A40FETOTMntNetoIvaTasaMin[0];
               n40FETOTMntNetoIvaTasaMin = P007N3_n40FETOTMntNetoIvaTasaMin[0];
               A46FETOTMntIVATasaBasica = P007N3_A46FETOTMntIVATasaBasica[0];
               n46FETOTMntIVATasaBasica = P007N3_n46FETOTMntIVATasaBasica[0];
               A41FETOTMntNetoIVATasaBasica = P007N3_A41FETOTMntNetoIVATasaBasica[0];
               n41FETOTMntNetoIVATasaBasica = P007N3_n41FETOTMntNetoIVATasaBasica[0];
               A36FETOTMntNoGrv = P007N3_A36FETOTMntNoGrv[0];
               n36FETOTMntNoGrv = P007N3_n36FETOTMntNoGrv[0];
               A25FERECTipoDocRecep = P007N3_A25FERECTipoDocRecep[0];
               n25FERECTipoDocRecep = P007N3_n25FERECTipoDocRecep[0];
               A27FERECDocRecep = P007N3_A27FERECDocRecep[0];
               n27FERECDocRecep = P007N3_n27FERECDocRecep[0];
               A26FERECCodPaisRecep = P007N3_A26FERECCodPaisRecep[0];
               n26FERECCodPaisRecep = P007N3_n26FERECCodPaisRecep[0];
               A29FERECDirRecep = P007N3_A29FERECDirRecep[0];
               n29FERECDirRecep = P007N3_n29FERECDirRecep[0];
               A28FERECRznSocRecep = P007N3_A28FERECRznSocRecep[0];
               n28FERECRznSocRecep = P007N3_n28FERECRznSocRecep[0];
               A6FEIDDocNro = P007N3_A6FEIDDocNro[0];
               n6FEIDDocNro = P007N3_n6FEIDDocNro[0];
               A24FEEMIDepartamento = P007N3_A24FEEMIDepartamento[0];
               n24FEEMIDepartamento = P007N3_n24FEEMIDepartamento[0];
               A34FETOTTpoMoneda = P007N3_A34FETOTTpoMoneda[0];
               n34FETOTTpoMoneda = P007N3_n34FETOTTpoMoneda[0];
               A7FEIDDocFchEmis = P007N3_A7FEIDDocFchEmis[0];
               n7FEIDDocFchEmis = P007N3_n7FEIDDocFchEmis[0];
               A5FEIDDocSerie = P007N3_A5FEIDDocSerie[0];
               n5FEIDDocSerie = P007N3_n5FEIDDocSerie[0];
               A14FEEMIRUCEmisor = P007N3_A14FEEMIRUCEmisor[0];
               n14FEEMIRUCEmisor = P007N3_n14FEEMIRUCEmisor[0];
               A22FEEMIDomFiscal = P007N3_A22FEEMIDomFiscal[0];
               n22FEEMIDomFiscal = P007N3_n22FEEMIDomFiscal[0];
               A15FEEMIRznSoc = P007N3_A15FEEMIRznSoc[0];
               n15FEEMIRznSoc = P007N3_n15FEEMIRznSoc[0];
               A107FECAENA = P007N3_A107FECAENA[0];
               n107FECAENA = P007N3_n107FECAENA[0];
               A106FECAEHnro = P007N3_A106FECAEHnro[0];
               n106FECAEHnro = P007N3_n106FECAEHnro[0];
               A105FECAEDnro = P007N3_A105FECAEDnro[0];
               n105FECAEDnro = P007N3_n105FECAEDnro[0];
               A109FECAEFVD = P007N3_A109FECAEFVD[0];
               n109FECAEFVD = P007N3_n109FECAEFVD[0];
               A433FETOTMntTotCredFisc = P007N3_A433FETOTMntTotCredFisc[0];
               n433FETOTMntTotCredFisc = P007N3_n433FETOTMntTotCredFisc[0];
               A179FEAdenda = P007N3_A179FEAdenda[0];
               n179FEAdenda = P007N3_n179FEAdenda[0];
               A314FEQRImage = P007N3_A314FEQRImage[0];
               n314FEQRImage = P007N3_n314FEQRImage[0];
               AV47FEIDDocFchVenc = A13FEIDDocFchVenc;
               // A header flagged as external (value 1) drops the logo, clears the resolution and
               // leaves AV27FEHash empty, so no security code is printed. The TipoCFE lookup
               // further on runs later and can refill AV40Resolucion when it finds a row.
               if ( A310FEFacturaEsExterna == 1 )
               {
                  AV20EmpresaLogo = "";
                  AV40Resolucion = "";
               }
               else
               {
                  AV27FEHash = A231FEHash;
               }
               // Payment form 1 prints "Contado" and 2 prints "Crédito". Any other value leaves
               // the text empty, as initialize set it.
               if ( A12FEIDDocFmaPago == 1 )
               {
                  AV28FEIDDocFmaPago = "Contado";
               }
               else if ( A12FEIDDocFmaPago == 2 )
               {
                  AV28FEIDDocFmaPago = "Crédito";
               }
               // Fallback label for the document type, chosen by code: for example, 111 gives
               // "E-Factura" and 212 gives "NC E-Factura (cont)". A code not listed leaves
               // AV43TipoCFE empty unless the TipoCFE lookup below supplies a name.
               if ( A4FEIDDocTipoCFE == 101 )
               {
                  AV43TipoCFE = "E-Ticket";
               }
               else if ( A4FEIDDocTipoCFE == 102 )
               {
                  AV43TipoCFE = "NC E-Ticket";
               }
               else if ( A4FEIDDocTipoCFE == 103 )
               {
                  AV43TipoCFE = "ND E-Ticket";
               }
               else if ( A4FEIDDocTipoCFE == 111 )
               {
                  AV43TipoCFE = "E-Factura";
               }
               else if ( A4FEIDDocTipoCFE == 112 )
               {
                  AV43TipoCFE = "NC E-Factura";
               }
               else if ( A4FEIDDocTipoCFE == 113 )
               {
                  AV43TipoCFE = "ND E-Factura";
               }
               else if ( A4FEIDDocTipoCFE == 121 )
               {
                  AV43TipoCFE = "E-Factura Expo";
               }
               else if ( A4FEIDDocTipoCFE == 122 )
               {
                  AV43TipoCFE = "NC E-Factura Expo";
               }
               else if ( A4FEIDDocTipoCFE == 123 )
               {
                  AV43TipoCFE = "ND E-Factura Expo";
               }
               else if ( A4FEIDDocTipoCFE == 124 )
               {
                  AV43TipoCFE = "E-Remito Expo";
               }
               else if ( A4FEIDDocTipoCFE == 181 )
               {
                  AV43TipoCFE = "E-Remito";
               }
               else if ( A4FEIDDocTipoCFE == 182 )
               {
                  AV43TipoCFE = "E-Resguardo";
               }
               else if ( A4FEIDDocTipoCFE == 201 )
               {
                  AV43TipoCFE = "E-Ticket (cont)";
               }
               else if ( A4FEIDDocTipoCFE == 202 )
               {
                  AV43TipoCFE = "NC E-Ticket (cont)";
               }
               else if ( A4FEIDDocTipoCFE == 203 )
               {
                  AV43TipoCFE = "ND E-Ticket (cont)";
               }
               else if ( A4FEIDDocTipoCFE == 211 )
               {
                  AV43TipoCFE = "E-Factura (cont)";
               }
               else if ( A4FEIDDocTipoCFE == 212 )
               {
                  AV43TipoCFE = "NC E-Factura (cont)";
               }
               else if ( A4FEIDDocTipoCFE == 213 )
               {
                  AV43TipoCFE = "ND E-Factura (cont)";
               }
               else if ( A4FEIDDocTipoCFE == 221 )
               {
                  AV43TipoCFE = "E-Factura Expo (Cont)";
               }
               else if ( A4FEIDDocTipoCFE == 222 )
               {
                  AV43TipoCFE = "NC E-Factura Expo (Cont)";
               }
               else if ( A4FEIDDocTipoCFE == 223 )
               {
                  AV43TipoCFE = "ND E-Factura Expo (Cont)";
               }
               else if ( A4FEIDDocTipoCFE == 224 )
               {
                  AV43TipoCFE = "E-Remito Expo (Cont)";
               }
               else if ( A4FEIDDocTipoCFE == 281 )
               {
                  AV43TipoCFE = "E-Remito (cont)";
               }
               else if ( A4FEIDDocTipoCFE == 282 )
               {
                  AV43TipoCFE = "E-Resguardo (cont)";
               }
               else if ( A4FEIDDocTipoCFE == 131 )
               {
                  AV43TipoCFE = "E-Ticket CA";
               }
               else if ( A4FEIDDocTipoCFE == 132 )
               {
                  AV43TipoCFE = "NC E-Ticket CA";
               }
               else if ( A4FEIDDocTipoCFE == 133 )
               {
                  AV43TipoCFE = "ND E-Ticket CA";
               }
               else if ( A4FEIDDocTipoCFE == 141 )
               {
                  AV43TipoCFE = "E-Factura CA";
               }
               else if ( A4FEIDDocTipoCFE == 142 )
               {
                  AV43TipoCFE = "NC E-Factura CA";
               }
               else if ( A4FEIDDocTipoCFE == 143 )
               {
                  AV43TipoCFE = "ND E-Factura CA";
               }
               /* Using cursor P007N4 */
               pr_default.execute(2, new Object[] {n4FEIDDocTipoCFE, A4FEIDDocTipoCFE});
               while ( (pr_default.getStatus(2) != 101) )
               {
                  A429TipoCFE = P007N4_A429TipoCFE[0];
                  A432TipoCFEResolucion = P007N4_A432TipoCFEResolucion[0];
                  A430TipoCFENombre = P007N4_A430TipoCFENombre[0];
                  AV40Resolucion = A432TipoCFEResolucion;
                  AV43TipoCFE = A430TipoCFENombre;
                  /* Exiting from a For First loop. */
                  break;
               }
               pr_default.close(2);
               /* Using cursor P007N5 */
               pr_default.execute(3, new Object[] {A1EmpresaId, A2FEFechaAlta, A3FECabId});
               while ( (pr_default.getStatus(3) != 101) )
               {
                  A18FEEMITelefono = P007N5_A18FEEMITelefono[0];
                  AV18EMITelefono = A18FEEMITelefono;
                  /* Exiting from a For First loop. */
                  break;
               }
               pr_default.close(3);
               // Each total is formatted with picture "ZZZZZZZZZZZZZZ9.99" (15 integer places, 2
               // decimals), and any comma is then replaced by a dot. For example, a value rendered
               // as "1234,50" under a comma-decimal locale prints as "1234.50".
               AV52FETOTMNTPAGARSTR = context.localUtil.Format( A55FETOTMntPagar, "ZZZZZZZZZZZZZZ9.99");
               AV52FETOTMNTPAGARSTR = StringUtil.StringReplace( AV52FETOTMNTPAGARSTR, ",", ".");
               AV53FETOTMontoNFsTR = context.localUtil.Format( A54FETOTMontoNF, "ZZZZZZZZZZZZZZ9.99");
               AV53FETOTMontoNFsTR = StringUtil.StringReplace( AV53FETOTMontoNFsTR, ",", ".");
               AV54FETOTMntTotRetenidoStr = context.localUtil.Format( A49FETOTMntTotRetenido, "ZZZZZZZZZZZZZZ9.99");
               AV54FETOTMntTotRetenidoStr = StringUtil.StringReplace( AV54FETOTMntTotRetenidoStr, ",", ".");
               AV55FETOTMntImpuestoPercStr = context.localUtil.Format( A38FETOTMntImpuestoPerc, "ZZZZZZZZZZZZZZ9.99");
               AV55FETOTMntImpuestoPercStr = StringUtil.StringReplace( AV55FETOTMntImpuestoPercStr, ",", ".");
               AV56FETOTMntTotalStr = context.localUtil.Format( A48FETOTMntTotal, "ZZZZZZZZZZZZZZ9.99");
               AV56FETOTMntTotalStr = StringUtil.StringReplace( AV56FETOTMntTotalStr, ",", ".");
               AV57FETOTMntExpoyAsimStr = context.localUtil.Format( A37FETOTMntExpoyAsim, "ZZZZZZZZZZZZZZ9.99");
               AV57FETOTMntExpoyAsimStr = StringUtil.StringReplace( AV57FETOTMntExpoyAsimStr, ",", ".");
               AV59FETOTMntIVaenSuspStr = context.localUtil.Format( A39FETOTMntIVaenSusp, "ZZZZZZZZZZZZZZ9.99");
               AV59FETOTMntIVaenSuspStr = StringUtil.StringReplace( AV59FETOTMntIVaenSuspStr, ",", ".");
               AV61FETOTMntIVATasaMinStr = context.localUtil.Format( A45FETOTMntIVATasaMin, "ZZZZZZZZZZZZZZ9.99");
               AV61FETOTMntIVATasaMinStr = StringUtil.StringReplace( AV61FETOTMntIVATasaMinStr, ",", ".");
               AV62FETOTMntNetoIvaTasaMinStr = context.localUtil.Format( A40FETOTMntNetoIvaTasaMin, "ZZZZZZZZZZZZZZ9.99");
               AV62FETOTMntNetoIvaTasaMinStr = StringUtil.StringReplace( AV62FETOTMntNetoIvaTasaMinStr, ",", ".");
               AV63FETOTMntIVATasaBasicaStr = context.localUtil.Format( A46FETOTMntIVATasaBasica, "ZZZZZZZZZZZZZZ9.99");
               AV63FETOTMntIVATasaBasicaStr = StringUtil.StringReplace( AV63FETOTMntIVATasaBasicaStr, ",", ".");
               AV64FETOTMntNetoIVATasaBasicaStr = context.localUtil.Format( A41FETOTMntNetoIVATasaBasica, "ZZZZZZZZZZZZZZ9.99");
               AV64FETOTMntNetoIVATasaBasicaStr = StringUtil.StringReplace( AV64FETOTMntNetoIVATasaBasicaStr, ",", ".");
               AV65FETOTMntNoGrvStr = context.localUtil.Format( A36FETOTMntNoGrv, "ZZZZZZZZZZZZZZ9.99");
               AV65FETOTMntNoGrvStr = StringUtil.StringReplace( AV65FETOTMntNoGrvStr, ",", ".");
               // Codes 101 to 103 (the "E-Ticket" labels above) identify the receiver by document
               // kind, number and country, and show the address. Other codes label the number "RUT
               // Receptor", show it alone and blank the address.
               if ( ( A4FEIDDocTipoCFE >= 101 ) && ( A4FEIDDocTipoCFE <= 103 ) )
               {
                  AV38RECEPTOR = "Nº de documento";
                  // Receiver document kinds 2 to 6 map to labels. Any other kind leaves
                  // AV44tipoDoc empty.
                  if ( A25FERECTipoDocRecep == 2 )
                  {
                     AV44tipoDoc = "RUT";
                  }
                  else if ( A25FERECTipoDocRecep == 3 )
                  {
                     AV44tipoDoc = "C.I";
                  }
                  else if ( A25FERECTipoDocRecep == 4 )
                  {
                     AV44tipoDoc = "Otros";
                  }
                  else if ( A25FERECTipoDocRecep == 5 )
                  {
                     AV44tipoDoc = "Pasaporte";
                  }
                  else if ( A25FERECTipoDocRecep == 6 )
                  {
                     AV44tipoDoc = "DNI";
                  }
                  // Example: kind 3, number "12345678" and country "UY" give "C.I - 12345678 -
                  // UY". With an unmapped kind, the text starts with " - ".
                  AV15CONSUMIDOR_FINAL = StringUtil.Trim( AV44tipoDoc) + " - " + A27FERECDocRecep + " - " + A26FERECCodPaisRecep;
                  AV17DOMICILIO_FISCAL = A29FERECDirRecep;
                  AV37RAZON_SOCIAL = A28FERECRznSocRecep;
               }
               else
               {
                  AV38RECEPTOR = "RUT Receptor";
                  AV15CONSUMIDOR_FINAL = A27FERECDocRecep;
                  AV37RAZON_SOCIAL = A28FERECRznSocRecep;
                  AV17DOMICILIO_FISCAL = "";
               }
               // Header band, 261 units high. H7N0 first makes room for it, every coordinate below
               // is relative to Gx_line, and Gx_line advances by the same 261 once the band is
               // drawn. Changing the band height means changing both numbers.
               H7N0( false, 261) ;
               // The right-hand box spans x 383 to 719, with label rows at +1, +18, +51 and +135.
               // Vertical dividers at x 497, 536, 586 and 653, between +18 and +51, separate the
               // type, series, number, payment and due-date cells.
               getPrinter().GxDrawRect(383, Gx_line+18, 719, Gx_line+35, 1, 0, 0, 0, 1, 220, 220, 220, 0, 0, 0, 0, 0, 0, 0, 0);
               getPrinter().GxDrawRect(383, Gx_line+1, 719, Gx_line+18, 1, 0, 0, 0, 1, 220, 220, 220, 0, 0, 0, 0, 0, 0, 0, 0);
               getPrinter().GxDrawRect(383, Gx_line+51, 719, Gx_line+68, 1, 0, 0, 0, 1, 220, 220, 220, 0, 0, 0, 0, 0, 0, 0, 0);
               getPrinter().GxDrawRect(383, Gx_line+135, 719, Gx_line+152, 1, 0, 0, 0, 1, 220, 220, 220, 0, 0, 0, 0, 0, 0, 0, 0);
               getPrinter().GxDrawLine(653, Gx_line+18, 653, Gx_line+51, 1, 0, 0, 0, 0);
               getPrinter().GxDrawLine(586, Gx_line+18, 586, Gx_line+51, 1, 0, 0, 0, 0);
               getPrinter().GxDrawLine(536, Gx_line+18, 536, Gx_line+51, 1, 0, 0, 0, 0);
               getPrinter().GxDrawLine(628, Gx_line+135, 628, Gx_line+177, 1, 0, 0, 0, 0);
               getPrinter().GxDrawRect(383, Gx_line+17, 719, Gx_line+135, 1, 0, 0, 0, 0, 255, 255, 255, 0, 0, 0, 0, 0, 0, 0, 0);
               getPrinter().GxDrawRect(383, Gx_line+152, 719, Gx_line+177, 1, 0, 0, 0, 0, 255, 255, 255, 0, 0, 0, 0, 0, 0, 0, 0);
               getPrinter().GxDrawLine(497, Gx_line+18, 497, Gx_line+51, 1, 0, 0, 0, 0);
               // Font settings apply to every following GxDrawText until the next GxAttris call.
               // Moving a text across one of these calls changes its font face, size or weight.
               getPrinter().GxAttris("Microsoft Sans Serif", 8, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255);
               getPrinter().GxDrawText("RUT Emisor", 494, Gx_line+1, 557, Gx_line+16, 256, 0, 0);
               getPrinter().GxDrawText("Serie", 503, Gx_line+18, 531, Gx_line+33, 256, 0, 0);
               getPrinter().GxDrawText("Número", 545, Gx_line+18, 586, Gx_line+33, 256, 0, 0);
               getPrinter().GxDrawText("F. pago", 595, Gx_line+18, 634, Gx_line+33, 256, 0, 0);
               getPrinter().GxDrawText("Tipo Comprobante", 403, Gx_line+18, 498, Gx_line+33, 256, 0, 0);
               getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( A5FEIDDocSerie, "")), 503, Gx_line+34, 526, Gx_line+49, 256, 0, 0);
               // The receiver lines at +73, +95 and +117 sit inside the box, below the receiver
               // label drawn at +51.
               getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV15CONSUMIDOR_FINAL, "")), 436, Gx_line+73, 674, Gx_line+88, 1, 0, 0);
               getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV37RAZON_SOCIAL, "")), 436, Gx_line+95, 674, Gx_line+110, 1, 0, 0);
               getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV17DOMICILIO_FISCAL, "")), 436, Gx_line+117, 674, Gx_line+132, 1, 0, 0);
               getPrinter().GxDrawText("Fecha", 442, Gx_line+136, 475, Gx_line+151, 256, 0, 0);
               getPrinter().GxDrawText("Moneda", 647, Gx_line+138, 690, Gx_line+153, 256, 0, 0);
               // The emission date, the due date and later the CAE due date all use picture
               // "99/99/99".
               getPrinter().GxDrawText(context.localUtil.Format( A7FEIDDocFchEmis, "99/99/99"), 445, Gx_line+156, 488, Gx_line+171, 258, 0, 0);
               getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( A34FETOTTpoMoneda, "")), 650, Gx_line+157, 684, Gx_line+172, 256, 0, 0);
               getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV38RECEPTOR, "")), 431, Gx_line+51, 669, Gx_line+66, 1, 0, 0);
               getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV28FEIDDocFmaPago, "")), 586, Gx_line+34, 653, Gx_line+49, 1, 0, 0);
               getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV43TipoCFE, "")), 402, Gx_line+34, 494, Gx_line+49, 0, 0, 0);
               // The logo area runs from x 25 to 374 and from the band top to 185 below it. For
               // external headers, AV20EmpresaLogo was cleared above.
               getPrinter().GxDrawBitMap(AV20EmpresaLogo, 25, Gx_line+0, 374, Gx_line+185);
               // The document number goes through picture "ZZZZZZ9", seven positions with leading
               // zeros suppressed.
               getPrinter().GxDrawText(context.localUtil.Format( (decimal)(A6FEIDDocNro), "ZZZZZZ9"), 542, Gx_line+34, 584, Gx_line+49, 2, 0, 0);
               getPrinter().GxDrawText("F. Venc", 661, Gx_line+18, 700, Gx_line+33, 256, 0, 0);
               getPrinter().GxDrawText(context.localUtil.Format( AV47FEIDDocFchVenc, "99/99/99"), 661, Gx_line+34, 704, Gx_line+49, 258, 0, 0);
               getPrinter().GxAttris("Tahoma", 8, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255);
               // The emitter tax id goes through picture "ZZZZZZZZZZZ9", twelve positions.
               getPrinter().GxDrawText(context.localUtil.Format( (decimal)(A14FEEMIRUCEmisor), "ZZZZZZZZZZZ9"), 598, Gx_line+2, 679, Gx_line+18, 258, 0, 0);
               // From here the emitter name, fiscal address, department and phone are drawn with
               // the third GxAttris argument true, in 15-unit rows from 186 below the band top.
               // The department at +220 sits above the phone at +236.
               getPrinter().GxAttris("Tahoma", 8, true, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255);
               getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( A15FEEMIRznSoc, "")), 24, Gx_line+186, 443, Gx_line+201, 1, 0, 0);
               getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( A22FEEMIDomFiscal, "")), 24, Gx_line+203, 443, Gx_line+218, 1, 0, 0);
               getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV18EMITelefono, "")), 24, Gx_line+236, 443, Gx_line+251, 1, 0, 0);
               getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( A24FEEMIDepartamento, "")), 24, Gx_line+220, 441, Gx_line+235, 1, 0, 0);
               Gx_OldLine = Gx_line;
               Gx_line = (int)(Gx_line+261);
               // Heading row for the lines, 18 high. It is printed for every document type, so
               // retention rows also appear under these headings.
               H7N0( false, 18) ;
               // Heading columns: product from x 15, quantity near 425, unit 475, unit price 536,
               // and line total 617 to 718.
               getPrinter().GxDrawRect(8, Gx_line+0, 741, Gx_line+17, 1, 0, 0, 0, 1, 220, 220, 220, 0, 0, 0, 0, 0, 0, 0, 0);
               getPrinter().GxAttris("Microsoft Sans Serif", 8, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255);
               getPrinter().GxDrawText("Producto", 15, Gx_line+0, 61, Gx_line+15, 256, 0, 0);
               getPrinter().GxDrawText("Cant.", 425, Gx_line+0, 451, Gx_line+15, 256, 0, 0);
               getPrinter().GxDrawText("Uni.Med", 475, Gx_line+0, 525, Gx_line+15, 0, 0, 0);
               getPrinter().GxDrawText("Precio Unit.", 536, Gx_line+0, 594, Gx_line+15, 256, 0, 0);
               getPrinter().GxDrawText("Total Neto de Linea", 617, Gx_line+0, 718, Gx_line+15, 0, 0, 0);
               Gx_OldLine = Gx_line;
               Gx_line = (int)(Gx_line+18);
               // Types 182 and 282 ("E-Resguardo" and "E-Resguardo (cont)") list retention rows
               // from FEDetRetPerc; all other types list item lines from FEDet. The same test
               // later picks the footer band, so the two tests must stay in step.
               if ( ( A4FEIDDocTipoCFE != 182 ) && ( A4FEIDDocTipoCFE != 282 ) )
               {
                  /* Using cursor P007N6 */
                  pr_default.execute(4, new Object[] {A1EmpresaId, A2FEFechaAlta, A3FECabId});
                  while ( (pr_default.getStatus(4) != 101) )
                  {
                     A78DETMontoItem = P007N6_A78DETMontoItem[0];
                     n78DETMontoItem = P007N6_n78DETMontoItem[0];
                     A65DETPrecioUnitario = P007N6_A65DETPrecioUnitario[0];
                     n65DETPrecioUnitario = P007N6_n65DETPrecioUnitario[0];
                     A63DETCantidad = P007N6_A63DETCantidad[0];
                     n63DETCantidad = P007N6_n63DETCantidad[0];
                     A64DETUniMed = P007N6_A64DETUniMed[0];
                     n64DETUniMed = P007N6_n64DETUniMed[0];
                     A61DETNomItem = P007N6_A61DETNomItem[0];
                     n61DETNomItem = P007N6_n61DETNomItem[0];
                     A62DETDscItem = P007N6_A62DETDscItem[0];
                     n62DETDscItem = P007N6_n62DETDscItem[0];
                     A56DETNroLinDet = P007N6_A56DETNroLinDet[0];
                     // The line amount uses the totals picture and the same comma-to-dot
                     // replacement.
                     AV67DETMontoItemStr = context.localUtil.Format( A78DETMontoItem, "ZZZZZZZZZZZZZZ9.99");
                     AV67DETMontoItemStr = StringUtil.StringReplace( AV67DETMontoItemStr, ",", ".");
                     // Price and quantity are copied into decimal fields and formatted with
                     // "ZZZ9.999", four integer positions and three decimals. For example, 12.5
                     // becomes "12.500" after the replacement, with leading blanks that RTrim does
                     // not remove.
                     AV80DETPrecioUnitario2Digit = A65DETPrecioUnitario;
                     AV68DETPrecioUnitarioStr = context.localUtil.Format( AV80DETPrecioUnitario2Digit, "ZZZ9.999");
                     AV68DETPrecioUnitarioStr = StringUtil.StringReplace( AV68DETPrecioUnitarioStr, ",", ".");
                     AV79DETCantidad2Dig = A63DETCantidad;
                     AV69DETCantidadStr = context.localUtil.Format( AV79DETCantidad2Dig, "ZZZ9.999");
                     AV69DETCantidadStr = StringUtil.StringReplace( AV69DETCantidadStr, ",", ".");
                     // Each item line takes a 19-unit band. H7N0 runs before it, so an item that
                     // does not fit is moved whole to the next page.
                     H7N0( false, 19) ;
                     getPrinter().GxAttris("Microsoft Sans Serif", 8, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255);
                     // Item columns: name from x 15 to 390, quantity 392 to 475, unit 470 to 520,
                     // price 525 to 600, and line total 625 to 709.
                     getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( A61DETNomItem, "")), 15, Gx_line+0, 390, Gx_line+16, 0, 0, 0);
                     getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( A64DETUniMed, "")), 470, Gx_line+0, 520, Gx_line+16, 0, 0, 0);
                     getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV67DETMontoItemStr, "")), 625, Gx_line+0, 709, Gx_line+19, 2, 0, 0);
                     getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV68DETPrecioUnitarioStr, "")), 525, Gx_line+0, 600, Gx_line+19, 0, 0, 0);
                     getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV69DETCantidadStr, "")), 392, Gx_line+0, 475, Gx_line+19, 1, 0, 0);
                     Gx_OldLine = Gx_line;
                     Gx_line = (int)(Gx_line+19);
                     // A description is printed only when it is not blank and differs, after
                     // trimming, from the item name. A name repeated as its own description is
                     // therefore not printed twice.
                     if ( StringUtil.StrCmp(StringUtil.Trim( A62DETDscItem), "") != 0 )
                     {
                        if ( StringUtil.StrCmp(StringUtil.Trim( A62DETDscItem), StringUtil.Trim( A61DETNomItem)) != 0 )
                        {
                           // LinesWrap gives the line count for width 120, and GetLineWrap returns
                           // line AV49I of that text. Each line gets its own 22-unit band at size
                           // 9, so a long description can continue on the next page between two of
                           // its lines.
                           AV48nlin = (short)(LVCharUtil.LinesWrap(A62DETDscItem, 120m));
                           AV49I = 1;
                           while ( AV49I <= AV48nlin )
                           {
                              AV51DetDscItem = LVCharUtil.GetLineWrap(A62DETDscItem, AV49I, 120);
                              H7N0( false, 22) ;
                              getPrinter().GxAttris("Microsoft Sans Serif", 9, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255);
                              getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV51DetDscItem, "")), 50, Gx_line+0, 733, Gx_line+17, 0, 0, 0);
                              Gx_OldLine = Gx_line;
                              Gx_line = (int)(Gx_line+22);
                              AV49I = (short)(AV49I+1);
                           }
                        }
                     }
                     pr_default.readNext(4);
                  }
                  pr_default.close(4);
               }
               else
               {
                  /* Using cursor P007N7 */
                  pr_default.execute(5, new Object[] {AV19EmpresaId, AV26FEFechaAlta, AV23FECabId});
                  while ( (pr_default.getStatus(5) != 101) )
                  {
                     A1EmpresaId = P007N7_A1EmpresaId[0];
                     A2FEFechaAlta = P007N7_A2FEFechaAlta[0];
                     A3FECabId = P007N7_A3FECabId[0];
                     A77DETValRetPerc = P007N7_A77DETValRetPerc[0];
                     n77DETValRetPerc = P007N7_n77DETValRetPerc[0];
                     A76DETMntSujetoaRet = P007N7_A76DETMntSujetoaRet[0];
                     n76DETMntSujetoaRet = P007N7_n76DETMntSujetoaRet[0];
                     A75DETTasa = P007N7_A75DETTasa[0];
                     n75DETTasa = P007N7_n75DETTasa[0];
                     A74DETCodRet = P007N7_A74DETCodRet[0];
                     n74DETCodRet = P007N7_n74DETCodRet[0];
                     A168DetRetPercId = P007N7_A168DetRetPercId[0];
                     A56DETNroLinDet = P007N7_A56DETNroLinDet[0];
                     // The retained value uses the totals picture and the comma-to-dot
                     // replacement. The rate ("ZZ9.999") and the subject amount are formatted
                     // directly, with no replacement.
                     AV66DETValRetPercStr = context.localUtil.Format( A77DETValRetPerc, "ZZZZZZZZZZZZZZ9.99");
                     AV66DETValRetPercStr = StringUtil.StringReplace( AV66DETValRetPercStr, ",", ".");
                     // Each retention row takes a 20-unit band. The value is drawn at size 8, and
                     // the code, rate and subject amount at size 9.
                     H7N0( false, 20) ;
                     getPrinter().GxAttris("Microsoft Sans Serif", 8, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255);
                     getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV66DETValRetPercStr, "")), 558, Gx_line+0, 653, Gx_line+19, 0, 0, 0);
                     getPrinter().GxAttris("Microsoft Sans Serif", 9, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255);
                     getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( A74DETCodRet, "")), 33, Gx_line+0, 134, Gx_line+17, 256, 0, 0);
                     getPrinter().GxDrawText(context.localUtil.Format( A75DETTasa, "ZZ9.999"), 400, Gx_line+0, 448, Gx_line+17, 258, 0, 0);
                     getPrinter().GxDrawText(context.localUtil.Format( A76DETMntSujetoaRet, "ZZZZZZZZZZZZZZ9.99"), 208, Gx_line+0, 329, Gx_line+17, 258, 0, 0);
                     Gx_OldLine = Gx_line;
                     Gx_line = (int)(Gx_line+20);
                     pr_default.readNext(5);
                  }
                  pr_default.close(5);
               }
               AV16data = AV36qr_url;
               // AV13cbb holds the QR image value from the header row and is drawn in whichever
               // footer band is chosen.
               AV13cbb = A314FEQRImage;
               AV91Cbb_GXI = GXDbFile.PathToUrl( A314FEQRImage);
               // Certificate line: "Constancia  nro. " followed by StringUtil.Str of FECAENA with
               // length 11 and no decimals.
               AV14CONSTANCIA = "Constancia  nro. " + StringUtil.Str( (decimal)(A107FECAENA), 11, 0);
               // Range line: "Serie ", the trimmed series, " Del ", the from-number, " al ", then
               // the to-number, each number through StringUtil.Str with length 7 and no decimals.
               AV42SERIE = "Serie " + StringUtil.Trim( A5FEIDDocSerie) + " Del " + StringUtil.Str( (decimal)(A105FECAEDnro), 7, 0) + " al " + StringUtil.Str( (decimal)(A106FECAEHnro), 7, 0);
               // The footer for item documents is 261 high and lists the twelve formatted totals.
               // The retention footer in the else branch is 180 high and shows only the total
               // retained and the total fiscal credit.
               if ( ( A4FEIDDocTipoCFE != 182 ) && ( A4FEIDDocTipoCFE != 282 ) )
               {
                  H7N0( false, 261) ;
                  getPrinter().GxDrawRect(433, Gx_line+0, 743, Gx_line+17, 1, 0, 0, 0, 1, 220, 220, 220, 0, 0, 0, 0, 0, 0, 0, 0);
                  getPrinter().GxDrawLine(455, Gx_line+143, 740, Gx_line+143, 1, 0, 0, 0, 0);
                  getPrinter().GxDrawRect(341, Gx_line+50, 450, Gx_line+93, 1, 0, 0, 0, 0, 255, 255, 255, 0, 0, 0, 0, 0, 0, 0, 0);
                  getPrinter().GxAttris("Microsoft Sans Serif", 8, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255);
                  getPrinter().GxDrawText("Subtotal no gravado", 499, Gx_line+24, 601, Gx_line+39, 258, 0, 0);
                  getPrinter().GxDrawText("Subtotal gravado a IVA 22%", 460, Gx_line+41, 600, Gx_line+56, 258, 0, 0);
                  getPrinter().GxDrawText("Subtotal gravado a IVA 10%", 460, Gx_line+74, 600, Gx_line+89, 258, 0, 0);
                  getPrinter().GxDrawText("Monto IVA 22%", 523, Gx_line+57, 599, Gx_line+72, 258, 0, 0);
                  getPrinter().GxDrawText("TOTAL", 560, Gx_line+154, 598, Gx_line+169, 258, 0, 0);
                  getPrinter().GxDrawText("Monto IVA 10%", 523, Gx_line+91, 599, Gx_line+106, 258, 0, 0);
                  getPrinter().GxDrawText("TOTAL A PAGAR", 507, Gx_line+227, 596, Gx_line+242, 258, 0, 0);
                  getPrinter().GxDrawText("Monto no facturable", 497, Gx_line+208, 596, Gx_line+223, 258, 0, 0);
                  getPrinter().GxDrawText("Totales", 573, Gx_line+2, 612, Gx_line+17, 256, 0, 0);
                  // Certificate, range and "IVA AL DÍA" lines stack at +50, +67 and +83, to the
                  // right of the QR image.
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV14CONSTANCIA, "")), 149, Gx_line+50, 332, Gx_line+65, 0, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV42SERIE, "")), 149, Gx_line+67, 332, Gx_line+82, 0, 0, 0);
                  getPrinter().GxDrawText("Vencimiento CAE", 350, Gx_line+58, 438, Gx_line+73, 256, 0, 0);
                  getPrinter().GxDrawText("IVA AL DÍA", 149, Gx_line+83, 204, Gx_line+98, 256, 0, 0);
                  // The QR image is drawn 120 × 120 from x 17, starting 60 below the band top.
                  getPrinter().GxDrawBitMap(AV13cbb, 17, Gx_line+60, 137, Gx_line+180);
                  getPrinter().GxDrawText(context.localUtil.Format( A109FECAEFVD, "99/99/99"), 367, Gx_line+75, 410, Gx_line+90, 258, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV40Resolucion, "")), 17, Gx_line+31, 418, Gx_line+46, 256, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV27FEHash, "")), 241, Gx_line+161, 307, Gx_line+176, 256, 0, 0);
                  getPrinter().GxDrawText("Cod.Seguridad:", 149, Gx_line+161, 228, Gx_line+176, 256, 0, 0);
                  getPrinter().GxDrawText("Iva en Suspenso", 517, Gx_line+107, 601, Gx_line+122, 258, 0, 0);
                  getPrinter().GxDrawText("Exportaciones y Asimiladas", 468, Gx_line+124, 607, Gx_line+139, 258, 0, 0);
                  getPrinter().GxDrawText("Impuestos Percibidos", 493, Gx_line+173, 602, Gx_line+188, 258, 0, 0);
                  getPrinter().GxDrawText("Impuestos Retenidos", 494, Gx_line+190, 601, Gx_line+205, 258, 0, 0);
                  // Total values are drawn from the bottom up, in a column near x 624 to 723, each
                  // level with its label drawn just above.
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV52FETOTMNTPAGARSTR, "")), 624, Gx_line+227, 719, Gx_line+246, 2, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV53FETOTMontoNFsTR, "")), 624, Gx_line+208, 719, Gx_line+227, 2, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV54FETOTMntTotRetenidoStr, "")), 624, Gx_line+190, 719, Gx_line+209, 2, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV55FETOTMntImpuestoPercStr, "")), 624, Gx_line+173, 719, Gx_line+192, 2, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV56FETOTMntTotalStr, "")), 624, Gx_line+153, 719, Gx_line+172, 2, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV57FETOTMntExpoyAsimStr, "")), 627, Gx_line+124, 722, Gx_line+143, 2, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV59FETOTMntIVaenSuspStr, "")), 627, Gx_line+107, 722, Gx_line+126, 2, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV61FETOTMntIVATasaMinStr, "")), 627, Gx_line+89, 722, Gx_line+108, 2, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV62FETOTMntNetoIvaTasaMinStr, "")), 628, Gx_line+71, 723, Gx_line+90, 2, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV63FETOTMntIVATasaBasicaStr, "")), 627, Gx_line+57, 722, Gx_line+76, 2, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV64FETOTMntNetoIVATasaBasicaStr, "")), 627, Gx_line+41, 722, Gx_line+60, 2, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV65FETOTMntNoGrvStr, "")), 627, Gx_line+24, 722, Gx_line+43, 2, 0, 0);
                  Gx_OldLine = Gx_line;
                  Gx_line = (int)(Gx_line+261);
               }
               else
               {
                  // Retention footer, 180 high, with the same resolution, certificate, QR and
                  // security-code items, shifted slightly to the right.
                  H7N0( false, 180) ;
                  getPrinter().GxDrawRect(367, Gx_line+50, 476, Gx_line+93, 1, 0, 0, 0, 0, 255, 255, 255, 0, 0, 0, 0, 0, 0, 0, 0);
                  getPrinter().GxDrawRect(433, Gx_line+0, 743, Gx_line+17, 1, 0, 0, 0, 1, 220, 220, 220, 0, 0, 0, 0, 0, 0, 0, 0);
                  getPrinter().GxAttris("Microsoft Sans Serif", 8, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255);
                  getPrinter().GxDrawText("Cod.Seguridad:", 150, Gx_line+160, 229, Gx_line+175, 256, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV27FEHash, "")), 242, Gx_line+160, 308, Gx_line+175, 256, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV40Resolucion, "")), 18, Gx_line+30, 419, Gx_line+45, 256, 0, 0);
                  getPrinter().GxDrawText(context.localUtil.Format( A109FECAEFVD, "99/99/99"), 393, Gx_line+74, 436, Gx_line+89, 258, 0, 0);
                  getPrinter().GxDrawBitMap(AV13cbb, 18, Gx_line+59, 138, Gx_line+179);
                  getPrinter().GxDrawText("IVA AL DÍA", 150, Gx_line+82, 205, Gx_line+97, 256, 0, 0);
                  getPrinter().GxDrawText("Vencimiento CAE", 376, Gx_line+57, 464, Gx_line+72, 256, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV42SERIE, "")), 150, Gx_line+66, 333, Gx_line+81, 0, 0, 0);
                  getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV14CONSTANCIA, "")), 150, Gx_line+49, 333, Gx_line+64, 0, 0, 0);
                  getPrinter().GxDrawText("Totales", 576, Gx_line+0, 615, Gx_line+15, 256, 0, 0);
                  getPrinter().GxDrawText("Total Retenciones", 484, Gx_line+33, 577, Gx_line+48, 258, 0, 0);
                  getPrinter().GxDrawText("Total Creditos Fiscales", 484, Gx_line+67, 600, Gx_line+82, 258, 0, 0);
                  // These two amounts are formatted directly, without the comma-to-dot replacement
                  // used for the totals in the other branch, so their decimal mark follows the
                  // locale.
                  getPrinter().GxDrawText(context.localUtil.Format( A49FETOTMntTotRetenido, "ZZZZZZZZZZZZZZ9.99"), 618, Gx_line+33, 724, Gx_line+48, 258, 0, 0);
                  getPrinter().GxDrawText(context.localUtil.Format( A433FETOTMntTotCredFisc, "ZZZZZZZZZZZZZZ9.99"), 618, Gx_line+67, 724, Gx_line+82, 258, 0, 0);
                  Gx_OldLine = Gx_line;
                  Gx_line = (int)(Gx_line+180);
               }
               AV39referencias = "";
               /* Using cursor P007N8 */
               pr_default.execute(6, new Object[] {A1EmpresaId, A2FEFechaAlta, A3FECabId});
               while ( (pr_default.getStatus(6) != 101) )
               {
                  A100REFRazonRef = P007N8_A100REFRazonRef[0];
                  n100REFRazonRef = P007N8_n100REFRazonRef[0];
                  A99REFNroCFERef = P007N8_A99REFNroCFERef[0];
                  n99REFNroCFERef = P007N8_n99REFNroCFERef[0];
                  A98REFSerie = P007N8_A98REFSerie[0];
                  n98REFSerie = P007N8_n98REFSerie[0];
                  A95REFNroLinRef = P007N8_A95REFNroLinRef[0];
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39referencias)) )
                  {
                     AV50txtreferencias = AV39referencias + StringUtil.NewLine( );
                  }
                  // Each reference appends "Serie:  <series>  -  Nro: <number>   Razon Ref:
                  // <reason>" and a newline. The number goes through StringUtil.Str with length 7
                  // and no decimals.
                  AV50txtreferencias = AV50txtreferencias + "Serie:  " + A98REFSerie + "  -  Nro: " + StringUtil.Str( (decimal)(A99REFNroCFERef), 7, 0) + "   Razon Ref: " + A100REFRazonRef + StringUtil.NewLine( );
                  pr_default.readNext(6);
               }
               pr_default.close(6);
               // The references block, a bold "REFERENCIAS" heading 19 high followed by one
               // 20-unit band per wrapped line, prints only when the collected text is not blank.
               if ( StringUtil.StrCmp(StringUtil.Trim( AV50txtreferencias), "") != 0 )
               {
                  H7N0( false, 19) ;
                  getPrinter().GxDrawRect(17, Gx_line+0, 117, Gx_line+16, 1, 0, 0, 0, 0, 255, 255, 255, 0, 0, 0, 0, 0, 0, 0, 0);
                  getPrinter().GxAttris("Microsoft Sans Serif", 8, true, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255);
                  getPrinter().GxDrawText("REFERENCIAS", 17, Gx_line+0, 106, Gx_line+15, 256, 0, 0);
                  Gx_OldLine = Gx_line;
                  Gx_line = (int)(Gx_line+19);
                  // Wrapped at width 120 like the item descriptions; each line is drawn full
                  // width, from x 17 to 742.
                  AV48nlin = (short)(LVCharUtil.LinesWrap(AV50txtreferencias, 120m));
                  AV49I = 1;
                  while ( AV49I <= AV48nlin )
                  {
                     AV39referencias = LVCharUtil.GetLineWrap(AV50txtreferencias, AV49I, 120);
                     H7N0( false, 20) ;
                     getPrinter().GxAttris("Microsoft Sans Serif", 9, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255);
                     getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV39referencias, "")), 17, Gx_line+0, 742, Gx_line+16, 0, 0, 0);
                     Gx_OldLine = Gx_line;
                     Gx_line = (int)(Gx_line+20);
                     AV49I = (short)(AV49I+1);
                  }
               }
               // The addenda text prints the same way, with a bold "ADENDA" heading of 19 and
               // 17-unit lines, and only when FEAdenda is not blank.
               if ( StringUtil.StrCmp(StringUtil.Trim( A179FEAdenda), "") != 0 )
               {
                  H7N0( false, 19) ;
                  getPrinter().GxDrawRect(16, Gx_line+0, 83, Gx_line+15, 1, 0, 0, 0, 0, 255, 255, 255, 0, 0, 0, 0, 0, 0, 0, 0);
                  getPrinter().GxAttris("Microsoft Sans Serif", 8, true, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255);
                  getPrinter().GxDrawText("ADENDA", 17, Gx_line+0, 71, Gx_line+15, 256, 0, 0);
                  Gx_OldLine = Gx_line;
                  Gx_line = (int)(Gx_line+19);
                  // AV48nlin and AV49I are reused here; they are reset before each wrap loop, so
                  // earlier values do not leak in.
                  AV48nlin = (short)(LVCharUtil.LinesWrap(A179FEAdenda, 120m));
                  AV49I = 1;
                  while ( AV49I <= AV48nlin )
                  {
                     AV46FEAdenda = LVCharUtil.GetLineWrap(A179FEAdenda, AV49I, 120);
                     H7N0( false, 17) ;
                     getPrinter().GxAttris("Microsoft Sans Serif", 8, false, false, false, false, 0, 0, 0, 0, 0, 255, 255, 255);
                     getPrinter().GxDrawText(StringUtil.RTrim( context.localUtil.Format( AV46FEAdenda, "")), 17, Gx_line+0, 742, Gx_line+15, 0, 0, 0);
                     Gx_OldLine = Gx_line;
                     Gx_line = (int)(Gx_line+17);
                     AV49I = (short)(AV49I+1);
                  }
               }
               /* Exiting from a For First loop. */
               break;
            }
            // Cursor 1 is closed after the single printed header.
            pr_default.close(1);
            // A ToSkip larger than P_lines makes H7N0 advance Gx_line to P_lines, end the page
            // and, with bFoot true, return without opening another page. If no header was printed,
            // Gx_page is still 0 here, so the call opens page 1 instead, and the output holds one
            // empty page.
            ToSkip = (int)(P_lines+1);
            H7N0( true, 0) ;
         }
         catch ( ProcessInterruptedException  )
         {
         }
         finally
         {
            /* Close printer file */
            try
            {
               // The finally block ends the page and the document even after an interruption or a
               // failure. An interruption while closing is ignored, so endPrinter still runs.
               getPrinter().GxEndPage() ;
               getPrinter().GxEndDocument() ;
            }
            catch ( ProcessInterruptedException  )
            {
            }
            endPrinter();
         }
         // Normal end of the run; see cleanup for what it releases.
         cleanup();
      }

      /// <summary>
      /// Page-break guard, called before each band with the band height Inc. If the band would pass
      /// P_lines, it ends the open page and starts the next one at Gx_line M_top × lineHeight.
      /// Example: with P_lines 700, Gx_line 650 and Inc 261, 911 &gt; 700, so the page ends and the
      /// next starts at 0.
      /// </summary>
      protected void H7N0( bool bFoot ,
                           int Inc )
      {
         /* Skip the required number of lines */
         while ( ( ToSkip > 0 ) || ( Gx_line+Inc > P_lines ) )
         {
            // The outer test uses > and this one uses >=. A band that ends exactly at P_lines does
            // not enter the loop, but once inside (through ToSkip), reaching P_lines breaks the
            // page.
            if ( ( Gx_line+Inc >= P_lines ) )
            {
               // Gx_page 0 means no page is open yet, so the first call starts page 1 without
               // ending anything.
               if ( Gx_page > 0 )
               {
                  Gx_line = P_lines;
                  getPrinter().GxEndPage() ;
                  // bFoot true ends the last page and returns without starting another page or
                  // calling setPage.
                  if ( bFoot )
                  {
                     return ;
                  }
               }
               ToSkip = 0;
               Gx_line = 0;
               Gx_page = (int)(Gx_page+1);
               // M_top is 0, so each new page starts drawing at Gx_line 0.
               Gx_line = (int)(Gx_line+(M_top*lineHeight));
               getPrinter().GxStartPage() ;
               break;
            }
            PrtOffset = 0;
            // Without a page break, the loop advances one unit per pass, so ToSkip counts drawing
            // units, not text lines.
            Gx_line = (int)(Gx_line+1);
            ToSkip = (int)(ToSkip-1);
         }
         // Passes the current page number to the printer after any break.
         getPrinter().setPage(Gx_page);
      }

      /// <summary>
      /// Ends a run: it closes the cursors, and only for a standalone instance waits for the
      /// printer and closes the connections. exitApplication is called in every case.
      /// </summary>
      public void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            waitPrinterEnd();
         }
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      /// <summary>
      /// Empty, since executePrivate closes each cursor right after its own loop.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets every run value and buffer, then builds pr_default over the helper class. Each
      /// inner Object[] lists one cursor's buffers in the order getResults writes them, so adding a
      /// column means changing the SELECT, getResults and this list together.
      /// </summary>
      public override void initialize( )
      {
         AV41Resolucion_DGI = "";
         AV40Resolucion = "";
         scmdbuf = "";
         P007N2_A1EmpresaId = new long[1] ;
         P007N2_A40000EmpresaLogo_GXI = new string[] {""} ;
         P007N2_n40000EmpresaLogo_GXI = new bool[] {false} ;
         P007N2_A333EmpresaLogo = new string[] {""} ;
         P007N2_n333EmpresaLogo = new bool[] {false} ;
         A40000EmpresaLogo_GXI = "";
         A333EmpresaLogo = "";
         AV20EmpresaLogo = "";
         AV85Empresalogo_GXI = "";
         P007N3_A3FECabId = new long[1] ;
         P007N3_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P007N3_A1EmpresaId = new long[1] ;
         P007N3_A4FEIDDocTipoCFE = new short[1] ;
         P007N3_n4FEIDDocTipoCFE = new bool[] {false} ;
         P007N3_A316FEQRImageType = new string[] {""} ;
         P007N3_n316FEQRImageType = new bool[] {false} ;
         P007N3_A315FEQRImageName = new string[] {""} ;
         P007N3_n315FEQRImageName = new bool[] {false} ;
         P007N3_A13FEIDDocFchVenc = new DateTime[] {DateTime.MinValue} ;
         P007N3_n13FEIDDocFchVenc = new bool[] {false} ;
         P007N3_A310FEFacturaEsExterna = new short[1] ;
         P007N3_n310FEFacturaEsExterna = new bool[] {false} ;
         P007N3_A231FEHash = new string[] {""} ;
         P007N3_n231FEHash = new bool[] {false} ;
         P007N3_A12FEIDDocFmaPago = new short[1] ;
         P007N3_n12FEIDDocFmaPago = new bool[] {false} ;
         P007N3_A55FETOTMntPagar = new decimal[1] ;
         P007N3_n55FETOTMntPagar = new bool[] {false} ;
         P007N3_A54FETOTMontoNF = new decimal[1] ;
         P007N3_n54FETOTMontoNF = new bool[] {false} ;
         P007N3_A49FETOTMntTotRetenido = new decimal[1] ;
         P007N3_n49FETOTMntTotRetenido = new bool[] {false} ;
         P007N3_A38FETOTMntImpuestoPerc = new decimal[1] ;
         P007N3_n38FETOTMntImpuestoPerc = new bool[] {false} ;
         P007N3_A48FETOTMntTotal = new decimal[1] ;
         P007N3_n48FETOTMntTotal = new bool[] {false} ;
         P007N3_A37FETOTMntExpoyAsim = new decimal[1] ;
         P007N3_n37FETOTMntExpoyAsim = new bool[] {false} ;
         P007N3_A39FETOTMntIVaenSusp = new decimal[1] ;
         P007N3_n39FETOTMntIVaenSusp = new bool[] {false} ;
         P007N3_A45FETOTMntIVATasaMin = new decimal[1] ;
         P007N3_n45FETOTMntIVATasaMin = new bool[] {false} ;
         P007N3_A40FETOTMntNetoIvaTasaMin = new decimal[1] ;
         P007N3_n40FETOTMntNetoIvaTasaMin = new bool[] {false} ;
         P007N3_A46FETOTMntIVATasaBasica = new decimal[1] ;
         P007N3_n46FETOTMntIVATasaBasica = new bool[] {false} ;
         P007N3_A41FETOTMntNetoIVATasaBasica = new decimal[1] ;
         P007N3_n41FETOTMntNetoIVATasaBasica = new bool[] {false} ;
         P007N3_A36FETOTMntNoGrv = new decimal[1] ;
         P007N3_n36FETOTMntNoGrv = new bool[] {false} ;
         P007N3_A25FERECTipoDocRecep = new short[1] ;
         P007N3_n25FERECTipoDocRecep = new bool[] {false} ;
         P007N3_A27FERECDocRecep = new string[] {""} ;
         P007N3_n27FERECDocRecep = new bool[] {false} ;
         P007N3_A26FERECCodPaisRecep = new string[] {""} ;
         P007N3_n26FERECCodPaisRecep = new bool[] {false} ;
         P007N3_A29FERECDirRecep = new string[] {""} ;
         P007N3_n29FERECDirRecep = new bool[] {false} ;
         P007N3_A28FERECRznSocRecep = new string[] {""} ;
         P007N3_n28FERECRznSocRecep = new bool[] {false} ;
         P007N3_A6FEIDDocNro = new int[1] ;
         P007N3_n6FEIDDocNro = new bool[] {false} ;
         P007N3_A24FEEMIDepartamento = new string[] {""} ;
         P007N3_n24FEEMIDepartamento = new bool[] {false} ;
         P007N3_A34FETOTTpoMoneda = new string[] {""} ;
         P007N3_n34FETOTTpoMoneda = new bool[] {false} ;
         P007N3_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         P007N3_n7FEIDDocFchEmis = new bool[] {false} ;
         P007N3_A5FEIDDocSerie = new string[] {""} ;
         P007N3_n5FEIDDocSerie = new bool[] {false} ;
         P007N3_A14FEEMIRUCEmisor = new long[1] ;
         P007N3_n14FEEMIRUCEmisor = new bool[] {false} ;
         P007N3_A22FEEMIDomFiscal = new string[] {""} ;
         P007N3_n22FEEMIDomFiscal = new bool[] {false} ;
         P007N3_A15FEEMIRznSoc = new string[] {""} ;
         P007N3_n15FEEMIRznSoc = new bool[] {false} ;
         P007N3_A107FECAENA = new long[1] ;
         P007N3_n107FECAENA = new bool[] {false} ;
         P007N3_A106FECAEHnro = new int[1] ;
         P007N3_n106FECAEHnro = new bool[] {false} ;
         P007N3_A105FECAEDnro = new int[1] ;
         P007N3_n105FECAEDnro = new bool[] {false} ;
         P007N3_A109FECAEFVD = new DateTime[] {DateTime.MinValue} ;
         P007N3_n109FECAEFVD = new bool[] {false} ;
         P007N3_A433FETOTMntTotCredFisc = new decimal[1] ;
         P007N3_n433FETOTMntTotCredFisc = new bool[] {false} ;
         P007N3_A179FEAdenda = new string[] {""} ;
         P007N3_n179FEAdenda = new bool[] {false} ;
         P007N3_A314FEQRImage = new string[] {""} ;
         P007N3_n314FEQRImage = new bool[] {false} ;
         A2FEFechaAlta = DateTime.MinValue;
         A316FEQRImageType = "";
         A315FEQRImageName = "";
         A13FEIDDocFchVenc = DateTime.MinValue;
         A231FEHash = "";
         A27FERECDocRecep = "";
         A26FERECCodPaisRecep = "";
         A29FERECDirRecep = "";
         A28FERECRznSocRecep = "";
         A24FEEMIDepartamento = "";
         A34FETOTTpoMoneda = "";
         A7FEIDDocFchEmis = DateTime.MinValue;
         A5FEIDDocSerie = "";
         A22FEEMIDomFiscal = "";
         A15FEEMIRznSoc = "";
         A109FECAEFVD = DateTime.MinValue;
         A179FEAdenda = "";
         A314FEQRImage = "";
         AV47FEIDDocFchVenc = DateTime.MinValue;
         AV27FEHash = "";
         AV28FEIDDocFmaPago = "";
         AV43TipoCFE = "";
         P007N4_A429TipoCFE = new short[1] ;
         P007N4_A432TipoCFEResolucion = new string[] {""} ;
         P007N4_A430TipoCFENombre = new string[] {""} ;
         A432TipoCFEResolucion = "";
         A430TipoCFENombre = "";
         P007N5_A1EmpresaId = new long[1] ;
         P007N5_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P007N5_A3FECabId = new long[1] ;
         P007N5_A18FEEMITelefono = new string[] {""} ;
         A18FEEMITelefono = "";
         AV18EMITelefono = "";
         AV52FETOTMNTPAGARSTR = "";
         AV53FETOTMontoNFsTR = "";
         AV54FETOTMntTotRetenidoStr = "";
         AV55FETOTMntImpuestoPercStr = "";
         AV56FETOTMntTotalStr = "";
         AV57FETOTMntExpoyAsimStr = "";
         AV59FETOTMntIVaenSuspStr = "";
         AV61FETOTMntIVATasaMinStr = "";
         AV62FETOTMntNetoIvaTasaMinStr = "";
         AV63FETOTMntIVATasaBasicaStr = "";
         AV64FETOTMntNetoIVATasaBasicaStr = "";
         AV65FETOTMntNoGrvStr = "";
         AV38RECEPTOR = "";
         AV44tipoDoc = "";
         AV15CONSUMIDOR_FINAL = "";
         AV17DOMICILIO_FISCAL = "";
         AV37RAZON_SOCIAL = "";
         AV20EmpresaLogo = "";
         P007N6_A1EmpresaId = new long[1] ;
         P007N6_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P007N6_A3FECabId = new long[1] ;
         P007N6_A78DETMontoItem = new decimal[1] ;
         P007N6_n78DETMontoItem = new bool[] {false} ;
         P007N6_A65DETPrecioUnitario = new decimal[1] ;
         P007N6_n65DETPrecioUnitario = new bool[] {false} ;
         P007N6_A63DETCantidad = new decimal[1] ;
         P007N6_n63DETCantidad = new bool[] {false} ;
         P007N6_A64DETUniMed = new string[] {""} ;
         P007N6_n64DETUniMed = new bool[] {false} ;
         P007N6_A61DETNomItem = new string[] {""} ;
         P007N6_n61DETNomItem = new bool[] {false} ;
         P007N6_A62DETDscItem = new string[] {""} ;
         P007N6_n62DETDscItem = new bool[] {false} ;
         P007N6_A56DETNroLinDet = new short[1] ;
         A64DETUniMed = "";
         A61DETNomItem = "";
         A62DETDscItem = "";
         AV67DETMontoItemStr = "";
         AV68DETPrecioUnitarioStr = "";
         AV69DETCantidadStr = "";
         AV51DetDscItem = "";
         P007N7_A1EmpresaId = new long[1] ;
         P007N7_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P007N7_A3FECabId = new long[1] ;
         P007N7_A77DETValRetPerc = new decimal[1] ;
         P007N7_n77DETValRetPerc = new bool[] {false} ;
         P007N7_A76DETMntSujetoaRet = new decimal[1] ;
         P007N7_n76DETMntSujetoaRet = new bool[] {false} ;
         P007N7_A75DETTasa = new decimal[1] ;
         P007N7_n75DETTasa = new bool[] {false} ;
         P007N7_A74DETCodRet = new string[] {""} ;
         P007N7_n74DETCodRet = new bool[] {false} ;
         P007N7_A168DetRetPercId = new short[1] ;
         P007N7_A56DETNroLinDet = new short[1] ;
         A74DETCodRet = "";
         AV66DETValRetPercStr = "";
         AV16data = "";
         AV36qr_url = "";
         AV13cbb = "";
         AV91Cbb_GXI = "";
         AV14CONSTANCIA = "";
         AV42SERIE = "";
         AV13cbb = "";
         AV39referencias = "";
         P007N8_A1EmpresaId = new long[1] ;
         P007N8_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P007N8_A3FECabId = new long[1] ;
         P007N8_A100REFRazonRef = new string[] {""} ;
         P007N8_n100REFRazonRef = new bool[] {false} ;
         P007N8_A99REFNroCFERef = new int[1] ;
         P007N8_n99REFNroCFERef = new bool[] {false} ;
         P007N8_A98REFSerie = new string[] {""} ;
         P007N8_n98REFSerie = new bool[] {false} ;
         P007N8_A95REFNroLinRef = new short[1] ;
         A100REFRazonRef = "";
         A98REFSerie = "";
         AV50txtreferencias = "";
         AV46FEAdenda = "";
         // The P007N3 list holds 81 buffers: 42 columns, plus a null flag for each of the 39
         // columns other than the three keys.
         pr_default = new DataStoreProvider(context, new arcomprobantealkitodocfeimpresora__default(),
            new Object[][] {
                new Object[] {
               P007N2_A1EmpresaId, P007N2_A40000EmpresaLogo_GXI, P007N2_n40000EmpresaLogo_GXI, P007N2_A333EmpresaLogo, P007N2_n333EmpresaLogo
               }
               , new Object[] {
               P007N3_A3FECabId, P007N3_A2FEFechaAlta, P007N3_A1EmpresaId, P007N3_A4FEIDDocTipoCFE, P007N3_n4FEIDDocTipoCFE, P007N3_A316FEQRImageType, P007N3_n316FEQRImageType, P007N3_A315FEQRImageName, P007N3_n315FEQRImageName, P007N3_A13FEIDDocFchVenc,
               P007N3_n13FEIDDocFchVenc, P007N3_A310FEFacturaEsExterna, P007N3_n310FEFacturaEsExterna, P007N3_A231FEHash, P007N3_n231FEHash, P007N3_A12FEIDDocFmaPago, P007N3_n12FEIDDocFmaPago, P007N3_A55FETOTMntPagar, P007N3_n55FETOTMntPagar, P007N3_A54FETOTMontoNF,
               P007N3_n54FETOTMontoNF, P007N3_A49FETOTMntTotRetenido, P007N3_n49FETOTMntTotRetenido, P007N3_A38FETOTMntImpuestoPerc, P007N3_n38FETOTMntImpuestoPerc, P007N3_A48FETOTMntTotal, P007N3_n48FETOTMntTotal, P007N3_A37FETOTMntExpoyAsim, P007N3_n37FETOTMntExpoyAsim, P007N3_A39FETOTMntIVaenSusp,
               P007N3_n39FETOTMntIVaenSusp, P007N3_A45FETOTMntIVATasaMin, P007N3_n45FETOTMntIVATasaMin, P007N3_A40FETOTMntNetoIvaTasaMin, P007N3_n40FETOTMntNetoIvaTasaMin, P007N3_A46FETOTMntIVATasaBasica, P007N3_n46FETOTMntIVATasaBasica, P007N3_A41FETOTMntNetoIVATasaBasica, P007N3_n41FETOTMntNetoIVATasaBasica, P007N3_A36FETOTMntNoGrv,
               P007N3_n36FETOTMntNoGrv, P007N3_A25FERECTipoDocRecep, P007N3_n25FERECTipoDocRecep, P007N3_A27FERECDocRecep, P007N3_n27FERECDocRecep, P007N3_A26FERECCodPaisRecep, P007N3_n26FERECCodPaisRecep, P007N3_A29FERECDirRecep, P007N3_n29FERECDirRecep, P007N3_A28FERECRznSocRecep,
               P007N3_n28FERECRznSocRecep, P007N3_A6FEIDDocNro, P007N3_n6FEIDDocNro, P007N3_A24FEEMIDepartamento, P007N3_n24FEEMIDepartamento, P007N3_A34FETOTTpoMoneda, P007N3_n34FETOTTpoMoneda, P007N3_A7FEIDDocFchEmis, P007N3_n7FEIDDocFchEmis, P007N3_A5FEIDDocSerie,
               P007N3_n5FEIDDocSerie, P007N3_A14FEEMIRUCEmisor, P007N3_n14FEEMIRUCEmisor, P007N3_A22FEEMIDomFiscal, P007N3_n22FEEMIDomFiscal, P007N3_A15FEEMIRznSoc, P007N3_n15FEEMIRznSoc, P007N3_A107FECAENA, P007N3_n107FECAENA, P007N3_A106FECAEHnro,
               P007N3_n106FECAEHnro, P007N3_A105FECAEDnro, P007N3_n105FECAEDnro, P007N3_A109FECAEFVD, P007N3_n109FECAEFVD, P007N3_A433FETOTMntTotCredFisc, P007N3_n433FETOTMntTotCredFisc, P007N3_A179FEAdenda, P007N3_n179FEAdenda, P007N3_A314FEQRImage,
               P007N3_n314FEQRImage
               }
               , new Object[] {
               P007N4_A429TipoCFE, P007N4_A432TipoCFEResolucion, P007N4_A430TipoCFENombre
               }
               , new Object[] {
               P007N5_A1EmpresaId, P007N5_A2FEFechaAlta, P007N5_A3FECabId, P007N5_A18FEEMITelefono
               }
               , new Object[] {
               P007N6_A1EmpresaId, P007N6_A2FEFechaAlta, P007N6_A3FECabId, P007N6_A78DETMontoItem, P007N6_n78DETMontoItem, P007N6_A65DETPrecioUnitario, P007N6_n65DETPrecioUnitario, P007N6_A63DETCantidad, P007N6_n63DETCantidad, P007N6_A64DETUniMed,
               P007N6_n64DETUniMed, P007N6_A61DETNomItem, P007N6_n61DETNomItem, P007N6_A62DETDscItem, P007N6_n62DETDscItem, P007N6_A56DETNroLinDet
               }
               , new Object[] {
               P007N7_A1EmpresaId, P007N7_A2FEFechaAlta, P007N7_A3FECabId, P007N7_A77DETValRetPerc, P007N7_n77DETValRetPerc, P007N7_A76DETMntSujetoaRet, P007N7_n76DETMntSujetoaRet, P007N7_A75DETTasa, P007N7_n75DETTasa, P007N7_A74DETCodRet,
               P007N7_n74DETCodRet, P007N7_A168DetRetPercId, P007N7_A56DETNroLinDet
               }
               , new Object[] {
               P007N8_A1EmpresaId, P007N8_A2FEFechaAlta, P007N8_A3FECabId, P007N8_A100REFRazonRef, P007N8_n100REFRazonRef, P007N8_A99REFNroCFERef, P007N8_n99REFNroCFERef, P007N8_A98REFSerie, P007N8_n98REFSerie, P007N8_A95REFNroLinRef
               }
            }
         );
         // Gx_line starts at 0 here, but executePrivate moves it past P_lines before the first
         // band. Gx_err is cleared for the new run.
         Gx_line = 0;
         context.Gx_err = 0;
      }

      /// <summary>
      /// Document type code from the header. It picks the label and the receiver layout (101 to
      /// 103), and for 182 and 282 the retention layout.
      /// </summary>
      private short A4FEIDDocTipoCFE ;
      private short A25FERECTipoDocRecep ;
      private short A429TipoCFE ;
      private short A310FEFacturaEsExterna ;
      private short A12FEIDDocFmaPago ;
      private short A56DETNroLinDet ;
      /// <summary>
      /// AV48nlin and AV49I drive the wrapped-text loops: the line count and the current line,
      /// which starts at 1.
      /// </summary>
      private short AV48nlin ;
      private short AV49I ;
      private short A168DetRetPercId ;
      private short A95REFNroLinRef ;
      /// <summary>
      /// Margins in lines. M_bot is handed to the printer and used only in the first P_lines value,
      /// which is replaced once the printer opens.
      /// </summary>
      private int M_top ;
      private int M_bot ;
      private int Line ;
      /// <summary>
      /// Drawing units H7N0 must advance before drawing; set only to force the end of the last
      /// page.
      /// </summary>
      private int ToSkip ;
      private int PrtOffset ;
      private int A6FEIDDocNro ;
      private int A106FECAEHnro ;
      private int A105FECAEDnro ;
      private int Gx_OldLine ;
      private int A99REFNroCFERef ;
      /// <summary>
      /// Procedure parameters that select the document: company id, registration date and header
      /// id.
      /// </summary>
      private long AV19EmpresaId ;
      private long AV23FECabId ;
      private long A1EmpresaId ;
      private long A3FECabId ;
      private long A14FEEMIRUCEmisor ;
      private long A107FECAENA ;
      /// <summary>
      /// Header totals as read; each is printed through its matching Str field or formatted
      /// directly in the retention footer.
      /// </summary>
      private decimal A55FETOTMntPagar ;
      private decimal A54FETOTMontoNF ;
      private decimal A49FETOTMntTotRetenido ;
      private decimal A38FETOTMntImpuestoPerc ;
      private decimal A48FETOTMntTotal ;
      private decimal A37FETOTMntExpoyAsim ;
      private decimal A39FETOTMntIVaenSusp ;
      private decimal A45FETOTMntIVATasaMin ;
      private decimal A40FETOTMntNetoIvaTasaMin ;
      private decimal A46FETOTMntIVATasaBasica ;
      private decimal A41FETOTMntNetoIVATasaBasica ;
      private decimal A36FETOTMntNoGrv ;
      private decimal A433FETOTMntTotCredFisc ;
      private decimal A78DETMontoItem ;
      private decimal A65DETPrecioUnitario ;
      private decimal A63DETCantidad ;
      /// <summary>
      /// Copies of price and quantity used with the "ZZZ9.999" picture.
      /// </summary>
      private decimal AV80DETPrecioUnitario2Digit ;
      private decimal AV79DETCantidad2Dig ;
      private decimal A77DETValRetPerc ;
      private decimal A76DETMntSujetoaRet ;
      private decimal A75DETTasa ;
      /// <summary>
      /// Passed in and out; executePrivate does not assign it.
      /// </summary>
      private string AV35NomPdf ;
      /// <summary>
      /// Footer resolution text. It starts from the company parameter, is cleared for external
      /// headers, and is replaced by a TipoCFE row when one is found.
      /// </summary>
      private string AV40Resolucion ;
      private string scmdbuf ;
      private DateTime AV26FEFechaAlta ;
      private DateTime A2FEFechaAlta ;
      private DateTime A13FEIDDocFchVenc ;
      private DateTime A7FEIDDocFchEmis ;
      private DateTime A109FECAEFVD ;
      private DateTime AV47FEIDDocFchVenc ;
      /// <summary>
      /// Null flags that getResults sets beside nullable columns. The printing code reads only
      /// n4FEIDDocTipoCFE, which it passes to cursor 2.
      /// </summary>
      private bool n40000EmpresaLogo_GXI ;
      private bool n333EmpresaLogo ;
      private bool n4FEIDDocTipoCFE ;
      private bool n25FERECTipoDocRecep ;
      private bool n316FEQRImageType ;
      private bool n315FEQRImageName ;
      private bool n13FEIDDocFchVenc ;
      private bool n310FEFacturaEsExterna ;
      private bool n231FEHash ;
      private bool n12FEIDDocFmaPago ;
      private bool n55FETOTMntPagar ;
      private bool n54FETOTMontoNF ;
      private bool n49FETOTMntTotRetenido ;
      private bool n38FETOTMntImpuestoPerc ;
      private bool n48FETOTMntTotal ;
      private bool n37FETOTMntExpoyAsim ;
      private bool n39FETOTMntIVaenSusp ;
      private bool n45FETOTMntIVATasaMin ;
      private bool n40FETOTMntNetoIvaTasaMin ;
      private bool n46FETOTMntIVATasaBasica ;
      private bool n41FETOTMntNetoIVATasaBasica ;
      private bool n36FETOTMntNoGrv ;
      private bool n27FERECDocRecep ;
      private bool n26FERECCodPaisRecep ;
      private bool n29FERECDirRecep ;
      private bool n28FERECRznSocRecep ;
      private bool n6FEIDDocNro ;
      private bool n24FEEMIDepartamento ;
      private bool n34FETOTTpoMoneda ;
      private bool n7FEIDDocFchEmis ;
      private bool n5FEIDDocSerie ;
      private bool n14FEEMIRUCEmisor ;
      private bool n22FEEMIDomFiscal ;
      private bool n15FEEMIRznSoc ;
      private bool n107FECAENA ;
      private bool n106FECAEHnro ;
      private bool n105FECAEDnro ;
      private bool n109FECAEFVD ;
      private bool n433FETOTMntTotCredFisc ;
      private bool n179FEAdenda ;
      private bool n314FEQRImage ;
      private bool n78DETMontoItem ;
      private bool n65DETPrecioUnitario ;
      private bool n63DETCantidad ;
      private bool n64DETUniMed ;
      private bool n61DETNomItem ;
      private bool n62DETDscItem ;
      private bool n77DETValRetPerc ;
      private bool n76DETMntSujetoaRet ;
      private bool n75DETTasa ;
      private bool n74DETCodRet ;
      private bool n100REFRazonRef ;
      private bool n99REFNroCFERef ;
      private bool n98REFSerie ;
      private string AV41Resolucion_DGI ;
      private string A40000EmpresaLogo_GXI ;
      private string AV85Empresalogo_GXI ;
      private string A316FEQRImageType ;
      private string A315FEQRImageName ;
      private string A231FEHash ;
      private string A27FERECDocRecep ;
      private string A26FERECCodPaisRecep ;
      private string A29FERECDirRecep ;
      private string A28FERECRznSocRecep ;
      private string A24FEEMIDepartamento ;
      private string A34FETOTTpoMoneda ;
      private string A5FEIDDocSerie ;
      private string A22FEEMIDomFiscal ;
      private string A15FEEMIRznSoc ;
      private string A179FEAdenda ;
      private string AV27FEHash ;
      private string AV28FEIDDocFmaPago ;
      private string AV43TipoCFE ;
      private string A432TipoCFEResolucion ;
      private string A430TipoCFENombre ;
      private string A18FEEMITelefono ;
      private string AV18EMITelefono ;
      /// <summary>
      /// Totals rendered as text with a dot as decimal mark, drawn in the item footer.
      /// </summary>
      private string AV52FETOTMNTPAGARSTR ;
      private string AV53FETOTMontoNFsTR ;
      private string AV54FETOTMntTotRetenidoStr ;
      private string AV55FETOTMntImpuestoPercStr ;
      private string AV56FETOTMntTotalStr ;
      private string AV57FETOTMntExpoyAsimStr ;
      private string AV59FETOTMntIVaenSuspStr ;
      private string AV61FETOTMntIVATasaMinStr ;
      private string AV62FETOTMntNetoIvaTasaMinStr ;
      private string AV63FETOTMntIVATasaBasicaStr ;
      private string AV64FETOTMntNetoIVATasaBasicaStr ;
      private string AV65FETOTMntNoGrvStr ;
      /// <summary>
      /// Receiver block: the label, the document kind text and the three lines drawn in the header
      /// box.
      /// </summary>
      private string AV38RECEPTOR ;
      private string AV44tipoDoc ;
      private string AV15CONSUMIDOR_FINAL ;
      private string AV17DOMICILIO_FISCAL ;
      private string AV37RAZON_SOCIAL ;
      private string A64DETUniMed ;
      private string A61DETNomItem ;
      private string A62DETDscItem ;
      private string AV67DETMontoItemStr ;
      private string AV68DETPrecioUnitarioStr ;
      private string AV69DETCantidadStr ;
      private string AV51DetDscItem ;
      private string A74DETCodRet ;
      private string AV66DETValRetPercStr ;
      private string AV16data ;
      private string AV36qr_url ;
      private string AV91Cbb_GXI ;
      private string AV14CONSTANCIA ;
      private string AV42SERIE ;
      private string AV39referencias ;
      private string A100REFRazonRef ;
      private string A98REFSerie ;
      private string AV50txtreferencias ;
      private string AV46FEAdenda ;
      private string A333EmpresaLogo ;
      /// <summary>
      /// AV20EmpresaLogo and AV13cbb are the image values handed to GxDrawBitMap for the logo and
      /// the QR code.
      /// </summary>
      private string AV20EmpresaLogo ;
      private string Empresalogo ;
      private string AV13cbb ;
      private string Cbb ;
      private string A314FEQRImage ;
      /// <summary>
      /// Default data store, looked up by both constructors.
      /// </summary>
      private IGxDataStore dsDefault ;
      private string aP0_Gx_out ;
      private long aP1_EmpresaId ;
      private DateTime aP2_FEFechaAlta ;
      private long aP3_FECabId ;
      /// <summary>
      /// Field that executeUdp reads as its NomPdf input and writes back before returning it.
      /// </summary>
      private string aP4_NomPdf ;
      /// <summary>
      /// Runs the seven cursors by index and writes each fetched row into the matching P007N
      /// buffers.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Single-slot row buffers, one array per selected column or null flag, grouped by cursor.
      /// Each fetch overwrites slot 0, and executePrivate copies it into the A fields.
      /// </summary>
      private long[] P007N2_A1EmpresaId ;
      private string[] P007N2_A40000EmpresaLogo_GXI ;
      private bool[] P007N2_n40000EmpresaLogo_GXI ;
      private string[] P007N2_A333EmpresaLogo ;
      private bool[] P007N2_n333EmpresaLogo ;
      private long[] P007N3_A3FECabId ;
      private DateTime[] P007N3_A2FEFechaAlta ;
      private long[] P007N3_A1EmpresaId ;
      private short[] P007N3_A4FEIDDocTipoCFE ;
      private bool[] P007N3_n4FEIDDocTipoCFE ;
      private string[] P007N3_A316FEQRImageType ;
      private bool[] P007N3_n316FEQRImageType ;
      private string[] P007N3_A315FEQRImageName ;
      private bool[] P007N3_n315FEQRImageName ;
      private DateTime[] P007N3_A13FEIDDocFchVenc ;
      private bool[] P007N3_n13FEIDDocFchVenc ;
      private short[] P007N3_A310FEFacturaEsExterna ;
      private bool[] P007N3_n310FEFacturaEsExterna ;
      private string[] P007N3_A231FEHash ;
      private bool[] P007N3_n231FEHash ;
      private short[] P007N3_A12FEIDDocFmaPago ;
      private bool[] P007N3_n12FEIDDocFmaPago ;
      private decimal[] P007N3_A55FETOTMntPagar ;
      private bool[] P007N3_n55FETOTMntPagar ;
      private decimal[] P007N3_A54FETOTMontoNF ;
      private bool[] P007N3_n54FETOTMontoNF ;
      private decimal[] P007N3_A49FETOTMntTotRetenido ;
      private bool[] P007N3_n49FETOTMntTotRetenido ;
      private decimal[] P007N3_A38FETOTMntImpuestoPerc ;
      private bool[] P007N3_n38FETOTMntImpuestoPerc ;
      private decimal[] P007N3_A48FETOTMntTotal ;
      private bool[] P007N3_n48FETOTMntTotal ;
      private decimal[] P007N3_A37FETOTMntExpoyAsim ;
      private bool[] P007N3_n37FETOTMntExpoyAsim ;
      private decimal[] P007N3_A39FETOTMntIVaenSusp ;
      private bool[] P007N3_n39FETOTMntIVaenSusp ;
      private decimal[] P007N3_A45FETOTMntIVATasaMin ;
      private bool[] P007N3_n45FETOTMntIVATasaMin ;
      private decimal[] P007N3_A40FETOTMntNetoIvaTasaMin ;
      private bool[] P007N3_n40FETOTMntNetoIvaTasaMin ;
      private decimal[] P007N3_A46FETOTMntIVATasaBasica ;
      private bool[] P007N3_n46FETOTMntIVATasaBasica ;
      private decimal[] P007N3_A41FETOTMntNetoIVATasaBasica ;
      private bool[] P007N3_n41FETOTMntNetoIVATasaBasica ;
      private decimal[] P007N3_A36FETOTMntNoGrv ;
      private bool[] P007N3_n36FETOTMntNoGrv ;
      private short[] P007N3_A25FERECTipoDocRecep ;
      private bool[] P007N3_n25FERECTipoDocRecep ;
      private string[] P007N3_A27FERECDocRecep ;
      private bool[] P007N3_n27FERECDocRecep ;
      private string[] P007N3_A26FERECCodPaisRecep ;
      private bool[] P007N3_n26FERECCodPaisRecep ;
      private string[] P007N3_A29FERECDirRecep ;
      private bool[] P007N3_n29FERECDirRecep ;
      private string[] P007N3_A28FERECRznSocRecep ;
      private bool[] P007N3_n28FERECRznSocRecep ;
      private int[] P007N3_A6FEIDDocNro ;
      private bool[] P007N3_n6FEIDDocNro ;
      private string[] P007N3_A24FEEMIDepartamento ;
      private bool[] P007N3_n24FEEMIDepartamento ;
      private string[] P007N3_A34FETOTTpoMoneda ;
      private bool[] P007N3_n34FETOTTpoMoneda ;
      private DateTime[] P007N3_A7FEIDDocFchEmis ;
      private bool[] P007N3_n7FEIDDocFchEmis ;
      private string[] P007N3_A5FEIDDocSerie ;
      private bool[] P007N3_n5FEIDDocSerie ;
      private long[] P007N3_A14FEEMIRUCEmisor ;
      private bool[] P007N3_n14FEEMIRUCEmisor ;
      private string[] P007N3_A22FEEMIDomFiscal ;
      private bool[] P007N3_n22FEEMIDomFiscal ;
      private string[] P007N3_A15FEEMIRznSoc ;
      private bool[] P007N3_n15FEEMIRznSoc ;
      private long[] P007N3_A107FECAENA ;
      private bool[] P007N3_n107FECAENA ;
      private int[] P007N3_A106FECAEHnro ;
      private bool[] P007N3_n106FECAEHnro ;
      private int[] P007N3_A105FECAEDnro ;
      private bool[] P007N3_n105FECAEDnro ;
      private DateTime[] P007N3_A109FECAEFVD ;
      private bool[] P007N3_n109FECAEFVD ;
      private decimal[] P007N3_A433FETOTMntTotCredFisc ;
      private bool[] P007N3_n433FETOTMntTotCredFisc ;
      private string[] P007N3_A179FEAdenda ;
      private bool[] P007N3_n179FEAdenda ;
      private string[] P007N3_A314FEQRImage ;
      private bool[] P007N3_n314FEQRImage ;
      /// <summary>
      /// P007N4 buffers: type code, resolution text and name from the TipoCFE table.
      /// </summary>
      private short[] P007N4_A429TipoCFE ;
      private string[] P007N4_A432TipoCFEResolucion ;
      private string[] P007N4_A430TipoCFENombre ;
      /// <summary>
      /// P007N5 buffers: the three keys and the emitter phone.
      /// </summary>
      private long[] P007N5_A1EmpresaId ;
      private DateTime[] P007N5_A2FEFechaAlta ;
      private long[] P007N5_A3FECabId ;
      private string[] P007N5_A18FEEMITelefono ;
      /// <summary>
      /// P007N6 buffers: keys, then amount, unit price, quantity, unit, name and description with
      /// their flags, then the line number.
      /// </summary>
      private long[] P007N6_A1EmpresaId ;
      private DateTime[] P007N6_A2FEFechaAlta ;
      private long[] P007N6_A3FECabId ;
      private decimal[] P007N6_A78DETMontoItem ;
      private bool[] P007N6_n78DETMontoItem ;
      private decimal[] P007N6_A65DETPrecioUnitario ;
      private bool[] P007N6_n65DETPrecioUnitario ;
      private decimal[] P007N6_A63DETCantidad ;
      private bool[] P007N6_n63DETCantidad ;
      private string[] P007N6_A64DETUniMed ;
      private bool[] P007N6_n64DETUniMed ;
      private string[] P007N6_A61DETNomItem ;
      private bool[] P007N6_n61DETNomItem ;
      private string[] P007N6_A62DETDscItem ;
      private bool[] P007N6_n62DETDscItem ;
      private short[] P007N6_A56DETNroLinDet ;
      /// <summary>
      /// P007N7 buffers: keys, retained value, subject amount, rate and code with their flags, then
      /// the retention id and the line number.
      /// </summary>
      private long[] P007N7_A1EmpresaId ;
      private DateTime[] P007N7_A2FEFechaAlta ;
      private long[] P007N7_A3FECabId ;
      private decimal[] P007N7_A77DETValRetPerc ;
      private bool[] P007N7_n77DETValRetPerc ;
      private decimal[] P007N7_A76DETMntSujetoaRet ;
      private bool[] P007N7_n76DETMntSujetoaRet ;
      private decimal[] P007N7_A75DETTasa ;
      private bool[] P007N7_n75DETTasa ;
      private string[] P007N7_A74DETCodRet ;
      private bool[] P007N7_n74DETCodRet ;
      private short[] P007N7_A168DetRetPercId ;
      private short[] P007N7_A56DETNroLinDet ;
      /// <summary>
      /// P007N8 buffers: keys, reason, referenced number and series with their flags, then the
      /// reference line number.
      /// </summary>
      private long[] P007N8_A1EmpresaId ;
      private DateTime[] P007N8_A2FEFechaAlta ;
      private long[] P007N8_A3FECabId ;
      private string[] P007N8_A100REFRazonRef ;
      private bool[] P007N8_n100REFRazonRef ;
      private int[] P007N8_A99REFNroCFERef ;
      private bool[] P007N8_n99REFNroCFERef ;
      private string[] P007N8_A98REFSerie ;
      private bool[] P007N8_n98REFSerie ;
      private short[] P007N8_A95REFNroLinRef ;
   }

   /// <summary>
   /// The cursors of arcomprobantealkitodocfeimpresora, by the index that executePrivate passes:
   /// 0 to 6 are P007N2 to P007N8. Each fills its buffers in the order that initialize gives them.
   /// </summary>
   public class arcomprobantealkitodocfeimpresora__default : IDataStoreHelper
   {
      /// <summary>
      /// Returns the SQL for a cursor index. An index outside 0 to 6 throws
      /// IndexOutOfRangeException from the array.
      /// </summary>
      public string getStatement( int cursor )
      {
         return def[cursor] ;
      }

      /// <summary>
      /// Every value is a parameter, in the order of the Object[] that execute gets. P007N4 binds
      /// NULL when its first value, the null flag of the type, is true.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         // Cursor 2 binds only one parameter at position 1: parms[1], the type code, or NULL when
         // parms[0] is true.
         if ( cursor == 2 )
         {
            if ( (bool)parms[0] )
            {
               stmt.setNull( 1);
            }
            else
            {
               stmt.SetParameter( 1, (short)parms[1]);
            }
            return  ;
         }
         // Every other cursor binds parms in order, so parms[0] fills $1; positions are 1-based,
         // hence i+1.
         for ( int i = 0 ; i < parms.Length ; i++ )
         {
            stmt.SetParameter( i+1, parms[i]);
         }
      }

      /// <summary>
      /// Copies the current row of a cursor into its buffers. Column k of the SELECT is read with
      /// the getter for its type, and for a nullable column wasNull(k) goes into the next slot.
      /// EmpresaId, FEFechaAlta and FECabId have no flag slot.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Each case ends with return, so a cursor index outside 0 to 6 leaves the buffers
         // untouched.
         switch ( cursor )
         {
               // Cursor 0: EmpresaId, then EmpresaLogo_GXI and EmpresaLogo, each with a flag. The
               // EmpresaLogo column is read with getBLOBFile.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((string[]) buf[1])[0] = rslt.getString(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((string[]) buf[3])[0] = rslt.getBLOBFile(3);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  return;
               // Cursor 1: 42 columns into 81 slots, with the three keys in slots 0 to 2 and each
               // later column followed by its flag. For example, column 4 (FEIDDocTipoCFE) goes to
               // slot 3 and its flag to slot 4, and column 42 (FEQRImage) goes through getBLOBFile
               // into slot 79.
               case 1 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((DateTime[]) buf[1])[0] = rslt.getDate(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((short[]) buf[3])[0] = rslt.getShort(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((string[]) buf[5])[0] = rslt.getString(5);
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
                  ((string[]) buf[7])[0] = rslt.getString(6);
                  ((bool[]) buf[8])[0] = rslt.wasNull(6);
                  ((DateTime[]) buf[9])[0] = rslt.getDate(7);
                  ((bool[]) buf[10])[0] = rslt.wasNull(7);
                  ((short[]) buf[11])[0] = rslt.getShort(8);
                  ((bool[]) buf[12])[0] = rslt.wasNull(8);
                  ((string[]) buf[13])[0] = rslt.getString(9);
                  ((bool[]) buf[14])[0] = rslt.wasNull(9);
                  ((short[]) buf[15])[0] = rslt.getShort(10);
                  ((bool[]) buf[16])[0] = rslt.wasNull(10);
                  ((decimal[]) buf[17])[0] = rslt.getDecimal(11);
                  ((bool[]) buf[18])[0] = rslt.wasNull(11);
                  ((decimal[]) buf[19])[0] = rslt.getDecimal(12);
                  ((bool[]) buf[20])[0] = rslt.wasNull(12);
                  ((decimal[]) buf[21])[0] = rslt.getDecimal(13);
                  ((bool[]) buf[22])[0] = rslt.wasNull(13);
                  ((decimal[]) buf[23])[0] = rslt.getDecimal(14);
                  ((bool[]) buf[24])[0] = rslt.wasNull(14);
                  ((decimal[]) buf[25])[0] = rslt.getDecimal(15);
                  ((bool[]) buf[26])[0] = rslt.wasNull(15);
                  ((decimal[]) buf[27])[0] = rslt.getDecimal(16);
                  ((bool[]) buf[28])[0] = rslt.wasNull(16);
                  ((decimal[]) buf[29])[0] = rslt.getDecimal(17);
                  ((bool[]) buf[30])[0] = rslt.wasNull(17);
                  ((decimal[]) buf[31])[0] = rslt.getDecimal(18);
                  ((bool[]) buf[32])[0] = rslt.wasNull(18);
                  ((decimal[]) buf[33])[0] = rslt.getDecimal(19);
                  ((bool[]) buf[34])[0] = rslt.wasNull(19);
                  ((decimal[]) buf[35])[0] = rslt.getDecimal(20);
                  ((bool[]) buf[36])[0] = rslt.wasNull(20);
                  ((decimal[]) buf[37])[0] = rslt.getDecimal(21);
                  ((bool[]) buf[38])[0] = rslt.wasNull(21);
                  ((decimal[]) buf[39])[0] = rslt.getDecimal(22);
                  ((bool[]) buf[40])[0] = rslt.wasNull(22);
                  ((short[]) buf[41])[0] = rslt.getShort(23);
                  ((bool[]) buf[42])[0] = rslt.wasNull(23);
                  ((string[]) buf[43])[0] = rslt.getString(24);
                  ((bool[]) buf[44])[0] = rslt.wasNull(24);
                  ((string[]) buf[45])[0] = rslt.getString(25);
                  ((bool[]) buf[46])[0] = rslt.wasNull(25);
                  ((string[]) buf[47])[0] = rslt.getString(26);
                  ((bool[]) buf[48])[0] = rslt.wasNull(26);
                  ((string[]) buf[49])[0] = rslt.getString(27);
                  ((bool[]) buf[50])[0] = rslt.wasNull(27);
                  ((int[]) buf[51])[0] = rslt.getInt(28);
                  ((bool[]) buf[52])[0] = rslt.wasNull(28);
                  ((string[]) buf[53])[0] = rslt.getString(29);
                  ((bool[]) buf[54])[0] = rslt.wasNull(29);
                  ((string[]) buf[55])[0] = rslt.getString(30);
                  ((bool[]) buf[56])[0] = rslt.wasNull(30);
                  ((DateTime[]) buf[57])[0] = rslt.getDate(31);
                  ((bool[]) buf[58])[0] = rslt.wasNull(31);
                  ((string[]) buf[59])[0] = rslt.getString(32);
                  ((bool[]) buf[60])[0] = rslt.wasNull(32);
                  ((long[]) buf[61])[0] = rslt.getLong(33);
                  ((bool[]) buf[62])[0] = rslt.wasNull(33);
                  ((string[]) buf[63])[0] = rslt.getString(34);
                  ((bool[]) buf[64])[0] = rslt.wasNull(34);
                  ((string[]) buf[65])[0] = rslt.getString(35);
                  ((bool[]) buf[66])[0] = rslt.wasNull(35);
                  ((long[]) buf[67])[0] = rslt.getLong(36);
                  ((bool[]) buf[68])[0] = rslt.wasNull(36);
                  ((int[]) buf[69])[0] = rslt.getInt(37);
                  ((bool[]) buf[70])[0] = rslt.wasNull(37);
                  ((int[]) buf[71])[0] = rslt.getInt(38);
                  ((bool[]) buf[72])[0] = rslt.wasNull(38);
                  ((DateTime[]) buf[73])[0] = rslt.getDate(39);
                  ((bool[]) buf[74])[0] = rslt.wasNull(39);
                  ((decimal[]) buf[75])[0] = rslt.getDecimal(40);
                  ((bool[]) buf[76])[0] = rslt.wasNull(40);
                  ((string[]) buf[77])[0] = rslt.getString(41);
                  ((bool[]) buf[78])[0] = rslt.wasNull(41);
                  ((string[]) buf[79])[0] = rslt.getBLOBFile(42);
                  ((bool[]) buf[80])[0] = rslt.wasNull(42);
                  return;
               // Cursor 2: type, resolution and name, with no null flags.
               case 2 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getString(2);
                  ((string[]) buf[2])[0] = rslt.getString(3);
                  return;
               // Cursor 3: the three keys and the phone, with no flags.
               case 3 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((DateTime[]) buf[1])[0] = rslt.getDate(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((string[]) buf[3])[0] = rslt.getString(4);
                  return;
               // Cursor 4: keys in slots 0 to 2, six nullable columns with their flags in slots 3
               // to 14, and DETNroLinDet in slot 15.
               case 4 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((DateTime[]) buf[1])[0] = rslt.getDate(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((decimal[]) buf[3])[0] = rslt.getDecimal(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((decimal[]) buf[5])[0] = rslt.getDecimal(5);
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
                  ((decimal[]) buf[7])[0] = rslt.getDecimal(6);
                  ((bool[]) buf[8])[0] = rslt.wasNull(6);
                  ((string[]) buf[9])[0] = rslt.getString(7);
                  ((bool[]) buf[10])[0] = rslt.wasNull(7);
                  ((string[]) buf[11])[0] = rslt.getString(8);
                  ((bool[]) buf[12])[0] = rslt.wasNull(8);
                  ((string[]) buf[13])[0] = rslt.getString(9);
                  ((bool[]) buf[14])[0] = rslt.wasNull(9);
                  ((short[]) buf[15])[0] = rslt.getShort(10);
                  return;
               // Cursor 5: keys, four nullable columns with flags in slots 3 to 10, then
               // DetRetPercId and DETNroLinDet without flags.
               case 5 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((DateTime[]) buf[1])[0] = rslt.getDate(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((decimal[]) buf[3])[0] = rslt.getDecimal(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((decimal[]) buf[5])[0] = rslt.getDecimal(5);
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
                  ((decimal[]) buf[7])[0] = rslt.getDecimal(6);
                  ((bool[]) buf[8])[0] = rslt.wasNull(6);
                  ((string[]) buf[9])[0] = rslt.getString(7);
                  ((bool[]) buf[10])[0] = rslt.wasNull(7);
                  ((short[]) buf[11])[0] = rslt.getShort(8);
                  ((short[]) buf[12])[0] = rslt.getShort(9);
                  return;
               // Cursor 6: keys, then reason, referenced number and series with flags in slots 3
               // to 8, then REFNroLinRef in slot 9.
               case 6 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((DateTime[]) buf[1])[0] = rslt.getDate(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((string[]) buf[3])[0] = rslt.getString(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((int[]) buf[5])[0] = rslt.getInt(5);
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
                  ((string[]) buf[7])[0] = rslt.getString(6);
                  ((bool[]) buf[8])[0] = rslt.wasNull(6);
                  ((short[]) buf[9])[0] = rslt.getShort(7);
                  return;
         }
      }

      /// <summary>
      /// SQL per cursor, indexed like the Object[][] in initialize. $1, $2 and $3 are the positions
      /// setParameters binds, and each column list must keep the order getResults reads; P007N3 and
      /// P007N5 read FECab with the same key.
      /// </summary>
      private static readonly string[] def = new string[] {
         /* P007N2 */ "SELECT EmpresaId, EmpresaLogo_GXI, EmpresaLogo FROM Empresa WHERE EmpresaId = $1",
         /* P007N3 */ "SELECT FECabId, FEFechaAlta, EmpresaId, FEIDDocTipoCFE, FEQRImageType, FEQRImageName, FEIDDocFchVenc, FEFacturaEsExterna, FEHash, FEIDDocFmaPago, FETOTMntPagar, FETOTMontoNF, FETOTMntTotRetenido, FETOTMntImpuestoPerc, FETOTMntTotal, FETOTMntExpoyAsim, FETOTMntIVaenSusp, FETOTMntIVATasaMin, FETOTMntNetoIvaTasaMin, FETOTMntIVATasaBasica, FETOTMntNetoIVATasaBasica, FETOTMntNoGrv, FERECTipoDocRecep, FERECDocRecep, FERECCodPaisRecep, FERECDirRecep, FERECRznSocRecep, FEIDDocNro, FEEMIDepartamento, FETOTTpoMoneda, FEIDDocFchEmis, FEIDDocSerie, FEEMIRUCEmisor, FEEMIDomFiscal, FEEMIRznSoc, FECAENA, FECAEHnro, FECAEDnro, FECAEFVD, FETOTMntTotCredFisc, FEAdenda, FEQRImage FROM FECab WHERE EmpresaId = $1 AND FEFechaAlta = $2 AND FECabId = $3",
         /* P007N4 */ "SELECT TipoCFE, TipoCFEResolucion, TipoCFENombre FROM TipoCFE WHERE TipoCFE = $1",
         /* P007N5 */ "SELECT EmpresaId, FEFechaAlta, FECabId, FEEMITelefono FROM FECab WHERE EmpresaId = $1 AND FEFechaAlta = $2 AND FECabId = $3",
         /* P007N6 */ "SELECT EmpresaId, FEFechaAlta, FECabId, DETMontoItem, DETPrecioUnitario, DETCantidad, DETUniMed, DETNomItem, DETDscItem, DETNroLinDet FROM FEDet WHERE EmpresaId = $1 AND FEFechaAlta = $2 AND FECabId = $3 ORDER BY DETNroLinDet",
         /* P007N7 */ "SELECT EmpresaId, FEFechaAlta, FECabId, DETValRetPerc, DETMntSujetoaRet, DETTasa, DETCodRet, DetRetPercId, DETNroLinDet FROM FEDetRetPerc WHERE EmpresaId = $1 AND FEFechaAlta = $2 AND FECabId = $3 ORDER BY DETNroLinDet, DetRetPercId",
         /* P007N8 */ "SELECT EmpresaId, FEFechaAlta, FECabId, REFRazonRef, REFNroCFERef, REFSerie, REFNroLinRef FROM FERef WHERE EmpresaId = $1 AND FEFechaAlta = $2 AND FECabId = $3 ORDER BY REFNroLinRef"
      };
   }

}
