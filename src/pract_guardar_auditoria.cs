/*
 * Inserts one row into ACTAUDI10 holding a server-side timestamp and the five strings passed in.
 * execute runs the insert on the caller's thread. executeSubmit copies the arguments into a new
 * instance with its own context and runs the same executePrivate on a thread-pool thread,
 * returning before the insert happens. executePrivate fills the column fields and runs the single
 * UpdateCursor defined in pract_guardar_auditoria__default. It then calls cleanup, which commits
 * through CommitDataStores before closing anything.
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
	public class pract_guardar_auditoria : GXProcedure
   {
      public pract_guardar_auditoria( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      public pract_guardar_auditoria( IGxContext context )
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
      /// The arguments are stored in fields before initialize runs. initialize resets only the
      /// column fields, so the arguments survive into executePrivate.
      /// </summary>
      public void execute( string aP0_AActUsu ,
                           string aP1_AActUsuNom ,
                           string aP2_Pgmname ,
                           string aP3_Pgmdesc ,
                           string aP4_Mensaje )
      {
         this.AV8AActUsu = aP0_AActUsu;
         this.AV9AActUsuNom = aP1_AActUsuNom;
         this.AV10Pgmname = aP2_Pgmname;
         this.AV11Pgmdesc = aP3_Pgmdesc;
         this.AV12Mensaje = aP4_Mensaje;
         initialize();
         executePrivate();
      }

      public void executeSubmit( string aP0_AActUsu ,
                                 string aP1_AActUsuNom ,
                                 string aP2_Pgmname ,
                                 string aP3_Pgmdesc ,
                                 string aP4_Mensaje )
      {
         pract_guardar_auditoria objpract_guardar_auditoria;
         // A separate instance keeps the background run from sharing fields with this one. The
         // parameterless constructor gives it its own context with IsMain true, so its cleanup
         // closes its own connections.
         objpract_guardar_auditoria = new pract_guardar_auditoria();
         objpract_guardar_auditoria.AV8AActUsu = aP0_AActUsu;
         objpract_guardar_auditoria.AV9AActUsuNom = aP1_AActUsuNom;
         objpract_guardar_auditoria.AV10Pgmname = aP2_Pgmname;
         objpract_guardar_auditoria.AV11Pgmdesc = aP3_Pgmdesc;
         objpract_guardar_auditoria.AV12Mensaje = aP4_Mensaje;
         // The calling context is handed to SetSubmitInitialConfig on the new instance's context
         // before initialize builds the provider on it.
         objpract_guardar_auditoria.context.SetSubmitInitialConfig(context);
         objpract_guardar_auditoria.initialize();
         // The work item receives the new instance as its state, and the callback is wrapped by
         // PropagateCulture. executeSubmit returns without waiting, so the caller does not see the
         // outcome.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpract_guardar_auditoria);
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((pract_guardar_auditoria)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Failures on the pool thread are written to the event log under "Design" and then
            // rethrown.
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // The timestamp is taken from the server through the default data store, not from any
         // argument.
         A6AudFecha = DateTimeUtil.ServerNow( context, dsDefault);
         A7AudUsu = AV8AActUsu;
         A8AudUsuNom = AV9AActUsuNom;
         A9AudPgm = AV10Pgmname;
         A10AudPgmDes = AV11Pgmdesc;
         A11AudMsg = AV12Mensaje;
         /* Using cursor P003C2 */
         pr_default.execute(0, new Object[] {A6AudFecha, A7AudUsu, A8AudUsuNom, A9AudPgm, A10AudPgmDes, A11AudMsg});
         pr_default.close(0);
         // Marks ACTAUDI10 as changed in the smart cache once the insert has run.
         dsDefault.SmartCacheProvider.SetUpdated("ACTAUDI10");
         cleanup();
      }

      public override void cleanup( )
      {
         // The commit happens here, after the insert and before connections are closed. The name
         // passed identifies this procedure to CommitDataStores.
         context.CommitDataStores( "pract_guardar_auditoria",pr_default);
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
         A6AudFecha = (DateTime)(DateTime.MinValue);
         A7AudUsu = "";
         A8AudUsuNom = "";
         A9AudPgm = "";
         A10AudPgmDes = "";
         A11AudMsg = "";
         // There is only one cursor entry, and it is empty because the insert returns no columns.
         pr_default = new DataStoreProvider(context, new pract_guardar_auditoria__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
         context.Gx_err = 0;
      }

      private DateTime A6AudFecha ;
      private string AV8AActUsu ;
      private string AV9AActUsuNom ;
      private string AV10Pgmname ;
      private string AV11Pgmdesc ;
      private string AV12Mensaje ;
      private string A7AudUsu ;
      private string A8AudUsuNom ;
      private string A9AudPgm ;
      private string A10AudPgmDes ;
      private string A11AudMsg ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
   }

   public class pract_guardar_auditoria__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP003C2;
            // Six parameters in column order. AudMsg is declared NVarChar 2000, AudPgmDes 200 and
            // the user 40.
            prmP003C2 = new Object[] {
            new object[] {"@AudFecha", SqlDbType.DateTime,8,5} ,
            new object[] {"@AudUsu", SqlDbType.NVarChar,40,0} ,
            new object[] {"@AudUsuNom", SqlDbType.NVarChar,100,0} ,
            new object[] {"@AudPgm", SqlDbType.NVarChar,100,0} ,
            new object[] {"@AudPgmDes", SqlDbType.NVarChar,200,0} ,
            new object[] {"@AudMsg", SqlDbType.NVarChar,2000,0}
            };
            def = new CursorDef[] {
                new CursorDef("P003C2", "INSERT INTO [ACTAUDI10]([AudFecha], [AudUsu], [AudUsuNom], [AudPgm], [AudPgmDes], [AudMsg]) VALUES(@AudFecha, @AudUsu, @AudUsuNom, @AudPgm, @AudPgmDes, @AudMsg)", GxErrorMask.GX_NOMASK,prmP003C2)
             };
         }
      }

      /// <summary>
      /// Empty because cursor 0 is an insert and produces no rows.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  // parms arrives in the order executePrivate builds it: the date first, then the
                  // five strings in column order.
                  stmt.SetParameter(1, (DateTime)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (string)parms[2]);
                  stmt.SetParameter(4, (string)parms[3]);
                  stmt.SetParameter(5, (string)parms[4]);
                  stmt.SetParameter(6, (string)parms[5]);
                  return;
         }
      }

   }

}
