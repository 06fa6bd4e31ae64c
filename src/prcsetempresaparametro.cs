/*
 * Passes a company id, a parameter name and a value to cursor 0 of the procedure's data-store
 * helper, which runs on the context's Default data store. The statement joins that store's open
 * transaction and nothing here commits, so the caller must commit through the context.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// Stores a company's parameter, updating its row or inserting it. It runs in the caller's
   /// context and leaves the commit to the caller.
   /// </summary>
   public class prcsetempresaparametro : GXProcedure
   {
      public prcsetempresaparametro( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId ,
                           string aP1_EmpresaParametroNombre ,
                           string aP2_EmpresaParametroValor )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9EmpresaParametroNombre = aP1_EmpresaParametroNombre;
         this.AV10EmpresaParametroValor = aP2_EmpresaParametroValor;
         // initialize builds pr_default, so it must run before executePrivate; each call makes a
         // fresh provider.
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         /* Using cursor P00SP2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9EmpresaParametroNombre, AV10EmpresaParametroValor});
         pr_default.close(0);
      }

      public override void initialize( )
      {
         // One buffer per cursor; cursor 0's is empty, so nothing is read back into it.
         pr_default = new DataStoreProvider(context, new prcsetempresaparametro__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private string AV9EmpresaParametroNombre ;
      private string AV10EmpresaParametroValor ;
      private IDataStoreProvider pr_default ;
   }

}
