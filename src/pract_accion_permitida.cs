/*
 * Answers whether the user whose code is stored in the web session under SES_CODIGO_USUARIO has a
 * row in NMUSUACC10 for a given AccCod. execute stores the argument and calls initialize, which
 * builds the data store provider around the single cursor from pract_accion_permitida__default.
 * executePrivate then runs that parameterized SELECT TOP 1 and sets the flag to true only when a
 * row comes back, and it ends by calling cleanup.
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
	public class pract_accion_permitida : GXProcedure
   {
      /// <summary>
      /// Standalone use builds a fresh context, loads its data stores and sets IsMain, so cleanup
      /// closes the connections this instance opened.
      /// </summary>
      public pract_accion_permitida( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Nested use shares the caller's context and leaves IsMain false, so the caller's
      /// connections stay open after cleanup.
      /// </summary>
      public pract_accion_permitida( IGxContext context )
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
      /// initialize must run before executePrivate because it creates pr_default and the session.
      /// The flag is cleared first, so when no row matches the result is false.
      /// </summary>
      public void execute( string aP0_AccCod ,
                           out bool aP1_Permitido )
      {
         this.AV8AccCod = aP0_AccCod;
         this.AV9Permitido = false ;
         initialize();
         executePrivate();
         aP1_Permitido=this.AV9Permitido;
      }

      /// <summary>
      /// Function-style wrapper: the out value lands in a field, and the result is read back from
      /// AV9Permitido, which execute has already set.
      /// </summary>
      public bool executeUdp( string aP0_AccCod )
      {
         execute(aP0_AccCod, out aP1_Permitido);
         return AV9Permitido ;
      }

      void executePrivate( )
      {
         AV9Permitido = false;
         // The user code comes from the session rather than from the caller, so the check applies
         // to whoever is bound to this context.
         AV10UseCod = AV11WEBSESSION.Get("SES_CODIGO_USUARIO");
         /* Using cursor P003B2 */
         pr_default.execute(0, new Object[] {AV10UseCod, AV8AccCod});
         // Status 101 ends the loop. Otherwise the first row sets the flag and break stops
         // reading, so at most one row is consumed, which matches the TOP 1 in the query.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1UseCod = P003B2_A1UseCod[0];
            A5AccCod = P003B2_A5AccCod[0];
            AV9Permitido = true;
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
         AV10UseCod = "";
         AV11WEBSESSION = context.GetSession();
         scmdbuf = "";
         P003B2_A1UseCod = new string[] {""} ;
         P003B2_A5AccCod = new string[] {""} ;
         A1UseCod = "";
         A5AccCod = "";
         pr_default = new DataStoreProvider(context, new pract_accion_permitida__default(),
            new Object[][] {
                new Object[] {
               P003B2_A1UseCod, P003B2_A5AccCod
               }
            }
         );
         context.Gx_err = 0;
      }

      private bool AV9Permitido ;
      private string scmdbuf ;
      private string AV8AccCod ;
      private string AV10UseCod ;
      private string A1UseCod ;
      private string A5AccCod ;
      private IGxSession AV11WEBSESSION ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P003B2_A1UseCod ;
      private string[] P003B2_A5AccCod ;
      private bool aP1_Permitido ;
   }

   public class pract_accion_permitida__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP003B2;
            prmP003B2 = new Object[] {
            new object[] {"@AV10UseCod", SqlDbType.NVarChar,40,0} ,
            new object[] {"@AV8AccCod", SqlDbType.NVarChar,20,0}
            };
            // def is static and is built only on first use. The NVarChar lengths 40 and 20 are the
            // declared sizes of the user and AccCod parameters.
            def = new CursorDef[] {
                new CursorDef("P003B2", "SELECT TOP 1 [UseCod], [AccCod] FROM [NMUSUACC10] WHERE [UseCod] = @AV10UseCod and [AccCod] = @AV8AccCod ORDER BY [UseCod], [AccCod] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP003B2,1, GxCacheFrequency.OFF ,false ,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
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
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  return;
         }
      }

   }

}
