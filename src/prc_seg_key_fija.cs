/*
 * Returns a constant string, set in code, through its out parameter, and reads or writes no data
 * store. As in the other procedures, cleanup closes connections only when the procedure runs on
 * its own (IsMain).
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs {
   public class prc_seg_key_fija : GXProcedure
   {
      string AV8Key ;

      public prc_seg_key_fija( )
      {
         context = new GeneXus.Application.GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      public prc_seg_key_fija( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// AV8Key is cleared before the run, and executePrivate always assigns the constant, so the
      /// out value never depends on earlier calls.
      /// </summary>
      public void execute( out string aP0_Key )
      {
         this.AV8Key = "" ;
         initialize();
         executePrivate();
         aP0_Key=this.AV8Key;
      }

      void executePrivate( )
      {
         AV8Key = "7E3A91C45B2D8F60A1B4C7D2E5F80913";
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
