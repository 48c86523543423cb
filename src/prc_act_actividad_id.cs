/*
 * Computes the next activity number for a task on a board: it reads the highest TARE_ACT_ID stored
 * in TMTAREAS30 for the given TABL_ID and TARE_ID and returns that value plus one. execute copies
 * the inputs into fields, initialize builds the cursor provider around one-element buffer arrays,
 * and executePrivate runs the one query and closes its cursor before cleanup. The helper class
 * prc_act_actividad_id__default supplies the SQL, binds the two keys and copies each fetched
 * column into those buffers.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using System.Threading;
namespace GeneXus.Programs
{
	public class prc_act_actividad_id : GXProcedure
   {
      /// <summary>
      /// Standalone entry: creates its own context and loads the data stores, so IsMain is true and
      /// cleanup closes the connections afterwards.
      /// </summary>
      public prc_act_actividad_id( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Nested entry: reuses the caller's context; IsMain false keeps cleanup from closing
      /// connections the caller still holds.
      /// </summary>
      public prc_act_actividad_id( IGxContext context )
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
      /// Runs synchronously; the out value is whatever executePrivate left in AV13TARE_ACT_ID after
      /// adding one.
      /// </summary>
      public void execute( long aP0_TABL_ID ,
                           long aP1_TARE_ID ,
                           out long aP2_TARE_ACT_ID )
      {
         this.AV9TABL_ID = aP0_TABL_ID;
         this.AV8TARE_ID = aP1_TARE_ID;
         this.AV13TARE_ACT_ID = 0 ;
         initialize();
         executePrivate();
         aP2_TARE_ACT_ID=this.AV13TARE_ACT_ID;
      }

      /// <summary>
      /// Function-style wrapper over execute that returns the computed id instead of using an out
      /// parameter.
      /// </summary>
      public long executeUdp( long aP0_TABL_ID ,
                              long aP1_TARE_ID )
      {
         execute(aP0_TABL_ID, aP1_TARE_ID, out aP2_TARE_ACT_ID);
         return AV13TARE_ACT_ID ;
      }

      /// <summary>
      /// Copies the inputs into a fresh instance, gives its context the submit configuration taken
      /// from this one, and queues its executePrivate on the thread pool; the call returns without
      /// waiting for that work.
      /// </summary>
      public void executeSubmit( long aP0_TABL_ID ,
                                 long aP1_TARE_ID ,
                                 out long aP2_TARE_ACT_ID )
      {
         prc_act_actividad_id objprc_act_actividad_id;
         objprc_act_actividad_id = new prc_act_actividad_id();
         objprc_act_actividad_id.AV9TABL_ID = aP0_TABL_ID;
         objprc_act_actividad_id.AV8TARE_ID = aP1_TARE_ID;
         objprc_act_actividad_id.AV13TARE_ACT_ID = 0 ;
         objprc_act_actividad_id.context.SetSubmitInitialConfig(context);
         objprc_act_actividad_id.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_act_actividad_id);
         aP2_TARE_ACT_ID=this.AV13TARE_ACT_ID;
      }

      /// <summary>
      /// Thread-pool callback: writes any exception to the event log under "Design", then rethrows
      /// it.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((prc_act_actividad_id)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV13TARE_ACT_ID = 0;
         /* Using cursor P00112 */
         pr_default.execute(0, new Object[] {AV9TABL_ID, AV8TARE_ID});
         // The loop breaks after its first pass, so at most one row is read; because of the DESC
         // order that row holds the largest TARE_ACT_ID for the key pair.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A122TARE_ID = P00112_A122TARE_ID[0];
            A71TABL_ID = P00112_A71TABL_ID[0];
            A130TARE_ACT_ID = P00112_A130TARE_ACT_ID[0];
            AV13TARE_ACT_ID = A130TARE_ACT_ID;
            break;
         }
         pr_default.close(0);
         // Example: stored ids 1, 2 and 5 give 5+1=6; with no matching row the value stays 0 and
         // the result is 1.
         AV13TARE_ACT_ID = AV13TARE_ACT_ID+1;
         cleanup();
      }

      /// <summary>
      /// Connections are closed only when this instance created its own context.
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
         scmdbuf = "";
         P00112_A122TARE_ID = new long[1] ;
         P00112_A71TABL_ID = new long[1] ;
         P00112_A130TARE_ACT_ID = new long[1] ;
         // The buffer arrays are listed in the same order as the buffer indexes getResults writes,
         // so both sides must change together.
         pr_default = new DataStoreProvider(context, new prc_act_actividad_id__default(),
            new Object[][] {
                new Object[] {
               P00112_A122TARE_ID, P00112_A71TABL_ID, P00112_A130TARE_ACT_ID
               }
            }
         );
         context.Gx_err = 0;
      }

      private long AV9TABL_ID ;
      private long AV8TARE_ID ;
      private long AV13TARE_ACT_ID ;
      private long A122TARE_ID ;
      private long A71TABL_ID ;
      private long A130TARE_ACT_ID ;
      private string scmdbuf ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P00112_A122TARE_ID ;
      private long[] P00112_A71TABL_ID ;
      private long[] P00112_A130TARE_ACT_ID ;
      private long aP2_TARE_ACT_ID ;
   }

   public class prc_act_actividad_id__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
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
            Object[] prmP00112;
            prmP00112 = new Object[] {
            new object[] {"@AV9TABL_ID", SqlDbType.Decimal,10,0} ,
            new object[] {"@AV8TARE_ID", SqlDbType.Decimal,10,0}
            };
            // TOP 1 together with TARE_ACT_ID DESC selects the row with the largest activity id
            // for the board and task.
            def = new CursorDef[] {
                new CursorDef("P00112", "SELECT TOP 1 [TARE_ID], [TABL_ID], [TARE_ACT_ID] FROM [TMTAREAS30] WHERE [TABL_ID] = @AV9TABL_ID and [TARE_ID] = @AV8TARE_ID ORDER BY [TABL_ID], [TARE_ID], [TARE_ACT_ID] DESC ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00112,1, GxCacheFrequency.OFF ,false ,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns 1 to 3 of the SELECT go to the TARE_ID, TABL_ID and TARE_ACT_ID buffers,
               // in that order.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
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
                  // Parameters bind by position: board id first, task id second, matching the
                  // array passed to pr_default.execute.
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameter(2, (long)parms[1]);
                  return;
         }
      }

   }

}
