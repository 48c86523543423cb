/*
 * Lists the users recorded for a given TABL_ID. It selects TMTABLERO30 rows for that id whose
 * TABL_PERM_EST is 'A', joins NMUSU10 on TABL_PERM_USUARIO, and returns one Sdtsdt_act_usuario per
 * row. execute creates a fresh result collection on each call, and initialize binds one-element
 * arrays that the cursor refills for each row. executePrivate walks every row with readNext,
 * copying the user code and a built full name into a new item. The collection keeps the query's
 * order, TABL_ID then TABL_PERM_USUARIO, and no matching rows gives an empty collection.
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
	public class prc_act_usuarios_tablero : GXProcedure
   {
      public prc_act_usuarios_tablero( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      public prc_act_usuarios_tablero( IGxContext context )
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
      /// aP0_TABL_ID goes back unchanged. The output collection is created before initialize, so
      /// each call starts empty rather than adding to earlier results.
      /// </summary>
      public void execute( ref long aP0_TABL_ID ,
                           out GXBaseCollection<Sdtsdt_act_usuario> aP1_sdt_act_usuario )
      {
         this.AV8TABL_ID = aP0_TABL_ID;
         this.AV9sdt_act_usuario = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8") ;
         initialize();
         executePrivate();
         aP0_TABL_ID=this.AV8TABL_ID;
         aP1_sdt_act_usuario=this.AV9sdt_act_usuario;
      }

      void executePrivate( )
      {
         /* Using cursor P002R2 */
         pr_default.execute(0, new Object[] {AV8TABL_ID});
         // Unlike a single-row lookup, this loop advances with readNext and adds one item per row
         // until the status check ends it.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A82TABL_PERM_EST = P002R2_A82TABL_PERM_EST[0];
            n82TABL_PERM_EST = P002R2_n82TABL_PERM_EST[0];
            A71TABL_ID = P002R2_A71TABL_ID[0];
            A81TABL_PERM_USUARIO = P002R2_A81TABL_PERM_USUARIO[0];
            A2UseNom = P002R2_A2UseNom[0];
            n2UseNom = P002R2_n2UseNom[0];
            A3UseApePat = P002R2_A3UseApePat[0];
            n3UseApePat = P002R2_n3UseApePat[0];
            // A new item is created for every row before it is filled and added.
            AV10sdt_act_usuarioitem = new Sdtsdt_act_usuario(context);
            AV10sdt_act_usuarioitem.gxTpr_Usecod = A81TABL_PERM_USUARIO;
            // The full name joins trimmed UseNom and trimmed UseApePat with a space, with no trim
            // of the whole. For example, "Ana" and "" give "Ana " with a trailing space.
            AV10sdt_act_usuarioitem.gxTpr_Usenom = StringUtil.Trim( A2UseNom) + " " + StringUtil.Trim( A3UseApePat);
            AV9sdt_act_usuario.Add(AV10sdt_act_usuarioitem, 0);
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
         P002R2_A82TABL_PERM_EST = new string[] {""} ;
         P002R2_n82TABL_PERM_EST = new bool[] {false} ;
         // The TABL_ID buffer is a long array, matching getLong in getResults.
         P002R2_A71TABL_ID = new long[1] ;
         P002R2_A81TABL_PERM_USUARIO = new string[] {""} ;
         P002R2_A2UseNom = new string[] {""} ;
         P002R2_n2UseNom = new bool[] {false} ;
         P002R2_A3UseApePat = new string[] {""} ;
         P002R2_n3UseApePat = new bool[] {false} ;
         A82TABL_PERM_EST = "";
         A81TABL_PERM_USUARIO = "";
         A2UseNom = "";
         A3UseApePat = "";
         AV10sdt_act_usuarioitem = new Sdtsdt_act_usuario(context);
         pr_default = new DataStoreProvider(context, new prc_act_usuarios_tablero__default(),
            new Object[][] {
                new Object[] {
               P002R2_A82TABL_PERM_EST, P002R2_n82TABL_PERM_EST, P002R2_A71TABL_ID, P002R2_A81TABL_PERM_USUARIO, P002R2_A2UseNom, P002R2_n2UseNom, P002R2_A3UseApePat, P002R2_n3UseApePat
               }
            }
         );
         context.Gx_err = 0;
      }

      private long AV8TABL_ID ;
      private long A71TABL_ID ;
      private string scmdbuf ;
      private bool n82TABL_PERM_EST ;
      private bool n2UseNom ;
      private bool n3UseApePat ;
      private string A82TABL_PERM_EST ;
      private string A81TABL_PERM_USUARIO ;
      private string A2UseNom ;
      private string A3UseApePat ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P002R2_A82TABL_PERM_EST ;
      private bool[] P002R2_n82TABL_PERM_EST ;
      private long[] P002R2_A71TABL_ID ;
      private string[] P002R2_A81TABL_PERM_USUARIO ;
      private string[] P002R2_A2UseNom ;
      private bool[] P002R2_n2UseNom ;
      private string[] P002R2_A3UseApePat ;
      private bool[] P002R2_n3UseApePat ;
      private GXBaseCollection<Sdtsdt_act_usuario> AV9sdt_act_usuario ;
      private Sdtsdt_act_usuario AV10sdt_act_usuarioitem ;
   }

   public class prc_act_usuarios_tablero__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP002R2;
            prmP002R2 = new Object[] {
            new object[] {"@AV8TABL_ID", SqlDbType.Decimal,10,0}
            };
            // Filters by TABL_ID, sent as a decimal of 10 digits, and by TABL_PERM_EST 'A'. The
            // INNER JOIN drops any row whose TABL_PERM_USUARIO has no matching UseCod in NMUSU10.
            def = new CursorDef[] {
                new CursorDef("P002R2", "SELECT T1.[TABL_PERM_EST], T1.[TABL_ID], T1.[TABL_PERM_USUARIO], T2.[UseNom], T2.[UseApePat] FROM ([TMTABLERO30] T1 INNER JOIN [NMUSU10] T2 ON T2.[UseCod] = T1.[TABL_PERM_USUARIO]) WHERE (T1.[TABL_ID] = @AV8TABL_ID) AND (T1.[TABL_PERM_EST] = 'A') ORDER BY T1.[TABL_ID], T1.[TABL_PERM_USUARIO] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP002R2,100, GxCacheFrequency.OFF ,false,false )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column 1 is read as a one-character string with a null flag. TABL_ID and
               // TABL_PERM_USUARIO have no null flags, while both name columns do.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((long[]) buf[2])[0] = rslt.getLong(2);
                  ((string[]) buf[3])[0] = rslt.getVarchar(3);
                  ((string[]) buf[4])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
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
                  // The cast to long matches the long AV8TABL_ID that executePrivate passes in the
                  // parameter array.
                  stmt.SetParameter(1, (long)parms[0]);
                  return;
         }
      }

   }

}
