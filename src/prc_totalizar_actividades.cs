/*
 * Sets TARE_NRO_ACT on every TMTAREAS10 row of one TABL_ID to the number of TMTAREAS30 rows that
 * share its TABL_ID and TARE_ID. Cursor 0 reads each row together with that count, which a
 * subquery computes in the same SELECT. Cursor 1 updates the row only when the stored value is
 * null or differs from the count. All updates go through pr_default and are committed in cleanup.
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
	public class prc_totalizar_actividades : GXProcedure
   {
      public prc_totalizar_actividades( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      public prc_totalizar_actividades( IGxContext context )
      {
         this.context = context;	
         IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( ref long aP0_TABL_ID )
      {
         this.AV8TABL_ID = aP0_TABL_ID;
         initialize();
         executePrivate();
         aP0_TABL_ID=this.AV8TABL_ID;
      }

      /// <summary>
      /// Each fetched row carries both the stored value and the computed count (AV9TARE_NRO_ACT),
      /// so no second query per row is needed.
      /// </summary>
      void executePrivate( )
      {
         /* Using cursor P003F2 */
         pr_default.execute(0, new Object[] {AV8TABL_ID});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A71TABL_ID = P003F2_A71TABL_ID[0];
            A122TARE_ID = P003F2_A122TARE_ID[0];
            A597TARE_NRO_ACT = P003F2_A597TARE_NRO_ACT[0];
            n597TARE_NRO_ACT = P003F2_n597TARE_NRO_ACT[0];
            AV9TARE_NRO_ACT = P003F2_AV9TARE_NRO_ACT[0];
            // Example: a stored 3 with a count of 5 is updated to 5, while a stored 5 with a count
            // of 5 is left alone. A null stored value is always updated, even when the count is 0.
            if ( n597TARE_NRO_ACT || ( A597TARE_NRO_ACT != AV9TARE_NRO_ACT ) )
            {
               A597TARE_NRO_ACT = AV9TARE_NRO_ACT;
               // Cleared so that setParameters binds the count rather than SQL NULL; this flag is
               // the first entry of the update's parameter array.
               n597TARE_NRO_ACT = false;
               /* Using cursor P003F3 */
               pr_default.execute(1, new Object[] {n597TARE_NRO_ACT, A597TARE_NRO_ACT, A71TABL_ID, A122TARE_ID});
               pr_default.close(1);
               // Reported inside the branch, so the cache is marked only when at least one row was
               // actually updated.
               dsDefault.SmartCacheProvider.SetUpdated("TMTAREAS10");
            }
            pr_default.readNext(0);
         }
         pr_default.close(0);
         cleanup();
      }

      public override void cleanup( )
      {
         // This is the only commit in the class, made after every row of cursor 0 has been
         // processed.
         context.CommitDataStores( "prc_totalizar_actividades",pr_default);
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
         P003F2_A71TABL_ID = new long[1] ;
         P003F2_A122TARE_ID = new long[1] ;
         P003F2_A597TARE_NRO_ACT = new int[1] ;
         P003F2_n597TARE_NRO_ACT = new bool[] {false} ;
         P003F2_AV9TARE_NRO_ACT = new int[1] ;
         // The buffer order matches getResults for cursor 0: TABL_ID, TARE_ID, TARE_NRO_ACT, its
         // null flag, and then the computed count.
         pr_default = new DataStoreProvider(context, new prc_totalizar_actividades__default(),
            new Object[][] {
                new Object[] {
               P003F2_A71TABL_ID, P003F2_A122TARE_ID, P003F2_A597TARE_NRO_ACT, P003F2_n597TARE_NRO_ACT, P003F2_AV9TARE_NRO_ACT
               }
               , new Object[] {
               }
            }
         );
         context.Gx_err = 0;
      }

      private int A597TARE_NRO_ACT ;
      private int AV9TARE_NRO_ACT ;
      private long AV8TABL_ID ;
      private long A71TABL_ID ;
      private long A122TARE_ID ;
      private string scmdbuf ;
      private bool n597TARE_NRO_ACT ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P003F2_A71TABL_ID ;
      private long[] P003F2_A122TARE_ID ;
      private int[] P003F2_A597TARE_NRO_ACT ;
      private bool[] P003F2_n597TARE_NRO_ACT ;
      private int[] P003F2_AV9TARE_NRO_ACT ;
   }

   public class prc_totalizar_actividades__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP003F2;
            prmP003F2 = new Object[] {
            new object[] {"@AV8TABL_ID", SqlDbType.Decimal,10,0}
            };
            Object[] prmP003F3;
            prmP003F3 = new Object[] {
            new object[] {"@TARE_NRO_ACT", SqlDbType.Int,6,0} ,
            new object[] {"@TABL_ID", SqlDbType.Decimal,10,0} ,
            new object[] {"@TARE_ID", SqlDbType.Decimal,10,0}
            };
            // TARE_CANT_ACT comes from COUNT(*), so a row with no TMTAREAS30 rows reads as 0,
            // never as null.
            def = new CursorDef[] {
                new CursorDef("P003F2", "SELECT T1.[TABL_ID], T1.[TARE_ID], T1.[TARE_NRO_ACT], (SELECT COUNT(*) FROM [TMTAREAS30] T2 WHERE T2.[TABL_ID] = T1.[TABL_ID] AND T2.[TARE_ID] = T1.[TARE_ID]) AS TARE_CANT_ACT FROM [TMTAREAS10] T1 WHERE T1.[TABL_ID] = @AV8TABL_ID ORDER BY T1.[TABL_ID], T1.[TARE_ID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP003F2,100, GxCacheFrequency.OFF ,false ,true )
               ,new CursorDef("P003F3", "UPDATE [TMTAREAS10] SET [TARE_NRO_ACT]=@TARE_NRO_ACT  WHERE [TABL_ID] = @TABL_ID AND [TARE_ID] = @TARE_ID", GxErrorMask.GX_NOMASK,prmP003F3)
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
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((int[]) buf[4])[0] = rslt.getInt(4);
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
               case 1 :
                  // parms[0] is the null flag n597TARE_NRO_ACT, so parms has four entries for a
                  // statement with three parameters. When the flag is set, NULL is bound and
                  // parms[1] is ignored.
                  if ( (bool)parms[0] )
                  {
                     stmt.setNull( 1 , SqlDbType.Int );
                  }
                  else
                  {
                     stmt.SetParameter(1, (int)parms[1]);
                  }
                  stmt.SetParameter(2, (long)parms[2]);
                  stmt.SetParameter(3, (long)parms[3]);
                  return;
         }
      }

   }

}
