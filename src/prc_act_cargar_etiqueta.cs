/*
 * Lists the TMTABLERO40 rows whose TABL_ID matches the argument as a collection of
 * Sdtsdt_act_etiqueta, one item per row in TABL_ETIQ_ID order. execute creates the empty
 * collection, and initialize builds the provider and the one-slot buffer arrays. executePrivate
 * then reads the ForEachCursor row by row, copying each row's buffers into a new item. TABL_ID is
 * passed by ref but comes back unchanged, and when no row matches the collection is empty rather
 * than null.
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
	public class prc_act_cargar_etiqueta : GXProcedure
   {
      /// <summary>
      /// Builds its own context with IsMain true, so cleanup closes the connections this instance
      /// opened.
      /// </summary>
      public prc_act_cargar_etiqueta( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Shares the caller's context. IsMain stays false, so the caller's connections remain open.
      /// </summary>
      public prc_act_cargar_etiqueta( IGxContext context )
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
      /// The collection is created before initialize, so it exists even when the query returns
      /// nothing. The out value is that same collection.
      /// </summary>
      public void execute( ref long aP0_TABL_ID ,
                           out GXBaseCollection<Sdtsdt_act_etiqueta> aP1_sdt_act_etiqueta )
      {
         this.AV8TABL_ID = aP0_TABL_ID;
         this.AV9sdt_act_etiqueta = new GXBaseCollection<Sdtsdt_act_etiqueta>( context, "sdt_act_etiqueta", "Intranetu8") ;
         initialize();
         executePrivate();
         aP0_TABL_ID=this.AV8TABL_ID;
         aP1_sdt_act_etiqueta=this.AV9sdt_act_etiqueta;
      }

      void executePrivate( )
      {
         /* Using cursor P002T2 */
         pr_default.execute(0, new Object[] {AV8TABL_ID});
         // Each pass reads the buffers that getResults filled for the current row, then readNext
         // advances. The loop stops when getStatus returns 101.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A71TABL_ID = P002T2_A71TABL_ID[0];
            A90TABL_ETIQ_ID = P002T2_A90TABL_ETIQ_ID[0];
            A91TABL_ETIQ_NOMBRE = P002T2_A91TABL_ETIQ_NOMBRE[0];
            n91TABL_ETIQ_NOMBRE = P002T2_n91TABL_ETIQ_NOMBRE[0];
            // A new item is created for each row, so every entry is a separate object holding that
            // row's id and name.
            AV10sdt_act_etiquetaitem = new Sdtsdt_act_etiqueta(context);
            AV10sdt_act_etiquetaitem.gxTpr_Tabl_etiq_id = A90TABL_ETIQ_ID;
            AV10sdt_act_etiquetaitem.gxTpr_Tabl_etiq_nombre = A91TABL_ETIQ_NOMBRE;
            AV9sdt_act_etiqueta.Add(AV10sdt_act_etiquetaitem, 0);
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
         // Each buffer is a one-element array whose element 0 getResults overwrites for every
         // fetched row, so it holds only the current row.
         P002T2_A71TABL_ID = new long[1] ;
         P002T2_A90TABL_ETIQ_ID = new long[1] ;
         P002T2_A91TABL_ETIQ_NOMBRE = new string[] {""} ;
         P002T2_n91TABL_ETIQ_NOMBRE = new bool[] {false} ;
         A91TABL_ETIQ_NOMBRE = "";
         AV10sdt_act_etiquetaitem = new Sdtsdt_act_etiqueta(context);
         // The buffer order here must match buf indexes 0 to 3 in getResults: TABL_ID,
         // TABL_ETIQ_ID, the name, then the name's null flag.
         pr_default = new DataStoreProvider(context, new prc_act_cargar_etiqueta__default(),
            new Object[][] {
                new Object[] {
               P002T2_A71TABL_ID, P002T2_A90TABL_ETIQ_ID, P002T2_A91TABL_ETIQ_NOMBRE, P002T2_n91TABL_ETIQ_NOMBRE
               }
            }
         );
         context.Gx_err = 0;
      }

      private long AV8TABL_ID ;
      private long A71TABL_ID ;
      private long A90TABL_ETIQ_ID ;
      private string scmdbuf ;
      private bool n91TABL_ETIQ_NOMBRE ;
      private string A91TABL_ETIQ_NOMBRE ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P002T2_A71TABL_ID ;
      private long[] P002T2_A90TABL_ETIQ_ID ;
      private string[] P002T2_A91TABL_ETIQ_NOMBRE ;
      private bool[] P002T2_n91TABL_ETIQ_NOMBRE ;
      private GXBaseCollection<Sdtsdt_act_etiqueta> AV9sdt_act_etiqueta ;
      private Sdtsdt_act_etiqueta AV10sdt_act_etiquetaitem ;
   }

   public class prc_act_cargar_etiqueta__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP002T2;
            // The id is sent as Decimal(10,0) although it is held as a long.
            prmP002T2 = new Object[] {
            new object[] {"@AV8TABL_ID", SqlDbType.Decimal,10,0}
            };
            def = new CursorDef[] {
                new CursorDef("P002T2", "SELECT [TABL_ID], [TABL_ETIQ_ID], [TABL_ETIQ_NOMBRE] FROM [TMTABLERO40] WHERE [TABL_ID] = @AV8TABL_ID ORDER BY [TABL_ID], [TABL_ETIQ_ID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP002T2,100, GxCacheFrequency.OFF ,false,false )
             };
         }
      }

      /// <summary>
      /// Column 3 fills both the name buffer and, through wasNull, its null flag.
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
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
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
                  return;
         }
      }

   }

}
