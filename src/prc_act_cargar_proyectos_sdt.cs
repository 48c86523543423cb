/*
 * Builds the list of projects offered for a task, with the steps depending on the mode string
 * passed to execute. For "INS" and "UPD" it first restores the list from JSON kept in the web
 * session. Only when that list is empty does it read every active row of ACTPROY10. It keeps each
 * project that has an active ACTPROY20 row for the session user or for a user returned by
 * prc_act_lista_mis_superiores, then saves the result back to the session. For "DSP" and "DLT" it
 * returns the single project linked to the TMTAREAS10 row given by TABL_ID and TARE_ID, and any
 * other mode returns an empty list. The helper class at the end defines the four cursors by index
 * and builds the membership query at run time with one parameter per user.
 */
namespace GeneXus.Programs {
	using System;
	using GeneXus.Utils;
	public class prc_act_cargar_proyectos_sdt : GeneXus.Procedure.GXProcedure
	{
		private short AV15Encontrado ;
		private long AV8TABL_ID ;
		private long AV16TARE_ID ;
		private long A122TARE_ID ;
		private long A71TABL_ID ;
		private long A18ProyClieId ;
		private long A17ProyAreSolId ;
		private string Gx_mode ;
		private string scmdbuf ;
		private DateTime A28ProyFchSol ;
		private bool returnInSub ;
		private bool n125TARE_PROYID ;
		private bool n618TARE_PROYNOM ;
		private bool n21ProyEstReg ;
		private bool n25ProyEstado ;
		private bool n457ProyClie ;
		private bool n20ProyNom ;
		private bool n463ProyEdit ;
		private bool n18ProyClieId ;
		private bool n17ProyAreSolId ;
		private bool n454ProyAreSol ;
		private bool n476ProySolPor ;
		private bool n28ProyFchSol ;
		private bool n518RProyEstReg ;
		private string AV10TABL_USUARIO ;
		private string A125TARE_PROYID ;
		private string A618TARE_PROYNOM ;
		private string A21ProyEstReg ;
		private string A25ProyEstado ;
		private string A16ProyId ;
		private string A457ProyClie ;
		private string A20ProyNom ;
		private string A463ProyEdit ;
		private string A454ProyAreSol ;
		private string A476ProySolPor ;
		private string AV13ProyId ;
		private string A29RProyUsu ;
		private string A518RProyEstReg ;
		private GeneXus.Http.IGxSession AV9WEBSESSION ;
		private GeneXus.Data.IGxDataStore dsAFPrivado ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
		private long[] P002P2_A122TARE_ID ;
		private long[] P002P2_A71TABL_ID ;
		private string[] P002P2_A125TARE_PROYID ;
		private bool[] P002P2_n125TARE_PROYID ;
		private string[] P002P2_A618TARE_PROYNOM ;
		private bool[] P002P2_n618TARE_PROYNOM ;
		private long[] P002P3_A122TARE_ID ;
		private long[] P002P3_A71TABL_ID ;
		private string[] P002P3_A125TARE_PROYID ;
		private bool[] P002P3_n125TARE_PROYID ;
		private string[] P002P3_A618TARE_PROYNOM ;
		private bool[] P002P3_n618TARE_PROYNOM ;
		private string[] P002P4_A21ProyEstReg ;
		private bool[] P002P4_n21ProyEstReg ;
		private string[] P002P4_A25ProyEstado ;
		private bool[] P002P4_n25ProyEstado ;
		private string[] P002P4_A16ProyId ;
		private string[] P002P4_A457ProyClie ;
		private bool[] P002P4_n457ProyClie ;
		private string[] P002P4_A20ProyNom ;
		private bool[] P002P4_n20ProyNom ;
		private string[] P002P4_A463ProyEdit ;
		private bool[] P002P4_n463ProyEdit ;
		private long[] P002P4_A18ProyClieId ;
		private bool[] P002P4_n18ProyClieId ;
		private long[] P002P4_A17ProyAreSolId ;
		private bool[] P002P4_n17ProyAreSolId ;
		private string[] P002P4_A454ProyAreSol ;
		private bool[] P002P4_n454ProyAreSol ;
		private string[] P002P4_A476ProySolPor ;
		private bool[] P002P4_n476ProySolPor ;
		private DateTime[] P002P4_A28ProyFchSol ;
		private bool[] P002P4_n28ProyFchSol ;
		private string[] P002P5_A29RProyUsu ;
		private string[] P002P5_A518RProyEstReg ;
		private bool[] P002P5_n518RProyEstReg ;
		private string[] P002P5_A16ProyId ;
		private GeneXus.Utils.GXBaseCollection<Sdtsdt_proyecto> aP3_sdt_proyecto ;
		private GeneXus.Utils.GxSimpleCollection<string> AV17LIST_USUARIO ;
		private GeneXus.Utils.GXBaseCollection<Sdtsdt_proyecto> AV11sdt_proyecto ;
		private Sdtsdt_proyecto AV12sdt_proyectoitem ;

		/// <summary>
		/// Standalone entry point: creates its own context and sets IsMain, so cleanup also closes
		/// the database connections this instance opened.
		/// </summary>
		public prc_act_cargar_proyectos_sdt( )
		{
			context = new GeneXus.Application.GxContext( );
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Used when called from another program: shares the caller's context, and IsMain is false
		/// so cleanup leaves the connections open for the caller.
		/// </summary>
		public prc_act_cargar_proyectos_sdt( GeneXus.Application.IGxContext context )
		{
			this.context = context;
			IsMain = false ;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Stores the inputs in fields, then runs the work synchronously. The result list is
		/// created before initialize and executePrivate, because the session restore and the cursor
		/// loops add items to it.
		/// </summary>
		public void execute( long aP0_TABL_ID ,
							 long aP1_TARE_ID ,
							 string aP2_Gx_mode ,
							 out GeneXus.Utils.GXBaseCollection<Sdtsdt_proyecto> aP3_sdt_proyecto )
		{
			this.AV8TABL_ID = aP0_TABL_ID;
			this.AV16TARE_ID = aP1_TARE_ID;
			this.Gx_mode = aP2_Gx_mode;
			this.AV11sdt_proyecto = new GeneXus.Utils.GXBaseCollection<Sdtsdt_proyecto>( context, "sdt_proyecto", "Intranetu8") ;
			initialize();
			executePrivate();
			aP3_sdt_proyecto=this.AV11sdt_proyecto;
		}

		/// <summary>
		/// Convenience form of execute that returns the list directly instead of through an out
		/// parameter.
		/// </summary>
		public GeneXus.Utils.GXBaseCollection<Sdtsdt_proyecto> executeUdp( long aP0_TABL_ID ,
																		   long aP1_TARE_ID ,
																		   string aP2_Gx_mode )
		{
			execute(aP0_TABL_ID, aP1_TARE_ID, aP2_Gx_mode, out aP3_sdt_proyecto);
			return AV11sdt_proyecto ;
		}

		/// <summary>
		/// Sets up a separate instance with the same inputs and queues its executePrivate on the
		/// thread pool, so this method returns before that query work has finished.
		/// </summary>
		public void executeSubmit( long aP0_TABL_ID ,
								   long aP1_TARE_ID ,
								   string aP2_Gx_mode ,
								   out GeneXus.Utils.GXBaseCollection<Sdtsdt_proyecto> aP3_sdt_proyecto )
		{
			prc_act_cargar_proyectos_sdt objprc_act_cargar_proyectos_sdt;
			objprc_act_cargar_proyectos_sdt = new prc_act_cargar_proyectos_sdt();
			objprc_act_cargar_proyectos_sdt.AV8TABL_ID = aP0_TABL_ID;
			objprc_act_cargar_proyectos_sdt.AV16TARE_ID = aP1_TARE_ID;
			objprc_act_cargar_proyectos_sdt.Gx_mode = aP2_Gx_mode;
			objprc_act_cargar_proyectos_sdt.AV11sdt_proyecto = new GeneXus.Utils.GXBaseCollection<Sdtsdt_proyecto>( context, "sdt_proyecto", "Intranetu8") ;
			objprc_act_cargar_proyectos_sdt.context.SetSubmitInitialConfig(context);
			objprc_act_cargar_proyectos_sdt.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objprc_act_cargar_proyectos_sdt);
			aP3_sdt_proyecto=this.AV11sdt_proyecto;
		}

		/// <summary>
		/// Runs on a thread-pool thread for executeSubmit; an exception is written to the event log
		/// and then rethrown.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_act_cargar_proyectos_sdt) stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "Design", e);
				throw e ;
			}
		}

		private void executePrivate( )
		{
			// The session user code is needed before any query, because the membership check
			// filters on it and on that user's superiors.
			AV10TABL_USUARIO = AV9WEBSESSION.Get("SES_CODIGO_USUARIO");
			// Fills AV17LIST_USUARIO with the users returned for this code; S124 later uses every
			// entry as an IN-list parameter.
			new prc_act_lista_mis_superiores(context ).execute(  AV10TABL_USUARIO,  10, ref  AV17LIST_USUARIO) ;
			// Adds the session user too, so projects assigned directly to that user also pass the
			// membership check. It also means the list is never empty when S124 runs.
			AV17LIST_USUARIO.Add(AV10TABL_USUARIO, 0);
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				// Restores the list kept by an earlier S111 run, so repeated calls in the same
				// session reuse it instead of querying again.
				AV11sdt_proyecto.FromJSonString(AV9WEBSESSION.Get("ses_sdt_proyecto_nuevo_edit"), null);
				// Reloading happens only when the session held no items; an empty or absent stored
				// list leads to a fresh read through S111.
				if ( AV11sdt_proyecto.Count == 0 )
				{
					/* Execute user subroutine: 'CARGAR' */
					S111 ();
					if (returnInSub) { cleanup(); return; }
				}
			}
			else
			{
				if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
				{
					AV11sdt_proyecto.FromJSonString(AV9WEBSESSION.Get("ses_sdt_proyecto_nuevo_edit"), null);
					if ( AV11sdt_proyecto.Count == 0 )
					{
						/* Execute user subroutine: 'CARGAR' */
						S111 ();
						if (returnInSub) { cleanup(); return; }
					}
				}
				else
				{
					// Display and delete modes show only the project already linked to the task,
					// not the full list of allowed projects.
					if ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 )
					{
						/* Using cursor P002P2 */
						pr_default.execute(0, new Object[] {AV8TABL_ID, AV16TARE_ID});
						// Status 101 ends the loop when the cursor has no row. The break after the
						// first row, together with TOP 1 in the query, means at most one item is
						// added.
						while ( (pr_default.getStatus(0) != 101) )
						{
							A122TARE_ID = P002P2_A122TARE_ID[0];
							A71TABL_ID = P002P2_A71TABL_ID[0];
							A125TARE_PROYID = P002P2_A125TARE_PROYID[0];
							n125TARE_PROYID = P002P2_n125TARE_PROYID[0];
							A618TARE_PROYNOM = P002P2_A618TARE_PROYNOM[0];
							n618TARE_PROYNOM = P002P2_n618TARE_PROYNOM[0];
							AV12sdt_proyectoitem = new Sdtsdt_proyecto(context);
							AV12sdt_proyectoitem.gxTpr_Proyid = A125TARE_PROYID;
							// The name comes from a LEFT JOIN, so a task whose project is missing
							// from ACTPROY10 still yields an item, with an empty name.
							AV12sdt_proyectoitem.gxTpr_Proynom = A618TARE_PROYNOM;
							AV11sdt_proyecto.Add(AV12sdt_proyectoitem, 0);
							break;
						}
						pr_default.close(0);
					}
					else
					{
						if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
						{
							/* Using cursor P002P3 */
							pr_default.execute(1, new Object[] {AV8TABL_ID, AV16TARE_ID});
							while ( (pr_default.getStatus(1) != 101) )
							{
								A122TARE_ID = P002P3_A122TARE_ID[0];
								A71TABL_ID = P002P3_A71TABL_ID[0];
								A125TARE_PROYID = P002P3_A125TARE_PROYID[0];
								n125TARE_PROYID = P002P3_n125TARE_PROYID[0];
								A618TARE_PROYNOM = P002P3_A618TARE_PROYNOM[0];
								n618TARE_PROYNOM = P002P3_n618TARE_PROYNOM[0];
								AV12sdt_proyectoitem = new Sdtsdt_proyecto(context);
								AV12sdt_proyectoitem.gxTpr_Proyid = A125TARE_PROYID;
								AV12sdt_proyectoitem.gxTpr_Proynom = A618TARE_PROYNOM;
								AV11sdt_proyecto.Add(AV12sdt_proyectoitem, 0);
								break;
							}
							pr_default.close(1);
						}
					}
				}
			}
			// Reached on every mode, including unknown ones, which leave the list empty.
			cleanup();
		}

		/// <summary>
		/// Reads all projects whose ProyEstReg and ProyEstado are both 'A', ordered by ProyId, and
		/// checks each one with S124.
		/// </summary>
		protected void S111( )
		{
			/* 'CARGAR' Routine */
			/* Using cursor P002P4 */
			pr_default.execute(2);
			while ( (pr_default.getStatus(2) != 101) )
			{
				A21ProyEstReg = P002P4_A21ProyEstReg[0];
				n21ProyEstReg = P002P4_n21ProyEstReg[0];
				A25ProyEstado = P002P4_A25ProyEstado[0];
				n25ProyEstado = P002P4_n25ProyEstado[0];
				A16ProyId = P002P4_A16ProyId[0];
				A457ProyClie = P002P4_A457ProyClie[0];
				n457ProyClie = P002P4_n457ProyClie[0];
				A20ProyNom = P002P4_A20ProyNom[0];
				n20ProyNom = P002P4_n20ProyNom[0];
				A463ProyEdit = P002P4_A463ProyEdit[0];
				n463ProyEdit = P002P4_n463ProyEdit[0];
				A18ProyClieId = P002P4_A18ProyClieId[0];
				n18ProyClieId = P002P4_n18ProyClieId[0];
				A17ProyAreSolId = P002P4_A17ProyAreSolId[0];
				n17ProyAreSolId = P002P4_n17ProyAreSolId[0];
				A454ProyAreSol = P002P4_A454ProyAreSol[0];
				n454ProyAreSol = P002P4_n454ProyAreSol[0];
				A476ProySolPor = P002P4_A476ProySolPor[0];
				n476ProySolPor = P002P4_n476ProySolPor[0];
				A28ProyFchSol = P002P4_A28ProyFchSol[0];
				n28ProyFchSol = P002P4_n28ProyFchSol[0];
				// S124 binds AV13ProyId as its query parameter, so this copy must be made before
				// each call.
				AV13ProyId = A16ProyId;
				/* Execute user subroutine: 'CHEKEAR SI PERTENECE' */
				S124 ();
				if ( returnInSub )
				{
					pr_default.close(2);
					returnInSub = true;
					return;
				}
				// AV15Encontrado is reset to 0 at the start of each S124 call, so only projects
				// with a matching assignment row are added.
				if ( AV15Encontrado == 1 )
				{
					AV12sdt_proyectoitem = new Sdtsdt_proyecto(context);
					// S124 may overwrite A16ProyId, but its query filters on ProyId = AV13ProyId,
					// so the value stays the same id.
					AV12sdt_proyectoitem.gxTpr_Proyid = A16ProyId;
					// The display name appends the client in brackets; for example, name "Web"
					// with client "Cli1" gives "Web [Cli1]".
					AV12sdt_proyectoitem.gxTpr_Proynom = A20ProyNom+" ["+A457ProyClie+"]";
					AV12sdt_proyectoitem.gxTpr_Proyedit = A463ProyEdit;
					AV12sdt_proyectoitem.gxTpr_Proyclieid = A18ProyClieId;
					AV12sdt_proyectoitem.gxTpr_Proyclie = A457ProyClie;
					AV12sdt_proyectoitem.gxTpr_Proyaresolid = A17ProyAreSolId;
					AV12sdt_proyectoitem.gxTpr_Proyaresol = A454ProyAreSol;
					AV12sdt_proyectoitem.gxTpr_Proysolpor = A476ProySolPor;
					AV12sdt_proyectoitem.gxTpr_Proyfchsol = A28ProyFchSol;
					AV11sdt_proyecto.Add(AV12sdt_proyectoitem, 0);
				}
				// Unlike the single-row cursors, this loop advances through every row until status
				// 101.
				pr_default.readNext(2);
			}
			pr_default.close(2);
			// Storing the JSON lets the next INS or UPD call restore this list instead of running
			// the per-project queries again.
			AV9WEBSESSION.Set("ses_sdt_proyecto_nuevo_edit", AV11sdt_proyecto.ToJSonString(false));
		}

		/// <summary>
		/// Sets AV15Encontrado to 1 when ACTPROY20 has an active row linking AV13ProyId to any user
		/// in AV17LIST_USUARIO, and to 0 otherwise.
		/// </summary>
		protected void S124( )
		{
			/* 'CHEKEAR SI PERTENECE' Routine */
			AV15Encontrado = 0;
			// Passes the constraints to the provider; getDynamicStatement reads element 1, the
			// user list, to build the SQL text for cursor 3.
			pr_default.dynParam(3, new Object[]{ new Object[]{
												A29RProyUsu ,
												AV17LIST_USUARIO ,
												A518RProyEstReg ,
												AV13ProyId ,
												A16ProyId } ,
												new int[]{
												7, 7, 10, 7, 7
												}
												} );
			/* Using cursor P002P5 */
			pr_default.execute(3, new Object[] {AV13ProyId});
			// One matching row is enough, so the loop stops after the first one.
			while ( (pr_default.getStatus(3) != 101) )
			{
				A29RProyUsu = P002P5_A29RProyUsu[0];
				A518RProyEstReg = P002P5_A518RProyEstReg[0];
				n518RProyEstReg = P002P5_n518RProyEstReg[0];
				A16ProyId = P002P5_A16ProyId[0];
				AV15Encontrado = 1;
				break;
			}
			// Closed on every call, because this routine runs once for each project row read by
			// S111.
			pr_default.close(3);
		}

		/// <summary>
		/// Runs once at the end of executePrivate. Connections are closed only for the standalone
		/// instance, because a shared context belongs to the caller.
		/// </summary>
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
		/// Creates the session handle, the empty user list and the one-element buffer arrays. Each
		/// cursor writes the current row into index 0 of these arrays, and the loops copy from
		/// there.
		/// </summary>
		public override void initialize( )
		{
			AV10TABL_USUARIO = "";
			AV9WEBSESSION = context.GetSession();
			AV17LIST_USUARIO = new GeneXus.Utils.GxSimpleCollection<string>();
			scmdbuf = "";
			P002P2_A122TARE_ID = new long[1] ;
			P002P2_A71TABL_ID = new long[1] ;
			P002P2_A125TARE_PROYID = new string[] {""} ;
			P002P2_n125TARE_PROYID = new bool[] {false} ;
			P002P2_A618TARE_PROYNOM = new string[] {""} ;
			P002P2_n618TARE_PROYNOM = new bool[] {false} ;
			A125TARE_PROYID = "";
			A618TARE_PROYNOM = "";
			AV12sdt_proyectoitem = new Sdtsdt_proyecto(context);
			P002P3_A122TARE_ID = new long[1] ;
			P002P3_A71TABL_ID = new long[1] ;
			P002P3_A125TARE_PROYID = new string[] {""} ;
			P002P3_n125TARE_PROYID = new bool[] {false} ;
			P002P3_A618TARE_PROYNOM = new string[] {""} ;
			P002P3_n618TARE_PROYNOM = new bool[] {false} ;
			P002P4_A21ProyEstReg = new string[] {""} ;
			P002P4_n21ProyEstReg = new bool[] {false} ;
			P002P4_A25ProyEstado = new string[] {""} ;
			P002P4_n25ProyEstado = new bool[] {false} ;
			P002P4_A16ProyId = new string[] {""} ;
			P002P4_A457ProyClie = new string[] {""} ;
			P002P4_n457ProyClie = new bool[] {false} ;
			P002P4_A20ProyNom = new string[] {""} ;
			P002P4_n20ProyNom = new bool[] {false} ;
			P002P4_A463ProyEdit = new string[] {""} ;
			P002P4_n463ProyEdit = new bool[] {false} ;
			P002P4_A18ProyClieId = new long[1] ;
			P002P4_n18ProyClieId = new bool[] {false} ;
			P002P4_A17ProyAreSolId = new long[1] ;
			P002P4_n17ProyAreSolId = new bool[] {false} ;
			P002P4_A454ProyAreSol = new string[] {""} ;
			P002P4_n454ProyAreSol = new bool[] {false} ;
			P002P4_A476ProySolPor = new string[] {""} ;
			P002P4_n476ProySolPor = new bool[] {false} ;
			P002P4_A28ProyFchSol = new DateTime[] {DateTime.MinValue} ;
			P002P4_n28ProyFchSol = new bool[] {false} ;
			A21ProyEstReg = "";
			A25ProyEstado = "";
			A16ProyId = "";
			A457ProyClie = "";
			A20ProyNom = "";
			A463ProyEdit = "";
			A454ProyAreSol = "";
			A476ProySolPor = "";
			A28ProyFchSol = DateTime.MinValue;
			AV13ProyId = "";
			A29RProyUsu = "";
			A518RProyEstReg = "";
			P002P5_A29RProyUsu = new string[] {""} ;
			P002P5_A518RProyEstReg = new string[] {""} ;
			P002P5_n518RProyEstReg = new bool[] {false} ;
			P002P5_A16ProyId = new string[] {""} ;
			// The order of each inner array must match the buf positions used in getResults. For
			// example, cursor 2 writes the ProyFchSol date to buf[19], which is
			// P002P4_A28ProyFchSol.
			pr_default = new GeneXus.Data.NTier.DataStoreProvider(context, new prc_act_cargar_proyectos_sdt__default(),
				new Object[][] {
					new Object[] {
					P002P2_A122TARE_ID, P002P2_A71TABL_ID, P002P2_A125TARE_PROYID, P002P2_n125TARE_PROYID, P002P2_A618TARE_PROYNOM, P002P2_n618TARE_PROYNOM
					}
					, new Object[] {
					P002P3_A122TARE_ID, P002P3_A71TABL_ID, P002P3_A125TARE_PROYID, P002P3_n125TARE_PROYID, P002P3_A618TARE_PROYNOM, P002P3_n618TARE_PROYNOM
					}
					, new Object[] {
					P002P4_A21ProyEstReg, P002P4_n21ProyEstReg, P002P4_A25ProyEstado, P002P4_n25ProyEstado, P002P4_A16ProyId, P002P4_A457ProyClie, P002P4_n457ProyClie, P002P4_A20ProyNom, P002P4_n20ProyNom, P002P4_A463ProyEdit,
					P002P4_n463ProyEdit, P002P4_A18ProyClieId, P002P4_n18ProyClieId, P002P4_A17ProyAreSolId, P002P4_n17ProyAreSolId, P002P4_A454ProyAreSol, P002P4_n454ProyAreSol, P002P4_A476ProySolPor, P002P4_n476ProySolPor, P002P4_A28ProyFchSol,
					P002P4_n28ProyFchSol
					}
					, new Object[] {
					P002P5_A29RProyUsu, P002P5_A518RProyEstReg, P002P5_n518RProyEstReg, P002P5_A16ProyId
					}
				}
			);
			/* Execute Start event if defined. */
			context.Gx_err = 0;
		}

	}

	/// <summary>
	/// Holds the SQL and the parameter and result mappings for cursors 0 to 3, which the procedure
	/// selects by index.
	/// </summary>
	public class prc_act_cargar_proyectos_sdt__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			// The array position of each cursor is the index passed to execute, getStatus,
			// readNext and close in the procedure.
			return new GeneXus.Data.NTier.Cursor[] {
				new GeneXus.Data.NTier.ForEachCursor(def[0])
				,new GeneXus.Data.NTier.ForEachCursor(def[1])
				,new GeneXus.Data.NTier.ForEachCursor(def[2])
				,new GeneXus.Data.NTier.ForEachCursor(def[3])
			};
		}

		protected Object[] conditional_P002P5( GeneXus.Application.IGxContext context ,
											   GeneXus.Utils.GxSimpleCollection<string> AV17LIST_USUARIO )
		{
			System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
			string scmdbuf;
			System.Collections.Generic.List<Object[]> GXv_Object1 = new System.Collections.Generic.List<Object[]>();
			scmdbuf = "SELECT [RProyUsu], [RProyEstReg], [ProyId] FROM [ACTPROY20]";
			sWhereString.Append(" WHERE ([ProyId] = @AV13ProyId)");
			// An empty list gives a condition that matches no row, so no project would count as
			// found.
			if ( AV17LIST_USUARIO.Count == 0 )
			{
				sWhereString.Append(" and (1 = 0)");
			}
			else
			{
				sWhereString.Append(" and ([RProyUsu] IN (");
				// The collection is indexed from 1 here, and the same i numbers both the parameter
				// name and its value.
				for ( int i = 1 ; i <= AV17LIST_USUARIO.Count ; i++ )
				{
					sWhereString.Append((i > 1 ? ", " : "")+"@AV17LIST_USUARIO"+i);
					GXv_Object1.Add(new Object[] {"@AV17LIST_USUARIO"+i, AV17LIST_USUARIO.Item(i)});
				}
				sWhereString.Append("))");
			}
			// Only active assignment rows count.
			sWhereString.Append(" and ([RProyEstReg] = 'A')");
			scmdbuf = scmdbuf + sWhereString.ToString();
			scmdbuf = scmdbuf + " ORDER BY [ProyId], [RProyUsu]";
			return new Object[] {scmdbuf, GXv_Object1.ToArray()};
		}

		/// <summary>
		/// Only cursor 3 has SQL built at run time; the other cursors fall through to the base
		/// class.
		/// </summary>
		public override Object[] getDynamicStatement( int cursor ,
													  GeneXus.Application.IGxContext context ,
													  Object[] dynConstraints )
		{
			switch ( cursor )
			{
				case 3 :
					return conditional_P002P5(context, (GeneXus.Utils.GxSimpleCollection<string>)dynConstraints[1] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		/// <summary>
		/// Static, so the definitions are built on the first call and reused by every later
		/// instance.
		/// </summary>
		private static GeneXus.Data.NTier.CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP002P2;
				// Both task keys are bound as Decimal(10,0), matching the long values set in
				// setParameters.
				prmP002P2 = new Object[] {
				new Object[] {"@AV8TABL_ID",System.Data.SqlDbType.Decimal,10,0} ,
				new Object[] {"@AV16TARE_ID",System.Data.SqlDbType.Decimal,10,0}
				};
				Object[] prmP002P3;
				prmP002P3 = new Object[] {
				new Object[] {"@AV8TABL_ID",System.Data.SqlDbType.Decimal,10,0} ,
				new Object[] {"@AV16TARE_ID",System.Data.SqlDbType.Decimal,10,0}
				};
				Object[] prmP002P4;
				prmP002P4 = new Object[] {
				};
				// Only the project id is declared here; the user parameters are added by
				// conditional_P002P5 for each call.
				Object[] prmP002P5;
				prmP002P5 = new Object[] {
				new Object[] {"@AV13ProyId",System.Data.SqlDbType.NVarChar,20,0}
				};
				// P002P4 takes no parameters and filters on fixed status values. P002P5 gets its
				// SQL text from getDynamicStatement.
				def = new GeneXus.Data.NTier.CursorDef[] {
					new GeneXus.Data.NTier.CursorDef("P002P2", "SELECT TOP 1 T1.[TARE_ID], T1.[TABL_ID], T1.[TARE_PROYID] AS TARE_PROYID, T2.[ProyNom] AS TARE_PROYNOM FROM ([TMTAREAS10] T1 LEFT JOIN [ACTPROY10] T2 ON T2.[ProyId] = T1.[TARE_PROYID]) WHERE T1.[TABL_ID] = @AV8TABL_ID and T1.[TARE_ID] = @AV16TARE_ID ORDER BY T1.[TABL_ID], T1.[TARE_ID] ",false, GeneXus.Data.NTier.GxErrorMask.GX_NOMASK | GeneXus.Data.NTier.GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002P2,1, GeneXus.Data.NTier.GxCacheFrequency.OFF ,false,true )
					,new GeneXus.Data.NTier.CursorDef("P002P3", "SELECT TOP 1 T1.[TARE_ID], T1.[TABL_ID], T1.[TARE_PROYID] AS TARE_PROYID, T2.[ProyNom] AS TARE_PROYNOM FROM ([TMTAREAS10] T1 LEFT JOIN [ACTPROY10] T2 ON T2.[ProyId] = T1.[TARE_PROYID]) WHERE T1.[TABL_ID] = @AV8TABL_ID and T1.[TARE_ID] = @AV16TARE_ID ORDER BY T1.[TABL_ID], T1.[TARE_ID] ",false, GeneXus.Data.NTier.GxErrorMask.GX_NOMASK | GeneXus.Data.NTier.GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002P3,1, GeneXus.Data.NTier.GxCacheFrequency.OFF ,false,true )
					,new GeneXus.Data.NTier.CursorDef("P002P4", "SELECT [ProyEstReg], [ProyEstado], [ProyId], [ProyClie], [ProyNom], [ProyEdit], [ProyClieId], [ProyAreSolId], [ProyAreSol], [ProySolPor], [ProyFchSol] FROM [ACTPROY10] WHERE ([ProyEstReg] = 'A') AND ([ProyEstado] = 'A') ORDER BY [ProyId] ",false, GeneXus.Data.NTier.GxErrorMask.GX_NOMASK | GeneXus.Data.NTier.GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002P4,100, GeneXus.Data.NTier.GxCacheFrequency.OFF ,false,false )
					,new GeneXus.Data.NTier.CursorDef("P002P5", "scmdbuf",false, GeneXus.Data.NTier.GxErrorMask.GX_NOMASK | GeneXus.Data.NTier.GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002P5,1, GeneXus.Data.NTier.GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		/// <summary>
		/// Copies the current row into the buffers registered in initialize. Each nullable column
		/// is followed by a wasNull flag in the next buf slot.
		/// </summary>
		public void getResults( int cursor ,
								GeneXus.Data.NTier.IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				// Cursors 0 and 1 return the same columns, so they share one mapping.
				case 0 :
				case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((string[]) buf[4])[0] = rslt.getVarchar(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					return;
				// The two status columns are read as one-character strings; ProyId has no null
				// flag.
				case 2 :
					((string[]) buf[0])[0] = rslt.getString(1, 1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 1);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getVarchar(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((bool[]) buf[6])[0] = rslt.wasNull(4);
					((string[]) buf[7])[0] = rslt.getVarchar(5);
					((bool[]) buf[8])[0] = rslt.wasNull(5);
					((string[]) buf[9])[0] = rslt.getVarchar(6);
					((bool[]) buf[10])[0] = rslt.wasNull(6);
					((long[]) buf[11])[0] = rslt.getLong(7);
					((bool[]) buf[12])[0] = rslt.wasNull(7);
					((long[]) buf[13])[0] = rslt.getLong(8);
					((bool[]) buf[14])[0] = rslt.wasNull(8);
					((string[]) buf[15])[0] = rslt.getVarchar(9);
					((bool[]) buf[16])[0] = rslt.wasNull(9);
					((string[]) buf[17])[0] = rslt.getVarchar(10);
					((bool[]) buf[18])[0] = rslt.wasNull(10);
					((DateTime[]) buf[19])[0] = rslt.getGXDate(11);
					((bool[]) buf[20])[0] = rslt.wasNull(11);
					return;
				// Only RProyEstReg has a null flag; the procedure uses this row just to set the
				// found flag.
				case 3 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getString(2, 1);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getVarchar(3);
					return;
			}
		}

		/// <summary>
		/// Cursor 2 has no parameters, so it has no case here.
		/// </summary>
		public void setParameters( int cursor ,
								   GeneXus.Data.NTier.IFieldSetter stmt ,
								   Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
				case 1 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				// Only the project id is bound here; the user values travel in the parameter list
				// returned by conditional_P002P5.
				case 3 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
			}
		}

	}

}
