/*
 * Works for the user whose code is read from the session key SES_CODIGO_USUARIO, on a given
 * TABL_ID and TARE_ID. Every TMTAREAS30 row of that user still marked 'P' is switched to 'S'. When
 * there is none, a new TMTAREAS30 row marked 'P' is inserted with the given description and an id
 * from prc_act_actividad_id. The helper class defines three cursors used by index: 0 selects the
 * 'P' rows, 1 updates one row's state and 2 inserts. cleanup calls CommitDataStores after all
 * writes and before closing connections.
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
	public class prc_act_iniciar_actividad : GXProcedure
   {
      /// <summary>
      /// Standalone use creates a new context with IsMain true, so cleanup closes the connections
      /// it opened.
      /// </summary>
      public prc_act_iniciar_actividad( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Nested use shares the caller's context, which is also the context passed on to
      /// prc_act_actividad_id.
      /// </summary>
      public prc_act_iniciar_actividad( IGxContext context )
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
      /// All three inputs are stored before initialize, which does not reset them. initialize must
      /// come before executePrivate because it creates the session and pr_default.
      /// </summary>
      public void execute( long aP0_TABL_ID ,
                           long aP1_TARE_ID ,
                           string aP2_TARE_ACT_DESCRIPCION )
      {
         this.AV8TABL_ID = aP0_TABL_ID;
         this.AV9TARE_ID = aP1_TARE_ID;
         this.AV10TARE_ACT_DESCRIPCION = aP2_TARE_ACT_DESCRIPCION;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // The user code is read from the session rather than passed in, so it scopes both the
         // SELECT and any inserted row.
         AV11TARE_ACT_USUARIO = AV12WEBSESSION.Get("SES_CODIGO_USUARIO");
         // Encontrado stays 0 unless at least one row is read, and it alone decides whether the
         // insert runs.
         AV13Encontrado = 0;
         /* Using cursor P003D2 */
         pr_default.execute(0, new Object[] {AV8TABL_ID, AV9TARE_ID, AV11TARE_ACT_USUARIO});
         // Every matching row is processed, not just the first. For each one the buffers are
         // copied, the state is set to 'S', and cursor 1 updates that row by its TABL_ID, TARE_ID
         // and TARE_ACT_ID key.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A131TARE_ACT_USUARIO = P003D2_A131TARE_ACT_USUARIO[0];
            n131TARE_ACT_USUARIO = P003D2_n131TARE_ACT_USUARIO[0];
            A583TARE_ACT_ESTADO_PLAY = P003D2_A583TARE_ACT_ESTADO_PLAY[0];
            n583TARE_ACT_ESTADO_PLAY = P003D2_n583TARE_ACT_ESTADO_PLAY[0];
            A122TARE_ID = P003D2_A122TARE_ID[0];
            A71TABL_ID = P003D2_A71TABL_ID[0];
            A130TARE_ACT_ID = P003D2_A130TARE_ACT_ID[0];
            A583TARE_ACT_ESTADO_PLAY = "S";
            // Clearing the null flag makes setParameters send 'S' rather than a database NULL.
            n583TARE_ACT_ESTADO_PLAY = false;
            AV13Encontrado = 1;
            /* Using cursor P003D3 */
            pr_default.execute(1, new Object[] {n583TARE_ACT_ESTADO_PLAY, A583TARE_ACT_ESTADO_PLAY, A71TABL_ID, A122TARE_ID, A130TARE_ACT_ID});
            // Cursor 1 is closed after each row's update, before the select cursor advances with
            // readNext.
            pr_default.close(1);
            // Marks TMTAREAS30 as changed in the smart cache after each update.
            dsDefault.SmartCacheProvider.SetUpdated("TMTAREAS30");
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // Example: with one 'P' row for this user on TABL_ID 4 and TARE_ID 2, that row becomes
         // 'S' and nothing is inserted. With no such row, a new 'P' row is inserted.
         if ( AV13Encontrado == 0 )
         {
            // The returned id becomes TARE_ACT_ID of the new row. TABL_ID and TARE_ID come
            // straight from the arguments.
            new prc_act_actividad_id(context ).execute(  AV8TABL_ID,  AV9TARE_ID, out  AV14TARE_ACT_ID) ;
            A71TABL_ID = AV8TABL_ID;
            A122TARE_ID = AV9TARE_ID;
            A130TARE_ACT_ID = AV14TARE_ACT_ID;
            A131TARE_ACT_USUARIO = AV11TARE_ACT_USUARIO;
            n131TARE_ACT_USUARIO = false;
            A582TARE_ACT_DESCRIPCION = AV10TARE_ACT_DESCRIPCION;
            n582TARE_ACT_DESCRIPCION = false;
            // A new row starts at 'P'. A later call by the same user on the same task therefore
            // finds it through cursor 0 and moves it to 'S'.
            A583TARE_ACT_ESTADO_PLAY = "P";
            n583TARE_ACT_ESTADO_PLAY = false;
            /* Using cursor P003D4 */
            pr_default.execute(2, new Object[] {A71TABL_ID, A122TARE_ID, A130TARE_ACT_ID, n131TARE_ACT_USUARIO, A131TARE_ACT_USUARIO, n582TARE_ACT_DESCRIPCION, A582TARE_ACT_DESCRIPCION, n583TARE_ACT_ESTADO_PLAY, A583TARE_ACT_ESTADO_PLAY});
            pr_default.close(2);
            dsDefault.SmartCacheProvider.SetUpdated("TMTAREAS30");
         }
         cleanup();
      }

      public override void cleanup( )
      {
         // The commit comes before connections are closed. When IsMain is false, the context stays
         // open for the caller.
         context.CommitDataStores( "prc_act_iniciar_actividad",pr_default);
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
         AV11TARE_ACT_USUARIO = "";
         AV12WEBSESSION = context.GetSession();
         scmdbuf = "";
         P003D2_A131TARE_ACT_USUARIO = new string[] {""} ;
         P003D2_n131TARE_ACT_USUARIO = new bool[] {false} ;
         P003D2_A583TARE_ACT_ESTADO_PLAY = new string[] {""} ;
         P003D2_n583TARE_ACT_ESTADO_PLAY = new bool[] {false} ;
         P003D2_A122TARE_ID = new long[1] ;
         P003D2_A71TABL_ID = new long[1] ;
         P003D2_A130TARE_ACT_ID = new long[1] ;
         A131TARE_ACT_USUARIO = "";
         A583TARE_ACT_ESTADO_PLAY = "";
         A582TARE_ACT_DESCRIPCION = "";
         // The cursor order 0, 1, 2 here must match getCursors and the indexes used in
         // executePrivate. Only cursor 0 returns columns, so the other two entries are empty.
         pr_default = new DataStoreProvider(context, new prc_act_iniciar_actividad__default(),
            new Object[][] {
                new Object[] {
               P003D2_A131TARE_ACT_USUARIO, P003D2_n131TARE_ACT_USUARIO, P003D2_A583TARE_ACT_ESTADO_PLAY, P003D2_n583TARE_ACT_ESTADO_PLAY, P003D2_A122TARE_ID, P003D2_A71TABL_ID, P003D2_A130TARE_ACT_ID
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
         context.Gx_err = 0;
      }

      /// <summary>
      /// Found marker: 0 before the loop, and 1 once any row has been updated.
      /// </summary>
      private short AV13Encontrado ;
      private long AV8TABL_ID ;
      private long AV9TARE_ID ;
      private long AV14TARE_ACT_ID ;
      private long A71TABL_ID ;
      private long A122TARE_ID ;
      private long A130TARE_ACT_ID ;
      private string scmdbuf ;
      private bool n131TARE_ACT_USUARIO ;
      private bool n583TARE_ACT_ESTADO_PLAY ;
      private bool n582TARE_ACT_DESCRIPCION ;
      private string AV10TARE_ACT_DESCRIPCION ;
      private string AV11TARE_ACT_USUARIO ;
      private string A131TARE_ACT_USUARIO ;
      private string A583TARE_ACT_ESTADO_PLAY ;
      private string A582TARE_ACT_DESCRIPCION ;
      private IGxSession AV12WEBSESSION ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P003D2_A131TARE_ACT_USUARIO ;
      private bool[] P003D2_n131TARE_ACT_USUARIO ;
      private string[] P003D2_A583TARE_ACT_ESTADO_PLAY ;
      private bool[] P003D2_n583TARE_ACT_ESTADO_PLAY ;
      private long[] P003D2_A122TARE_ID ;
      private long[] P003D2_A71TABL_ID ;
      private long[] P003D2_A130TARE_ACT_ID ;
   }

   public class prc_act_iniciar_actividad__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[2])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP003D2;
            // Three parameters in the order executePrivate passes them: TABL_ID, TARE_ID, then the
            // 40-character user code. The 'P' filter is written literally in the SQL.
            prmP003D2 = new Object[] {
            new object[] {"@AV8TABL_ID", SqlDbType.Decimal,10,0} ,
            new object[] {"@AV9TARE_ID", SqlDbType.Decimal,10,0} ,
            new object[] {"@AV11TARE_ACT_USUARIO", SqlDbType.NVarChar,40,0}
            };
            Object[] prmP003D3;
            prmP003D3 = new Object[] {
            new object[] {"@TARE_ACT_ESTADO_PLAY", SqlDbType.NChar,1,0} ,
            new object[] {"@TABL_ID", SqlDbType.Decimal,10,0} ,
            new object[] {"@TARE_ID", SqlDbType.Decimal,10,0} ,
            new object[] {"@TARE_ACT_ID", SqlDbType.Decimal,10,0}
            };
            Object[] prmP003D4;
            prmP003D4 = new Object[] {
            new object[] {"@TABL_ID", SqlDbType.Decimal,10,0} ,
            new object[] {"@TARE_ID", SqlDbType.Decimal,10,0} ,
            new object[] {"@TARE_ACT_ID", SqlDbType.Decimal,10,0} ,
            new object[] {"@TARE_ACT_USUARIO", SqlDbType.NVarChar,40,0} ,
            new object[] {"@TARE_ACT_DESCRIPCION", SqlDbType.NVarChar,400,0} ,
            new object[] {"@TARE_ACT_ESTADO_PLAY", SqlDbType.NChar,1,0}
            };
            def = new CursorDef[] {
                new CursorDef("P003D2", "SELECT [TARE_ACT_USUARIO], [TARE_ACT_ESTADO_PLAY], [TARE_ID], [TABL_ID], [TARE_ACT_ID] FROM [TMTAREAS30] WHERE ([TABL_ID] = @AV8TABL_ID and [TARE_ID] = @AV9TARE_ID) AND ([TARE_ACT_USUARIO] = @AV11TARE_ACT_USUARIO) AND ([TARE_ACT_ESTADO_PLAY] = 'P') ORDER BY [TABL_ID], [TARE_ID], [TARE_ACT_ID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP003D2,1, GxCacheFrequency.OFF ,false ,true )
               ,new CursorDef("P003D3", "UPDATE [TMTAREAS30] SET [TARE_ACT_ESTADO_PLAY]=@TARE_ACT_ESTADO_PLAY  WHERE [TABL_ID] = @TABL_ID AND [TARE_ID] = @TARE_ID AND [TARE_ACT_ID] = @TARE_ACT_ID", GxErrorMask.GX_NOMASK,prmP003D3)
               ,new CursorDef("P003D4", "INSERT INTO [TMTAREAS30]([TABL_ID], [TARE_ID], [TARE_ACT_ID], [TARE_ACT_USUARIO], [TARE_ACT_DESCRIPCION], [TARE_ACT_ESTADO_PLAY]) VALUES(@TABL_ID, @TARE_ID, @TARE_ACT_ID, @TARE_ACT_USUARIO, @TARE_ACT_DESCRIPCION, @TARE_ACT_ESTADO_PLAY)", GxErrorMask.GX_NOMASK,prmP003D4)
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // TARE_ACT_ESTADO_PLAY is NChar(1), so it is read with getString of length 1, while
               // the user column uses getVarchar. Each nullable column also fills a wasNull flag.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2, 1);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((long[]) buf[4])[0] = rslt.getLong(3);
                  ((long[]) buf[5])[0] = rslt.getLong(4);
                  ((long[]) buf[6])[0] = rslt.getLong(5);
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
                  stmt.SetParameter(3, (string)parms[2]);
                  return;
               case 1 :
                  // parms[0] is the null flag and parms[1] the state value. The three key ids
                  // follow in parms 2 to 4.
                  if ( (bool)parms[0] )
                  {
                     stmt.setNull( 1 , SqlDbType.NChar );
                  }
                  else
                  {
                     stmt.SetParameter(1, (string)parms[1]);
                  }
                  stmt.SetParameter(2, (long)parms[2]);
                  stmt.SetParameter(3, (long)parms[3]);
                  stmt.SetParameter(4, (long)parms[4]);
                  return;
               // After the three ids, each nullable column arrives as a flag-value pair: 3/4 for
               // the user, 5/6 for the description and 7/8 for the state. A true flag binds NULL
               // of that column's type.
               case 2 :
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameter(2, (long)parms[1]);
                  stmt.SetParameter(3, (long)parms[2]);
                  if ( (bool)parms[3] )
                  {
                     stmt.setNull( 4 , SqlDbType.NVarChar );
                  }
                  else
                  {
                     stmt.SetParameter(4, (string)parms[4]);
                  }
                  if ( (bool)parms[5] )
                  {
                     stmt.setNull( 5 , SqlDbType.NVarChar );
                  }
                  else
                  {
                     stmt.SetParameter(5, (string)parms[6]);
                  }
                  if ( (bool)parms[7] )
                  {
                     stmt.setNull( 6 , SqlDbType.NChar );
                  }
                  else
                  {
                     stmt.SetParameter(6, (string)parms[8]);
                  }
                  return;
         }
      }

   }

}
