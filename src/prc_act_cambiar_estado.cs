/*
 * Moves a task on a board to a new state and reports the outcome. executePrivate needs a user code
 * in the web session and, when it is empty, proceeds only if prc_act_logueo_desde_cookis returns a
 * zero error code. S111 first runs S121, which calls prc_act_iniciar_actividad for each 'P'
 * activity of the task owned by the session user, then checks that the target state exists on the
 * board, updates TARE_ESTADO in TMTAREAS10, adds a message and records an audit entry. Fields
 * carry values between these subroutines, with AV16Cambiado as the success flag, and cleanup
 * commits the data stores before releasing the context.
 */
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using System.Threading;
namespace GeneXus.Programs
{
	/// <summary>
	/// The four cursors of the helper class are addressed by number: 0 state lookup, 1 task lookup,
	/// 2 update, 3 activity scan.
	/// </summary>
	public class prc_act_cambiar_estado : GXProcedure
   {
      /// <summary>
      /// Standalone entry: creates its own context and loads the data stores; IsMain true makes
      /// cleanup close the connections.
      /// </summary>
      public prc_act_cambiar_estado( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Nested entry: reuses the caller's context and leaves its connections open at cleanup.
      /// </summary>
      public prc_act_cambiar_estado( IGxContext context )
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
      /// The out value AV16Cambiado is 1 only when the target state was found on the board and the
      /// task row was found and updated; otherwise 0.
      /// </summary>
      public void execute( long aP0_TABL_ID ,
                           long aP1_TARE_ESTADO ,
                           long aP2_TARE_ID ,
                           out short aP3_Cambiado )
      {
         this.AV10TABL_ID = aP0_TABL_ID;
         this.AV11TARE_ESTADO = aP1_TARE_ESTADO;
         this.AV8TARE_ID = aP2_TARE_ID;
         this.AV16Cambiado = 0 ;
         initialize();
         executePrivate();
         aP3_Cambiado=this.AV16Cambiado;
      }

      /// <summary>
      /// Function-style wrapper over execute that returns the success flag.
      /// </summary>
      public short executeUdp( long aP0_TABL_ID ,
                               long aP1_TARE_ESTADO ,
                               long aP2_TARE_ID )
      {
         execute(aP0_TABL_ID, aP1_TARE_ESTADO, aP2_TARE_ID, out aP3_Cambiado);
         return AV16Cambiado ;
      }

      /// <summary>
      /// Copies the inputs into a fresh instance, gives its context the submit configuration from
      /// this one and queues its executePrivate on the thread pool without waiting.
      /// </summary>
      public void executeSubmit( long aP0_TABL_ID ,
                                 long aP1_TARE_ESTADO ,
                                 long aP2_TARE_ID ,
                                 out short aP3_Cambiado )
      {
         prc_act_cambiar_estado objprc_act_cambiar_estado;
         objprc_act_cambiar_estado = new prc_act_cambiar_estado();
         objprc_act_cambiar_estado.AV10TABL_ID = aP0_TABL_ID;
         objprc_act_cambiar_estado.AV11TARE_ESTADO = aP1_TARE_ESTADO;
         objprc_act_cambiar_estado.AV8TARE_ID = aP2_TARE_ID;
         objprc_act_cambiar_estado.AV16Cambiado = 0 ;
         objprc_act_cambiar_estado.context.SetSubmitInitialConfig(context);
         objprc_act_cambiar_estado.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_act_cambiar_estado);
         aP3_Cambiado=this.AV16Cambiado;
      }

      /// <summary>
      /// Thread-pool callback: logs any exception to the event log under "Design" and rethrows it.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((prc_act_cambiar_estado)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // All three branches end in cleanup, which commits; when the session has no user code and
         // the cookie login returns a nonzero code, no state change is attempted and only the
         // lost-session message is added.
         AV21USUARIO = AV19WEBSESSION.Get("SES_CODIGO_USUARIO");
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV21USUARIO)) )
         {
            /* Execute user subroutine: 'U_CAMBIAR_TAREA_ESTADO' */
            S111 ();
            cleanup();
         }
         else
         {
            // A zero AV22coderror is treated as a successful login; any other value ends the run
            // with the danger message and no change.
            new prc_act_logueo_desde_cookis(context ).execute( out  AV22coderror, out  AV23msgerror) ;
            if ( AV22coderror == 0 )
            {
               /* Execute user subroutine: 'U_CAMBIAR_TAREA_ESTADO' */
               S111 ();
               cleanup();
            }
            else
            {
               GX_msglist.addItem("Se perdió la sesión del usuario, por favor vuelva a conectarse [[danger]]");
               cleanup();
            }
         }
      }

      /// <summary>
      /// Order matters: S121 runs before any state check, so matching activities reach
      /// prc_act_iniciar_actividad even when the state change then fails.
      /// </summary>
      protected void S111( )
      {
         /* 'U_CAMBIAR_TAREA_ESTADO' Routine */
         /* Execute user subroutine: 'CARGAR_PLAY_AUTOMATED' */
         S121 ();
         if (returnInSub) return;
         // The flag is reused: first it marks that the target state exists, then it is reset and
         // marks that the task row was found and updated.
         AV16Cambiado = 0;
         /* Using cursor P002J2 */
         pr_default.execute(0, new Object[] {AV10TABL_ID, AV11TARE_ESTADO});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A74TABL_EST_ID = P002J2_A74TABL_EST_ID[0];
            A71TABL_ID = P002J2_A71TABL_ID[0];
            A75TABL_EST_NOMBRE = P002J2_A75TABL_EST_NOMBRE[0];
            n75TABL_EST_NOMBRE = P002J2_n75TABL_EST_NOMBRE[0];
            AV14TABL_EST_NOMBRE = A75TABL_EST_NOMBRE;
            AV16Cambiado = 1;
            break;
         }
         pr_default.close(0);
         // Example: board 3 and state 7 with a row (3, 7) in TMTABLERO20 go on to the task;
         // without that row the task is neither read nor updated and the failure message follows.
         if ( AV16Cambiado == 1 )
         {
            AV16Cambiado = 0;
            /* Using cursor P002J3 */
            pr_default.execute(1, new Object[] {AV10TABL_ID, AV8TARE_ID});
            while ( (pr_default.getStatus(1) != 101) )
            {
               A122TARE_ID = P002J3_A122TARE_ID[0];
               A71TABL_ID = P002J3_A71TABL_ID[0];
               A599TARE_EST_NOMBRE = P002J3_A599TARE_EST_NOMBRE[0];
               n599TARE_EST_NOMBRE = P002J3_n599TARE_EST_NOMBRE[0];
               A598TARE_DESCRIPCION = P002J3_A598TARE_DESCRIPCION[0];
               n598TARE_DESCRIPCION = P002J3_n598TARE_DESCRIPCION[0];
               A123TARE_ESTADO = P002J3_A123TARE_ESTADO[0];
               n123TARE_ESTADO = P002J3_n123TARE_ESTADO[0];
               AV15TARE_EST_NOMBRE = A599TARE_EST_NOMBRE;
               AV13TARE_DESCRIPCION = A598TARE_DESCRIPCION;
               // Assigning the new state and clearing the null flag makes the update bind the
               // value rather than NULL.
               A123TARE_ESTADO = AV11TARE_ESTADO;
               n123TARE_ESTADO = false;
               AV16Cambiado = 1;
               /* Using cursor P002J4 */
               pr_default.execute(2, new Object[] {n123TARE_ESTADO, A123TARE_ESTADO, A71TABL_ID, A122TARE_ID});
               pr_default.close(2);
               // Reports TMTAREAS10 as updated to the smart cache provider of the Default store.
               dsDefault.SmartCacheProvider.SetUpdated("TMTAREAS10");
               // The break after the first row means at most one task is updated per call.
               break;
            }
            pr_default.close(1);
         }
         // HtmlEncode is applied to the description and both state names so their text is shown
         // literally inside the bold tags.
         if ( AV16Cambiado == 1 )
         {
            Gx_msg = "La tarea <B>" + HttpUtility.HtmlEncode(AV13TARE_DESCRIPCION) + "</B> ha pasado del estado <B>" + HttpUtility.HtmlEncode(AV15TARE_EST_NOMBRE) + "</B> al estado <B>" + HttpUtility.HtmlEncode(AV14TABL_EST_NOMBRE) + "</B>.[[success]]";
         }
         else
         {
            Gx_msg = "No se ha podido realizar el cambio de estado [[danger]]";
         }
         GX_msglist.addItem(Gx_msg);
         // The audit entry gets the session user code and name, the program name and description
         // set in initialize, and the final message, success or failure alike.
         AV18AActUsu = AV19WEBSESSION.Get("SES_CODIGO_USUARIO");
         AV17AActUsuNom = AV19WEBSESSION.Get("SES_NOMBRE_USUARIO");
         new pract_guardar_auditoria(context ).executeSubmit(  AV18AActUsu,  AV17AActUsuNom,  AV29Pgmname,  AV30Pgmdesc,  Gx_msg) ;
      }

      /// <summary>
      /// Scans TMTAREAS30 for activities of this board and task whose TARE_ACT_ESTADO_PLAY is 'P',
      /// in TARE_ACT_ID order; unlike the other cursors it advances with readNext and visits every
      /// matching row.
      /// </summary>
      protected void S121( )
      {
         /* 'CARGAR_PLAY_AUTOMATED' Routine */
         /* Using cursor P002J5 */
         pr_default.execute(3, new Object[] {AV10TABL_ID, AV8TARE_ID});
         while ( (pr_default.getStatus(3) != 101) )
         {
            A583TARE_ACT_ESTADO_PLAY = P002J5_A583TARE_ACT_ESTADO_PLAY[0];
            n583TARE_ACT_ESTADO_PLAY = P002J5_n583TARE_ACT_ESTADO_PLAY[0];
            A131TARE_ACT_USUARIO = P002J5_A131TARE_ACT_USUARIO[0];
            n131TARE_ACT_USUARIO = P002J5_n131TARE_ACT_USUARIO[0];
            A122TARE_ID = P002J5_A122TARE_ID[0];
            A71TABL_ID = P002J5_A71TABL_ID[0];
            A582TARE_ACT_DESCRIPCION = P002J5_A582TARE_ACT_DESCRIPCION[0];
            n582TARE_ACT_DESCRIPCION = P002J5_n582TARE_ACT_DESCRIPCION[0];
            A130TARE_ACT_ID = P002J5_A130TARE_ACT_ID[0];
            // Only activities whose TARE_ACT_USUARIO matches the session user code exactly are
            // passed on, with the board, task and activity description; others are skipped.
            if ( StringUtil.StrCmp(A131TARE_ACT_USUARIO, AV19WEBSESSION.Get("SES_CODIGO_USUARIO")) == 0 )
            {
               new prc_act_iniciar_actividad(context ).execute( AV10TABL_ID,  AV8TARE_ID,  A582TARE_ACT_DESCRIPCION) ;
            }
            pr_default.readNext(3);
         }
         pr_default.close(3);
      }

      public override void cleanup( )
      {
         // Commits before closing, so the update made in S111 is committed on every path through
         // executePrivate, including those that changed nothing.
         context.CommitDataStores( "prc_act_cambiar_estado",pr_default);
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
      /// The fetch buffers are given to the provider grouped per cursor, in cursor order; cursor 2
      /// is the update and fetches nothing, so its group is empty.
      /// </summary>
      public override void initialize( )
      {
         AV21USUARIO = "";
         AV19WEBSESSION = context.GetSession();
         AV23msgerror = "";
         scmdbuf = "";
         P002J2_A74TABL_EST_ID = new long[1] ;
         P002J2_A71TABL_ID = new long[1] ;
         P002J2_A75TABL_EST_NOMBRE = new string[] {""} ;
         P002J2_n75TABL_EST_NOMBRE = new bool[] {false} ;
         A75TABL_EST_NOMBRE = "";
         AV14TABL_EST_NOMBRE = "";
         P002J3_A122TARE_ID = new long[1] ;
         P002J3_A71TABL_ID = new long[1] ;
         P002J3_A599TARE_EST_NOMBRE = new string[] {""} ;
         P002J3_n599TARE_EST_NOMBRE = new bool[] {false} ;
         P002J3_A598TARE_DESCRIPCION = new string[] {""} ;
         P002J3_n598TARE_DESCRIPCION = new bool[] {false} ;
         P002J3_A123TARE_ESTADO = new long[1] ;
         P002J3_n123TARE_ESTADO = new bool[] {false} ;
         A599TARE_EST_NOMBRE = "";
         A598TARE_DESCRIPCION = "";
         AV15TARE_EST_NOMBRE = "";
         AV13TARE_DESCRIPCION = "";
         Gx_msg = "";
         AV18AActUsu = "";
         AV17AActUsuNom = "";
         AV29Pgmname = "";
         AV30Pgmdesc = "";
         P002J5_A583TARE_ACT_ESTADO_PLAY = new string[] {""} ;
         P002J5_n583TARE_ACT_ESTADO_PLAY = new bool[] {false} ;
         P002J5_A131TARE_ACT_USUARIO = new string[] {""} ;
         P002J5_n131TARE_ACT_USUARIO = new bool[] {false} ;
         P002J5_A122TARE_ID = new long[1] ;
         P002J5_A71TABL_ID = new long[1] ;
         P002J5_A582TARE_ACT_DESCRIPCION = new string[] {""} ;
         P002J5_n582TARE_ACT_DESCRIPCION = new bool[] {false} ;
         P002J5_A130TARE_ACT_ID = new long[1] ;
         A583TARE_ACT_ESTADO_PLAY = "";
         A131TARE_ACT_USUARIO = "";
         A582TARE_ACT_DESCRIPCION = "";
         pr_default = new DataStoreProvider(context, new prc_act_cambiar_estado__default(),
            new Object[][] {
                new Object[] {
               P002J2_A74TABL_EST_ID, P002J2_A71TABL_ID, P002J2_A75TABL_EST_NOMBRE, P002J2_n75TABL_EST_NOMBRE
               }
               , new Object[] {
               P002J3_A122TARE_ID, P002J3_A71TABL_ID, P002J3_A599TARE_EST_NOMBRE, P002J3_n599TARE_EST_NOMBRE, P002J3_A598TARE_DESCRIPCION, P002J3_n598TARE_DESCRIPCION, P002J3_A123TARE_ESTADO, P002J3_n123TARE_ESTADO
               }
               , new Object[] {
               }
               , new Object[] {
               P002J5_A583TARE_ACT_ESTADO_PLAY, P002J5_n583TARE_ACT_ESTADO_PLAY, P002J5_A131TARE_ACT_USUARIO, P002J5_n131TARE_ACT_USUARIO, P002J5_A122TARE_ID, P002J5_A71TABL_ID, P002J5_A582TARE_ACT_DESCRIPCION, P002J5_n582TARE_ACT_DESCRIPCION, P002J5_A130TARE_ACT_ID
               }
            }
         );
         // Program name and description are fixed here and used only in the audit call.
         AV30Pgmdesc = "Cambiar Estado";
         AV29Pgmname = "prc_act_cambiar_estado";
         context.Gx_err = 0;
      }

      private short AV16Cambiado ;
      private int AV22coderror ;
      private long AV10TABL_ID ;
      private long AV11TARE_ESTADO ;
      private long AV8TARE_ID ;
      private long A74TABL_EST_ID ;
      private long A71TABL_ID ;
      private long A122TARE_ID ;
      private long A123TARE_ESTADO ;
      private long A130TARE_ACT_ID ;
      private string scmdbuf ;
      private string Gx_msg ;
      private string AV29Pgmname ;
      private string AV30Pgmdesc ;
      private bool returnInSub ;
      private bool n75TABL_EST_NOMBRE ;
      private bool n599TARE_EST_NOMBRE ;
      private bool n598TARE_DESCRIPCION ;
      private bool n123TARE_ESTADO ;
      private bool n583TARE_ACT_ESTADO_PLAY ;
      private bool n131TARE_ACT_USUARIO ;
      private bool n582TARE_ACT_DESCRIPCION ;
      private string AV21USUARIO ;
      private string AV23msgerror ;
      private string A75TABL_EST_NOMBRE ;
      private string AV14TABL_EST_NOMBRE ;
      private string A599TARE_EST_NOMBRE ;
      private string A598TARE_DESCRIPCION ;
      private string AV15TARE_EST_NOMBRE ;
      private string AV13TARE_DESCRIPCION ;
      private string AV18AActUsu ;
      private string AV17AActUsuNom ;
      private string A583TARE_ACT_ESTADO_PLAY ;
      private string A131TARE_ACT_USUARIO ;
      private string A582TARE_ACT_DESCRIPCION ;
      private IGxSession AV19WEBSESSION ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P002J2_A74TABL_EST_ID ;
      private long[] P002J2_A71TABL_ID ;
      private string[] P002J2_A75TABL_EST_NOMBRE ;
      private bool[] P002J2_n75TABL_EST_NOMBRE ;
      private long[] P002J3_A122TARE_ID ;
      private long[] P002J3_A71TABL_ID ;
      private string[] P002J3_A599TARE_EST_NOMBRE ;
      private bool[] P002J3_n599TARE_EST_NOMBRE ;
      private string[] P002J3_A598TARE_DESCRIPCION ;
      private bool[] P002J3_n598TARE_DESCRIPCION ;
      private long[] P002J3_A123TARE_ESTADO ;
      private bool[] P002J3_n123TARE_ESTADO ;
      private string[] P002J5_A583TARE_ACT_ESTADO_PLAY ;
      private bool[] P002J5_n583TARE_ACT_ESTADO_PLAY ;
      private string[] P002J5_A131TARE_ACT_USUARIO ;
      private bool[] P002J5_n131TARE_ACT_USUARIO ;
      private long[] P002J5_A122TARE_ID ;
      private long[] P002J5_A71TABL_ID ;
      private string[] P002J5_A582TARE_ACT_DESCRIPCION ;
      private bool[] P002J5_n582TARE_ACT_DESCRIPCION ;
      private long[] P002J5_A130TARE_ACT_ID ;
      private short aP3_Cambiado ;
   }

   public class prc_act_cambiar_estado__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Array position is the cursor number: positions 0, 1 and 3 are ForEachCursor reads,
      /// position 2 an UpdateCursor.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new UpdateCursor(def[2])
         ,new ForEachCursor(def[3])
         };
      }

      /// <summary>
      /// Static, so the definitions are built once on first use and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // Each descriptor declares its long parameter as Decimal(10,0), in the positional
            // order setParameters binds.
            Object[] prmP002J2;
            prmP002J2 = new Object[] {
            new object[] {"@AV10TABL_ID", System.Data.SqlDbType.Decimal,10,0} ,
            new object[] {"@AV11TARE_ESTADO", System.Data.SqlDbType.Decimal,10,0}
            };
            Object[] prmP002J3;
            prmP002J3 = new Object[] {
            new object[] {"@AV10TABL_ID", System.Data.SqlDbType.Decimal,10,0} ,
            new object[] {"@AV8TARE_ID", System.Data.SqlDbType.Decimal,10,0}
            };
            Object[] prmP002J4;
            prmP002J4 = new Object[] {
            new object[] {"@TARE_ESTADO", System.Data.SqlDbType.Decimal,10,0} ,
            new object[] {"@TABL_ID", System.Data.SqlDbType.Decimal,10,0} ,
            new object[] {"@TARE_ID", System.Data.SqlDbType.Decimal,10,0}
            };
            Object[] prmP002J5;
            prmP002J5 = new Object[] {
            new object[] {"@AV10TABL_ID", System.Data.SqlDbType.Decimal,10,0} ,
            new object[] {"@AV8TARE_ID", System.Data.SqlDbType.Decimal,10,0}
            };
            def = new CursorDef[] {
                new CursorDef("P002J2", "SELECT TOP 1 [TABL_EST_ID], [TABL_ID], [TABL_EST_NOMBRE] FROM [TMTABLERO20] WHERE [TABL_ID] = @AV10TABL_ID and [TABL_EST_ID] = @AV11TARE_ESTADO ORDER BY [TABL_ID], [TABL_EST_ID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP002J2,1, GxCacheFrequency.OFF ,false ,true )
               ,new CursorDef("P002J3", "SELECT TOP 1 T1.[TARE_ID], T1.[TABL_ID], T2.[TABL_EST_NOMBRE] AS TARE_EST_NOMBRE, T1.[TARE_DESCRIPCION], T1.[TARE_ESTADO] AS TARE_ESTADO FROM ([TMTAREAS10] T1 LEFT JOIN [TMTABLERO20] T2 ON T2.[TABL_ID] = T1.[TABL_ID] AND T2.[TABL_EST_ID] = T1.[TARE_ESTADO]) WHERE T1.[TABL_ID] = @AV10TABL_ID and T1.[TARE_ID] = @AV8TARE_ID ORDER BY T1.[TABL_ID], T1.[TARE_ID] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, prmP002J3,1, GxCacheFrequency.OFF ,false ,true )
               ,new CursorDef("P002J4", "UPDATE [TMTAREAS10] SET [TARE_ESTADO]=@TARE_ESTADO  WHERE [TABL_ID] = @TABL_ID AND [TARE_ID] = @TARE_ID", GxErrorMask.GX_NOMASK,prmP002J4)
               ,new CursorDef("P002J5", "SELECT [TARE_ACT_ESTADO_PLAY], [TARE_ACT_USUARIO], [TARE_ID], [TABL_ID], [TARE_ACT_DESCRIPCION], [TARE_ACT_ID] FROM [TMTAREAS30] WHERE ([TABL_ID] = @AV10TABL_ID and [TARE_ID] = @AV8TARE_ID) AND ([TARE_ACT_ESTADO_PLAY] = 'P') ORDER BY [TABL_ID], [TARE_ID], [TARE_ACT_ID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP002J5,100, GxCacheFrequency.OFF ,false ,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Each case copies its cursor's columns into the buffers given in initialize; wasNull
         // fills the matching n-flag so a NULL column can be told apart from an empty value.
         switch ( cursor )
         {
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  return;
               // TARE_EST_NOMBRE comes from the LEFT JOIN and can be NULL, so its null flag is
               // read along with the other nullable columns.
               case 1 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((string[]) buf[4])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  ((long[]) buf[6])[0] = rslt.getLong(5);
                  ((bool[]) buf[7])[0] = rslt.wasNull(5);
                  return;
               // getString(1, 1) reads the one-character play state; no null flag is read for the
               // key and id columns.
               case 3 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getVarchar(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((long[]) buf[4])[0] = rslt.getLong(3);
                  ((long[]) buf[5])[0] = rslt.getLong(4);
                  ((string[]) buf[6])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[7])[0] = rslt.wasNull(5);
                  ((long[]) buf[8])[0] = rslt.getLong(6);
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameter(2, (long)parms[1]);
                  return;
               case 1 :
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameter(2, (long)parms[1]);
                  return;
               case 2 :
                  // A true null flag binds NULL for TARE_ESTADO instead of the value; S111 always
                  // passes false.
                  if ( (bool)parms[0] )
                  {
                     stmt.setNull( 1 , System.Data.SqlDbType.Decimal );
                  }
                  else
                  {
                     stmt.SetParameter(1, (long)parms[1]);
                  }
                  stmt.SetParameter(2, (long)parms[2]);
                  stmt.SetParameter(3, (long)parms[3]);
                  return;
               case 3 :
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameter(2, (long)parms[1]);
                  return;
         }
      }

   }

}
