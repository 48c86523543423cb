/*
 * Lists the TARE_RESP_USUARIO entries of one task as Sdtsdt_act_usuario items. TMTAREAS20 rows
 * matching the given TABL_ID and TARE_ID are inner-joined to NMUSU10 on UseCod. Each row gives an
 * item with the code and a name built from UseNom and UseApePat. execute creates the empty
 * collection, initialize wires the seven one-slot buffers into the provider, and executePrivate
 * walks the cursor appending items in TARE_RESP_USUARIO order. A code with no NMUSU10 row is
 * dropped by the join, and TABL_ID comes back unchanged through its ref argument.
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
	public class prc_act_cargar_tarea_usuarios : GXProcedure
   {
      /// <summary>
      /// Standalone use creates a fresh context with IsMain true, so cleanup closes the connections
      /// this instance opened.
      /// </summary>
      public prc_act_cargar_tarea_usuarios( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Nested use shares the caller's context, and cleanup leaves its connections open.
      /// </summary>
      public prc_act_cargar_tarea_usuarios( IGxContext context )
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
      /// The output collection exists before the query runs, so when no rows match the result is an
      /// empty collection, not null.
      /// </summary>
      public void execute( ref long aP0_TABL_ID ,
                           long aP1_TARE_ID ,
                           out GXBaseCollection<Sdtsdt_act_usuario> aP2_sdt_act_usuario )
      {
         this.AV8TABL_ID = aP0_TABL_ID;
         this.AV9TARE_ID = aP1_TARE_ID;
         this.AV10sdt_act_usuario = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8") ;
         initialize();
         executePrivate();
         aP0_TABL_ID=this.AV8TABL_ID;
         aP2_sdt_act_usuario=this.AV10sdt_act_usuario;
      }

      void executePrivate( )
      {
         /* Using cursor P002S2 */
         pr_default.execute(0, new Object[] {AV8TABL_ID, AV9TARE_ID});
         // Runs until getStatus returns 101. Each pass reads the current row's buffers, builds an
         // item, and then readNext moves on.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A122TARE_ID = P002S2_A122TARE_ID[0];
            A71TABL_ID = P002S2_A71TABL_ID[0];
            A129TARE_RESP_USUARIO = P002S2_A129TARE_RESP_USUARIO[0];
            A2UseNom = P002S2_A2UseNom[0];
            n2UseNom = P002S2_n2UseNom[0];
            A3UseApePat = P002S2_A3UseApePat[0];
            n3UseApePat = P002S2_n3UseApePat[0];
            // A fresh item is created for each row, so the entries are separate objects.
            AV11sdt_act_usuarioitem = new Sdtsdt_act_usuario(context);
            AV11sdt_act_usuarioitem.gxTpr_Usecod = A129TARE_RESP_USUARIO;
            // Each part is trimmed and the two are joined with one space. For example, UseNom "
            // Xx " and UseApePat "Yy " give "Xx Yy", while an empty UseApePat leaves a trailing
            // space, as in "Xx ".
            AV11sdt_act_usuarioitem.gxTpr_Usenom = StringUtil.Trim( A2UseNom) + " " + StringUtil.Trim( A3UseApePat);
            AV10sdt_act_usuario.Add(AV11sdt_act_usuarioitem, 0);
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
         // The buffer order must match buf indexes 0 to 6 in getResults. Each array holds only the
         // current row.
         P002S2_A122TARE_ID = new long[1] ;
         P002S2_A71TABL_ID = new long[1] ;
         P002S2_A129TARE_RESP_USUARIO = new string[] {""} ;
         P002S2_A2UseNom = new string[] {""} ;
         P002S2_n2UseNom = new bool[] {false} ;
         P002S2_A3UseApePat = new string[] {""} ;
         P002S2_n3UseApePat = new bool[] {false} ;
         A129TARE_RESP_USUARIO = "";
         A2UseNom = "";
         A3UseApePat = "";
         AV11sdt_act_usuarioitem = new Sdtsdt_act_usuario(context);
         pr_default = new DataStoreProvider(context, new prc_act_cargar_tarea_usuarios__default(),
            new Object[][] {
                new Object[] {
               P002S2_A122TARE_ID, P002S2_A71TABL_ID, P002S2_A129TARE_RESP_USUARIO, P002S2_A2UseNom, P002S2_n2UseNom, P002S2_A3UseApePat, P002S2_n3UseApePat
               }
            }
         );
         context.Gx_err = 0;
      }

      private long AV8TABL_ID ;
      private long AV9TARE_ID ;
      private long A122TARE_ID ;
      private long A71TABL_ID ;
      private string scmdbuf ;
      private bool n2UseNom ;
      private bool n3UseApePat ;
      private string A129TARE_RESP_USUARIO ;
      private string A2UseNom ;
      private string A3UseApePat ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P002S2_A122TARE_ID ;
      private long[] P002S2_A71TABL_ID ;
      private string[] P002S2_A129TARE_RESP_USUARIO ;
      private string[] P002S2_A2UseNom ;
      private bool[] P002S2_n2UseNom ;
      private string[] P002S2_A3UseApePat ;
      private bool[] P002S2_n3UseApePat ;
      private GXBaseCollection<Sdtsdt_act_usuario> AV10sdt_act_usuario ;
      private Sdtsdt_act_usuario AV11sdt_act_usuarioitem ;
   }

   public class prc_act_cargar_tarea_usuarios__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP002S2;
            // Both ids are sent as Decimal(10,0), in the order TABL_ID then TARE_ID that
            // setParameters binds.
            prmP002S2 = new Object[] {
            new object[] {"@AV8TABL_ID", SqlDbType.Decimal,10,0} ,
            new object[] {"@AV9TARE_ID", SqlDbType.Decimal,10,0}
            };
            // Ordering by TARE_RESP_USUARIO after the two fixed ids makes the items come out
            // sorted by user code.
            def = new CursorDef[] {
                new CursorDef("P002S2", "SELECT T1.[TARE_ID], T1.[TABL_ID], T1.[TARE_RESP_USUARIO], T2.[UseNom], T2.[UseApePat] FROM ([TMTAREAS20] T1 INNER JOIN [NMUSU10] T2 ON T2.[UseCod] = T1.[TARE_RESP_USUARIO]) WHERE T1.[TABL_ID] = @AV8TABL_ID and T1.[TARE_ID] = @AV9TARE_ID ORDER BY T1.[TABL_ID], T1.[TARE_ID], T1.[TARE_RESP_USUARIO] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP002S2,100, GxCacheFrequency.OFF ,false,false )
             };
         }
      }

      /// <summary>
      /// Columns 4 and 5 each fill a value buffer and a wasNull flag, so these pairs sit at buf 3/4
      /// and 5/6.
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
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((string[]) buf[5])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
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
