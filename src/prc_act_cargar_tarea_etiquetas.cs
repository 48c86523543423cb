/*
 * Lists the TABL_ETIQ entries of one task. TMTAREAS50 is joined to TMTABLERO40 on both TABL_ID and
 * TABL_ETIQ_ID and filtered by the given TABL_ID and TARE_ID. Each row becomes an
 * Sdtsdt_act_etiqueta holding TABL_ETIQ_ID and the name taken from TMTABLERO40. execute creates
 * the empty output collection, initialize builds the provider and one-slot buffers, and
 * executePrivate walks the cursor appending one item per row. Because the join is inner, a
 * TMTAREAS50 row with no matching TMTABLERO40 row yields nothing.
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
	public class prc_act_cargar_tarea_etiquetas : GXProcedure
   {
      /// <summary>
      /// Standalone use creates its own context with IsMain true, so cleanup closes the connections
      /// it opened.
      /// </summary>
      public prc_act_cargar_tarea_etiquetas( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Nested use shares the caller's context and leaves its connections open.
      /// </summary>
      public prc_act_cargar_tarea_etiquetas( IGxContext context )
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
      /// TABL_ID is passed by ref and comes back unchanged, while TARE_ID is passed by value. The
      /// collection is created before the query, so an empty result returns an empty collection.
      /// </summary>
      public void execute( ref long aP0_TABL_ID ,
                           long aP1_TARE_ID ,
                           out GXBaseCollection<Sdtsdt_act_etiqueta> aP2_sdt_act_etiqueta )
      {
         this.AV8TABL_ID = aP0_TABL_ID;
         this.AV9TARE_ID = aP1_TARE_ID;
         this.AV10sdt_act_etiqueta = new GXBaseCollection<Sdtsdt_act_etiqueta>( context, "sdt_act_etiqueta", "Intranetu8") ;
         initialize();
         executePrivate();
         aP0_TABL_ID=this.AV8TABL_ID;
         aP2_sdt_act_etiqueta=this.AV10sdt_act_etiqueta;
      }

      void executePrivate( )
      {
         /* Using cursor P002U2 */
         pr_default.execute(0, new Object[] {AV8TABL_ID, AV9TARE_ID});
         // The loop ends when getStatus returns 101. Each pass copies the current row's buffers,
         // adds an item, and then readNext fetches the next row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A122TARE_ID = P002U2_A122TARE_ID[0];
            A71TABL_ID = P002U2_A71TABL_ID[0];
            A90TABL_ETIQ_ID = P002U2_A90TABL_ETIQ_ID[0];
            A91TABL_ETIQ_NOMBRE = P002U2_A91TABL_ETIQ_NOMBRE[0];
            n91TABL_ETIQ_NOMBRE = P002U2_n91TABL_ETIQ_NOMBRE[0];
            // Only TABL_ETIQ_ID and the name go into the item, since the WHERE clause already
            // fixes TARE_ID and TABL_ID for every row.
            AV11sdt_act_etiquetaitem = new Sdtsdt_act_etiqueta(context);
            AV11sdt_act_etiquetaitem.gxTpr_Tabl_etiq_id = A90TABL_ETIQ_ID;
            AV11sdt_act_etiquetaitem.gxTpr_Tabl_etiq_nombre = A91TABL_ETIQ_NOMBRE;
            AV10sdt_act_etiqueta.Add(AV11sdt_act_etiquetaitem, 0);
            pr_default.readNext(0);
         }
         pr_default.close(0);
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
         // These one-element buffers are overwritten for each row. Their order must match buf
         // indexes 0 to 4 in getResults.
         P002U2_A122TARE_ID = new long[1] ;
         P002U2_A71TABL_ID = new long[1] ;
         P002U2_A90TABL_ETIQ_ID = new long[1] ;
         P002U2_A91TABL_ETIQ_NOMBRE = new string[] {""} ;
         P002U2_n91TABL_ETIQ_NOMBRE = new bool[] {false} ;
         A91TABL_ETIQ_NOMBRE = "";
         AV11sdt_act_etiquetaitem = new Sdtsdt_act_etiqueta(context);
         pr_default = new DataStoreProvider(context, new prc_act_cargar_tarea_etiquetas__default(),
            new Object[][] {
                new Object[] {
               P002U2_A122TARE_ID, P002U2_A71TABL_ID, P002U2_A90TABL_ETIQ_ID, P002U2_A91TABL_ETIQ_NOMBRE, P002U2_n91TABL_ETIQ_NOMBRE
               }
            }
         );
         context.Gx_err = 0;
      }

      private long AV8TABL_ID ;
      private long AV9TARE_ID ;
      private long A122TARE_ID ;
      private long A71TABL_ID ;
      private long A90TABL_ETIQ_ID ;
      private string scmdbuf ;
      private bool n91TABL_ETIQ_NOMBRE ;
      private string A91TABL_ETIQ_NOMBRE ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P002U2_A122TARE_ID ;
      private long[] P002U2_A71TABL_ID ;
      private long[] P002U2_A90TABL_ETIQ_ID ;
      private string[] P002U2_A91TABL_ETIQ_NOMBRE ;
      private bool[] P002U2_n91TABL_ETIQ_NOMBRE ;
      private GXBaseCollection<Sdtsdt_act_etiqueta> AV10sdt_act_etiqueta ;
      private Sdtsdt_act_etiqueta AV11sdt_act_etiquetaitem ;
   }

   public class prc_act_cargar_tarea_etiquetas__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP002U2;
            // The parameter order is TABL_ID then TARE_ID, the same order executePrivate passes
            // them and setParameters binds them.
            prmP002U2 = new Object[] {
            new object[] {"@AV8TABL_ID", SqlDbType.Decimal,10,0} ,
            new object[] {"@AV9TARE_ID", SqlDbType.Decimal,10,0}
            };
            // Example: TABL_ID 5 and TARE_ID 9, with task rows for TABL_ETIQ_ID 3 and 1 that both
            // exist in TMTABLERO40, return two rows ordered 1 then 3, each carrying its T2 name.
            def = new CursorDef[] {
                new CursorDef("P002U2", "SELECT T1.[TARE_ID], T1.[TABL_ID], T1.[TABL_ETIQ_ID], T2.[TABL_ETIQ_NOMBRE] FROM ([TMTAREAS50] T1 INNER JOIN [TMTABLERO40] T2 ON T2.[TABL_ID] = T1.[TABL_ID] AND T2.[TABL_ETIQ_ID] = T1.[TABL_ETIQ_ID]) WHERE T1.[TABL_ID] = @AV8TABL_ID and T1.[TARE_ID] = @AV9TARE_ID ORDER BY T1.[TABL_ID], T1.[TARE_ID], T1.[TABL_ETIQ_ID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP002U2,100, GxCacheFrequency.OFF ,false,false )
             };
         }
      }

      /// <summary>
      /// The name in column 4 comes from T2, and its wasNull flag goes to buf[4].
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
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
