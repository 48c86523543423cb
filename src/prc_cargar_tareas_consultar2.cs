/*
 * Rebuilds the TMTAREAS40 rows of one TABL_ID for one user from TMTAREAS10. executePrivate first
 * reads TABL_FECHA_VISUALIZACION from TMTABLERO10 and then deletes the user's existing TMTAREAS40
 * rows for the board. Next it walks the TMTAREAS10 rows that the user registered, or for which the
 * user appears as TARE_RESP_USUARIO in TMTAREAS20. It inserts one TMTAREAS40 row for each of them
 * whose TARE_FECHA_SOL is later than the date read, or for every one of them when that date is
 * DateTime.MinValue. The four cursors of prc_cargar_tareas_consultar2__default run in that order,
 * and cleanup commits the work. execute runs it on the calling thread, while executeSubmit queues
 * it on the thread pool.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using System.Threading;
namespace GeneXus.Programs
{
	public class prc_cargar_tareas_consultar2 : GXProcedure
   {
      public prc_cargar_tareas_consultar2( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      public prc_cargar_tareas_consultar2( IGxContext context )
      {
         this.context = context;	
         IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Runs on the calling thread. aP0_TABL_ID comes back as passed, because no step assigns
      /// AV8TABL_ID.
      /// </summary>
      public void execute( ref long aP0_TABL_ID ,
                           string aP1_USUARIO )
      {
         this.AV8TABL_ID = aP0_TABL_ID;
         this.AV9USUARIO = aP1_USUARIO;
         initialize();
         executePrivate();
         aP0_TABL_ID=this.AV8TABL_ID;
      }

      /// <summary>
      /// Runs the work on a thread-pool thread using a new instance, whose own new context is set
      /// up from the caller's through SetSubmitInitialConfig. QueueUserWorkItem returns at once, so
      /// the caller does not wait for the work to finish.
      /// </summary>
      public void executeSubmit( ref long aP0_TABL_ID ,
                                 string aP1_USUARIO )
      {
         prc_cargar_tareas_consultar2 objprc_cargar_tareas_consultar2;
         objprc_cargar_tareas_consultar2 = new prc_cargar_tareas_consultar2();
         objprc_cargar_tareas_consultar2.AV8TABL_ID = aP0_TABL_ID;
         objprc_cargar_tareas_consultar2.AV9USUARIO = aP1_USUARIO;
         objprc_cargar_tareas_consultar2.context.SetSubmitInitialConfig(context);
         // initialize is called here, on the calling thread, so pr_default exists before the
         // queued executePrivate uses it.
         objprc_cargar_tareas_consultar2.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_cargar_tareas_consultar2);
         aP0_TABL_ID=objprc_cargar_tareas_consultar2.AV8TABL_ID;
      }

      /// <summary>
      /// Thread-pool entry point; stateInfo is the instance that executeSubmit queued. An exception
      /// is written to the event log under "Design" and then rethrown.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((prc_cargar_tareas_consultar2)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Reset first, so a board with no TMTABLERO10 row keeps DateTime.MinValue, which the
         // filter below treats as no date.
         AV10TABL_FECHA_VISUALIZACION = DateTime.MinValue;
         /* Using cursor P003E2 */
         pr_default.execute(0, new Object[] {AV8TABL_ID});
         // P003E2 is a TOP 1 query and the break leaves after the first row, so the loop only
         // covers the case where no row exists.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A71TABL_ID = P003E2_A71TABL_ID[0];
            A563TABL_FECHA_VISUALIZACION = P003E2_A563TABL_FECHA_VISUALIZACION[0];
            n563TABL_FECHA_VISUALIZACION = P003E2_n563TABL_FECHA_VISUALIZACION[0];
            AV10TABL_FECHA_VISUALIZACION = A563TABL_FECHA_VISUALIZACION;
            break;
         }
         pr_default.close(0);
         /* Using cursor P003E3 */
         pr_default.execute(1, new Object[] {AV8TABL_ID, AV9USUARIO});
         pr_default.close(1);
         /* Using cursor P003E4 */
         pr_default.execute(2, new Object[] {AV8TABL_ID, AV9USUARIO, AV9USUARIO});
         while ( (pr_default.getStatus(2) != 101) )
         {
            A71TABL_ID = P003E4_A71TABL_ID[0];
            A122TARE_ID = P003E4_A122TARE_ID[0];
            A128TARE_FECHA_SOL = P003E4_A128TARE_FECHA_SOL[0];
            n128TARE_FECHA_SOL = P003E4_n128TARE_FECHA_SOL[0];
            // Example: if AV10TABL_FECHA_VISUALIZACION is day D, a row with TARE_FECHA_SOL on day
            // D+2 is inserted, but one on day D is skipped because the comparison is strict. With
            // DateTime.MinValue every row is inserted.
            if ( ( DateTime.MinValue == AV10TABL_FECHA_VISUALIZACION ) || ( A128TARE_FECHA_SOL > AV10TABL_FECHA_VISUALIZACION ) )
            {
               // A137TARE_USUCONS carries the user into the TARE_USUCONS column of the insert.
               A137TARE_USUCONS = AV9USUARIO;
               /* Using cursor P003E5 */
               pr_default.execute(3, new Object[] {A71TABL_ID, A137TARE_USUCONS, A122TARE_ID});
               // The insert cursor is closed after each row, while cursor 2 stays open and moves
               // on with readNext.
               pr_default.close(3);
            }
            pr_default.readNext(2);
         }
         pr_default.close(2);
         // Only TMTAREAS40 is reported as updated, because it is the only table the run writes to;
         // the other tables are only read.
         dsDefault.SmartCacheProvider.SetUpdated("TMTAREAS40");
         cleanup();
      }

      public override void cleanup( )
      {
         // This is the only commit in the class, so the delete and all the inserts are committed
         // together at the end of the run.
         context.CommitDataStores( "prc_cargar_tareas_consultar2",pr_default);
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

      public override void initialize( )
      {
         scmdbuf = "";
         P003E2_A71TABL_ID = new long[1] ;
         P003E2_A563TABL_FECHA_VISUALIZACION = new DateTime[] {DateTime.MinValue} ;
         P003E2_n563TABL_FECHA_VISUALIZACION = new bool[] {false} ;
         A563TABL_FECHA_VISUALIZACION = DateTime.MinValue;
         AV10TABL_FECHA_VISUALIZACION = DateTime.MinValue;
         P003E4_A71TABL_ID = new long[1] ;
         P003E4_A122TARE_ID = new long[1] ;
         P003E4_A128TARE_FECHA_SOL = new DateTime[] {DateTime.MinValue} ;
         P003E4_n128TARE_FECHA_SOL = new bool[] {false} ;
         A128TARE_FECHA_SOL = DateTime.MinValue;
         A137TARE_USUCONS = "";
         // The inner arrays are indexed by cursor number. Cursors 0 and 2 have buffers, while 1
         // (the delete) and 3 (the insert) return no columns, so their arrays are empty.
         pr_default = new DataStoreProvider(context, new prc_cargar_tareas_consultar2__default(),
            new Object[][] {
                new Object[] {
               P003E2_A71TABL_ID, P003E2_A563TABL_FECHA_VISUALIZACION, P003E2_n563TABL_FECHA_VISUALIZACION
               }
               , new Object[] {
               }
               , new Object[] {
               P003E4_A71TABL_ID, P003E4_A122TARE_ID, P003E4_A128TARE_FECHA_SOL, P003E4_n128TARE_FECHA_SOL
               }
               , new Object[] {
               }
            }
         );
         context.Gx_err = 0;
      }

      private long AV8TABL_ID ;
      private long A71TABL_ID ;
      private long A122TARE_ID ;
      private string scmdbuf ;
      private DateTime AV10TABL_FECHA_VISUALIZACION ;
      private DateTime A563TABL_FECHA_VISUALIZACION ;
      private DateTime A128TARE_FECHA_SOL ;
      private bool n563TABL_FECHA_VISUALIZACION ;
      private bool n128TARE_FECHA_SOL ;
      private string AV9USUARIO ;
      private string A137TARE_USUCONS ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P003E2_A71TABL_ID ;
      private DateTime[] P003E2_A563TABL_FECHA_VISUALIZACION ;
      private bool[] P003E2_n563TABL_FECHA_VISUALIZACION ;
      private long[] P003E4_A71TABL_ID ;
      private long[] P003E4_A122TARE_ID ;
      private DateTime[] P003E4_A128TARE_FECHA_SOL ;
      private bool[] P003E4_n128TARE_FECHA_SOL ;
   }

   public class prc_cargar_tareas_consultar2__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new UpdateCursor(def[3])
         };
      }

      /// <summary>
      /// Built once and shared by every instance, including the one that executeSubmit creates.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP003E2;
            prmP003E2 = new Object[] {
            new object[] {"@AV8TABL_ID", SqlDbType.Decimal,10,0}
            };
            Object[] prmP003E3;
            prmP003E3 = new Object[] {
            new object[] {"@AV8TABL_ID", SqlDbType.Decimal,10,0} ,
            new object[] {"@AV9USUARIO", SqlDbType.NVarChar,40,0}
            };
            Object[] prmP003E4;
            prmP003E4 = new Object[] {
            new object[] {"@AV8TABL_ID", SqlDbType.Decimal,10,0} ,
            new object[] {"@AV9USUARIO", SqlDbType.NVarChar,40,0} ,
            new object[] {"@AV9USUARIO1", SqlDbType.NVarChar,40,0}
            };
            Object[] prmP003E5;
            prmP003E5 = new Object[] {
            new object[] {"@TABL_ID", SqlDbType.Decimal,10,0} ,
            new object[] {"@TARE_USUCONS", SqlDbType.NVarChar,40,0} ,
            new object[] {"@TARE_ID", SqlDbType.Decimal,10,0}
            };
            // P003E2 returns at most one row, because of TOP 1 and a fetch size of 1. P003E3 and
            // P003E5 are plain statements that take parameters and return nothing.
            def = new CursorDef[] {
                new CursorDef("P003E2", "SELECT TOP 1 [TABL_ID], [TABL_FECHA_VISUALIZACION] FROM [TMTABLERO10] WHERE [TABL_ID] = @AV8TABL_ID ORDER BY [TABL_ID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP003E2,1, GxCacheFrequency.OFF ,false ,true )
               ,new CursorDef("P003E3", "DELETE FROM [TMTAREAS40]  WHERE [TABL_ID] = @AV8TABL_ID and [TARE_USUCONS] = @AV9USUARIO", GxErrorMask.GX_NOMASK,prmP003E3)
               ,new CursorDef("P003E4", "SELECT T1.[TABL_ID], T1.[TARE_ID], T1.[TARE_FECHA_SOL] FROM [TMTAREAS10] T1 WHERE (T1.[TABL_ID] = @AV8TABL_ID) AND ((T1.[TARE_USUARIO_REG] = @AV9USUARIO) OR EXISTS (SELECT 1 FROM [TMTAREAS20] T2 WHERE T2.[TABL_ID] = T1.[TABL_ID] AND T2.[TARE_ID] = T1.[TARE_ID] AND T2.[TARE_RESP_USUARIO] = @AV9USUARIO1)) ORDER BY T1.[TABL_ID], T1.[TARE_ID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP003E4,100, GxCacheFrequency.OFF ,false ,true )
               ,new CursorDef("P003E5", "INSERT INTO [TMTAREAS40]([TABL_ID], [TARE_USUCONS], [TARE_ID]) VALUES(@TABL_ID, @TARE_USUCONS, @TARE_ID)", GxErrorMask.GX_NOMASK,prmP003E5)
             };
         }
      }

      /// <summary>
      /// Only cursors 0 and 2 return rows. For cursor 2 the columns are TABL_ID, TARE_ID and
      /// TARE_FECHA_SOL, followed by its null flag, matching the P003E4_ buffers in order.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  return;
               case 2 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((DateTime[]) buf[2])[0] = rslt.getGXDate(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  return;
         }
      }

      /// <summary>
      /// The parameter order follows the Object[] that each pr_default.execute call passes. For
      /// cursor 3 it is TABL_ID, TARE_USUCONS, TARE_ID, matching the column list of the INSERT.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  stmt.SetParameter(1, (long)parms[0]);
                  return;
               case 1 :
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  return;
               case 2 :
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (string)parms[2]);
                  return;
               case 3 :
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (long)parms[2]);
                  return;
         }
      }

   }

}
