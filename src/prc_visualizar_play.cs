/*
 * Decides which play-control button to show for one task of one table, for the user whose code is
 * in the web session. executePrivate runs up to three single-row queries in a fixed order, and the
 * first one that finds a row sets the state and the HTML fragment and returns at once. If the user
 * has an activity in state 'P' in TMTAREAS30, the state is "P" with a stop button. Otherwise, if
 * the user is the registering user in TMTAREAS10 or the responsible user in TMTAREAS20, the state
 * is "S" with a play button. If no query matches, both outputs stay empty.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs {
   /// <summary>
   /// initialize must run before executePrivate, because it fetches the session and builds
   /// pr_default; execute and executeSubmit both call it first.
   /// </summary>
   public class prc_visualizar_play : GXProcedure
   {
      /// <summary>
      /// Input keys supplied by the caller; each of the three queries filters on both of them.
      /// </summary>
      long AV8TABL_ID ;
      long AV9TARE_ID ;
      /// <summary>
      /// Column values copied from the current row; the method reads them only so that the row is
      /// consumed, and the decision depends only on whether a row was found.
      /// </summary>
      long A122TARE_ID ;
      long A71TABL_ID ;
      long A130TARE_ACT_ID ;
      /// <summary>
      /// Outputs: the state letter ("P", "S" or empty) and the matching HTML fragment.
      /// </summary>
      string AV13TARE_ACT_ESTADO_PLAY ;
      string AV10play_html ;
      string aP2_TARE_ACT_ESTADO_PLAY ;
      string aP3_play_html ;
      /// <summary>
      /// User code read from the session and used as the user filter in every query.
      /// </summary>
      string AV12TARE_ACT_USUARIO ;
      IGxSession AV11WEBSESSION ;
      IGxDataStore dsAFPrivado ;
      IGxDataStore dsDefault ;
      /// <summary>
      /// Provider for the three cursors, built in initialize from prc_visualizar_play__default and
      /// the buffer arrays below.
      /// </summary>
      IDataStoreProvider pr_default ;
      string scmdbuf ;
      /// <summary>
      /// One-element buffers that getResults fills for cursor 0; each n-prefixed bool array records
      /// whether the column before it was NULL.
      /// </summary>
      string[] P006Q2_A583TARE_ACT_ESTADO_PLAY ;
      bool[] P006Q2_n583TARE_ACT_ESTADO_PLAY ;
      string[] P006Q2_A131TARE_ACT_USUARIO ;
      bool[] P006Q2_n131TARE_ACT_USUARIO ;
      long[] P006Q2_A122TARE_ID ;
      long[] P006Q2_A71TABL_ID ;
      long[] P006Q2_A130TARE_ACT_ID ;
      string A583TARE_ACT_ESTADO_PLAY ;
      string A131TARE_ACT_USUARIO ;
      /// <summary>
      /// Buffers for cursor 1, laid out as getResults case 1 writes them.
      /// </summary>
      string[] P006Q3_A124TARE_USUARIO_REG ;
      bool[] P006Q3_n124TARE_USUARIO_REG ;
      long[] P006Q3_A122TARE_ID ;
      long[] P006Q3_A71TABL_ID ;
      string A124TARE_USUARIO_REG ;
      /// <summary>
      /// Buffers for cursor 2; no null flag is kept for its user column.
      /// </summary>
      string[] P006Q4_A129TARE_RESP_USUARIO ;
      long[] P006Q4_A122TARE_ID ;
      long[] P006Q4_A71TABL_ID ;
      string A129TARE_RESP_USUARIO ;
      bool n583TARE_ACT_ESTADO_PLAY ;
      bool n131TARE_ACT_USUARIO ;
      bool n124TARE_USUARIO_REG ;

      /// <summary>
      /// Standalone constructor: owns its context, so cleanup closes the connections.
      /// </summary>
      public prc_visualizar_play( )
      {
         context = new GeneXus.Application.GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = this.context.GetDataStore("AFPrivado");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true ;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Nested constructor: reuses the caller's context and leaves its connections open at
      /// cleanup.
      /// </summary>
      public prc_visualizar_play( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         this.dsAFPrivado = context.GetDataStore("AFPrivado");
         this.dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Blocking run that copies both result fields to the out parameters after executePrivate
      /// returns, whichever of its exits it took.
      /// </summary>
      public void execute( long aP0_TABL_ID ,
                           long aP1_TARE_ID ,
                           out string aP2_TARE_ACT_ESTADO_PLAY ,
                           out string aP3_play_html )
      {
         this.AV8TABL_ID = aP0_TABL_ID;
         this.AV9TARE_ID = aP1_TARE_ID;
         this.AV13TARE_ACT_ESTADO_PLAY = "" ;
         this.AV10play_html = "" ;
         initialize();
         executePrivate();
         aP2_TARE_ACT_ESTADO_PLAY=this.AV13TARE_ACT_ESTADO_PLAY;
         aP3_play_html=this.AV10play_html;
      }

      /// <summary>
      /// Returns the HTML fragment; the state comes back through the out parameter.
      /// </summary>
      public string executeUdp( long aP0_TABL_ID ,
                                long aP1_TARE_ID ,
                                out string aP2_TARE_ACT_ESTADO_PLAY )
      {
         execute(aP0_TABL_ID, aP1_TARE_ID, out aP2_TARE_ACT_ESTADO_PLAY, out aP3_play_html);
         return AV10play_html ;
      }

      /// <summary>
      /// Queues the work on a fresh standalone instance whose context is configured from this one.
      /// </summary>
      public void executeSubmit( long aP0_TABL_ID ,
                                 long aP1_TARE_ID ,
                                 out string aP2_TARE_ACT_ESTADO_PLAY ,
                                 out string aP3_play_html )
      {
         prc_visualizar_play objprc_visualizar_play;
         objprc_visualizar_play = new prc_visualizar_play();
         objprc_visualizar_play.AV8TABL_ID = aP0_TABL_ID;
         objprc_visualizar_play.AV9TARE_ID = aP1_TARE_ID;
         objprc_visualizar_play.AV13TARE_ACT_ESTADO_PLAY = "" ;
         objprc_visualizar_play.AV10play_html = "" ;
         objprc_visualizar_play.context.SetSubmitInitialConfig(context);
         objprc_visualizar_play.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_visualizar_play);
         aP2_TARE_ACT_ESTADO_PLAY=this.AV13TARE_ACT_ESTADO_PLAY;
         aP3_play_html=this.AV10play_html;
      }

      /// <summary>
      /// Entry point for the pool thread: logs any exception to the event log under "Design" and
      /// then rethrows it.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((prc_visualizar_play)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // Both outputs start empty, so a user with no match in any of the three tables receives
         // empty strings.
         AV10play_html = "" ;
         AV13TARE_ACT_ESTADO_PLAY = "" ;
         // The key "SES_CODIGO_USUARIO" is the only source of the user filter; if it holds a code
         // with no rows, every query misses.
         AV12TARE_ACT_USUARIO = AV11WEBSESSION.Get("SES_CODIGO_USUARIO");
         /* Using cursor P006Q2 */
         pr_default.execute(0, new Object[] {AV12TARE_ACT_USUARIO, AV8TABL_ID, AV9TARE_ID});
         // Status 101 means the cursor has no row; since each query is TOP 1 and the body returns,
         // this loop body runs at most once.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A583TARE_ACT_ESTADO_PLAY = P006Q2_A583TARE_ACT_ESTADO_PLAY[0];
            n583TARE_ACT_ESTADO_PLAY = P006Q2_n583TARE_ACT_ESTADO_PLAY[0];
            A131TARE_ACT_USUARIO = P006Q2_A131TARE_ACT_USUARIO[0];
            n131TARE_ACT_USUARIO = P006Q2_n131TARE_ACT_USUARIO[0];
            A122TARE_ID = P006Q2_A122TARE_ID[0];
            A71TABL_ID = P006Q2_A71TABL_ID[0];
            A130TARE_ACT_ID = P006Q2_A130TARE_ACT_ID[0];
            // Cursor 0 has priority: an activity of this user already in state 'P' on this task
            // yields "P" and the stop button, even if the later tables also match.
            AV13TARE_ACT_ESTADO_PLAY = "P";
            AV10play_html = "<div class=\"css_act_table_stop\" title=\"Parar el desarrollo de la actividad en esta tarea.\"><i class=\"fa fa-stop\"></i></div>";
            // The cursor is closed and cleanup is called before this early return, because the
            // code after the loop is skipped.
            pr_default.close(0);
            cleanup();
            return  ;
         }
         // Reached only when cursor 0 found nothing, and it must be closed before the next query
         // runs.
         pr_default.close(0);
         /* Using cursor P006Q3 */
         pr_default.execute(1, new Object[] {AV8TABL_ID, AV9TARE_ID, AV12TARE_ACT_USUARIO});
         while ( (pr_default.getStatus(1) != 101) )
         {
            A124TARE_USUARIO_REG = P006Q3_A124TARE_USUARIO_REG[0];
            n124TARE_USUARIO_REG = P006Q3_n124TARE_USUARIO_REG[0];
            A122TARE_ID = P006Q3_A122TARE_ID[0];
            A71TABL_ID = P006Q3_A71TABL_ID[0];
            // A user who registered the task gets "S" and the play button; cursor 2 is not run in
            // that case.
            AV13TARE_ACT_ESTADO_PLAY = "S";
            AV10play_html = "<div class=\"css_act_table_play\" title=\"Iniciar el desarrollo de una actividad de esta tarea.\"><i class=\"fa fa-play\"></i></div>";
            pr_default.close(1);
            cleanup();
            return  ;
         }
         pr_default.close(1);
         /* Using cursor P006Q4 */
         pr_default.execute(2, new Object[] {AV8TABL_ID, AV9TARE_ID, AV12TARE_ACT_USUARIO});
         // Last check: the user is listed as responsible for this task in TMTAREAS20.
         while ( (pr_default.getStatus(2) != 101) )
         {
            A129TARE_RESP_USUARIO = P006Q4_A129TARE_RESP_USUARIO[0];
            A122TARE_ID = P006Q4_A122TARE_ID[0];
            A71TABL_ID = P006Q4_A71TABL_ID[0];
            // Gives the same result as the registering-user case, so a user who matches either
            // table sees the play button.
            AV13TARE_ACT_ESTADO_PLAY = "S";
            AV10play_html = "<div class=\"css_act_table_play\" title=\"Iniciar el desarrollo de una actividad de esta tarea.\"><i class=\"fa fa-play\"></i></div>";
            pr_default.close(2);
            cleanup();
            return  ;
         }
         // No query matched: the outputs keep the empty values set at the start, and cleanup ends
         // the run.
         pr_default.close(2);
         cleanup();
      }

      public override void cleanup( )
      {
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
      /// Resets the working fields, fetches the session from the context and builds the cursor
      /// provider; the buffers must exist before the provider is created, since it receives these
      /// exact arrays.
      /// </summary>
      public override void initialize( )
      {
         AV12TARE_ACT_USUARIO = "";
         // The session has to be fetched here, because executePrivate reads the user code from it
         // before any query.
         AV11WEBSESSION = context.GetSession();
         scmdbuf = "";
         P006Q2_A583TARE_ACT_ESTADO_PLAY = new string[] {""} ;
         P006Q2_n583TARE_ACT_ESTADO_PLAY = new bool[] {false} ;
         P006Q2_A131TARE_ACT_USUARIO = new string[] {""} ;
         P006Q2_n131TARE_ACT_USUARIO = new bool[] {false} ;
         P006Q2_A122TARE_ID = new long[1] ;
         P006Q2_A71TABL_ID = new long[1] ;
         P006Q2_A130TARE_ACT_ID = new long[1] ;
         A583TARE_ACT_ESTADO_PLAY = "";
         A131TARE_ACT_USUARIO = "";
         P006Q3_A124TARE_USUARIO_REG = new string[] {""} ;
         P006Q3_n124TARE_USUARIO_REG = new bool[] {false} ;
         P006Q3_A122TARE_ID = new long[1] ;
         P006Q3_A71TABL_ID = new long[1] ;
         A124TARE_USUARIO_REG = "";
         P006Q4_A129TARE_RESP_USUARIO = new string[] {""} ;
         P006Q4_A122TARE_ID = new long[1] ;
         P006Q4_A71TABL_ID = new long[1] ;
         A129TARE_RESP_USUARIO = "";
         // The three inner arrays are listed in cursor order, and each inner array follows the
         // slot order that getResults uses for that cursor.
         pr_default = new DataStoreProvider(context, new prc_visualizar_play__default(),
            new Object[][] {
                new Object[] {
               P006Q2_A583TARE_ACT_ESTADO_PLAY, P006Q2_n583TARE_ACT_ESTADO_PLAY, P006Q2_A131TARE_ACT_USUARIO, P006Q2_n131TARE_ACT_USUARIO, P006Q2_A122TARE_ID, P006Q2_A71TABL_ID, P006Q2_A130TARE_ACT_ID
               }
               , new Object[] {
               P006Q3_A124TARE_USUARIO_REG, P006Q3_n124TARE_USUARIO_REG, P006Q3_A122TARE_ID, P006Q3_A71TABL_ID
               }
               , new Object[] {
               P006Q4_A129TARE_RESP_USUARIO, P006Q4_A122TARE_ID, P006Q4_A71TABL_ID
               }
            }
         );
         context.Gx_err = 0;
      }

   }

   /// <summary>
   /// Defines the three SQL queries and maps parameters and result columns by position, in line
   /// with the cursor numbers 0, 1 and 2 used in executePrivate.
   /// </summary>
   public class prc_visualizar_play__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Each cursor is a ForEachCursor over the definition at the same index, so the order of def
      /// is the cursor number.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         };
      }

      /// <summary>
      /// Static and built lazily once, then shared by every helper instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // Builds the definitions only on first use; later calls reuse the array.
         if ( def == null )
         {
            Object[] prmP006Q2;
            // Parameter lists give the name, SQL type, size and scale; ids are sent as Decimal
            // with precision 10 and the user as NVarChar of length 40, and their order must match
            // setParameters.
            prmP006Q2 = new Object[] {
            new object[] {"@AV12TARE_ACT_USUARIO", System.Data.SqlDbType.NVarChar,40,0} ,
            new object[] {"@AV8TABL_ID", System.Data.SqlDbType.Decimal,10,0} ,
            new object[] {"@AV9TARE_ID", System.Data.SqlDbType.Decimal,10,0}
            };
            Object[] prmP006Q3;
            prmP006Q3 = new Object[] {
            new object[] {"@AV8TABL_ID", System.Data.SqlDbType.Decimal,10,0} ,
            new object[] {"@AV9TARE_ID", System.Data.SqlDbType.Decimal,10,0} ,
            new object[] {"@AV12TARE_ACT_USUARIO", System.Data.SqlDbType.NVarChar,40,0}
            };
            Object[] prmP006Q4;
            prmP006Q4 = new Object[] {
            new object[] {"@AV8TABL_ID", System.Data.SqlDbType.Decimal,10,0} ,
            new object[] {"@AV9TARE_ID", System.Data.SqlDbType.Decimal,10,0} ,
            new object[] {"@AV12TARE_ACT_USUARIO", System.Data.SqlDbType.NVarChar,40,0}
            };
            // Each query is TOP 1 on its table, filtered by TABL_ID, TARE_ID and a user column;
            // cursor 0 also requires TARE_ACT_ESTADO_PLAY = 'P'.
            def = new CursorDef[] {
                new CursorDef("P006Q2", "SELECT TOP 1 [TARE_ACT_ESTADO_PLAY], [TARE_ACT_USUARIO], [TARE_ID], [TABL_ID], [TARE_ACT_ID] FROM [TMTAREAS30] WHERE ([TARE_ACT_USUARIO] = @AV12TARE_ACT_USUARIO) AND ([TABL_ID] = @AV8TABL_ID and [TARE_ID] = @AV9TARE_ID) AND ([TARE_ACT_ESTADO_PLAY] = 'P') ORDER BY [TABL_ID], [TARE_ID], [TARE_ACT_ID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP006Q2,1, GxCacheFrequency.OFF ,false ,true )
               ,new CursorDef("P006Q3", "SELECT TOP 1 [TARE_USUARIO_REG], [TARE_ID], [TABL_ID] FROM [TMTAREAS10] WHERE ([TABL_ID] = @AV8TABL_ID and [TARE_ID] = @AV9TARE_ID) AND ([TARE_USUARIO_REG] = @AV12TARE_ACT_USUARIO) ORDER BY [TABL_ID], [TARE_ID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP006Q3,1, GxCacheFrequency.OFF ,false ,true )
               ,new CursorDef("P006Q4", "SELECT TOP 1 [TARE_RESP_USUARIO], [TARE_ID], [TABL_ID] FROM [TMTAREAS20] WHERE [TABL_ID] = @AV8TABL_ID and [TARE_ID] = @AV9TARE_ID and [TARE_RESP_USUARIO] = @AV12TARE_ACT_USUARIO ORDER BY [TABL_ID], [TARE_ID], [TARE_RESP_USUARIO] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP006Q4,1, GxCacheFrequency.OFF ,false ,true )
             };
         }
      }

      /// <summary>
      /// Copies the current row into the buffer slot positions; columns are numbered from 1 in
      /// SELECT order, and buffers are numbered from 0.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Cursor 0 has seven slots: the state and user columns, each followed by its null
               // flag, then the three ids.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getVarchar(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((long[]) buf[4])[0] = rslt.getLong(3);
                  ((long[]) buf[5])[0] = rslt.getLong(4);
                  ((long[]) buf[6])[0] = rslt.getLong(5);
                  return;
               // Cursor 1 has four slots: the registering user and its null flag, then TARE_ID and
               // TABL_ID.
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((long[]) buf[2])[0] = rslt.getLong(2);
                  ((long[]) buf[3])[0] = rslt.getLong(3);
                  return;
               // Cursor 2 has three slots: the responsible user, then TARE_ID and TABL_ID, with no
               // null flag.
               case 2 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  return;
         }
      }

      /// <summary>
      /// Binds the values from pr_default.execute by position; the casts rely on the caller passing
      /// a string and two longs in exactly the order listed for each cursor.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               // Cursor 0 takes the user first, then TABL_ID and TARE_ID.
               case 0 :
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (long)parms[1]);
                  stmt.SetParameter(3, (long)parms[2]);
                  return;
               // Cursors 1 and 2 take TABL_ID and TARE_ID first and the user last.
               case 1 :
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameter(2, (long)parms[1]);
                  stmt.SetParameter(3, (string)parms[2]);
                  return;
               case 2 :
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameter(2, (long)parms[1]);
                  stmt.SetParameter(3, (string)parms[2]);
                  return;
         }
      }

   }

}
