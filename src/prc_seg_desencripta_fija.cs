/*
 * Decrypts one string with a fixed key. executePrivate asks prc_seg_key_fija for the key, passes
 * the input and that key to Decrypt64, and stores the result as the output. execute returns the
 * result through an out parameter, executeUdp returns it directly, and executeSubmit queues the
 * same work on a new instance through the thread pool.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs {
   public class prc_seg_desencripta_fija : GXProcedure
   {
      string AV8CAD1 ;
      string AV9CAD2 ;
      /// <summary>
      /// Key filled by prc_seg_key_fija on each run; initialize clears it to empty first.
      /// </summary>
      string AV10Key ;
      string aP1_CAD2 ;

      public prc_seg_desencripta_fija( )
      {
         context = new GeneXus.Application.GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      public prc_seg_desencripta_fija( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_CAD1 ,
                           out string aP1_CAD2 )
      {
         // The input is stored before initialize, which resets only the key and the error, so the
         // input survives into executePrivate.
         this.AV8CAD1 = aP0_CAD1;
         this.AV9CAD2 = "" ;
         initialize();
         executePrivate();
         aP1_CAD2=this.AV9CAD2;
      }

      public string executeUdp( string aP0_CAD1 )
      {
         execute(aP0_CAD1, out aP1_CAD2);
         return AV9CAD2 ;
      }

      public void executeSubmit( string aP0_CAD1 ,
                                 out string aP1_CAD2 )
      {
         prc_seg_desencripta_fija objprc_seg_desencripta_fija;
         objprc_seg_desencripta_fija = new prc_seg_desencripta_fija();
         // The queued instance receives its own copy of the input, since it runs apart from this
         // object.
         objprc_seg_desencripta_fija.AV8CAD1 = aP0_CAD1;
         objprc_seg_desencripta_fija.AV9CAD2 = "" ;
         objprc_seg_desencripta_fija.context.SetSubmitInitialConfig(context);
         objprc_seg_desencripta_fija.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_seg_desencripta_fija);
         aP1_CAD2=this.AV9CAD2;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((prc_seg_desencripta_fija)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // The key has to be fetched before the next line, because Decrypt64 uses it to decode
         // AV8CAD1.
         new prc_seg_key_fija(context ).execute( out  AV10Key) ;
         AV9CAD2 = Decrypt64( AV8CAD1, AV10Key);
         cleanup();
      }

      /// <summary>
      /// Runs at the end of executePrivate: it closes connections only for a standalone instance
      /// that opened its own context.
      /// </summary>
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
         AV10Key = "";
         context.Gx_err = 0;
      }

   }

}
