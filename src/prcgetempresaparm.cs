/*
 * Looks up one stored parameter value for a company and a parameter code, and hands it back
 * through an out argument. The execute method stores both keys and calls initialize, which builds
 * the result buffers and a DataStoreProvider wired to the prcgetempresaparm__default helper. It
 * then calls executePrivate. That method runs cursor 0 with the keys as $1 and $2 and copies the
 * first row's value to the output. The helper supplies the SQL, binds the two keys and copies each
 * fetched row into the one-element buffer arrays that executePrivate reads.
 */
namespace GeneXus.Programs {
   using System;
   using GeneXus.Application;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Procedure;

   /// <summary>
   /// Reads one company parameter by company and code; with no row the value is "".
   /// </summary>
   public class prcgetempresaparm : GeneXus.Procedure.GXProcedure
   {
      public prcgetempresaparm( IGxContext context )
      {
         this.context = context;
         // With IsMain false, cleanup leaves the caller's context connections open, so a caller
         // can go on using them after this procedure returns.
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( long aP0_EmpresaId ,
                           string aP1_EmpresaParmCodigo ,
                           out string aP2_EmpresaParmValor )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9EmpresaParmCodigo = aP1_EmpresaParmCodigo;
         // initialize must run before executePrivate because it creates pr_default and the
         // buffers. It also resets the result to "", so a repeated call never returns the previous
         // call's value when no row matches.
         initialize();
         executePrivate();
         aP2_EmpresaParmValor=this.AV10EmpresaParmValor;
      }

      private void executePrivate( )
      {
         /* Using cursor P00002 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9EmpresaParmCodigo});
         // Status 101 means no row is current. Together with the break below, the loop takes at
         // most the first matching row and ignores any further ones.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // These buffers were filled by the helper's getResults for the current row, at index 0
            // of each array.
            A1EmpresaId = P00002_A1EmpresaId[0];
            A446EmpresaParmValor = P00002_A446EmpresaParmValor[0];
            AV10EmpresaParmValor = A446EmpresaParmValor;
            /* Exiting from a For First loop. */
            break;
         }
         // The cursor is closed before cleanup, which closes connections only when IsMain is set.
         pr_default.close(0);
         cleanup();
      }

      public void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         AV10EmpresaParmValor = "";
         P00002_A1EmpresaId = new long[1] ;
         // Buffer order is the contract with getResults: index 0 holds the long id and index 1
         // holds the value, matching the SELECT's column order.
         P00002_A446EmpresaParmValor = new string[] {""} ;
         A446EmpresaParmValor = "";
         // The outer array is indexed by cursor number, so its single entry serves cursor 0.
         pr_default = new DataStoreProvider(context, new prcgetempresaparm__default(),
            new Object[][] {
                new Object[] {
               P00002_A1EmpresaId, P00002_A446EmpresaParmValor
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long A1EmpresaId ;
      private string AV9EmpresaParmCodigo ;
      private string AV10EmpresaParmValor ;
      private string A446EmpresaParmValor ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P00002_A1EmpresaId ;
      private string[] P00002_A446EmpresaParmValor ;
   }

   public class prcgetempresaparm__default : IDataStoreHelper
   {
      public string getStatement( int cursor )
      {
         // The cursor argument is not consulted because there is only one statement. $1 and $2 are
         // filled positionally by setParameters.
         return "SELECT EmpresaId, EmpresaParmValor FROM EmpresaParm WHERE EmpresaId = $1 AND EmpresaParmCodigo = $2" ;
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         // The casts must match what execute passes (a long, then a string). Any other type in
         // parms throws an InvalidCastException.
         stmt.SetParameter( 1, (long)parms[0]);
         stmt.SetParameter( 2, (string)parms[1]);
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         ((long[]) buf[0])[0] = rslt.getLong(1);
         ((string[]) buf[1])[0] = rslt.getString(2);
      }

   }

}
