/*
 * Returns, for one TABL_ID, the TMTABLERO20 rows whose TABL_EST_EST is 'A' and whose TABL_EST_ID
 * differs from the one passed in. Each row becomes an Sdtsdt_act_estado item holding TABL_EST_ID
 * and TABL_EST_NOMBRE, and the items come out in TABL_EST_ORDEN order. execute copies its
 * arguments into fields. initialize then builds a DataStoreProvider around
 * prc_cargar_estados_tbl__default and binds the P002V2_ buffer arrays to cursor 0. executePrivate
 * reads that cursor row by row and finishes with cleanup. The helper class holds the SQL text and
 * the parameter list, copies each fetched row into the buffers in getResults, and binds the two
 * ids in setParameters.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	public class prc_cargar_estados_tbl : GXProcedure
   {
      /// <summary>
      /// Used when the procedure runs on its own: it creates its own context and loads the data
      /// stores, and IsMain = true makes cleanup close the connections.
      /// </summary>
      public prc_cargar_estados_tbl( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Used when another program calls the procedure: it shares the caller's context, and IsMain
      /// = false leaves the caller's connections open in cleanup.
      /// </summary>
      public prc_cargar_estados_tbl( IGxContext context )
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
      /// aP0_TABL_ID is passed by ref but comes back as passed, because nothing in the run assigns
      /// AV8TABL_ID. The result is a new collection on every call, and it is empty when no row
      /// matches.
      /// </summary>
      public void execute( ref long aP0_TABL_ID ,
                           long aP1_TABL_EST_ID ,
                           out GXBaseCollection<Sdtsdt_act_estado> aP2_sdt_act_estado )
      {
         this.AV8TABL_ID = aP0_TABL_ID;
         this.AV9TABL_EST_ID = aP1_TABL_EST_ID;
         this.AV10sdt_act_estado = new GXBaseCollection<Sdtsdt_act_estado>( context, "sdt_act_estado", "Intranetu8") ;
         // initialize must run before executePrivate, because it creates pr_default and the buffer
         // arrays the cursor writes into.
         initialize();
         executePrivate();
         aP0_TABL_ID=this.AV8TABL_ID;
         aP2_sdt_act_estado=this.AV10sdt_act_estado;
      }

      void executePrivate( )
      {
         /* Using cursor P002V2 */
         pr_default.execute(0, new Object[] {AV8TABL_ID, AV9TABL_EST_ID});
         // Status 101 means the cursor has no rows left, so an empty result never enters the loop.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Each fetch overwrites element 0 of the P002V2_ arrays, so the values are copied out
            // before readNext replaces them.
            A76TABL_EST_ORDEN = P002V2_A76TABL_EST_ORDEN[0];
            n76TABL_EST_ORDEN = P002V2_n76TABL_EST_ORDEN[0];
            A77TABL_EST_EST = P002V2_A77TABL_EST_EST[0];
            n77TABL_EST_EST = P002V2_n77TABL_EST_EST[0];
            A74TABL_EST_ID = P002V2_A74TABL_EST_ID[0];
            A71TABL_ID = P002V2_A71TABL_ID[0];
            A75TABL_EST_NOMBRE = P002V2_A75TABL_EST_NOMBRE[0];
            n75TABL_EST_NOMBRE = P002V2_n75TABL_EST_NOMBRE[0];
            // A new item is created for every row, so each entry of the collection is its own
            // object.
            AV11sdt_act_estadoitem = new Sdtsdt_act_estado(context);
            AV11sdt_act_estadoitem.gxTpr_Tabl_est_id = A74TABL_EST_ID;
            AV11sdt_act_estadoitem.gxTpr_Tabl_est_nombre = A75TABL_EST_NOMBRE;
            AV10sdt_act_estado.Add(AV11sdt_act_estadoitem, 0);
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // Runs once at the end of the run; connections are closed only when IsMain is set.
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
         scmdbuf = "";
         P002V2_A76TABL_EST_ORDEN = new short[1] ;
         P002V2_n76TABL_EST_ORDEN = new bool[] {false} ;
         P002V2_A77TABL_EST_EST = new string[] {""} ;
         P002V2_n77TABL_EST_EST = new bool[] {false} ;
         P002V2_A74TABL_EST_ID = new long[1] ;
         P002V2_A71TABL_ID = new long[1] ;
         P002V2_A75TABL_EST_NOMBRE = new string[] {""} ;
         P002V2_n75TABL_EST_NOMBRE = new bool[] {false} ;
         A77TABL_EST_EST = "";
         A75TABL_EST_NOMBRE = "";
         AV11sdt_act_estadoitem = new Sdtsdt_act_estado(context);
         // The single inner array lists the buffers in the same order that getResults fills buf[0]
         // to buf[7] for cursor 0, so the two must be kept in step.
         pr_default = new DataStoreProvider(context, new prc_cargar_estados_tbl__default(),
            new Object[][] {
                new Object[] {
               P002V2_A76TABL_EST_ORDEN, P002V2_n76TABL_EST_ORDEN, P002V2_A77TABL_EST_EST, P002V2_n77TABL_EST_EST, P002V2_A74TABL_EST_ID, P002V2_A71TABL_ID, P002V2_A75TABL_EST_NOMBRE, P002V2_n75TABL_EST_NOMBRE
               }
            }
         );
         context.Gx_err = 0;
      }

      private short A76TABL_EST_ORDEN ;
      private long AV8TABL_ID ;
      private long AV9TABL_EST_ID ;
      private long A74TABL_EST_ID ;
      private long A71TABL_ID ;
      private string scmdbuf ;
      private bool n76TABL_EST_ORDEN ;
      private bool n77TABL_EST_EST ;
      private bool n75TABL_EST_NOMBRE ;
      private string A77TABL_EST_EST ;
      private string A75TABL_EST_NOMBRE ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private short[] P002V2_A76TABL_EST_ORDEN ;
      private bool[] P002V2_n76TABL_EST_ORDEN ;
      private string[] P002V2_A77TABL_EST_EST ;
      private bool[] P002V2_n77TABL_EST_EST ;
      private long[] P002V2_A74TABL_EST_ID ;
      private long[] P002V2_A71TABL_ID ;
      private string[] P002V2_A75TABL_EST_NOMBRE ;
      private bool[] P002V2_n75TABL_EST_NOMBRE ;
      private GXBaseCollection<Sdtsdt_act_estado> AV10sdt_act_estado ;
      private Sdtsdt_act_estado AV11sdt_act_estadoitem ;
   }

   public class prc_cargar_estados_tbl__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so the cursor definitions are built once and shared by every instance of the
      /// helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP002V2;
            prmP002V2 = new Object[] {
            new object[] {"@AV8TABL_ID", SqlDbType.Decimal,10,0} ,
            new object[] {"@AV9TABL_EST_ID", SqlDbType.Decimal,10,0}
            };
            // Example: on a board whose active rows have ids 1, 2 and 3, passing aP1_TABL_EST_ID =
            // 2 returns the rows for 1 and 3, ordered by TABL_EST_ORDEN.
            def = new CursorDef[] {
                new CursorDef("P002V2", "SELECT [TABL_EST_ORDEN], [TABL_EST_EST], [TABL_EST_ID], [TABL_ID], [TABL_EST_NOMBRE] FROM [TMTABLERO20] WHERE ([TABL_ID] = @AV8TABL_ID) AND ([TABL_EST_ID] <> @AV9TABL_EST_ID) AND ([TABL_EST_EST] = 'A') ORDER BY [TABL_ID], [TABL_EST_ORDEN] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP002V2,100, GxCacheFrequency.OFF ,false,false )
             };
         }
      }

      /// <summary>
      /// Copies the current row into buf by column position: 1 TABL_EST_ORDEN, 2 TABL_EST_EST, 3
      /// TABL_EST_ID, 4 TABL_ID, 5 TABL_EST_NOMBRE. Each nullable column is followed by its wasNull
      /// flag.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2, 1);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((long[]) buf[4])[0] = rslt.getLong(3);
                  ((long[]) buf[5])[0] = rslt.getLong(4);
                  ((string[]) buf[6])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[7])[0] = rslt.wasNull(5);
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
         }
      }

   }

}
