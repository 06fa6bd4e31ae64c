/*
 * Defines the one read statement used by prcgetempresaparm, a SELECT of the value for one company
 * id and parameter name exposed as cursor 0. getResults copies column 1 of the current row into
 * slot 0 of the caller's buffer.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class prcgetempresaparm__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
    }

    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       // The definitions are static, built on first use and then shared by every instance.
       if ( def == null )
       {
          Object[] prmP00GP2;
          prmP00GP2 = new Object[] {
          new ParDef("@AV8EmpresaId",GXType.Int64,7,0) ,
          new ParDef("@AV9EmpresaParametroNombre",GXType.VarChar,40,0)
          };
          def= new CursorDef[] {
              new CursorDef("P00GP2", "SELECT EmpresaParametroValor FROM EmpresaParametro WHERE EmpresaId = @AV8EmpresaId and EmpresaParametroNombre = @AV9EmpresaParametroNombre",false, GxErrorMask.GX_NOMASK, false, this,prmP00GP2,1,GxCacheFrequency.OFF ,true,false )
          };
       }
    }

    public override void getResults( int cursor ,
                                     IFieldGetter rslt ,
                                     Object[] buf )
    {
       switch ( cursor )
       {
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 254) ;
                return;
       }
    }

 }

}
