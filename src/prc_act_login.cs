/*
 * Checks a user code and password against NMUSU10 and, on a match, stores the user's code and full
 * name in the web session. execute copies its arguments into fields, initialize binds one-element
 * result arrays to a single-row query, and executePrivate reads at most one row. The outcome comes
 * back through aP3_CodError and aP4_msgerror: 1 with a message when nothing matches, or 0 with
 * empty text when a row is found. initialize also takes the session object from the context, and
 * executePrivate writes into that session.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	public class prc_act_login : GXProcedure
   {
      /// <summary>
      /// Standalone entry point: it owns a new context, so IsMain is true and cleanup closes the
      /// connections afterwards.
      /// </summary>
      public prc_act_login( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Nested entry point: it reuses the caller's context and leaves IsMain false, so cleanup
      /// does not close the caller's connections.
      /// </summary>
      public prc_act_login( IGxContext context )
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
      /// The three ref arguments go back unchanged because executePrivate never assigns them.
      /// CodError and msgerror start as 0 and empty text, but executePrivate always overwrites
      /// both.
      /// </summary>
      public void execute( ref string aP0_USUA_USUARIO ,
                           ref string aP1_USUA_CLAVE ,
                           ref short aP2_NoCerrarSesion ,
                           out int aP3_CodError ,
                           out string aP4_msgerror )
      {
         this.AV8USUA_USUARIO = aP0_USUA_USUARIO;
         this.AV9USUA_CLAVE = aP1_USUA_CLAVE;
         this.AV10NoCerrarSesion = aP2_NoCerrarSesion;
         this.AV11CodError = 0 ;
         this.AV12msgerror = "" ;
         initialize();
         executePrivate();
         aP0_USUA_USUARIO=this.AV8USUA_USUARIO;
         aP1_USUA_CLAVE=this.AV9USUA_CLAVE;
         aP2_NoCerrarSesion=this.AV10NoCerrarSesion;
         aP3_CodError=this.AV11CodError;
         aP4_msgerror=this.AV12msgerror;
      }

      void executePrivate( )
      {
         // Starting from the failure result means an empty result set leaves CodError 1 and this
         // message; only a matching row replaces them.
         AV11CodError = 1;
         AV12msgerror = "Usuario o contraseña incorrectos, o el usuario no está activo.";
         /* Using cursor P003A2 */
         pr_default.execute(0, new Object[] {AV8USUA_USUARIO, AV9USUA_CLAVE});
         // The body runs for at most one row, since the query selects TOP 1 and the body ends with
         // break.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1UseCod = P003A2_A1UseCod[0];
            A4UseEst = P003A2_A4UseEst[0];
            n4UseEst = P003A2_n4UseEst[0];
            A2UseNom = P003A2_A2UseNom[0];
            n2UseNom = P003A2_n2UseNom[0];
            A3UseApePat = P003A2_A3UseApePat[0];
            n3UseApePat = P003A2_n3UseApePat[0];
            // The session keys are written only on success, so a failed attempt leaves whatever
            // values the session already held.
            AV13WEBSESSION.Set("SES_CODIGO_USUARIO", StringUtil.Trim( A1UseCod));
            // The name is trimmed UseNom and UseApePat joined by a space, then trimmed again so a
            // missing part leaves no stray space. For example, "Ana " and "" become "Ana".
            AV13WEBSESSION.Set("SES_NOMBRE_USUARIO", StringUtil.Trim( StringUtil.Trim( A2UseNom)+" "+StringUtil.Trim( A3UseApePat)));
            AV11CodError = 0;
            AV12msgerror = "";
            break;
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
         AV12msgerror = "";
         // The session comes from the shared context, and executePrivate stores its values into
         // that session.
         AV13WEBSESSION = context.GetSession();
         scmdbuf = "";
         P003A2_A1UseCod = new string[] {""} ;
         P003A2_A4UseEst = new string[] {""} ;
         P003A2_n4UseEst = new bool[] {false} ;
         P003A2_A2UseNom = new string[] {""} ;
         P003A2_n2UseNom = new bool[] {false} ;
         P003A2_A3UseApePat = new string[] {""} ;
         P003A2_n3UseApePat = new bool[] {false} ;
         A1UseCod = "";
         A4UseEst = "";
         A2UseNom = "";
         A3UseApePat = "";
         // The seven arrays are listed in the exact order getResults writes them: code, UseEst and
         // its flag, name and its flag, surname and its flag.
         pr_default = new DataStoreProvider(context, new prc_act_login__default(),
            new Object[][] {
                new Object[] {
               P003A2_A1UseCod, P003A2_A4UseEst, P003A2_n4UseEst, P003A2_A2UseNom, P003A2_n2UseNom, P003A2_A3UseApePat, P003A2_n3UseApePat
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV10NoCerrarSesion ;
      private int AV11CodError ;
      private string scmdbuf ;
      private string A4UseEst ;
      private bool n4UseEst ;
      private bool n2UseNom ;
      private bool n3UseApePat ;
      private string AV8USUA_USUARIO ;
      private string AV9USUA_CLAVE ;
      private string AV12msgerror ;
      private string A1UseCod ;
      private string A2UseNom ;
      private string A3UseApePat ;
      private IGxSession AV13WEBSESSION ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P003A2_A1UseCod ;
      private string[] P003A2_A4UseEst ;
      private bool[] P003A2_n4UseEst ;
      private string[] P003A2_A2UseNom ;
      private bool[] P003A2_n2UseNom ;
      private string[] P003A2_A3UseApePat ;
      private bool[] P003A2_n3UseApePat ;
   }

   public class prc_act_login__default : DataStoreHelperBase, IDataStoreHelper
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
         // Built once on first use and shared by every instance through the static field.
         if ( def == null )
         {
            Object[] prmP003A2;
            prmP003A2 = new Object[] {
            new object[] {"@AV8USUA_USUARIO", SqlDbType.NVarChar,40,0} ,
            new object[] {"@AV9USUA_CLAVE", SqlDbType.NVarChar,100,0}
            };
            // Matches UseCod and UseClave exactly as given, as nvarchar parameters of 40 and 100,
            // requires UseEst 'A', and TOP 1 limits the result to one row.
            def = new CursorDef[] {
                new CursorDef("P003A2", "SELECT TOP 1 [UseCod], [UseEst], [UseNom], [UseApePat] FROM [NMUSU10] WHERE ([UseCod] = @AV8USUA_USUARIO) AND ([UseClave] = @AV9USUA_CLAVE) AND ([UseEst] = 'A') ORDER BY [UseCod] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP003A2,1, GxCacheFrequency.OFF ,false ,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column 2 is read as a one-character string. Columns 2 to 4 each get a null flag;
               // UseCod gets none.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 1);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((string[]) buf[3])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((string[]) buf[5])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               // The parameter order must follow the order of @AV8USUA_USUARIO and @AV9USUA_CLAVE
               // in the definition and in the array passed by executePrivate.
               case 0 :
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  return;
         }
      }

   }

}
