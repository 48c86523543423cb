/*
 * Defines a procedure whose run only cleans up: executePrivate calls cleanup directly, which
 * closes the connections when this instance owns its context and then exits. execute runs it
 * inline after initialize resets the context error to 0. executeSubmit queues the same run on the
 * thread pool using a new standalone instance.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs {
   public class prc_completardatos : GXProcedure
   {
      public prc_completardatos( )
      {
         context = new GeneXus.Application.GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      public prc_completardatos( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( )
      {
         initialize();
         executePrivate();
      }

      public void executeSubmit( )
      {
         // A separate standalone instance, configured from this context, runs on the pool thread,
         // so the queued run does not share this object's fields.
         prc_completardatos objprc_completardatos;
         objprc_completardatos = new prc_completardatos();
         objprc_completardatos.context.SetSubmitInitialConfig(context);
         objprc_completardatos.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_completardatos);
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((prc_completardatos)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Failures on the pool thread are written to the event log under "Design" before being
            // rethrown.
            GXUtil.SaveToEventLog("Design", e);
            throw ;
         }
      }

      void executePrivate( )
      {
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
         context.Gx_err = 0;
      }

   }

}
