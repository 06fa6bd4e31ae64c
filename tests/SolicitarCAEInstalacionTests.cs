/*
 * Integration tests that run solicitarcaeinstalacion against a PostgreSQL database and check both
 * the returned object and the rows left behind. Each test seeds data with raw SQL on its own
 * connections, calls the procedure, then reads CAES, CAESInstalacion and the SOLICITANDOCAE
 * parameter back, so the assertions see only what the procedure committed.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Programs;
using Npgsql;
using Xunit;

// Each test starts from one company (id 7) and no range, on the database named by GX_DATASTORE_DEFAULT.
public class SolicitarCAEInstalacionTests
{
   const long Ruc = 210000000012;
   static readonly string Database = Environment.GetEnvironmentVariable("GX_DATASTORE_DEFAULT");

   public SolicitarCAEInstalacionTests()
   {
      // Clears all four tables so each test starts from the same data whatever order the tests run
      // in.
      Sql("DELETE FROM CAESInstalacion; DELETE FROM CAES; DELETE FROM EmpresaParametro; DELETE FROM Empresa");
      Sql("INSERT INTO Empresa(EmpresaId, EmpresaRUC) VALUES (7, $1)", Ruc);
   }

   static object Sql( string sql, params object[] values )
   {
      using var connection = new NpgsqlConnection(Database);
      connection.Open();
      using var cmd = new NpgsqlCommand(sql, connection);
      foreach ( object value in values )
      {
         // Unnamed parameters bind by position to $1, $2 and so on.
         cmd.Parameters.Add(new NpgsqlParameter { Value = value });
      }
      // ExecuteScalar gives null when there is no row and DBNull for a SQL NULL, and the tests
      // tell the two apart.
      return cmd.ExecuteScalar();
   }

   /// <summary>A range 1 to 550 of document type 101, authorised and valid by the given days from today.</summary>
   static void Range( object caeuas, string serie = "A", int authorisedIn = -10, int validFor = 365, short especial = 0 )
   {
      Sql("INSERT INTO CAES(EmpresaId, CAERucE, CAETCFE, CAESerie, CAEDNro, CAEHNro, CAENA, CAEFA, CAEFVD, CAEUAS, CAESCAEEspecial, CAESCausalCAEEsp, CAEEstado) VALUES (7, $1, 101, $2, 1, 550, 90001, $3, $4, $5, $6, 3, 'V')",
          Ruc, serie, Day(authorisedIn), Day(validFor), caeuas, especial);
   }

   static DateOnly Day( int fromToday ) => DateOnly.FromDateTime(DateTime.Today.AddDays(fromToday));

   static SdtSDT_CAES Request( long ruc = Ruc, string installation = "POS1", long cantidad = 100 )
   {
      // Asks with 30 days to expiry, so a range valid for only 29 more days is refused.
      new solicitarcaeinstalacion().execute(ruc, installation, 101, 0, cantidad, 30, out SdtSDT_CAES sdt);
      return sdt;
   }

   static (int, int) Block( SdtSDT_CAES sdt )
   {
      SdtSDT_CAES_CAESInstalacionItem item = Assert.Single(sdt.gxTpr_Caesinstalacion);
      return (item.gxTpr_Caeinstalaciondnumero, item.gxTpr_Caeinstalacionhnumero);
   }

   static object Flag( long empresaId = 7 ) => Sql("SELECT EmpresaParametroValor FROM EmpresaParametro WHERE EmpresaId = $1 AND EmpresaParametroNombre = $2", empresaId, "SOLICITANDOCAE");
   static object Caeuas( ) => Sql("SELECT CAEUAS FROM CAES");
   static object Blocks( ) => Sql("SELECT count(*) FROM CAESInstalacion");
   static void Synchronise( ) => Sql("UPDATE CAESInstalacion SET CAEInstalacionSincronizado = 1");

   static void AssertEmpty( SdtSDT_CAES sdt )
   {
      Assert.Equal(0, sdt.gxTpr_Caednro);
      Assert.Empty(sdt.gxTpr_Caesinstalacion);
   }

   [Fact]
   public void ReservesABlockAndCommitsIt()
   {
      Range(DBNull.Value);
      SdtSDT_CAES sdt = Request();
      // The serie comes back as "A " with a trailing blank.
      Assert.Equal((Ruc, (short)101, "A ", 1, 550, 90001L, (short)3, "V"), (sdt.gxTpr_Caeruce, sdt.gxTpr_Caetcfe, sdt.gxTpr_Caeserie, sdt.gxTpr_Caednro, sdt.gxTpr_Caehnro, sdt.gxTpr_Caena, sdt.gxTpr_Caescausalcaeesp, sdt.gxTpr_Caeestado));
      Assert.Equal((DateTime.Today.AddDays(-10), DateTime.Today.AddDays(365)), (sdt.gxTpr_Caefa, sdt.gxTpr_Caefvd));
      Assert.Equal((1, 100), Block(sdt));
      Assert.Equal("POS1", sdt.gxTpr_Caesinstalacion[0].gxTpr_Caeempresainstalacionid.Trim());
      Assert.Equal(100, Caeuas());
      Assert.Equal("SolicitarCAEInstalacion        100", Sql("SELECT CAEInstalacionProcesoAlta FROM CAESInstalacion WHERE CAEInstalacionSincronizado = 0"));
      Assert.Equal(1L, Blocks());
      Assert.Equal("0", Flag());
   }

   [Fact]
   public void ReturnsThePendingBlockWithoutReservingAgain()
   {
      Range(DBNull.Value);
      Request();
      Assert.Equal((1, 100), Block(Request()));
      Assert.Equal(100, Caeuas());
      Assert.Equal(1L, Blocks());
   }

   [Fact]
   public void AfterSynchronisationTheNextBlockStartsPastCaeuasAndEndsAtTheRangesEnd()
   {
      Range(DBNull.Value);
      Request();
      Synchronise();
      Sql("UPDATE CAES SET CAEUAS = 500");
      // With CAEUAS at 500, a request for 100 would run past 550, so the block is clipped to
      // 501–550 and CAEUAS moves to 550.
      Assert.Equal((501, 550), Block(Request()));
      Assert.Equal(550, Caeuas());
   }

   [Fact]
   public void IneligibleRangesAreNotUsed()
   {
      Range(DBNull.Value, "A", authorisedIn: 1);
      Range(DBNull.Value, "B", validFor: 29);
      Range(DBNull.Value, "C", especial: 1);
      AssertEmpty(Request());
      Assert.Equal(0L, Blocks());
      // count(CAEUAS) skips NULLs, so 0 means no range was marked as used.
      Assert.Equal(0L, Sql("SELECT count(CAEUAS) FROM CAES"));
      Assert.Equal("0", Flag());
   }

   [Fact]
   public void NoCantidadOrUnknownRucReservesNothing()
   {
      Range(DBNull.Value);
      AssertEmpty(Request(cantidad: 0));
      // With cantidad 0 no flag row is written at all, while an unknown RUC writes one under
      // company 0.
      Assert.Null(Flag());
      AssertEmpty(Request(ruc: 1));
      Assert.Equal("0", Flag(0));
      Assert.Equal(0L, Blocks());
      Assert.Equal(DBNull.Value, Caeuas());
   }

   [Fact]
   public void AFlagAlreadyAtOneSkipsTheReservationAndClearsIt()
   {
      Range(DBNull.Value);
      // A flag already at "1" makes the first request return empty and reset the flag to "0", so
      // the second request reserves normally.
      Sql("INSERT INTO EmpresaParametro VALUES (7, $1, $2)", "SOLICITANDOCAE", "1");
      AssertEmpty(Request());
      Assert.Equal("0", Flag());
      Assert.Equal(0L, Blocks());
      Assert.Equal((1, 100), Block(Request()));
   }

   [Fact]
   public void ASubmittedRequestCommitsItsBlockInTheBackground()
   {
      Range(DBNull.Value);
      new solicitarcaeinstalacion().executeSubmit(Ruc, "POS1", 101, 0, 100, 30, out _);
      // Polls up to 100 times, 100 ms apart, until the background run has committed CAEUAS.
      for ( int i = 0; i < 100 && Caeuas() is DBNull; i++ )
      {
         Thread.Sleep(100);
      }
      Assert.Equal(100, Caeuas());
      Assert.Equal(1L, Blocks());
   }

   [Fact]
   public void ACallersContextCommitsEachCallAndGoesOn()
   {
      Range(DBNull.Value);
      // Both calls share this context and so one connection, and each call commits, so the second
      // call sees CAEUAS 100 and starts its block at 101.
      var context = new GxContext();
      DataStoreUtil.LoadDataStores(context);
      new solicitarcaeinstalacion(context).execute(Ruc, "POS1", 101, 0, 100, 30, out SdtSDT_CAES first);
      Assert.Equal((1, 100), Block(first));
      Assert.Equal(100, Caeuas());
      new solicitarcaeinstalacion(context).execute(Ruc, "POS2", 101, 0, 100, 30, out SdtSDT_CAES second);
      Assert.Equal((101, 200), Block(second));
      Assert.Equal(200, Caeuas());
      // Closes the connection that the shared context opened.
      context.CloseConnections();
   }

   [Fact]
   public void ABlockKeyAlreadyThereStillCommitsTheRest()
   {
      Range(550);
      // Pre-inserts a block row whose key the procedure's own insert meets. The test expects an
      // empty result, still one row and the flag cleared, showing the rest is committed.
      Sql("INSERT INTO CAESInstalacion VALUES (7, $1, 101, 'A', 1, 'POS1', 551, 550, 0, 1, NULL, NULL)", Ruc);
      AssertEmpty(Request());
      Assert.Equal(550, Caeuas());
      Assert.Equal(1L, Blocks());
      Assert.Equal("0", Flag());
   }
}
