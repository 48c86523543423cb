/*
 * Recovers saved login data from cookies: it decrypts the ID_CERRAR_SESION cookie through
 * prc_seg_desencripta_fija and, only when its numeric value is 1, decrypts the ID_USER and
 * ID_CLAVE cookies into the outputs. AV8CodError starts at 1 and is cleared to 0 only in that
 * case, so callers can test it to know whether the user and key outputs were filled. It runs no
 * queries of its own; cleanup only releases the context.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using System.Threading;
namespace GeneXus.Programs
{
	public class prc_get_cookis_login : GXProcedure
   {
      /// <summary>
      /// Standalone entry: creates its own context, so cleanup closes its connections.
      /// </summary>
      public prc_get_cookis_login( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Nested entry: reuses the caller's context and leaves its connections open.
      /// </summary>
      public prc_get_cookis_login( IGxContext context )
      {
         this.context = context;	
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// When the flag cookie is not 1 the user and key outputs stay empty, AV9NoCerrarSesion holds
      /// the parsed flag and the error code is 1.
      /// </summary>
      public void execute( out string aP0_USUA_USUARIO ,
                           out string aP1_USUA_CLAVE ,
                           out short aP2_NoCerrarSesion ,
                           out int aP3_CodError )
      {
         this.AV11USUA_USUARIO = "" ;
         this.AV10USUA_CLAVE = "" ;
         this.AV9NoCerrarSesion = 0 ;
         this.AV8CodError = 0 ;
         initialize();
         executePrivate();
         aP0_USUA_USUARIO=this.AV11USUA_USUARIO;
         aP1_USUA_CLAVE=this.AV10USUA_CLAVE;
         aP2_NoCerrarSesion=this.AV9NoCerrarSesion;
         aP3_CodError=this.AV8CodError;
      }

      /// <summary>
      /// Returns the error code; user, key and flag still come back through out parameters.
      /// </summary>
      public int executeUdp( out string aP0_USUA_USUARIO ,
                             out string aP1_USUA_CLAVE ,
                             out short aP2_NoCerrarSesion )
      {
         execute(out aP0_USUA_USUARIO, out aP1_USUA_CLAVE, out aP2_NoCerrarSesion, out aP3_CodError);
         return AV8CodError ;
      }

      /// <summary>
      /// Runs the cookie reading on a fresh instance queued to the thread pool, without waiting for
      /// it.
      /// </summary>
      public void executeSubmit( out string aP0_USUA_USUARIO ,
                                 out string aP1_USUA_CLAVE ,
                                 out short aP2_NoCerrarSesion ,
                                 out int aP3_CodError )
      {
         prc_get_cookis_login objprc_get_cookis_login;
         objprc_get_cookis_login = new prc_get_cookis_login();
         objprc_get_cookis_login.AV11USUA_USUARIO = "" ;
         objprc_get_cookis_login.AV10USUA_CLAVE = "" ;
         objprc_get_cookis_login.AV9NoCerrarSesion = 0 ;
         objprc_get_cookis_login.AV8CodError = 0 ;
         objprc_get_cookis_login.context.SetSubmitInitialConfig(context);
         objprc_get_cookis_login.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_get_cookis_login);
         aP0_USUA_USUARIO=this.AV11USUA_USUARIO;
         aP1_USUA_CLAVE=this.AV10USUA_CLAVE;
         aP2_NoCerrarSesion=this.AV9NoCerrarSesion;
         aP3_CodError=this.AV8CodError;
      }

      /// <summary>
      /// Thread-pool callback: logs any exception to the event log under "Design" and rethrows it.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((prc_get_cookis_login)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV8CodError = 1;
         new prc_seg_desencripta_fija(context ).execute( context.GetCookie( "ID_CERRAR_SESION"), out  GXt_char1) ;
         // Example: a decrypted flag text "1" parses to 1 and the credential cookies are read; any
         // other number, such as 0, leaves AV8CodError at 1.
         AV9NoCerrarSesion = (short)(NumberUtil.Val( GXt_char1, "."));
         if ( AV9NoCerrarSesion == 1 )
         {
            new prc_seg_desencripta_fija(context ).execute( context.GetCookie( "ID_USER"), out  AV11USUA_USUARIO) ;
            new prc_seg_desencripta_fija(context ).execute( context.GetCookie( "ID_CLAVE"), out  AV10USUA_CLAVE) ;
            AV8CodError = 0;
         }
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

      public override void initialize( )
      {
         // GXt_char1 holds the decrypted flag text until it is parsed.
         GXt_char1 = "";
         context.Gx_err = 0;
      }

      private short AV9NoCerrarSesion ;
      private int AV8CodError ;
      private string GXt_char1 ;
      private string AV11USUA_USUARIO ;
      private string AV10USUA_CLAVE ;
      private string aP0_USUA_USUARIO ;
      private string aP1_USUA_CLAVE ;
      private short aP2_NoCerrarSesion ;
      private int aP3_CodError ;
   }

}
