/*
 * Holds the SQL and the parameter definitions for solicitarcaeinstalacion, and copies each fetched
 * row into that procedure's buffers. getCursors wraps the definitions in cursors whose array
 * positions are the indexes passed to pr_default. getResults writes a row's columns into the
 * buffer slots in the same order as the Object arrays built in initialize.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class solicitarcaeinstalacion__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Row-returning statements become ForEachCursor, and the update and insert statements become
      /// UpdateCursor. The positions in the returned array are the cursor numbers used by
      /// pr_default.execute.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new UpdateCursor(def[3])
         ,new UpdateCursor(def[4])
         ,new ForEachCursor(def[5])
         ,new UpdateCursor(def[6])
       };
    }

    /// <summary>
    /// The definitions are static, so every instance shares them once they are built.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       // The definitions are built only on the first call and reused after that.
       if ( def == null )
       {
          Object[] prmP00BR2;
          // Each ParDef gives a name, a type, a length and a scale. The values passed to
          // pr_default.execute must follow the same order as these definitions.
          prmP00BR2 = new Object[] {
          new ParDef("@AV28EmpresaRUC",GXType.Int64,10,0)
          };
          Object[] prmP00BR3;
          prmP00BR3 = new Object[] {
          new ParDef("@AV9empresaID",GXType.Int64,7,0) ,
          new ParDef("@AV11CAETCFE",GXType.Int16,3,0) ,
          new ParDef("@AV13empresaInstalacionId",GXType.NChar,10,0) ,
          new ParDef("@AV16CAESCAEEspecial",GXType.Int16,4,0)
          };
          Object[] prmP00BR4;
          // The two date parameters carry today and the expiry date. Together they select ranges
          // where CAEFA is on or before today and CAEFVD is on or after the expiry.
          prmP00BR4 = new Object[] {
          new ParDef("@AV9empresaID",GXType.Int64,7,0) ,
          new ParDef("@AV28EmpresaRUC",GXType.Int64,10,0) ,
          new ParDef("@AV11CAETCFE",GXType.Int16,3,0) ,
          new ParDef("@Gx_date",GXType.Date,8,0) ,
          new ParDef("@AV31FechaVencimiento",GXType.Date,8,0) ,
          new ParDef("@AV16CAESCAEEspecial",GXType.Int16,4,0)
          };
          Object[] prmP00BR5;
          prmP00BR5 = new Object[] {
          new ParDef("@CAEUAS",GXType.Int32,7,0) ,
          new ParDef("@CAEEmpresaId",GXType.Int64,7,0) ,
          new ParDef("@CAERucE",GXType.Int64,10,0) ,
          new ParDef("@CAETCFE",GXType.Int16,3,0) ,
          new ParDef("@CAESerie",GXType.NChar,2,0) ,
          new ParDef("@CAEDNro",GXType.Int32,7,0)
          };
          Object[] prmP00BR6;
          prmP00BR6 = new Object[] {
          };
          Object[] prmP00BR7;
          prmP00BR7 = new Object[] {
          new ParDef("@AV9empresaID",GXType.Int64,7,0) ,
          new ParDef("@AV11CAETCFE",GXType.Int16,3,0) ,
          new ParDef("@AV13empresaInstalacionId",GXType.NChar,10,0) ,
          new ParDef("@AV16CAESCAEEspecial",GXType.Int16,4,0)
          };
          Object[] prmP00BR8;
          // The insert takes 12 parameters, while the call passes 15 values. Each of the three
          // nullable parameters is preceded by its null flag in that value list.
          prmP00BR8 = new Object[] {
          new ParDef("@CAEEmpresaId",GXType.Int64,7,0) ,
          new ParDef("@CAERucE",GXType.Int64,10,0) ,
          new ParDef("@CAETCFE",GXType.Int16,3,0) ,
          new ParDef("@CAESerie",GXType.NChar,2,0) ,
          new ParDef("@CAEDNro",GXType.Int32,7,0) ,
          new ParDef("@CAEEmpresaInstalacionId",GXType.NChar,10,0) ,
          new ParDef("@CAEInstalacionDNumero",GXType.Int32,7,0) ,
          new ParDef("@CAEInstalacionHNumero",GXType.Int32,7,0) ,
          new ParDef("@CAEInstalacionUAS",GXType.Int32,7,0) ,
          new ParDef("@CAEInstalacionSincronizado",GXType.Boolean,4,0){Nullable=true} ,
          new ParDef("@CAEInstalacionFechaHora",GXType.DateTime,8,5){Nullable=true} ,
          new ParDef("@CAEInstalacionProcesoAlta",GXType.VarChar,254,0){Nullable=true}
          };
          // Array position is the cursor number, so 0 is the company lookup, 1 the
          // pending-assignment check, 2 the range lock, 3 the CAEUAS update, 5 the read-back and 6
          // the insert. Inserting or removing an entry would shift every later number.
          def= new CursorDef[] {
              new CursorDef("P00BR2", "SELECT EmpresaRUC, EmpresaId FROM Empresa WHERE EmpresaRUC = @AV28EmpresaRUC ORDER BY IndiceEmpresaRUC",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BR2,0,GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BR3", "SELECT CAERucE, CAESerie, CAEDNro, CAEInstalacionSincronizado, CAEEmpresaInstalacionId, CAESCAEEspecial, CAETCFE, EmpresaId, CAEInstalacionDNumero FROM CAESCAESAsign WHERE EmpresaId = @AV9empresaID and CAETCFE = @AV11CAETCFE and CAEEmpresaInstalacionId = @AV13empresaInstalacionId and CAESCAEEspecial = @AV16CAESCAEEspecial and CAEInstalacionSincronizado = 0 ORDER BY IndiceCAEInstalacionX, IndiceCAEInstalacion ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BR3,1,GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BR4", "SELECT CAESCAEEspecial, CAEHNro, CAEUAS, CAEFVD, CAEFA, CAETCFE, CAERucE, EmpresaId, CAEDNro, CAESerie FROM CAES WHERE EmpresaId = @AV9empresaID and CAERucE = @AV28EmpresaRUC and CAETCFE = @AV11CAETCFE and CAEFA <= @Gx_date and CAEFVD >= @AV31FechaVencimiento and CAESCAEEspecial = @AV16CAESCAEEspecial ORDER BY IndiceEmpresaId, IndiceCAERucE, IndiceCAETCFE FOR UPDATE OF CAES",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BR4,1,GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BR5", "UPDATE CAES SET CAEUAS=@CAEUAS  WHERE EmpresaId = @CAEEmpresaId and CAERucE = @CAERucE and CAETCFE = @CAETCFE and CAESerie = @CAESerie and CAEDNro = @CAEDNro", GxErrorMask.GX_NOMASK, prmP00BR5)
             ,new CursorDef("P00BR6", "", GxErrorMask.GX_NOMASK, prmP00BR6)
             ,new CursorDef("P00BR7", "SELECT CAEInstalacionSincronizado, CAEEmpresaInstalacionId, CAESCAEEspecial, CAETCFE, EmpresaId, CAEDNro, CAEInstalacionHNumero, CAERucE, CAESerie, CAEHNro, CAENA, CAEFA, CAEFVD, CAESCausalCAEEsp, CAEEstado, CAEInstalacionDNumero FROM CAESCAESAsign WHERE CAEInstalacionSincronizado = 0 and CAETCFE = @AV11CAETCFE and CAEEmpresaInstalacionId = @AV13empresaInstalacionId and CAESCAEEspecial = @AV16CAESCAEEspecial and EmpresaId = @AV9empresaID ORDER BY IndiceCAEInstalacionX, IndiceCAEInstalacion ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BR7,1,GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BR8", "INSERT INTO CAESCAESAsign(EmpresaId, CAERucE, CAETCFE, CAESerie, CAEDNro, CAEEmpresaInstalacionId, CAEInstalacionDNumero, CAEInstalacionHNumero, CAEInstalacionUAS, CAEInstalacionSincronizado, CAEInstalacionFechaHora, CAEInstalacionProcesoAlta) VALUES(@CAEEmpresaId, @CAERucE, @CAETCFE, @CAESerie, @CAEDNro, @CAEEmpresaInstalacionId, @CAEInstalacionDNumero, @CAEInstalacionHNumero, @CAEInstalacionUAS, @CAEInstalacionSincronizado, @CAEInstalacionFechaHora, @CAEInstalacionProcesoAlta)", GxErrorMask.GX_NOMASK, prmP00BR8)
          };
       }
    }

    /// <summary>
    /// Copies the current row into the buffers by 1-based column ordinal. Each wasNull call records
    /// whether the named column was NULL. A buffer whose type does not match the cast here fails
    /// with an invalid cast at run time.
    /// </summary>
    public override void getResults( int cursor ,
                                     IFieldGetter rslt ,
                                     Object[] buf )
    {
       switch ( cursor )
       {
             case 0 :
                ((long[]) buf[0])[0] = rslt.getLong(1) ;
                ((long[]) buf[1])[0] = rslt.getLong(2) ;
                return;
             // Serie is read with width 2 and the installation id with width 10, matching their
             // NChar parameter lengths.
             case 1 :
                ((long[]) buf[0])[0] = rslt.getLong(1) ;
                ((string[]) buf[1])[0] = rslt.getString(2, 2) ;
                ((int[]) buf[2])[0] = rslt.getInt(3) ;
                ((bool[]) buf[3])[0] = rslt.getBool(4) ;
                ((bool[]) buf[4])[0] = rslt.wasNull(4);
                ((string[]) buf[5])[0] = rslt.getString(5, 10) ;
                ((short[]) buf[6])[0] = rslt.getShort(6) ;
                ((bool[]) buf[7])[0] = rslt.wasNull(6);
                ((short[]) buf[8])[0] = rslt.getShort(7) ;
                ((long[]) buf[9])[0] = rslt.getLong(8) ;
                ((int[]) buf[10])[0] = rslt.getInt(9) ;
                return;
             // Slot 11 is the null flag of column 3 (CAEUAS). It is read last, and executePrivate
             // checks it to start a block at CAEDNro.
             case 2 :
                ((short[]) buf[0])[0] = rslt.getShort(1) ;
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((int[]) buf[2])[0] = rslt.getInt(2) ;
                ((int[]) buf[3])[0] = rslt.getInt(3) ;
                ((DateTime[]) buf[4])[0] = rslt.getGXDate(4) ;
                ((DateTime[]) buf[5])[0] = rslt.getGXDate(5) ;
                ((short[]) buf[6])[0] = rslt.getShort(6) ;
                ((long[]) buf[7])[0] = rslt.getLong(7) ;
                ((long[]) buf[8])[0] = rslt.getLong(8) ;
                ((int[]) buf[9])[0] = rslt.getInt(9) ;
                ((string[]) buf[10])[0] = rslt.getString(10, 2) ;
                ((bool[]) buf[11])[0] = rslt.wasNull(3);
                return;
             // This case fills 19 slots for the read-back. CAEEstado is read with width 1, and
             // slot 16 is the null flag for the special-CAE cause.
             case 5 :
                ((bool[]) buf[0])[0] = rslt.getBool(1) ;
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((string[]) buf[2])[0] = rslt.getString(2, 10) ;
                ((short[]) buf[3])[0] = rslt.getShort(3) ;
                ((bool[]) buf[4])[0] = rslt.wasNull(3);
                ((short[]) buf[5])[0] = rslt.getShort(4) ;
                ((long[]) buf[6])[0] = rslt.getLong(5) ;
                ((int[]) buf[7])[0] = rslt.getInt(6) ;
                ((int[]) buf[8])[0] = rslt.getInt(7) ;
                ((long[]) buf[9])[0] = rslt.getLong(8) ;
                ((string[]) buf[10])[0] = rslt.getString(9, 2) ;
                ((int[]) buf[11])[0] = rslt.getInt(10) ;
                ((long[]) buf[12])[0] = rslt.getLong(11) ;
                ((DateTime[]) buf[13])[0] = rslt.getGXDate(12) ;
                ((DateTime[]) buf[14])[0] = rslt.getGXDate(13) ;
                ((short[]) buf[15])[0] = rslt.getShort(14) ;
                ((bool[]) buf[16])[0] = rslt.wasNull(14);
                ((string[]) buf[17])[0] = rslt.getString(15, 1) ;
                ((int[]) buf[18])[0] = rslt.getInt(16) ;
                return;
       }
    }

 }

}
