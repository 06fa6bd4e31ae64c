/*
 * Reserves a block of CAE numbers for one company installation and returns the installation's
 * pending assignment as an SDT_CAES object. The company is looked up by RUC, and the company
 * parameter SOLICITANDOCAE is set to 1 for the duration of the request. A new block is taken only
 * when no unsynchronised assignment exists for the same company, document type, installation and
 * special-CAE value. The block comes from a CAES range that is valid through the requested number
 * of days, and it is recorded as a new CAESCAESAsign row. All SQL runs through the cursor table in
 * solicitarcaeinstalacion__default, whose indexes the pr_default calls use.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Services;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Each call runs one request. Fields prefixed AV hold inputs and working values, fields
   /// prefixed A hold the current row's column values, and fields prefixed n hold their null flags.
   /// </summary>
   public class solicitarcaeinstalacion : GXProcedure
   {
      /// <summary>
      /// Creates and owns a new context and loads its data stores. IsMain is set, so cleanup also
      /// closes the connections.
      /// </summary>
      public solicitarcaeinstalacion( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsCouldAPP = context.GetDataStore("CouldAPP");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Classic");
      }

      /// <summary>
      /// Shares the caller's context, and so its connections and transaction. IsMain stays false,
      /// so cleanup commits but leaves the connections open.
      /// </summary>
      public solicitarcaeinstalacion( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsCouldAPP = context.GetDataStore("CouldAPP");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Copies the inputs into fields, then must call initialize before executePrivate, because
      /// initialize builds pr_default and sets Gx_date. The SDT is handed back through the out
      /// parameter.
      /// </summary>
      public void execute( long aP0_EmpresaRUC ,
                           string aP1_empresaInstalacionId ,
                           short aP2_CAETCFE ,
                           short aP3_CAESCAEEspecial ,
                           long aP4_Cantidad ,
                           int aP5_DiasParaVencimiento ,
                           out SdtSDT_CAES aP6_SDT_CAES )
      {
         this.AV28EmpresaRUC = aP0_EmpresaRUC;
         this.AV13empresaInstalacionId = aP1_empresaInstalacionId;
         this.AV11CAETCFE = aP2_CAETCFE;
         this.AV16CAESCAEEspecial = aP3_CAESCAEEspecial;
         this.AV17Cantidad = aP4_Cantidad;
         this.AV30DiasParaVencimiento = aP5_DiasParaVencimiento;
         // Starting with an empty SDT means the caller gets an empty object, not null, when
         // Cantidad is zero or less or when no unsynchronised assignment is found.
         this.AV18SDT_CAES = new SdtSDT_CAES(context) ;
         initialize();
         executePrivate();
         aP6_SDT_CAES=this.AV18SDT_CAES;
      }

      /// <summary>
      /// Runs the same sequence as execute but returns the SDT instead of using an out parameter.
      /// </summary>
      public SdtSDT_CAES executeUdp( long aP0_EmpresaRUC ,
                                     string aP1_empresaInstalacionId ,
                                     short aP2_CAETCFE ,
                                     short aP3_CAESCAEEspecial ,
                                     long aP4_Cantidad ,
                                     int aP5_DiasParaVencimiento )
      {
         this.AV28EmpresaRUC = aP0_EmpresaRUC;
         this.AV13empresaInstalacionId = aP1_empresaInstalacionId;
         this.AV11CAETCFE = aP2_CAETCFE;
         this.AV16CAESCAEEspecial = aP3_CAESCAEEspecial;
         this.AV17Cantidad = aP4_Cantidad;
         this.AV30DiasParaVencimiento = aP5_DiasParaVencimiento;
         this.AV18SDT_CAES = new SdtSDT_CAES(context) ;
         initialize();
         executePrivate();
         aP6_SDT_CAES=this.AV18SDT_CAES;
         return AV18SDT_CAES ;
      }

      /// <summary>
      /// Fills a separate instance and runs it on a thread-pool thread, so this method returns
      /// before any database work is done.
      /// </summary>
      public void executeSubmit( long aP0_EmpresaRUC ,
                                 string aP1_empresaInstalacionId ,
                                 short aP2_CAETCFE ,
                                 short aP3_CAESCAEEspecial ,
                                 long aP4_Cantidad ,
                                 int aP5_DiasParaVencimiento ,
                                 out SdtSDT_CAES aP6_SDT_CAES )
      {
         solicitarcaeinstalacion objsolicitarcaeinstalacion;
         objsolicitarcaeinstalacion = new solicitarcaeinstalacion();
         objsolicitarcaeinstalacion.AV28EmpresaRUC = aP0_EmpresaRUC;
         objsolicitarcaeinstalacion.AV13empresaInstalacionId = aP1_empresaInstalacionId;
         objsolicitarcaeinstalacion.AV11CAETCFE = aP2_CAETCFE;
         objsolicitarcaeinstalacion.AV16CAESCAEEspecial = aP3_CAESCAEEspecial;
         objsolicitarcaeinstalacion.AV17Cantidad = aP4_Cantidad;
         objsolicitarcaeinstalacion.AV30DiasParaVencimiento = aP5_DiasParaVencimiento;
         objsolicitarcaeinstalacion.AV18SDT_CAES = new SdtSDT_CAES(context) ;
         // Passes this context's submit settings to the worker instance before initialize builds
         // its data-store provider.
         objsolicitarcaeinstalacion.context.SetSubmitInitialConfig(context);
         objsolicitarcaeinstalacion.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback( executePrivateCatch ),objsolicitarcaeinstalacion);
         aP6_SDT_CAES=this.AV18SDT_CAES;
      }

      /// <summary>
      /// Runs executePrivate on the pool thread. Any exception is written to the event log under
      /// "Design" and then thrown again.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((solicitarcaeinstalacion)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw e ;
         }
      }

      /// <summary>
      /// Data and control pass through four steps in order: company lookup, an
      /// unsynchronised-assignment check, the range reservation with its insert, and finally the
      /// read-back of the pending assignment into AV18SDT_CAES.
      /// </summary>
      void executePrivate( )
      {
         GX_msglist.addItem("Buscando Empresa");
         AV38EmpresaEncontrada = 0;
         /* Using cursor P00BR2 */
         pr_default.execute(0, new Object[] {AV28EmpresaRUC});
         // Reads every company with this RUC. When there are several matches, the last row read
         // decides AV9empresaID.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A169EmpresaRUC = P00BR2_A169EmpresaRUC[0];
            A1EmpresaId = P00BR2_A1EmpresaId[0];
            AV38EmpresaEncontrada = 1;
            AV9empresaID = A1EmpresaId;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // No match leaves the company id at 0, and every later query is then filtered by company
         // 0.
         if ( AV38EmpresaEncontrada == 0 )
         {
            AV9empresaID = 0;
         }
         // With Cantidad at zero or less, nothing is reserved, the flag is left untouched and no
         // SDT is filled.
         if ( AV17Cantidad > 0 )
         {
            // The old flag value is read before it is set to 1. A value of 1 means another request
            // is already reserving for this company, so this request skips the reservation and
            // only reads back the pending data.
            new prcgetempresaparm(context ).execute(  AV9empresaID,  "SOLICITANDOCAE", out  GXt_char1) ;
            AV32solicitandoCAE = (short)(NumberUtil.Val( GXt_char1, "."));
            new prcsetempresaparametro(context ).execute(  AV9empresaID,  "SOLICITANDOCAE",  "1") ;
            // A flag that is empty or not numeric parses to something other than 1, so the
            // reservation still goes ahead.
            if ( ! (AV32solicitandoCAE==1) )
            {
               AV39CAESSinSincronizar = 0;
               pr_default.dynParam(1, new Object[]{ new Object[]{
                                                    AV16CAESCAEEspecial ,
                                                    A545CAESCAEEspecial ,
                                                    A412CAEInstalacionSincronizado ,
                                                    A142CAETCFE ,
                                                    AV11CAETCFE ,
                                                    A388CAEEmpresaInstalacionId ,
                                                    AV13empresaInstalacionId ,
                                                    AV9empresaID ,
                                                    A1EmpresaId } ,
                                                    new int[]{
                                                    2, 2, 10, 10, 10, 2, 2, 7, 7, 4, 4
                                                    }
               });
               /* Using cursor P00BR3 */
               pr_default.execute(1, new Object[] {AV9empresaID, AV11CAETCFE, AV13empresaInstalacionId, AV16CAESCAEEspecial});
               // Only the existence of a row matters here. The first unsynchronised assignment for
               // this company, document type, installation and special-CAE value sets
               // AV39CAESSinSincronizar. That blocks any new reservation until the installation is
               // synchronised.
               while ( (pr_default.getStatus(1) != 101) )
               {
                  A141CAERucE = P00BR3_A141CAERucE[0];
                  A143CAESerie = P00BR3_A143CAESerie[0];
                  A144CAEDNro = P00BR3_A144CAEDNro[0];
                  A412CAEInstalacionSincronizado = P00BR3_A412CAEInstalacionSincronizado[0];
                  n412CAEInstalacionSincronizado = P00BR3_n412CAEInstalacionSincronizado[0];
                  A388CAEEmpresaInstalacionId = P00BR3_A388CAEEmpresaInstalacionId[0];
                  A545CAESCAEEspecial = P00BR3_A545CAESCAEEspecial[0];
                  n545CAESCAEEspecial = P00BR3_n545CAESCAEEspecial[0];
                  A142CAETCFE = P00BR3_A142CAETCFE[0];
                  A1EmpresaId = P00BR3_A1EmpresaId[0];
                  A389CAEInstalacionDNumero = P00BR3_A389CAEInstalacionDNumero[0];
                  AV39CAESSinSincronizar = 1;
                  GX_msglist.addItem("hay caes sin sincronizar");
                  /* Exiting from a For First loop. */
                  break;
               }
               pr_default.close(1);
               // A pending unsynchronised assignment blocks the reservation, and the existing
               // block is returned instead.
               if ( AV39CAESSinSincronizar == 0 )
               {
                  // Today's date plus DiasParaVencimiento days, with the time cleared. For
                  // example, 30 days gives 86400*30 = 2,592,000 seconds. The multiplication is int
                  // arithmetic and stays in range only up to 24855 days. Only ranges with CAEFVD
                  // on or after this date qualify.
                  AV31FechaVencimiento = DateTimeUtil.ResetTime( DateTimeUtil.TAdd( DateTimeUtil.ResetTime( Gx_date ), 86400*AV30DiasParaVencimiento) );
                  pr_default.dynParam(2, new Object[]{ new Object[]{
                                                       AV16CAESCAEEspecial ,
                                                       A545CAESCAEEspecial ,
                                                       A147CAEFA ,
                                                       Gx_date ,
                                                       A148CAEFVD ,
                                                       AV31FechaVencimiento ,
                                                       A149CAEUAS ,
                                                       A145CAEHNro ,
                                                       AV9empresaID ,
                                                       AV28EmpresaRUC ,
                                                       AV11CAETCFE ,
                                                       A1EmpresaId ,
                                                       A141CAERucE ,
                                                       A142CAETCFE } ,
                                                       new int[]{
                                                       2, 2, 10, 8, 8, 8, 8, 3, 3, 4, 4, 2, 4, 4, 2
                                                       }
                  });
                  /* Using cursor P00BR4 */
                  pr_default.execute(2, new Object[] {AV9empresaID, AV28EmpresaRUC, AV11CAETCFE, Gx_date, AV31FechaVencimiento, AV16CAESCAEEspecial});
                  // Takes only the first qualifying CAES range. The cursor selects with FOR
                  // UPDATE, so the row stays locked until cleanup commits.
                  while ( (pr_default.getStatus(2) != 101) )
                  {
                     A545CAESCAEEspecial = P00BR4_A545CAESCAEEspecial[0];
                     n545CAESCAEEspecial = P00BR4_n545CAESCAEEspecial[0];
                     A145CAEHNro = P00BR4_A145CAEHNro[0];
                     A149CAEUAS = P00BR4_A149CAEUAS[0];
                     A148CAEFVD = P00BR4_A148CAEFVD[0];
                     A147CAEFA = P00BR4_A147CAEFA[0];
                     A142CAETCFE = P00BR4_A142CAETCFE[0];
                     A141CAERucE = P00BR4_A141CAERucE[0];
                     A1EmpresaId = P00BR4_A1EmpresaId[0];
                     A144CAEDNro = P00BR4_A144CAEDNro[0];
                     A143CAESerie = P00BR4_A143CAESerie[0];
                     AV35CAEDNro = A144CAEDNro;
                     AV34CAESERIE = A143CAESerie;
                     // A CAEUAS that is null or 0 means nothing has been used yet, so the block
                     // starts at the range's first number CAEDNro. Otherwise it starts after the
                     // last used number. For example, with CAEUAS 100 the block starts at 101.
                     if ( (0==A149CAEUAS) || ( P00BR4_n149CAEUAS[0] ) )
                     {
                        AV26CAEUAS = A144CAEDNro;
                     }
                     else
                     {
                        AV26CAEUAS = A149CAEUAS+1;
                     }
                     // The start is kept here before AV26CAEUAS is overwritten with the block's
                     // end. AddCAESInstalacion stores these two values as the installation's from
                     // and to numbers.
                     AV27CAEInstalacionDNumero = AV26CAEUAS;
                     // The end is clipped to the range's last number. With start 101, Cantidad 50
                     // and CAEHNro 500, the end is 150. With start 481 and the same values, 530
                     // exceeds 500, so the end is 500 and only 20 numbers are given.
                     if ( AV26CAEUAS+AV17Cantidad-1 > A145CAEHNro )
                     {
                        AV26CAEUAS = A145CAEHNro;
                     }
                     else
                     {
                        AV26CAEUAS = (int)(AV26CAEUAS+AV17Cantidad-1);
                     }
                     // Saves the block end as the range's new last used number, keyed by the full
                     // CAES key that was just read. The CAES cache entry is then marked as changed
                     // so later reads do not use stale data.
                     A149CAEUAS = AV26CAEUAS;
                     /* Using cursor P00BR5 */
                     pr_default.execute(3, new Object[] {A149CAEUAS, A1EmpresaId, A141CAERucE, A142CAETCFE, A143CAESerie, A144CAEDNro});
                     pr_default.close(3);
                     dsDefault.SmartCacheProvider.SetUpdated("CAES");
                     /* Exiting from a For First loop. */
                     break;
                  }
                  pr_default.close(2);
               }
               // A non-zero start means a block was taken in this call. When no range qualified,
               // the start stays 0 and nothing is inserted.
               if ( AV27CAEInstalacionDNumero != 0 )
               {
                  /* Execute user subroutine: 'ADDCAESINSTALACION' */
                  AddCAESInstalacion ();
                  if ( returnInSub )
                  {
                     cleanup();
                     return;
                  }
               }
            }
            // The flag is reset to 0 on every path inside this branch, including the path where it
            // was already 1 when read.
            new prcsetempresaparametro(context ).execute(  AV9empresaID,  "SOLICITANDOCAE",  "0") ;
            GX_msglist.addItem(StringUtil.Str( AV9empresaID, 18, 0));
            GX_msglist.addItem(StringUtil.Str( AV11CAETCFE, 3, 0));
            GX_msglist.addItem(AV13empresaInstalacionId);
            // Reads the first unsynchronised assignment for this company, document type,
            // installation and special-CAE value. That row is the one just inserted, or the one
            // that blocked the reservation.
            pr_default.dynParam(5, new Object[]{ new Object[]{
                                                 AV16CAESCAEEspecial ,
                                                 A545CAESCAEEspecial ,
                                                 A412CAEInstalacionSincronizado ,
                                                 A142CAETCFE ,
                                                 AV11CAETCFE ,
                                                 A388CAEEmpresaInstalacionId ,
                                                 AV13empresaInstalacionId ,
                                                 AV9empresaID ,
                                                 A1EmpresaId } ,
                                                 new int[]{
                                                 2, 2, 10, 10, 10, 2, 2, 7, 7, 4, 4
                                                 }
            });
            /* Using cursor P00BR7 */
            pr_default.execute(5, new Object[] {AV9empresaID, AV11CAETCFE, AV13empresaInstalacionId, AV16CAESCAEEspecial});
            while ( (pr_default.getStatus(5) != 101) )
            {
               A412CAEInstalacionSincronizado = P00BR7_A412CAEInstalacionSincronizado[0];
               n412CAEInstalacionSincronizado = P00BR7_n412CAEInstalacionSincronizado[0];
               A388CAEEmpresaInstalacionId = P00BR7_A388CAEEmpresaInstalacionId[0];
               A545CAESCAEEspecial = P00BR7_A545CAESCAEEspecial[0];
               n545CAESCAEEspecial = P00BR7_n545CAESCAEEspecial[0];
               A142CAETCFE = P00BR7_A142CAETCFE[0];
               A1EmpresaId = P00BR7_A1EmpresaId[0];
               A144CAEDNro = P00BR7_A144CAEDNro[0];
               A390CAEInstalacionHNumero = P00BR7_A390CAEInstalacionHNumero[0];
               A141CAERucE = P00BR7_A141CAERucE[0];
               A143CAESerie = P00BR7_A143CAESerie[0];
               A145CAEHNro = P00BR7_A145CAEHNro[0];
               A146CAENA = P00BR7_A146CAENA[0];
               A147CAEFA = P00BR7_A147CAEFA[0];
               A148CAEFVD = P00BR7_A148CAEFVD[0];
               A544CAESCausalCAEEsp = P00BR7_A544CAESCausalCAEEsp[0];
               n544CAESCausalCAEEsp = P00BR7_n544CAESCausalCAEEsp[0];
               A150CAEEstado = P00BR7_A150CAEEstado[0];
               A389CAEInstalacionDNumero = P00BR7_A389CAEInstalacionDNumero[0];
               GX_msglist.addItem("Datos CAES");
               GX_msglist.addItem(StringUtil.Str( A144CAEDNro, 7, 0));
               GX_msglist.addItem(StringUtil.Str( A390CAEInstalacionHNumero, 7, 0));
               // The SDT is rebuilt from this row, so it is filled only when such a row exists.
               AV18SDT_CAES = new SdtSDT_CAES(context) ;
               AV18SDT_CAES.gxTpr_Caeruce = A141CAERucE;
               AV18SDT_CAES.gxTpr_Caetcfe = A142CAETCFE;
               AV18SDT_CAES.gxTpr_Caeserie = A143CAESerie;
               AV18SDT_CAES.gxTpr_Caednro = A144CAEDNro;
               AV18SDT_CAES.gxTpr_Caehnro = A145CAEHNro;
               AV18SDT_CAES.gxTpr_Caena = A146CAENA;
               AV18SDT_CAES.gxTpr_Caefa = A147CAEFA;
               AV18SDT_CAES.gxTpr_Caefvd = A148CAEFVD;
               AV18SDT_CAES.gxTpr_Caescaeespecial = A545CAESCAEEspecial;
               AV18SDT_CAES.gxTpr_Caescausalcaeesp = A544CAESCausalCAEEsp;
               // Both used-number counters are returned as 0, not as their stored values.
               AV18SDT_CAES.gxTpr_Caeuas = 0;
               AV18SDT_CAES.gxTpr_Caeestado = A150CAEEstado;
               AV29SDT_CAESInst = new SdtSDT_CAES_CAESInstalacionItem(context);
               AV29SDT_CAESInst.gxTpr_Caeempresainstalacionid = A388CAEEmpresaInstalacionId;
               AV29SDT_CAESInst.gxTpr_Caeinstalaciondnumero = A389CAEInstalacionDNumero;
               AV29SDT_CAESInst.gxTpr_Caeinstalacionhnumero = A390CAEInstalacionHNumero;
               AV29SDT_CAESInst.gxTpr_Caeinstalacionuas = 0;
               // The SDT always carries exactly one installation item, which holds this
               // assignment's from and to numbers.
               AV18SDT_CAES.gxTpr_Caesinstalacion.Add(AV29SDT_CAESInst, 0);
               /* Exiting from a For First loop. */
               break;
            }
            pr_default.close(5);
         }
         // Commits the flag changes, the CAEUAS update and the insert together.
         cleanup();
      }

      /// <summary>
      /// Inserts the assignment row for the block just reserved. It uses the company key and RUC,
      /// the series and CAEDNro of the chosen range, and the block's start and end.
      /// </summary>
      protected void AddCAESInstalacion( )
      {
         /* 'ADDCAESINSTALACION' Routine */
         A1EmpresaId = AV9empresaID;
         A141CAERucE = AV28EmpresaRUC;
         A142CAETCFE = AV11CAETCFE;
         A143CAESerie = AV34CAESERIE;
         A144CAEDNro = AV35CAEDNro;
         A388CAEEmpresaInstalacionId = AV13empresaInstalacionId;
         A389CAEInstalacionDNumero = AV27CAEInstalacionDNumero;
         // AV26CAEUAS holds the block end at this point, after the clipping in executePrivate.
         A390CAEInstalacionHNumero = AV26CAEUAS;
         A402CAEInstalacionUAS = 0;
         // The false null flags make the database store false and not NULL.
         A412CAEInstalacionSincronizado = false;
         n412CAEInstalacionSincronizado = false;
         A610CAEInstalacionFechaHora = DateTimeUtil.ServerNow( context, "DEFAULT");
         n610CAEInstalacionFechaHora = false;
         // Records the source and the quantity asked for. The quantity is right-aligned in 10
         // characters, so 50 gives "SolicitarCAEInstalacion" followed by nine spaces and 50.
         A611CAEInstalacionProcesoAlta = "SolicitarCAEInstalacion " + StringUtil.Str( AV17Cantidad, 10, 0);
         n611CAEInstalacionProcesoAlta = false;
         /* Using cursor P00BR8 */
         pr_default.execute(6, new Object[] {A1EmpresaId, A141CAERucE, A142CAETCFE, A143CAESerie, A144CAEDNro, A388CAEEmpresaInstalacionId, A389CAEInstalacionDNumero, A390CAEInstalacionHNumero, A402CAEInstalacionUAS, n412CAEInstalacionSincronizado, A412CAEInstalacionSincronizado, n610CAEInstalacionFechaHora, A610CAEInstalacionFechaHora, n611CAEInstalacionProcesoAlta, A611CAEInstalacionProcesoAlta});
         pr_default.close(6);
         // The cache entry is marked as changed before the status is checked, so a failed insert
         // marks it as well.
         dsDefault.SmartCacheProvider.SetUpdated("CAESCAESAsign");
         // Status 1 from the insert becomes Gx_err 1 with the GXM_noupdate message. Any other
         // status clears the error.
         if ( (pr_default.getStatus(6) == 1) )
         {
            context.Gx_err = 1;
            Gx_emsg = context.GetMessage( "GXM_noupdate", "");
         }
         else
         {
            context.Gx_err = 0;
            Gx_emsg = "";
         }
      }

      /// <summary>
      /// Commits every data store opened under this procedure's name. That commit also releases the
      /// FOR UPDATE lock taken in executePrivate.
      /// </summary>
      public void cleanup( )
      {
         context.CommitDataStores("SolicitarCAEInstalacion");
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets the working values and allocates one-element buffers. Each pr_default cursor writes
      /// one fetched row into these buffers. Gx_date is set to today at the end.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         P00BR2_A169EmpresaRUC = new long[1] ;
         P00BR2_A1EmpresaId = new long[1] ;
         GXt_char1 = "";
         A388CAEEmpresaInstalacionId = "";
         P00BR3_A141CAERucE = new long[1] ;
         P00BR3_A143CAESerie = new string[] {""} ;
         P00BR3_A144CAEDNro = new int[1] ;
         P00BR3_A412CAEInstalacionSincronizado = new bool[] {false} ;
         P00BR3_n412CAEInstalacionSincronizado = new bool[] {false} ;
         P00BR3_A388CAEEmpresaInstalacionId = new string[] {""} ;
         P00BR3_A545CAESCAEEspecial = new short[1] ;
         P00BR3_n545CAESCAEEspecial = new bool[] {false} ;
         P00BR3_A142CAETCFE = new short[1] ;
         P00BR3_A1EmpresaId = new long[1] ;
         P00BR3_A389CAEInstalacionDNumero = new int[1] ;
         A143CAESerie = "";
         AV31FechaVencimiento = DateTime.MinValue;
         Gx_date = DateTime.MinValue;
         A147CAEFA = DateTime.MinValue;
         A148CAEFVD = DateTime.MinValue;
         P00BR4_A545CAESCAEEspecial = new short[1] ;
         P00BR4_n545CAESCAEEspecial = new bool[] {false} ;
         P00BR4_A145CAEHNro = new int[1] ;
         P00BR4_A149CAEUAS = new int[1] ;
         P00BR4_A148CAEFVD = new DateTime[] {DateTime.MinValue} ;
         P00BR4_A147CAEFA = new DateTime[] {DateTime.MinValue} ;
         P00BR4_A142CAETCFE = new short[1] ;
         P00BR4_A141CAERucE = new long[1] ;
         P00BR4_A1EmpresaId = new long[1] ;
         P00BR4_A144CAEDNro = new int[1] ;
         P00BR4_A143CAESerie = new string[] {""} ;
         AV34CAESERIE = "";
         P00BR4_n149CAEUAS = new bool[] {false} ;
         P00BR7_A412CAEInstalacionSincronizado = new bool[] {false} ;
         P00BR7_n412CAEInstalacionSincronizado = new bool[] {false} ;
         P00BR7_A388CAEEmpresaInstalacionId = new string[] {""} ;
         P00BR7_A545CAESCAEEspecial = new short[1] ;
         P00BR7_n545CAESCAEEspecial = new bool[] {false} ;
         P00BR7_A142CAETCFE = new short[1] ;
         P00BR7_A1EmpresaId = new long[1] ;
         P00BR7_A144CAEDNro = new int[1] ;
         P00BR7_A390CAEInstalacionHNumero = new int[1] ;
         P00BR7_A141CAERucE = new long[1] ;
         P00BR7_A143CAESerie = new string[] {""} ;
         P00BR7_A145CAEHNro = new int[1] ;
         P00BR7_A146CAENA = new long[1] ;
         P00BR7_A147CAEFA = new DateTime[] {DateTime.MinValue} ;
         P00BR7_A148CAEFVD = new DateTime[] {DateTime.MinValue} ;
         P00BR7_A544CAESCausalCAEEsp = new short[1] ;
         P00BR7_n544CAESCausalCAEEsp = new bool[] {false} ;
         P00BR7_A150CAEEstado = new string[] {""} ;
         P00BR7_A389CAEInstalacionDNumero = new int[1] ;
         A150CAEEstado = "";
         AV29SDT_CAESInst = new SdtSDT_CAES_CAESInstalacionItem(context);
         A610CAEInstalacionFechaHora = DateTime.MinValue;
         A611CAEInstalacionProcesoAlta = "";
         Gx_emsg = "";
         // The buffer groups follow cursor index order 0 to 6, and each group lists its buffers in
         // the order getResults writes them. The groups for indexes 3, 4 and 6 are empty because
         // those statements return no rows.
         pr_default = new DataStoreProvider(context, new solicitarcaeinstalacion__default(),
            new Object[][] {
                new Object[] {
               P00BR2_A169EmpresaRUC, P00BR2_A1EmpresaId
               }
               , new Object[] {
               P00BR3_A141CAERucE, P00BR3_A143CAESerie, P00BR3_A144CAEDNro, P00BR3_A412CAEInstalacionSincronizado, P00BR3_n412CAEInstalacionSincronizado, P00BR3_A388CAEEmpresaInstalacionId, P00BR3_A545CAESCAEEspecial, P00BR3_n545CAESCAEEspecial, P00BR3_A142CAETCFE, P00BR3_A1EmpresaId,
               P00BR3_A389CAEInstalacionDNumero
               }
               , new Object[] {
               P00BR4_A545CAESCAEEspecial, P00BR4_n545CAESCAEEspecial, P00BR4_A145CAEHNro, P00BR4_A149CAEUAS, P00BR4_A148CAEFVD, P00BR4_A147CAEFA, P00BR4_A142CAETCFE, P00BR4_A141CAERucE, P00BR4_A1EmpresaId, P00BR4_A144CAEDNro,
               P00BR4_A143CAESerie, P00BR4_n149CAEUAS
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P00BR7_A412CAEInstalacionSincronizado, P00BR7_n412CAEInstalacionSincronizado, P00BR7_A388CAEEmpresaInstalacionId, P00BR7_A545CAESCAEEspecial, P00BR7_n545CAESCAEEspecial, P00BR7_A142CAETCFE, P00BR7_A1EmpresaId, P00BR7_A144CAEDNro, P00BR7_A390CAEInstalacionHNumero, P00BR7_A141CAERucE,
               P00BR7_A143CAESerie, P00BR7_A145CAEHNro, P00BR7_A146CAENA, P00BR7_A147CAEFA, P00BR7_A148CAEFVD, P00BR7_A544CAESCausalCAEEsp, P00BR7_n544CAESCausalCAEEsp, P00BR7_A150CAEEstado, P00BR7_A389CAEInstalacionDNumero
               }
               , new Object[] {
               }
            }
         );
         /* GeneXus formulas. */
         Gx_date = DateTimeUtil.Today( context);
         // Clears the error flag so that a caller's earlier error does not appear as this call's
         // result.
         context.Gx_err = 0;
      }

      private short AV11CAETCFE ;
      private short AV16CAESCAEEspecial ;
      /// <summary>
      /// 1 once at least one company row matched the RUC.
      /// </summary>
      private short AV38EmpresaEncontrada ;
      /// <summary>
      /// SOLICITANDOCAE as it was read, before this call set it to 1.
      /// </summary>
      private short AV32solicitandoCAE ;
      /// <summary>
      /// 1 when an unsynchronised assignment exists, which blocks a new reservation.
      /// </summary>
      private short AV39CAESSinSincronizar ;
      private short A545CAESCAEEspecial ;
      private short A142CAETCFE ;
      private short A544CAESCausalCAEEsp ;
      private int AV30DiasParaVencimiento ;
      private int A144CAEDNro ;
      private int A389CAEInstalacionDNumero ;
      private int A149CAEUAS ;
      private int A145CAEHNro ;
      private int AV35CAEDNro ;
      /// <summary>
      /// Holds the block start, then the block end after clipping. The end becomes CAEUAS and the
      /// installation's to number.
      /// </summary>
      private int AV26CAEUAS ;
      /// <summary>
      /// The block start, or 0 when no range qualified. A non-zero value is what triggers the
      /// insert.
      /// </summary>
      private int AV27CAEInstalacionDNumero ;
      private int A390CAEInstalacionHNumero ;
      private int GX_INS112 ;
      private int A402CAEInstalacionUAS ;
      private long AV28EmpresaRUC ;
      private long AV17Cantidad ;
      private long A169EmpresaRUC ;
      private long A1EmpresaId ;
      private long AV9empresaID ;
      private long A141CAERucE ;
      private long A146CAENA ;
      private string scmdbuf ;
      private string GXt_char1 ;
      private string Gx_emsg ;
      private DateTime A610CAEInstalacionFechaHora ;
      private DateTime AV31FechaVencimiento ;
      private DateTime Gx_date ;
      private DateTime A147CAEFA ;
      private DateTime A148CAEFVD ;
      private bool A412CAEInstalacionSincronizado ;
      private bool n412CAEInstalacionSincronizado ;
      private bool n545CAESCAEEspecial ;
      private bool returnInSub ;
      private bool n544CAESCausalCAEEsp ;
      private bool n610CAEInstalacionFechaHora ;
      private bool n611CAEInstalacionProcesoAlta ;
      private string AV13empresaInstalacionId ;
      private string A388CAEEmpresaInstalacionId ;
      private string A143CAESerie ;
      private string AV34CAESERIE ;
      private string A150CAEEstado ;
      private string A611CAEInstalacionProcesoAlta ;
      private IGxDataStore dsCouldAPP ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element fetch buffers. Their position in the provider table must match the slot index
      /// that getResults writes.
      /// </summary>
      private long[] P00BR2_A169EmpresaRUC ;
      private long[] P00BR2_A1EmpresaId ;
      private long[] P00BR3_A141CAERucE ;
      private string[] P00BR3_A143CAESerie ;
      private int[] P00BR3_A144CAEDNro ;
      private bool[] P00BR3_A412CAEInstalacionSincronizado ;
      private bool[] P00BR3_n412CAEInstalacionSincronizado ;
      private string[] P00BR3_A388CAEEmpresaInstalacionId ;
      private short[] P00BR3_A545CAESCAEEspecial ;
      private bool[] P00BR3_n545CAESCAEEspecial ;
      private short[] P00BR3_A142CAETCFE ;
      private long[] P00BR3_A1EmpresaId ;
      private int[] P00BR3_A389CAEInstalacionDNumero ;
      private short[] P00BR4_A545CAESCAEEspecial ;
      private bool[] P00BR4_n545CAESCAEEspecial ;
      private int[] P00BR4_A145CAEHNro ;
      private int[] P00BR4_A149CAEUAS ;
      private DateTime[] P00BR4_A148CAEFVD ;
      private DateTime[] P00BR4_A147CAEFA ;
      private short[] P00BR4_A142CAETCFE ;
      private long[] P00BR4_A141CAERucE ;
      private long[] P00BR4_A1EmpresaId ;
      private int[] P00BR4_A144CAEDNro ;
      private string[] P00BR4_A143CAESerie ;
      private bool[] P00BR4_n149CAEUAS ;
      private bool[] P00BR7_A412CAEInstalacionSincronizado ;
      private bool[] P00BR7_n412CAEInstalacionSincronizado ;
      private string[] P00BR7_A388CAEEmpresaInstalacionId ;
      private short[] P00BR7_A545CAESCAEEspecial ;
      private bool[] P00BR7_n545CAESCAEEspecial ;
      private short[] P00BR7_A142CAETCFE ;
      private long[] P00BR7_A1EmpresaId ;
      private int[] P00BR7_A144CAEDNro ;
      private int[] P00BR7_A390CAEInstalacionHNumero ;
      private long[] P00BR7_A141CAERucE ;
      private string[] P00BR7_A143CAESerie ;
      private int[] P00BR7_A145CAEHNro ;
      private long[] P00BR7_A146CAENA ;
      private DateTime[] P00BR7_A147CAEFA ;
      private DateTime[] P00BR7_A148CAEFVD ;
      private short[] P00BR7_A544CAESCausalCAEEsp ;
      private bool[] P00BR7_n544CAESCausalCAEEsp ;
      private string[] P00BR7_A150CAEEstado ;
      private int[] P00BR7_A389CAEInstalacionDNumero ;
      private SdtSDT_CAES aP6_SDT_CAES ;
      private SdtSDT_CAES AV18SDT_CAES ;
      private SdtSDT_CAES_CAESInstalacionItem AV29SDT_CAESInst ;
   }

}
