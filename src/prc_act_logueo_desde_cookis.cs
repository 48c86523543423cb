/*
 * Performs a login driven by stored cookie values. executePrivate first calls
 * prc_get_cookis_login, which fills a user, a password, a session flag and an error code. It then
 * passes the same user, password and flag by reference to prc_act_login, which produces the final
 * error code and message. Callers use execute for a blocking run that returns both outputs,
 * executeUdp to get the message as the return value, or executeSubmit to queue the work on the
 * thread pool.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs {
   public class prc_act_logueo_desde_cookis : GXProcedure
   {
      short AV10NoCerrarSesion ;
      /// <summary>
      /// Error code handed back to the caller; both inner calls write it, and the value from the
      /// later prc_act_login call is the one that reaches the output.
      /// </summary>
      int AV8CodError ;
      string AV9msgerror ;
      string AV12USUA_USUARIO ;
      string AV11USUA_Clave ;
      int aP0_CodError ;
      string aP1_msgerror ;

      /// <summary>
      /// Standalone constructor: builds and owns its own context and loads its data stores, so
      /// IsMain is true and cleanup closes the connections.
      /// </summary>
      public prc_act_logueo_desde_cookis( )
      {
         context = new GeneXus.Application.GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Nested constructor: shares the caller's context, so IsMain is false and cleanup leaves
      /// that context's connections open for the caller.
      /// </summary>
      public prc_act_logueo_desde_cookis( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( out int aP0_CodError ,
                           out string aP1_msgerror )
      {
         // Outputs are reset before initialize and the run, so values left over from an earlier
         // call on the same instance are not returned.
         this.AV8CodError = 0 ;
         this.AV9msgerror = "" ;
         initialize();
         executePrivate();
         aP0_CodError=this.AV8CodError;
         aP1_msgerror=this.AV9msgerror;
      }

      public string executeUdp( out int aP0_CodError )
      {
         // The message goes into the spare field aP1_msgerror and is returned from AV9msgerror,
         // which holds the same text.
         execute(out aP0_CodError, out aP1_msgerror);
         return AV9msgerror ;
      }

      public void executeSubmit( out int aP0_CodError ,
                                 out string aP1_msgerror )
      {
         // The queued work runs on a fresh standalone instance whose context is configured from
         // this one by SetSubmitInitialConfig.
         prc_act_logueo_desde_cookis objprc_act_logueo_desde_cookis;
         objprc_act_logueo_desde_cookis = new prc_act_logueo_desde_cookis();
         objprc_act_logueo_desde_cookis.AV8CodError = 0 ;
         objprc_act_logueo_desde_cookis.AV9msgerror = "" ;
         objprc_act_logueo_desde_cookis.context.SetSubmitInitialConfig(context);
         objprc_act_logueo_desde_cookis.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_act_logueo_desde_cookis);
         aP0_CodError=this.AV8CodError;
         aP1_msgerror=this.AV9msgerror;
      }

      /// <summary>
      /// Entry point for the pool thread: logs any exception to the event log under "Design" and
      /// then rethrows it.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((prc_act_logueo_desde_cookis)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // The values read here feed the next call in this order; prc_act_login receives them by
         // ref and may change them.
         new prc_get_cookis_login(context ).execute( out  AV12USUA_USUARIO, out  AV11USUA_Clave, out  AV10NoCerrarSesion, out  AV8CodError) ;
         new prc_act_login(context ).execute( ref  AV12USUA_USUARIO, ref  AV11USUA_Clave, ref  AV10NoCerrarSesion, out  AV8CodError, out  AV9msgerror) ;
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         // Ends every run of executePrivate.
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV12USUA_USUARIO = "";
         AV11USUA_Clave = "";
         context.Gx_err = 0;
      }

   }

}
