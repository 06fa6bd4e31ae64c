/*
 * Looks up one parameter value for a company by id and name, giving "" when no row matches.
 * execute copies the arguments into fields, initialize builds a DataStoreProvider over the
 * prcgetempresaparm__default helper with a one-slot buffer, and executePrivate runs cursor 0,
 * whose first row is written into that buffer before the value is copied out.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// Reads a company's parameter, "" when it has none by that name. It runs in the caller's
   /// context, so it reads inside the caller's transaction.
   /// </summary>
   public class prcgetempresaparm : GXProcedure
   {
      public prcgetempresaparm( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId ,
                           string aP1_EmpresaParametroNombre ,
                           out string aP2_EmpresaParametroValor )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9EmpresaParametroNombre = aP1_EmpresaParametroNombre;
         // Reset before the query so that a missing row leaves "" rather than a value from an
         // earlier call on the same instance.
         this.AV10EmpresaParametroValor = "";
         initialize();
         executePrivate();
         aP2_EmpresaParametroValor=this.AV10EmpresaParametroValor;
      }

      void executePrivate( )
      {
         /* Using cursor P00GP2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9EmpresaParametroNombre});
         // Status 101 means there is no row, so the buffer is never written and the "" from
         // execute stands; otherwise only the first row is read.
         if ( (pr_default.getStatus(0) != 101) )
         {
            AV10EmpresaParametroValor = P00GP2_A3EmpresaParametroValor[0];
         }
         pr_default.close(0);
      }

      public override void initialize( )
      {
         // The provider receives this same array as cursor 0's buffer, and getResults writes slot
         // 0, so the value is read back through this reference.
         P00GP2_A3EmpresaParametroValor = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new prcgetempresaparm__default(),
            new Object[][] {
                new Object[] {
               P00GP2_A3EmpresaParametroValor
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private string AV9EmpresaParametroNombre ;
      private string AV10EmpresaParametroValor ;
      private IDataStoreProvider pr_default ;
      private string[] P00GP2_A3EmpresaParametroValor ;
   }

}
