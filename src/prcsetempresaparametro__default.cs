/*
 * Defines the one write statement for company parameters, an upsert run through an UpdateCursor.
 * It inserts the company id, name and value, and when that pair already exists it replaces only
 * the value.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class prcsetempresaparametro__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
       };
    }

    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmP00SP2;
          prmP00SP2 = new Object[] {
          new ParDef("@EmpresaId",GXType.Int64,7,0) ,
          new ParDef("@EmpresaParametroNombre",GXType.VarChar,40,0) ,
          new ParDef("@EmpresaParametroValor",GXType.VarChar,254,0)
          };
          // ON CONFLICT needs a unique constraint on (EmpresaId, EmpresaParametroNombre). With it,
          // setting one name twice leaves a single row holding the latest value, e.g. "1" then "0"
          // reads back "0".
          def= new CursorDef[] {
              new CursorDef("P00SP2", "INSERT INTO EmpresaParametro(EmpresaId, EmpresaParametroNombre, EmpresaParametroValor) VALUES(@EmpresaId, @EmpresaParametroNombre, @EmpresaParametroValor) ON CONFLICT (EmpresaId, EmpresaParametroNombre) DO UPDATE SET EmpresaParametroValor = EXCLUDED.EmpresaParametroValor", GxErrorMask.GX_NOMASK, prmP00SP2)
          };
       }
    }

    /// <summary>
    /// A write returns no rows, so there is nothing to copy.
    /// </summary>
    public override void getResults( int cursor ,
                                     IFieldGetter rslt ,
                                     Object[] buf )
    {
    }

 }

}
