/*
 * Builds a chain of superiors for one user. It looks up the ACTORGA10 row whose OrgCUseCod matches
 * the given code and whose joined NMUSU10 row has UseEst 'A'. It appends that row's OrgJUseCod,
 * trimmed, to the list and then calls itself with that code and one level fewer. The list travels
 * by reference, so every level of the recursion appends to the same collection object. Nested
 * calls get the caller's context with IsMain false, so their cleanup leaves the shared connections
 * open.
 */
using System;
using System.Data;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class prc_act_lista_mis_superiores : GeneXus.Procedure.GXProcedure
	{
		/// <summary>
		/// Standalone entry point: it creates its own context, loads the data stores and sets
		/// IsMain, so cleanup closes the connections this instance opened.
		/// </summary>
		public prc_act_lista_mis_superiores( )
		{
			context = new GeneXus.Application.GxContext();
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Nested entry point used by the recursion in executePrivate. It shares the caller's
		/// context and leaves IsMain false, so finishing a nested call does not close the
		/// connections the outer call is still using.
		/// </summary>
		public prc_act_lista_mis_superiores( IGxContext context )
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
		/// The inputs must be stored before initialize binds the cursor buffers. The list goes out
		/// by reference, so the caller also sees entries that recursive calls add to that same
		/// object.
		/// </summary>
		public void execute( string aP0_USUARIO ,
							 short aP1_Niveles ,
							 ref GxSimpleCollection<string> aP2_LIST_USUARIO )
		{
			this.AV17USUARIO = aP0_USUARIO;
			this.AV19Niveles = aP1_Niveles;
			this.AV18LIST_USUARIO = aP2_LIST_USUARIO;
			initialize();
			executePrivate();
			aP2_LIST_USUARIO=this.AV18LIST_USUARIO;
		}

		public GxSimpleCollection<string> executeUdp( string aP0_USUARIO ,
													short aP1_Niveles )
		{
			// Uses the aP2_LIST_USUARIO field as the starting list and returns AV18LIST_USUARIO,
			// which execute fills.
			execute(aP0_USUARIO, aP1_Niveles, ref aP2_LIST_USUARIO);
			return AV18LIST_USUARIO ;
		}

		public void executeSubmit( string aP0_USUARIO ,
								   short aP1_Niveles ,
								   ref GxSimpleCollection<string> aP2_LIST_USUARIO )
		{
			prc_act_lista_mis_superiores objprc_act_lista_mis_superiores;
			objprc_act_lista_mis_superiores = new prc_act_lista_mis_superiores();
			objprc_act_lista_mis_superiores.AV17USUARIO = aP0_USUARIO;
			objprc_act_lista_mis_superiores.AV19Niveles = aP1_Niveles;
			objprc_act_lista_mis_superiores.AV18LIST_USUARIO = aP2_LIST_USUARIO;
			objprc_act_lista_mis_superiores.context.SetSubmitInitialConfig(context);
			objprc_act_lista_mis_superiores.initialize();
			// Work runs on a thread pool thread against a fresh instance whose context received
			// the submit configuration. This method returns without waiting, and that instance
			// appends to the same list object it was given.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )), objprc_act_lista_mis_superiores);
			aP2_LIST_USUARIO=this.AV18LIST_USUARIO;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_act_lista_mis_superiores)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Records the exception under the "Design" source before throwing it on.
				GXUtil.SaveToEventLog( "Design", e);
				throw e ;
			}
		}

		private void executePrivate( )
		{
			// A level count of zero or less adds nothing and ends the recursion. For example,
			// Niveles 3 adds one superior and recurses with 2, then with 1, then with 0, which
			// stops, giving at most three entries.
			if ( AV19Niveles > 0 )
			{
				AV20Nivel = (short)(AV19Niveles-1);
				// Cursor 0 (P002Q2) takes the user code as its only parameter, and each row it
				// reads lands in the P002Q2_ arrays bound in initialize.
				pr_default.execute(0, new Object[] {AV17USUARIO});
				while ( (pr_default.getStatus(0) != 101) )
				{
					A43OrgCUseCod = P002Q2_A43OrgCUseCod[0];
					A390OrgEstado = P002Q2_A390OrgEstado[0];
					n390OrgEstado = P002Q2_n390OrgEstado[0];
					A44OrgJUseCod = P002Q2_A44OrgJUseCod[0];
					n44OrgJUseCod = P002Q2_n44OrgJUseCod[0];
					// A superior code that is blank after trailing spaces are trimmed ends the
					// chain without adding an entry.
					if ( String.IsNullOrEmpty(StringUtil.RTrim( A44OrgJUseCod)) )
					{
						break;
					}
					AV18LIST_USUARIO.Add(StringUtil.Trim( A44OrgJUseCod), 0);
					// Recurses with the superior just found as the new user and the reduced level,
					// sharing this context and the same list.
					new prc_act_lista_mis_superiores(context ).execute( A44OrgJUseCod, AV20Nivel, ref  AV18LIST_USUARIO) ;
					// Only the first returned row is used; readNext is never called.
					break;
				}
				pr_default.close(0);
			}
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

		/// <summary>
		/// Creates the one-element arrays the cursor writes each row into, in the order getResults
		/// fills them, and hands them to the data store provider. executePrivate depends on these
		/// bindings, so this must run first.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P002Q2_A43OrgCUseCod = new string[] {""} ;
			P002Q2_A390OrgEstado = new string[] {""} ;
			P002Q2_n390OrgEstado = new bool[] {false} ;
			P002Q2_A44OrgJUseCod = new string[] {""} ;
			P002Q2_n44OrgJUseCod = new bool[] {false} ;
			A43OrgCUseCod = "";
			A390OrgEstado = "";
			A44OrgJUseCod = "";
			pr_default = new DataStoreProvider(context, new prc_act_lista_mis_superiores__default(),
				new Object[][] {
					new Object[] {
					P002Q2_A43OrgCUseCod, P002Q2_A390OrgEstado, P002Q2_n390OrgEstado, P002Q2_A44OrgJUseCod, P002Q2_n44OrgJUseCod
					}
				}
			);
			context.Gx_err = 0;
		}

		private short AV19Niveles ;
		private short AV20Nivel ;
		private string scmdbuf ;
		private string A390OrgEstado ;
		private bool n390OrgEstado ;
		private bool n44OrgJUseCod ;
		private string AV17USUARIO ;
		private string A43OrgCUseCod ;
		private string A44OrgJUseCod ;
		private GeneXus.Data.IGxDataStore dsAFPrivado ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private GxSimpleCollection<string> aP2_LIST_USUARIO ;
		private IDataStoreProvider pr_default ;
		private string[] P002Q2_A43OrgCUseCod ;
		private string[] P002Q2_A390OrgEstado ;
		private bool[] P002Q2_n390OrgEstado ;
		private string[] P002Q2_A44OrgJUseCod ;
		private bool[] P002Q2_n44OrgJUseCod ;
		private GxSimpleCollection<string> AV18LIST_USUARIO ;
	}

	public class prc_act_lista_mis_superiores__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			};
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				// Column 2 is read as a one-character string, and the two flags record whether
				// columns 2 and 3 were SQL NULL.
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getString(2, 1);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getVarchar(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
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
					return;
			}
		}

		public prc_act_lista_mis_superiores__default( )
		{
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// The definitions are static, built on first use and then shared by every instance.
			if ( def == null )
			{
				 Object[] prmP002Q2;
				 prmP002Q2 = new Object[] {
				 new Object[] {"@AV17USUARIO",SqlDbType.NVarChar,40,0}
				 };
				 // Selects the row for the given OrgCUseCod, sent as nvarchar(40), and requires
				 // the joined NMUSU10 user to have UseEst 'A'.
				 def = new CursorDef[] {
					 new CursorDef("P002Q2", "SELECT T1.[OrgCUseCod] AS OrgCUseCod, T2.[UseEst] AS OrgEstado, T1.[OrgJUseCod] FROM ([ACTORGA10] T1 INNER JOIN [NMUSU10] T2 ON T2.[UseCod] = T1.[OrgCUseCod]) WHERE (T1.[OrgCUseCod] = @AV17USUARIO) AND (T2.[UseEst] = 'A') ORDER BY T1.[OrgCUseCod] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002Q2,1, GxCacheFrequency.TIME_TO_TIME ,true,true )
				 };
			}
		}
	}

}
