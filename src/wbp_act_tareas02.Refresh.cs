/*
               File: WBP_ACT_TAREAS02
        Description: Tareas
*/
using System;
using System.IO;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.XML;
using GeneXus.Http;
using GeneXus.Encryption;
#pragma warning disable CC0091
namespace GeneXus.Programs {
	public partial class wbp_act_tareas02 : GXDataArea
	{
		/// <summary>
		/// Rebuilds the members grid (grid 36) from cursor 0, filtered by AV22TABL_ID. Setup runs
		/// first: formulas, clearing multi-value controls, grid properties and the optional web
		/// component. Rows are then loaded until the cursor stops, and WB1J0 runs last.
		/// </summary>
		protected void RF1J2( )
		{
			this.initialize_formulas( ) ;
			 
			this.clear_multi_value_controls(); 
			// On an Ajax call the rows already in the container are removed first, so the refresh
			// starts from an empty grid rather than adding to the old rows.
			if ( this.isAjaxCallMode( ) )
			{
				GridmiembrosContainer.ClearRows();
			}
			// wbStart and wbEnd bracket the grid output with the grid's own number, 36, the same
			// number used in the nGXsfl_36 field names.
			wbStart = 36;
			E191J2 ();
			nGXsfl_36_idx = 1;
			// The row index is turned into a four-character, zero-padded suffix, so index 1
			// becomes "0001".
			sGXsfl_36_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_36_idx, 4, 0), 4, "0");
			SubsflControlProps_362( ) ;
			bGXsfl_36_Refreshing = true;
			GridmiembrosContainer.AddObjectProperty("GridName", "Gridmiembros");
			GridmiembrosContainer.AddObjectProperty("CmpContext", "");
			GridmiembrosContainer.AddObjectProperty("InMasterPage", "false");
			GridmiembrosContainer.AddObjectProperty("Class", "css_fs_miembros");
			GridmiembrosContainer.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( 1, 4, 0, ".", "")));
			GridmiembrosContainer.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( 2, 4, 0, ".", "")));
			GridmiembrosContainer.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( subGridmiembros_Backcolorstyle, 1, 0, ".", "")));
			// The page size comes from subGridmiembros_fnc_Recordsperpage, which as shown returns
			// -1.
			GridmiembrosContainer.PageSize = subGridmiembros_fnc_Recordsperpage( ) ;
			// The web component is started only when no redirect is pending, nUserReturn is not 1,
			// and a component name is set in WebComp_Wc_Component. If the name is empty, the
			// component is skipped.
			if ( ( ! context.WillRedirect( ) && context.nUserReturn != 1 ) && ( StringUtil.Len( WebComp_Wc_Component) != 0 ) )
			{
				WebComp_Wc.componentstart();
			}
			// The gxdyncontrolsrefreshing flag is raised only for the duration of
			// fix_multi_value_controls and lowered right after it.
			gxdyncontrolsrefreshing = true;
			fix_multi_value_controls( ) ;
			gxdyncontrolsrefreshing = false;
			if ( ( ! context.WillRedirect( ) && context.nUserReturn != 1 ) )
			{
				SubsflControlProps_362( ) ;
				/* Using cursor H001J2 */
				pr_default.execute(0, new Object[] {AV22TABL_ID});
				// Each pass handles one fetched row, and the loop ends when the cursor reports
				// status 101. If no rows match, the body never runs and only the close and WB1J0
				// follow.
				while ( (pr_default.getStatus(0) != 101) )
				{
					// Values are copied from the first element of the cursor's buffers into the
					// page fields. Each n-prefixed field travels with its value.
					A82TABL_PERM_EST = H001J2_A82TABL_PERM_EST[0] ;
					n82TABL_PERM_EST = H001J2_n82TABL_PERM_EST[0] ;
					A71TABL_ID = H001J2_A71TABL_ID[0] ;
					A565TABL_PERM_INICIALES = H001J2_A565TABL_PERM_INICIALES[0] ;
					A567TABL_PERM_NOMCOM = H001J2_A567TABL_PERM_NOMCOM[0] ;
					// The cell markup puts the full name in the title attribute and the initials
					// as the visible text, so hovering shows the name behind the initials.
					A572TABL_USU_PERM_HTML = "<div class=\"css_tbl_miembros\" title=\"" + A567TABL_PERM_NOMCOM + " \"> " + A565TABL_PERM_INICIALES + " </div>" ;
					// The row event runs after every field for the row is assigned, so it sees the
					// current member's values.
					E201J2 ();
					pr_default.readNext(0);
				}
				pr_default.close(0);
				wbEnd = 36;
				WB1J0( ) ;
			}
			bGXsfl_36_Refreshing = true;
		}

		protected void send_integrity_lvl_hashes1J2( )
		{
		}

		/// <summary>
		/// Rebuilds the states grid (grid 47) from cursor 1 with the same AV22TABL_ID filter. It
		/// follows the same setup, load and WB1J0 sequence as RF1J2, and each row's values are left
		/// in the shared A-fields.
		/// </summary>
		protected void RF1J3( )
		{
			this.initialize_formulas( ) ;
			 
			this.clear_multi_value_controls(); 
			if ( this.isAjaxCallMode( ) )
			{
				GridestadosContainer.ClearRows();
			}
			wbStart = 47;
			nGXsfl_47_idx = 1;
			sGXsfl_47_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_47_idx, 4, 0), 4, "0");
			SubsflControlProps_473( ) ;
			bGXsfl_47_Refreshing = true;
			GridestadosContainer.AddObjectProperty("GridName", "Gridestados");
			GridestadosContainer.AddObjectProperty("CmpContext", "");
			GridestadosContainer.AddObjectProperty("InMasterPage", "false");
			GridestadosContainer.AddObjectProperty("Class", "FreeStyleGrid");
			GridestadosContainer.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( 1, 4, 0, ".", "")));
			GridestadosContainer.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( 2, 4, 0, ".", "")));
			GridestadosContainer.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( subGridestados_Backcolorstyle, 1, 0, ".", "")));
			GridestadosContainer.PageSize = subGridestados_fnc_Recordsperpage( ) ;
			gxdyncontrolsrefreshing = true;
			fix_multi_value_controls( ) ;
			gxdyncontrolsrefreshing = false;
			if ( ( ! context.WillRedirect( ) && context.nUserReturn != 1 ) )
			{
				SubsflControlProps_473( ) ;
				/* Using cursor H001J3 */
				pr_default.execute(1, new Object[] {AV22TABL_ID});
				while ( (pr_default.getStatus(1) != 101) )
				{
					// A74TABL_EST_ID and A71TABL_ID stay set after this assignment. RF1J4 later
					// passes them to its own cursor, so the tasks it loads belong to whichever
					// state row these fields hold at that moment.
					A74TABL_EST_ID = H001J3_A74TABL_EST_ID[0] ;
					A545TABL_EST_TIPO = H001J3_A545TABL_EST_TIPO[0] ;
					n545TABL_EST_TIPO = H001J3_n545TABL_EST_TIPO[0] ;
					A71TABL_ID = H001J3_A71TABL_ID[0] ;
					A77TABL_EST_EST = H001J3_A77TABL_EST_EST[0] ;
					n77TABL_EST_EST = H001J3_n77TABL_EST_EST[0] ;
					A76TABL_EST_ORDEN = H001J3_A76TABL_EST_ORDEN[0] ;
					n76TABL_EST_ORDEN = H001J3_n76TABL_EST_ORDEN[0] ;
					A544TABL_EST_NUEVO_REG = H001J3_A544TABL_EST_NUEVO_REG[0] ;
					n544TABL_EST_NUEVO_REG = H001J3_n544TABL_EST_NUEVO_REG[0] ;
					A75TABL_EST_NOMBRE = H001J3_A75TABL_EST_NOMBRE[0] ;
					n75TABL_EST_NOMBRE = H001J3_n75TABL_EST_NOMBRE[0] ;
					// E231J3 runs once per state row, after all of that row's fields are assigned.
					E231J3 ();
					pr_default.readNext(1);
				}
				pr_default.close(1);
				wbEnd = 47;
				WB1J0( ) ;
			}
			bGXsfl_47_Refreshing = true;
		}

		protected void send_integrity_lvl_hashes1J3( )
		{
			// Emits a hidden field named after the row suffix. Its value is a signed token built
			// from that suffix and the state id formatted with the ten-position mask "ZZZZZZZZZ9".
			GxWebStd.gx_hidden_field( context, "gxhash_TABL_EST_ID_"+sGXsfl_47_idx, GetSecureSignedToken( sGXsfl_47_idx, context.localUtil.Format( A74TABL_EST_ID, "ZZZZZZZZZ9"), context));
		}

		/// <summary>
		/// Rebuilds the tasks grid (grid 62) from cursor 2. Its rows are filtered by board, user
		/// code and state, so the grid depends on the state row currently held in the A-fields.
		/// </summary>
		protected void RF1J4( )
		{
			this.initialize_formulas( ) ;
			 
			this.clear_multi_value_controls(); 
			if ( this.isAjaxCallMode( ) )
			{
				GridtareasContainer.ClearRows();
			}
			wbStart = 62;
			nGXsfl_62_idx = 1;
			// The outer grid's suffix is appended to the task row suffix. For example, task row 1
			// inside state row 3 gives "0001" + "0003" = "00010003", which keeps the control names
			// of the nested grids distinct.
			sGXsfl_62_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_62_idx, 4, 0), 4, "0")+sGXsfl_47_idx;
			SubsflControlProps_624( ) ;
			bGXsfl_62_Refreshing = true;
			GridtareasContainer.AddObjectProperty("GridName", "Gridtareas");
			GridtareasContainer.AddObjectProperty("CmpContext", "");
			GridtareasContainer.AddObjectProperty("InMasterPage", "false");
			GridtareasContainer.AddObjectProperty("Class", "FreeStyleGrid");
			GridtareasContainer.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( 1, 4, 0, ".", "")));
			GridtareasContainer.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( 2, 4, 0, ".", "")));
			GridtareasContainer.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( subGridtareas_Backcolorstyle, 1, 0, ".", "")));
			GridtareasContainer.PageSize = subGridtareas_fnc_Recordsperpage( ) ;
			gxdyncontrolsrefreshing = true;
			fix_multi_value_controls( ) ;
			gxdyncontrolsrefreshing = false;
			if ( ( ! context.WillRedirect( ) && context.nUserReturn != 1 ) )
			{
				SubsflControlProps_624( ) ;
				/* Using cursor H001J4 */
				pr_default.execute(2, new Object[] {A71TABL_ID, AV31UseCod, A74TABL_EST_ID});
				while ( (pr_default.getStatus(2) != 101) )
				{
					A123TARE_ESTADO = H001J4_A123TARE_ESTADO[0] ;
					n123TARE_ESTADO = H001J4_n123TARE_ESTADO[0] ;
					A137TARE_USUCONS = H001J4_A137TARE_USUCONS[0] ;
					A122TARE_ID = H001J4_A122TARE_ID[0] ;
					A598TARE_DESCRIPCION = H001J4_A598TARE_DESCRIPCION[0] ;
					n598TARE_DESCRIPCION = H001J4_n598TARE_DESCRIPCION[0] ;
					A597TARE_NRO_ACT = H001J4_A597TARE_NRO_ACT[0] ;
					n597TARE_NRO_ACT = H001J4_n597TARE_NRO_ACT[0] ;
					A128TARE_FECHA_SOL = H001J4_A128TARE_FECHA_SOL[0] ;
					n128TARE_FECHA_SOL = H001J4_n128TARE_FECHA_SOL[0] ;
					A596TARE_USUARIO_APEPAT = H001J4_A596TARE_USUARIO_APEPAT[0] ;
					n596TARE_USUARIO_APEPAT = H001J4_n596TARE_USUARIO_APEPAT[0] ;
					A595TARE_USUARIO_NOM = H001J4_A595TARE_USUARIO_NOM[0] ;
					n595TARE_USUARIO_NOM = H001J4_n595TARE_USUARIO_NOM[0] ;
					// Builds three badges for the task. The first shows the creator's initials,
					// taken from the first character of the name and of the surname, with the full
					// name as the title. The second shows the request date as day/month, each part
					// formatted to width 2, with the full date as the title. The third shows the
					// count of activities done, formatted to width 6.
					A594TARE_DATOS_HTML = "<div class=\"css_act_badge\"><span class=\"js-badges\"><div class=\"css_act_badge is-icon-only\" title=\"Tarea creada por: " + StringUtil.Trim( A595TARE_USUARIO_NOM) + " " + StringUtil.Trim( A596TARE_USUARIO_APEPAT) + "\"><span class=\"badge-icon icon-sm fa fa-user\"></span><span class=\"badge-text\">" + StringUtil.Substring( A595TARE_USUARIO_NOM, 1, 1) + StringUtil.Substring( A596TARE_USUARIO_APEPAT, 1, 1) + "</span></div><div class=\"css_act_badge is-icon-only\" title=\"Fecha de solicitud: " + context.localUtil.DToC( A128TARE_FECHA_SOL, 2, "/") + "\"><span class=\"badge-icon icon-sm fa fa-calendar\"></span><span class=\"badge-text\">" + StringUtil.Str( DateTimeUtil.Day( A128TARE_FECHA_SOL), 2, 0) + "/" + StringUtil.Str( DateTimeUtil.Month( A128TARE_FECHA_SOL), 2, 0) + "</span></div><div class=\"css_act_badge is-due-future\" title=\"Actividades realizadas\"><span class=\"badge-icon icon-sm fa fa-list\"></span><span class=\"badge-text\">" + StringUtil.Str( A597TARE_NRO_ACT, 6, 0) + "</span></div></span><span class=\"custom-field-front-badges js-custom-field-badges\"><span></span></span><span class=\"js-plugin-badges\"><span></span></span></div>" ;
					// E241J4 runs once per task row, after the badge markup is built.
					E241J4 ();
					pr_default.readNext(2);
				}
				pr_default.close(2);
				wbEnd = 62;
				WB1J0( ) ;
			}
			bGXsfl_62_Refreshing = true;
		}

		protected void send_integrity_lvl_hashes1J4( )
		{
			// Works like the states hash: a hidden field named with the combined task suffix
			// carries a signed token over the formatted task id.
			GxWebStd.gx_hidden_field( context, "gxhash_TARE_ID_"+sGXsfl_62_idx, GetSecureSignedToken( sGXsfl_62_idx, context.localUtil.Format( A122TARE_ID, "ZZZZZZZZZ9"), context));
		}

		/// <summary>
		/// Refreshes the destination-states grid (grid 104). It opens no cursor here; E221J5 is
		/// called once instead of once per row.
		/// </summary>
		protected void RF1J5( )
		{
			this.initialize_formulas( ) ;
			 
			this.clear_multi_value_controls(); 
			if ( this.isAjaxCallMode( ) )
			{
				GridestadosdestinoContainer.ClearRows();
			}
			wbStart = 104;
			nGXsfl_104_idx = 1;
			sGXsfl_104_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_104_idx, 4, 0), 4, "0");
			SubsflControlProps_1045( ) ;
			bGXsfl_104_Refreshing = true;
			GridestadosdestinoContainer.AddObjectProperty("GridName", "Gridestadosdestino");
			GridestadosdestinoContainer.AddObjectProperty("CmpContext", "");
			GridestadosdestinoContainer.AddObjectProperty("InMasterPage", "false");
			GridestadosdestinoContainer.AddObjectProperty("Class", "FreeStyleGrid");
			GridestadosdestinoContainer.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( 1, 4, 0, ".", "")));
			GridestadosdestinoContainer.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( 2, 4, 0, ".", "")));
			GridestadosdestinoContainer.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( subGridestadosdestino_Backcolorstyle, 1, 0, ".", "")));
			GridestadosdestinoContainer.PageSize = subGridestadosdestino_fnc_Recordsperpage( ) ;
			// When the members grid is flagged as on its last page, its first-record offset is
			// recomputed as record count minus records per page. Both functions return -1, so the
			// result is -1 - (-1) = 0. That value is sent as a hidden field and also stored on the
			// members container.
			if ( subGridmiembros_Islastpage != 0 )
			{
				GRIDMIEMBROS_nFirstRecordOnPage = (long)(subGridmiembros_fnc_Recordcount( )-subGridmiembros_fnc_Recordsperpage( ));
				GxWebStd.gx_hidden_field( context, "GRIDMIEMBROS_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( GRIDMIEMBROS_nFirstRecordOnPage, 15, 0, ".", "")));
				GridmiembrosContainer.AddObjectProperty("GRIDMIEMBROS_nFirstRecordOnPage", GRIDMIEMBROS_nFirstRecordOnPage);
			}
			gxdyncontrolsrefreshing = true;
			fix_multi_value_controls( ) ;
			gxdyncontrolsrefreshing = false;
			if ( ( ! context.WillRedirect( ) && context.nUserReturn != 1 ) )
			{
				SubsflControlProps_1045( ) ;
				// E221J5 runs only when no redirect is pending and nUserReturn is not 1, the same
				// condition the cursor-based grids use for their loads.
				E221J5 ();
				wbEnd = 104;
				WB1J0( ) ;
			}
			bGXsfl_104_Refreshing = true;
		}

		protected void send_integrity_lvl_hashes1J5( )
		{
		}

		/// <summary>
		/// Every paging function for the four grids (page count, record count, records per page,
		/// current page) returns -1 as shown.
		/// </summary>
		protected int subGridmiembros_fnc_Pagecount( )
		{
			return -1;
		}

		protected int subGridmiembros_fnc_Recordcount( )
		{
			return -1;
		}

		protected int subGridmiembros_fnc_Recordsperpage( )
		{
			return -1;
		}

		protected int subGridmiembros_fnc_Currentpage( )
		{
			return -1;
		}

		protected int subGridestados_fnc_Pagecount( )
		{
			return -1;
		}

		protected int subGridestados_fnc_Recordcount( )
		{
			return -1;
		}

		protected int subGridestados_fnc_Recordsperpage( )
		{
			return -1;
		}

		protected int subGridestados_fnc_Currentpage( )
		{
			return -1;
		}

		protected int subGridtareas_fnc_Pagecount( )
		{
			return -1;
		}

		protected int subGridtareas_fnc_Recordcount( )
		{
			return -1;
		}

		protected int subGridtareas_fnc_Recordsperpage( )
		{
			return -1;
		}

		protected int subGridtareas_fnc_Currentpage( )
		{
			return -1;
		}

		protected int subGridestadosdestino_fnc_Pagecount( )
		{
			return -1;
		}

		protected int subGridestadosdestino_fnc_Recordcount( )
		{
			return -1;
		}

		protected int subGridestadosdestino_fnc_Recordsperpage( )
		{
			return -1;
		}

		protected int subGridestadosdestino_fnc_Currentpage( )
		{
			return -1;
		}

		/// <summary>
		/// Sets the program description and clears the context error code before the Start event
		/// runs.
		/// </summary>
		protected void before_start_formulas( )
		{
			AV35Pgmdesc = "Tareas";
			context.Gx_err = 0;
		}

		protected void STRUP1J0( )
		{
			/* Before Start, stand alone formulas. */
			before_start_formulas( ) ;
			// wbGlbDoneStart is 0 while the Start event E181J2 runs and becomes 1 once it
			// finishes.
			context.wbGlbDoneStart = 0;
			/* Execute user event: Start */
			E181J2 ();
			context.wbGlbDoneStart = 1;
			// Only a POST reads the posted grid row counts, hidden variables and form fields back
			// into the page. Any other method runs dynload_actions instead.
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
				// The row counts for grids 36, 47 and 104 are parsed as numbers using the
				// separators passed to CToN. The tasks grid has no count of its own read here.
				nRC_GXsfl_36 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_36"), ".", ","));
				nRC_GXsfl_47 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_47"), ".", ","));
				nRC_GXsfl_104 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_104"), ".", ","));
				/* Read variables values. */
				Gx_mode = cgiGet( "vMODE");
				/* Read hidden variables. */
				AV18TABL_COLOR = cgiGet( "vTABL_COLOR");
				AV21TABL_FECHA_VISUALIZACION = context.localUtil.CToD( cgiGet( "vTABL_FECHA_VISUALIZACION"), 0);
				AV24TABL_USUARIO = cgiGet( "vTABL_USUARIO");
				AV19TABL_DESCRIPCION = cgiGet( "vTABL_DESCRIPCION");
				AV23TABL_NOMBRE = cgiGet( "vTABL_NOMBRE");
				AV22TABL_ID = (long)(context.localUtil.CToN( cgiGet( "vTABL_ID"), ".", ","));
				AV20TABL_EST_ID = (long)(context.localUtil.CToN( cgiGet( "vTABL_EST_ID"), ".", ","));
				// The posted role must lie between 0 and 9999. A value outside that range, such as
				// 12345, adds the GXM_badnum message, moves focus to the field, sets wbErr and
				// stores 0 instead.
				if ( ( context.localUtil.CToN( cgiGet( edtavGx_tare_tipo_rol_Internalname), ".", ",") < 0) || ( context.localUtil.CToN( cgiGet( edtavGx_tare_tipo_rol_Internalname), ".", ",") > 9999) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vGX_TARE_TIPO_ROL");
					GX_FocusControl = edtavGx_tare_tipo_rol_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					Gx_TARE_TIPO_ROL = 0;
					AssignAttri("", false, "Gx_TARE_TIPO_ROL", StringUtil.LTrimStr( Gx_TARE_TIPO_ROL, 4, 0));
				}
				else
				{
					Gx_TARE_TIPO_ROL = (short)(context.localUtil.CToN( cgiGet( edtavGx_tare_tipo_rol_Internalname), ".", ","));
					AssignAttri("", false, "Gx_TARE_TIPO_ROL", StringUtil.LTrimStr( Gx_TARE_TIPO_ROL, 4, 0));
				}
				Gx_TARE_DESCRIPCION = cgiGet( edtavGx_tare_descripcion_Internalname);
				AssignAttri("", false, "Gx_TARE_DESCRIPCION", Gx_TARE_DESCRIPCION);
				// Both task id fields are checked against 0 to 9999999999. Any value outside that
				// range is handled the same way: message, focus, wbErr and a value of 0.
				if ( ( context.localUtil.CToN( cgiGet( edtavGx_tare_id_Internalname), ".", ",") < 0) || ( context.localUtil.CToN( cgiGet( edtavGx_tare_id_Internalname), ".", ",") > 9999999999L) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vGX_TARE_ID");
					GX_FocusControl = edtavGx_tare_id_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					Gx_TARE_ID = 0;
					AssignAttri("", false, "Gx_TARE_ID", StringUtil.LTrimStr( Gx_TARE_ID, 10, 0));
				}
				else
				{
					Gx_TARE_ID = (long)(context.localUtil.CToN( cgiGet( edtavGx_tare_id_Internalname), ".", ","));
					AssignAttri("", false, "Gx_TARE_ID", StringUtil.LTrimStr( Gx_TARE_ID, 10, 0));
				}
				if ( ( context.localUtil.CToN( cgiGet( edtavTare_id_Internalname), ".", ",") < 0) || ( context.localUtil.CToN( cgiGet( edtavTare_id_Internalname), ".", ",") > 9999999999L) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vTARE_ID");
					GX_FocusControl = edtavTare_id_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV26TARE_ID = 0;
					AssignAttri("", false, "AV26TARE_ID", StringUtil.LTrimStr( AV26TARE_ID, 10, 0));
				}
				else
				{
					AV26TARE_ID = (long)(context.localUtil.CToN( cgiGet( edtavTare_id_Internalname), ".", ","));
					AssignAttri("", false, "AV26TARE_ID", StringUtil.LTrimStr( AV26TARE_ID, 10, 0));
				}
				AV31UseCod = cgiGet( edtavUsecod_Internalname);
				AssignAttri("", false, "AV31UseCod", AV31UseCod);
				// GXKey is obtained by decrypting the GX_SESSION_ID cookie with the server key.
				GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
			}
			else
			{
				dynload_actions( ) ;
			}
		}

		/// <summary>
		/// Runs only the Start event. Unlike STRUP1J0, it reads no request values.
		/// </summary>
		protected void GXStart( )
		{
			/* Execute user event: Start */
			E181J2 ();
			if (returnInSub) return;
		}
	}
}
