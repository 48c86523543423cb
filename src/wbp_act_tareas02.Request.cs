/*
 * Handles one web request for the wbp_act_tareas02 page, which shows a board's members, its state
 * columns with their nested tasks, and a dialog listing destination states. webExecute sets the
 * order: PA1J2 reads the query parameters, STRUP1J0 starts the page, EVT1J2 sends a posted event
 * to its handler, and the RF routines load the grids row by row through the sendrow routines.
 * After loading, WB1J0 writes the whole form once. Grid rows are addressed by indexes held both as
 * numbers and as four-digit strings, which the SubsflControlProps routines append to control
 * names. wbp_act_tareas02__default holds the three queries: active members, active states, and a
 * user's tasks in one state.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
	public partial class wbp_act_tareas02 : GXDataArea
	{
		/// <summary>
		/// One request: parameters, Start, the posted event (POST only), the grids' load, the form.
		/// A redirect from Start or from the event ends the request with no HTML.
		/// </summary>
		public override void webExecute( )
		{
			createObjects( ) ;
			initialize( ) ;
			initialize_properties( ) ;
			InitializeDynEvents( ) ;
			PA1J2( ) ;
			// STRUP1J0 runs on both GET and POST and always before any event, so a handler sees a
			// page that has already started.
			STRUP1J0( ) ;
			if ( context.WillRedirect( ) )
			{
				cleanup( ) ;
				return  ;
			}
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
				EVT1J2( ) ;
				if ( context.WillRedirect( ) )
				{
					cleanup( ) ;
					return  ;
				}
			}
			RenderHtmlHeaders( ) ;
			RenderHtmlOpenForm( ) ;
			RF1J2( ) ;
			RF1J3( ) ;
			// Grid 104 is loaded here only when no event loaded it already (OPCIONES_ESTADO_HTML.CLICK).
			if ( ! bGXsfl_104_Refreshing )
			{
				RF1J5( ) ;
			}
			// Set only after every grid has been loaded, so the one drawing in WB1J0 finds every
			// container filled.
			bGXRender = true;
			WB1J0( ) ;
			RenderHtmlCloseForm1J2( ) ;
			cleanup( ) ;
		}

		/// <summary>
		/// Reads the parameters from the query, in the order of execute:
		/// TABL_ID,NOMBRE,DESCRIPCION,USUARIO,FECHA (yyyyMMdd),COLOR,MODE. A request without a query
		/// keeps the values that execute set.
		/// </summary>
		protected void PA1J2( )
		{
			// nDonePA ensures the parameters are read only once per request.
			if ( nDonePA == 0 )
			{
				gxfirstwebparm = GetNextPar( );
				if ( StringUtil.Len( gxfirstwebparm) != 0 )
				{
					nGotPars = 1;
					// The value is parsed with "." as the decimal point, and the cast to long
					// drops any fraction, so "12.9" gives 12.
					AV22TABL_ID = (long)(NumberUtil.Val( gxfirstwebparm, "."));
					AV23TABL_NOMBRE = GetNextPar( );
					AV19TABL_DESCRIPCION = GetNextPar( );
					AV24TABL_USUARIO = GetNextPar( );
					// ParseDateParm is the counterpart of the FormatDateParm used in
					// RenderHtmlOpenForm, so the date survives the post-back through the form's
					// action URL.
					AV21TABL_FECHA_VISUALIZACION = context.localUtil.ParseDateParm( GetNextPar( ));
					AV18TABL_COLOR = GetNextPar( );
					Gx_mode = GetNextPar( );
				}
				// init_web_controls runs whether or not any parameter was read.
				init_web_controls( ) ;
				nDonePA = 1;
			}
		}

		/// <summary>
		/// Dispatches the posted _EventName: E'NAME' or ENAME, optionally followed by a row suffix.
		/// Four digits name a state row of grid 47 (a destination row of grid 104 for 'CAMBIAR ESTADO');
		/// eight digits name a task row of grid 62: task index, then the index of its state row.
		/// The row's posted fields are read before the handler runs.
		/// </summary>
		protected void EVT1J2( )
		{
			// The event arrives in the hidden _EventName field, for example "E'CAMBIAR
			// ESTADO'.0003".
			sEvt = cgiGet( "_EventName");
			EvtRowId = "";
			// Nothing is dispatched on a page error, on a name shorter than two characters, or on
			// a name that does not start with E.
			if ( wbErr || ( StringUtil.Len( sEvt) < 2 ) || ( StringUtil.StrCmp(StringUtil.Substring( sEvt, 1, 1), "E") != 0 ) )
			{
				return  ;
			}
			// Drops the leading E, so "E'CAMBIAR ESTADO'.0003" becomes "'CAMBIAR ESTADO'.0003".
			sEvt = StringUtil.Substring( sEvt, 2, StringUtil.Len( sEvt));
			// The greedy first group takes everything up to the last dot, so dotted names survive.
			// "OPCIONES_ESTADO_HTML.CLICK.00010002" splits into "OPCIONES_ESTADO_HTML.CLICK" and
			// "00010002", while "OPCIONES_ESTADO_HTML.CLICK" on its own does not match and keeps
			// no suffix.
			Match evtRow = Regex.Match(sEvt, "^(.*)\\.([0-9]*)$");
			if ( evtRow.Success )
			{
				sEvt = evtRow.Groups[1].Value;
				EvtRowId = evtRow.Groups[2].Value;
			}
			if ( StringUtil.Len( EvtRowId) == 4 )
			{
				if ( StringUtil.StrCmp(sEvt, "'CAMBIAR ESTADO'") == 0 )
				{
					EvtGridId = "104";
					// sGXsfl_104_idx must be set before SubsflControlProps_1045, so that the
					// control read next is named, for example, "vDES_TABL_EST_ID_0003" for row
					// 0003.
					sGXsfl_104_idx = EvtRowId;
					nGXsfl_104_idx = (int)(NumberUtil.Val( sGXsfl_104_idx, "."));
					SubsflControlProps_1045( ) ;
					AV7Des_TABL_EST_ID = (long)(context.localUtil.CToN( cgiGet( edtavDes_tabl_est_id_Internalname), ".", ","));
				}
				else
				{
					// Any other event with a four-digit suffix is taken as a grid 47 row, and
					// TABL_EST_ID is read from it. Events with no suffix read no row at all.
					EvtGridId = "47";
					sGXsfl_47_idx = EvtRowId;
					nGXsfl_47_idx = (int)(NumberUtil.Val( sGXsfl_47_idx, "."));
					SubsflControlProps_473( ) ;
					A74TABL_EST_ID = (long)(context.localUtil.CToN( cgiGet( edtTABL_EST_ID_Internalname), ".", ","));
				}
			}
			else if ( StringUtil.Len( EvtRowId) == 8 )
			{
				EvtGridId = "62";
				// Example: "00020003" is task row 0002 inside state row 0003. The state row's
				// control names come from the last four digits, "0003".
				sGXsfl_47_idx = StringUtil.Substring( EvtRowId, 5, 4);
				nGXsfl_47_idx = (int)(NumberUtil.Val( sGXsfl_47_idx, "."));
				SubsflControlProps_473( ) ;
				A74TABL_EST_ID = (long)(context.localUtil.CToN( cgiGet( edtTABL_EST_ID_Internalname), ".", ","));
				// The task row keeps all eight digits in sGXsfl_62_idx, so its controls have names
				// like "TARE_ID_00020003", while nGXsfl_62_idx holds only the task index, 2.
				sGXsfl_62_idx = EvtRowId;
				nGXsfl_62_idx = (int)(NumberUtil.Val( StringUtil.Substring( EvtRowId, 1, 4), "."));
				SubsflControlProps_624( ) ;
				A122TARE_ID = (long)(context.localUtil.CToN( cgiGet( edtTARE_ID_Internalname), ".", ","));
				A598TARE_DESCRIPCION = cgiGet( edtTARE_DESCRIPCION_Internalname);
				// The posted description is treated as present, not null.
				n598TARE_DESCRIPCION = false;
				A137TARE_USUCONS = cgiGet( edtTARE_USUCONS_Internalname);
				AV25TARE_ACT_ESTADO_PLAY = cgiGet( cmbavTare_act_estado_play_Internalname);
			}
			returnInSub = false;
			// Only the first matching name runs its handler, and an unknown name runs none.
			if ( StringUtil.StrCmp(sEvt, "'GUARDAR REQUERIMIENTO'") == 0 )
			{
				E171J2 ();
			}
			else if ( StringUtil.StrCmp(sEvt, "'CAMBIAR ESTADO'") == 0 )
			{
				E211J2 ();
			}
			else if ( StringUtil.StrCmp(sEvt, "'EDITAR TAREA'") == 0 )
			{
				E251J2 ();
			}
			else if ( StringUtil.StrCmp(sEvt, "'EDITAR TAREA 2'") == 0 )
			{
				E121J2 ();
			}
			else if ( StringUtil.StrCmp(sEvt, "'CAMBIAR PLAY'") == 0 )
			{
				E261J2 ();
			}
			else if ( StringUtil.StrCmp(sEvt, "'MODIFICAR TABLERO'") == 0 )
			{
				E131J2 ();
			}
			else if ( StringUtil.StrCmp(sEvt, "'MODIFICAR ESTADO'") == 0 )
			{
				E141J2 ();
			}
			else if ( StringUtil.StrCmp(sEvt, "'ETIQUETAS'") == 0 )
			{
				E151J2 ();
			}
			else if ( StringUtil.StrCmp(sEvt, "'CARGAR DESDE EXCEL'") == 0 )
			{
				E161J2 ();
			}
			else if ( StringUtil.StrCmp(sEvt, "OPCIONES_ESTADO_HTML.CLICK") == 0 )
			{
				E271J2 ();
			}
		}

		protected void initialize_formulas( )
		{
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		protected void fix_multi_value_controls( )
		{
			// The combos hold their values as text: Str uses widths 1 and 4 and Trim removes the
			// padding, so an A545TABL_EST_TIPO of 12 becomes "12".
			cmbTABL_EST_NUEVO_REG.CurrentValue = StringUtil.Trim( StringUtil.Str( A544TABL_EST_NUEVO_REG, 1, 0));
			cmbTABL_EST_TIPO.CurrentValue = StringUtil.Trim( StringUtil.Str( A545TABL_EST_TIPO, 4, 0));
			cmbavTare_act_estado_play.CurrentValue = StringUtil.RTrim( AV25TARE_ACT_ESTADO_PLAY);
		}

		/// <summary>
		/// The page has no combo filled from the database, so there is nothing to load or clear.
		/// </summary>
		protected void clear_multi_value_controls( )
		{
		}

		protected void dynload_actions( )
		{
		}

		protected void SubsflControlProps_362( )
		{
			// Row controls are named by appending the four-digit row index; for example, row 5 of
			// grid 36 gives "TABL_USU_PERM_HTML_0005".
			edtTABL_USU_PERM_HTML_Internalname = "TABL_USU_PERM_HTML_"+sGXsfl_36_idx;
		}

		protected void SubsflControlProps_624( )
		{
			// All the task row's names follow sGXsfl_62_idx, so the names used when rendering and
			// the names EVT1J2 reads back from a post agree.
			lblOpciones_estado_html_Internalname = "OPCIONES_ESTADO_HTML_"+sGXsfl_62_idx;
			edtTARE_DESCRIPCION_Internalname = "TARE_DESCRIPCION_"+sGXsfl_62_idx;
			lblTxt_tarea_Internalname = "TXT_TAREA_"+sGXsfl_62_idx;
			edtTARE_DATOS_HTML_Internalname = "TARE_DATOS_HTML_"+sGXsfl_62_idx;
			edtTARE_ID_Internalname = "TARE_ID_"+sGXsfl_62_idx;
			cmbavTare_act_estado_play_Internalname = "vTARE_ACT_ESTADO_PLAY_"+sGXsfl_62_idx;
			lblTare_play_html_Internalname = "TARE_PLAY_HTML_"+sGXsfl_62_idx;
			edtTARE_USUCONS_Internalname = "TARE_USUCONS_"+sGXsfl_62_idx;
		}

		protected void SubsflControlProps_1045( )
		{
			// Called once sGXsfl_104_idx holds the row, from EVT1J2 and while grid 104 rows are
			// built.
			edtavDes_tabl_est_id_Internalname = "vDES_TABL_EST_ID_"+sGXsfl_104_idx;
			lblTextestadodestino_Internalname = "TEXTESTADODESTINO_"+sGXsfl_104_idx;
		}

		/// <summary>
		/// Loads grid 104 with the given destination states, replacing the rows it had; the refresh
		/// of the request then leaves the grid as it is.
		/// </summary>
		protected void gxgrGridestadosdestino_refresh( GXBaseCollection<Sdtsdt_act_estado> AV12sdt_act_estado )
		{
			// Stored in the field because E221J5 reads the rows to send from this field.
			this.AV12sdt_act_estado = AV12sdt_act_estado;
			// The container is cleared and its record counter reset first, so a refresh replaces
			// the grid's rows instead of adding to them.
			GridestadosdestinoContainer.ClearRows();
			GRIDESTADOSDESTINO_nCurrentRecord = 0;
			RF1J5( ) ;
			send_integrity_lvl_hashes1J5( ) ;
		}

		/// <summary>
		/// Load event for the states grid (grid 47): the new-task footer shows only on a state that
		/// takes new tasks.
		/// </summary>
		private void E231J3( )
		{
			/* Gridestados_Load Routine */
			if ( wbStart != -1 )
			{
				wbStart = 47;
			}
			// Example: an A544TABL_EST_NUEVO_REG of 1 shows the footer in this state's row, and 0
			// or any other value hides it.
			if ( A544TABL_EST_NUEVO_REG == 1 )
			{
				divBox_footer_Visible = 1;
			}
			else
			{
				divBox_footer_Visible = 0;
			}
			AssignProp("", false, divBox_footer_Internalname, "Visible", StringUtil.LTrimStr( divBox_footer_Visible, 5, 0), !bGXsfl_47_Refreshing);
			// Must come before sendrow_473, which writes divBox_footer_Visible into this row's
			// footer div.
			sendrow_473( ) ;
			if ( isFullAjaxMode( ) && ! bGXsfl_47_Refreshing )
			{
				DoAjaxLoad(47, GridestadosRow);
			}
		}

		/// <summary>
		/// Load event for the tasks grid (grid 62): the task's caption and its play/stop button.
		/// </summary>
		private void E241J4( )
		{
			/* Gridtareas_Load Routine */
			if ( wbStart != -1 )
			{
				wbStart = 62;
			}
			lblTxt_tarea_Caption = A598TARE_DESCRIPCION;
			AssignProp("", false, lblTxt_tarea_Internalname, "Caption", lblTxt_tarea_Caption, !bGXsfl_62_Refreshing);
			// Called once per task row with the board and task ids. It returns the combo value and
			// the play-button markup for that task.
			new prc_visualizar_play(context ).execute(  AV22TABL_ID,  A122TARE_ID, out  AV25TARE_ACT_ESTADO_PLAY, out  AV29play_html) ;
			AssignAttri("", false, cmbavTare_act_estado_play_Internalname, AV25TARE_ACT_ESTADO_PLAY);
			lblTare_play_html_Caption = AV29play_html;
			AssignProp("", false, lblTare_play_html_Internalname, "Caption", lblTare_play_html_Caption, !bGXsfl_62_Refreshing);
			// The caption, combo and play fields are shared by all rows and hold only the current
			// task's values, so they are set before sendrow_624 is called.
			sendrow_624( ) ;
			if ( isFullAjaxMode( ) && ! bGXsfl_62_Refreshing )
			{
				DoAjaxLoad(62, GridtareasRow);
			}
		}

		/// <summary>
		/// Load event for the destination states grid (grid 104): one row per state of
		/// AV12sdt_act_estado.
		/// </summary>
		private void E221J5( )
		{
			/* Gridestadosdestino_Load Routine */
			if ( wbStart != -1 )
			{
				wbStart = 104;
			}
			// The collection is indexed from 1, so the loop runs from 1 to Count; an empty
			// collection sends no row.
			AV36GXV1 = 1;
			while ( AV36GXV1 <= AV12sdt_act_estado.Count )
			{
				// This is the same field that EVT1J2 reads back from the posted grid 104 row for
				// 'CAMBIAR ESTADO'.
				AV7Des_TABL_EST_ID = AV12sdt_act_estado.Item(AV36GXV1).gxTpr_Tabl_est_id;
				AssignAttri("", false, edtavDes_tabl_est_id_Internalname, StringUtil.LTrimStr( AV7Des_TABL_EST_ID, 10, 0));
				lblTextestadodestino_Caption = AV12sdt_act_estado.Item(AV36GXV1).gxTpr_Tabl_est_nombre;
				AssignProp("", false, lblTextestadodestino_Internalname, "Caption", lblTextestadodestino_Caption, !bGXsfl_104_Refreshing);
				sendrow_1045( ) ;
				if ( isFullAjaxMode( ) && ! bGXsfl_104_Refreshing )
				{
					DoAjaxLoad(104, GridestadosdestinoRow);
				}
				AV36GXV1 = AV36GXV1+1;
			}
		}

		/// <summary>
		/// One row of the members grid: the member's initials with the full name as title.
		/// </summary>
		protected void sendrow_362( )
		{
			SubsflControlProps_362( ) ;
			WB1J0( ) ;
			GridmiembrosRow = GXWebRow.GetNew(context,GridmiembrosContainer);
			// Backcolorstyle selects the row styling. Style 0 is plain with the "Odd" class, 1
			// uses one uniform color with "Uniform", and 2 is white with "Odd". Style 3
			// alternates: even rows are black with "Even" and odd rows are white with "Odd".
			if ( subGridmiembros_Backcolorstyle == 0 )
			{
				subGridmiembros_Backstyle = 0;
				if ( StringUtil.StrCmp(subGridmiembros_Class, "") != 0 )
				{
					subGridmiembros_Linesclass = subGridmiembros_Class+"Odd";
				}
			}
			else if ( subGridmiembros_Backcolorstyle == 1 )
			{
				subGridmiembros_Backstyle = 0;
				subGridmiembros_Backcolor = subGridmiembros_Allbackcolor;
				if ( StringUtil.StrCmp(subGridmiembros_Class, "") != 0 )
				{
					subGridmiembros_Linesclass = subGridmiembros_Class+"Uniform";
				}
			}
			else if ( subGridmiembros_Backcolorstyle == 2 )
			{
				subGridmiembros_Backstyle = 1;
				if ( StringUtil.StrCmp(subGridmiembros_Class, "") != 0 )
				{
					subGridmiembros_Linesclass = subGridmiembros_Class+"Odd";
				}
				subGridmiembros_Backcolor = 0xFFFFFF;
			}
			else if ( subGridmiembros_Backcolorstyle == 3 )
			{
				subGridmiembros_Backstyle = 1;
				if ( nGXsfl_36_idx % 2 == 0 )
				{
					subGridmiembros_Backcolor = 0x0;
					if ( StringUtil.StrCmp(subGridmiembros_Class, "") != 0 )
					{
						subGridmiembros_Linesclass = subGridmiembros_Class+"Even";
					}
				}
				else
				{
					subGridmiembros_Backcolor = 0xFFFFFF;
					if ( StringUtil.StrCmp(subGridmiembros_Class, "") != 0 )
					{
						subGridmiembros_Linesclass = subGridmiembros_Class+"Odd";
					}
				}
			}
			GridmiembrosRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {divGrid3table_Internalname+"_"+sGXsfl_36_idx,(short)1,(short)0,"px",(short)0,"px","Table","left","top","","","div"});
			GridmiembrosRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px"," gx-attribute","left","top","","","div"});
			ClassString = "";
			StyleString = "";
			GridmiembrosRow.AddColumnProperties("html_textarea", 1, isAjaxCallMode( ), new Object[] {edtTABL_USU_PERM_HTML_Internalname,A572TABL_USU_PERM_HTML,"","",(short)2,(short)1,(short)0,(short)0,(short)80,"chr",(short)10,"row",StyleString,ClassString,"","","2097152",(short)-1,(short)0,"","",(short)-1,true,"GeneXus\\Html","'"+""+"'"+",false,"+"'"+""+"'",(short)0});
			GridmiembrosRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
			GridmiembrosRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
			send_integrity_lvl_hashes1J2( ) ;
			GridmiembrosContainer.AddRow(GridmiembrosRow);
			// Advances the row index, wrapping to 1 only on the last page when the next index
			// would pass the records per page. For example, with 10 per page on the last page,
			// index 10 becomes 1; anywhere else it becomes 11.
			nGXsfl_36_idx = ((subGridmiembros_Islastpage==1)&&(nGXsfl_36_idx+1>subGridmiembros_fnc_Recordsperpage( )) ? 1 : nGXsfl_36_idx+1);
			// The string form pads the index to four digits, so 7 becomes "0007". Control names
			// and posted event suffixes both use this form.
			sGXsfl_36_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_36_idx, 4, 0), 4, "0");
			SubsflControlProps_362( ) ;
		}

		/// <summary>
		/// One row of the states grid: the state (its name opens the state's settings), the nested
		/// tasks grid loaded through RF1J4 for this state, and the new-task footer when visible.
		/// </summary>
		protected void sendrow_473( )
		{
			SubsflControlProps_473( ) ;
			WB1J0( ) ;
			GridestadosRow = GXWebRow.GetNew(context,GridestadosContainer);
			// Follows the same styling rules as sendrow_362, applied to grid 47.
			if ( subGridestados_Backcolorstyle == 0 )
			{
				subGridestados_Backstyle = 0;
				if ( StringUtil.StrCmp(subGridestados_Class, "") != 0 )
				{
					subGridestados_Linesclass = subGridestados_Class+"Odd";
				}
			}
			else if ( subGridestados_Backcolorstyle == 1 )
			{
				subGridestados_Backstyle = 0;
				subGridestados_Backcolor = subGridestados_Allbackcolor;
				if ( StringUtil.StrCmp(subGridestados_Class, "") != 0 )
				{
					subGridestados_Linesclass = subGridestados_Class+"Uniform";
				}
			}
			else if ( subGridestados_Backcolorstyle == 2 )
			{
				subGridestados_Backstyle = 1;
				if ( StringUtil.StrCmp(subGridestados_Class, "") != 0 )
				{
					subGridestados_Linesclass = subGridestados_Class+"Odd";
				}
				subGridestados_Backcolor = 0xFFFFFF;
			}
			else if ( subGridestados_Backcolorstyle == 3 )
			{
				subGridestados_Backstyle = 1;
				if ( nGXsfl_47_idx % 2 == 0 )
				{
					subGridestados_Backcolor = 0x0;
					if ( StringUtil.StrCmp(subGridestados_Class, "") != 0 )
					{
						subGridestados_Linesclass = subGridestados_Class+"Even";
					}
				}
				else
				{
					subGridestados_Backcolor = 0xFFFFFF;
					if ( StringUtil.StrCmp(subGridestados_Class, "") != 0 )
					{
						subGridestados_Linesclass = subGridestados_Class+"Odd";
					}
				}
			}
			// Every div id in the row gets the row suffix, so the ids stay unique across state
			// rows.
			GridestadosRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {divGrid1table1_Internalname+"_"+sGXsfl_47_idx,(short)1,(short)0,"px",(short)0,"px","Table","left","top","","","div"});
			GridestadosRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {divSection1_Internalname+"_"+sGXsfl_47_idx,(short)1,(short)0,"px",(short)0,"px","css_act_Table_grid_estado","left","top","","","div"});
			GridestadosRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {divSection3_Internalname+"_"+sGXsfl_47_idx,(short)1,(short)0,"px",(short)0,"px","css_act_Table_grid_cabecera","left","top","","","div"});
			ROClassString = "Attribute";
			// This edit carries TABL_EST_ID in the row, so EVT1J2 can read it back under
			// edtTABL_EST_ID_Internalname for whichever row an event names.
			GridestadosRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtTABL_EST_ID_Internalname,StringUtil.LTrim( StringUtil.NToC( A74TABL_EST_ID, 10, 0, ".", "")),context.localUtil.Format( A74TABL_EST_ID, "ZZZZZZZZZ9"),"","'"+""+"'"+",false,"+"'"+""+"'","","","","",edtTABL_EST_ID_Jsonclick,(short)0,"Attribute","",ROClassString,"","",edtTABL_EST_ID_Visible,(short)0,(short)0,"number","1",(short)10,"chr",(short)1,"row",(short)10,(short)0,(short)0,(short)47,(short)1,(short)-1,(short)0,true,"ID","right",(bool)false,""});
			ROClassString = "css_act_Table_grid_titulo_estado";
			// Clicking the state name posts 'MODIFICAR ESTADO' with this row's suffix, for example
			// E'MODIFICAR ESTADO'.0003, which EVT1J2 treats as a grid 47 row.
			GridestadosRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtTABL_EST_NOMBRE_Internalname,A75TABL_EST_NOMBRE,"","","'"+""+"'"+",false,"+"'"+"E\\'MODIFICAR ESTADO\\'."+sGXsfl_47_idx+"'","","","","",edtTABL_EST_NOMBRE_Jsonclick,(short)5,"css_act_Table_grid_titulo_estado","",ROClassString,"","",(short)1,(short)0,(short)0,"text","",(short)40,"chr",(short)1,"row",(short)40,(short)0,(short)0,(short)47,(short)1,(short)-1,(short)-1,true,"","left",true,""});
			GridestadosRow.AddColumnProperties("combobox", 2, isAjaxCallMode( ), new Object[] {cmbTABL_EST_NUEVO_REG,cmbTABL_EST_NUEVO_REG_Internalname,StringUtil.Trim( StringUtil.Str( A544TABL_EST_NUEVO_REG, 1, 0)),(short)1,cmbTABL_EST_NUEVO_REG_Jsonclick,(short)0,"'"+""+"'"+",false,"+"'"+""+"'","int","",cmbTABL_EST_NUEVO_REG.Visible,(short)0,(short)0,(short)0,(short)0,"em",(short)0,"","","Attribute","","","","",true});
			cmbTABL_EST_NUEVO_REG.CurrentValue = StringUtil.Trim( StringUtil.Str( A544TABL_EST_NUEVO_REG, 1, 0));
			GridestadosRow.AddColumnProperties("combobox", 2, isAjaxCallMode( ), new Object[] {cmbTABL_EST_TIPO,cmbTABL_EST_TIPO_Internalname,StringUtil.Trim( StringUtil.Str( A545TABL_EST_TIPO, 4, 0)),(short)1,cmbTABL_EST_TIPO_Jsonclick,(short)0,"'"+""+"'"+",false,"+"'"+""+"'","int","",cmbTABL_EST_TIPO.Visible,(short)0,(short)0,(short)0,(short)0,"em",(short)0,"","","Attribute","","","","",true});
			cmbTABL_EST_TIPO.CurrentValue = StringUtil.Trim( StringUtil.Str( A545TABL_EST_TIPO, 4, 0));
			GridestadosRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
			GridestadosRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {divSection4_Internalname+"_"+sGXsfl_47_idx,(short)1,(short)0,"px",(short)0,"px","css_act_Table_grid_tareas","left","top","","","div"});
			// The nested grid is one container reused by every state row: it is emptied, loaded
			// with this state's tasks and drawn into this row.
			GridtareasContainer.ClearRows();
			// The tasks query H001J4 filters on @A74TABL_EST_ID, so this row's A74TABL_EST_ID must
			// already be in place when RF1J4 runs.
			RF1J4( ) ;
			// The filled tasks container is attached to this row as its nested grid before the
			// next state row clears it.
			GridestadosRow.AddColumnProperties("grid", -1, isAjaxCallMode( ), new Object[] {subGridtareas_Internalname,GridtareasContainer});
			GridestadosRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
			// The footer's visibility is the divBox_footer_Visible value that E231J3 set for this
			// row.
			GridestadosRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {divBox_footer_Internalname+"_"+sGXsfl_47_idx,(short)divBox_footer_Visible,(short)0,"px",(short)0,"px","box-footer","left","top","","","div"});
			GridestadosRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {divSection6_Internalname+"_"+sGXsfl_47_idx,(short)1,(short)0,"px",(short)0,"px","Section","left","top","","","div"});
			// The add-task button posts 'GUARDAR REQUERIMIENTO' with the state row's suffix, so
			// EVT1J2 reads that row's TABL_EST_ID before E171J2 runs.
			GridestadosRow.AddColumnProperties("button", 2, isAjaxCallMode( ), new Object[] {bttButton1_Internalname+"_"+sGXsfl_47_idx,"+ Añadir tarea","css_act_btn_nueva_tarea","'"+""+"'"+",false,"+"'"+"E\\'GUARDAR REQUERIMIENTO\\'."+sGXsfl_47_idx+"'",(short)1});
			GridestadosRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
			GridestadosRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
			GridestadosRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
			GridestadosRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
			send_integrity_lvl_hashes1J3( ) ;
			GridestadosContainer.AddRow(GridestadosRow);
			// Advances the index the same way as in sendrow_362.
			nGXsfl_47_idx = ((subGridestados_Islastpage==1)&&(nGXsfl_47_idx+1>subGridestados_fnc_Recordsperpage( )) ? 1 : nGXsfl_47_idx+1);
			sGXsfl_47_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_47_idx, 4, 0), 4, "0");
			SubsflControlProps_473( ) ;
		}

		protected void RenderHtmlHeaders( )
		{
			context.WriteHtmlText( "<!DOCTYPE html>") ;
			// Form.Caption is HTML-encoded, while Headerrawhtml is written as it is.
			context.WriteHtmlText( "<html><head><meta charset=\"utf-8\"><title>"+GxWebStd.Encode( Form.Caption)+"</title>"+Form.Headerrawhtml+"</head>") ;
			context.WriteHtmlText( "<body class=\"MainContainer\">") ;
		}

		/// <summary>
		/// The form posts back to this page with the page's parameters in the query, so that Start
		/// knows the board on a POST too.
		/// </summary>
		protected void RenderHtmlOpenForm( )
		{
			// The parameters are joined with commas in the order PA1J2 reads them. Text values are
			// right-trimmed and each value is URL-encoded, so a comma inside a value is sent as
			// %2C and does not split it.
			sDynURL = formatLink("wbp_act_tareas02.aspx") + "?" + UrlEncode(""+AV22TABL_ID) + "," + UrlEncode(StringUtil.RTrim(AV23TABL_NOMBRE)) + "," + UrlEncode(StringUtil.RTrim(AV19TABL_DESCRIPCION)) + "," + UrlEncode(StringUtil.RTrim(AV24TABL_USUARIO)) + "," + UrlEncode(DateTimeUtil.FormatDateParm( AV21TABL_FECHA_VISUALIZACION)) + "," + UrlEncode(StringUtil.RTrim(AV18TABL_COLOR)) + "," + UrlEncode(StringUtil.RTrim(Gx_mode));
			// The action URL is HTML-encoded because it goes inside an attribute.
			context.WriteHtmlText( "<form id=\""+Form.Internalname+"\" name=\""+Form.Internalname+"\" method=\"post\" action=\""+GxWebStd.Encode( sDynURL)+"\">") ;
		}

		protected void RenderHtmlCloseForm1J2( )
		{
			context.WriteHtmlText( "</form>") ;
			context.WriteHtmlText( "</body></html>") ;
		}

		/// <summary>
		/// The form. RF1J2..RF1J5 and the sendrow routines call it while their rows load: those
		/// calls write nothing, and the call after the load (bGXRender) writes the whole form once.
		/// </summary>
		protected void WB1J0( )
		{
			if ( ! bGXRender || wbLoad )
			{
				return  ;
			}
			// Set before any output, so any later call in the same request writes nothing.
			wbLoad = true;
			// Messages are written first, at the top of the form.
			RenderMessages1J2( ) ;
			GxWebStd.gx_div_start( context, divMaintable_Internalname, "Table");
			GxWebStd.gx_div_start( context, divSectcss_act_table_cabecera_Internalname, "css_act_table_cabecera");
			/* Text block */
			GxWebStd.gx_label_ctrl( context, lblModificar_tablero_html_Internalname, lblModificar_tablero_html_Caption, "'"+""+"'"+",false,"+"'"+"E\\'MODIFICAR TABLERO\\'"+"'", "TextBlock", 1, 1);
			context.WriteHtmlText( "<table id=\""+tblTable9_Internalname+"\" class=\"Table\"><tr><td>") ;
			GxWebStd.gx_label_ctrl( context, lblIr_tableros_html_Internalname, lblIr_tableros_html_Caption, "", "TextBlock", 1, 1);
			context.WriteHtmlText( "</td><td>") ;
			GxWebStd.gx_label_ctrl( context, lblEstados_html_Internalname, lblEstados_html_Caption, "", "TextBlock", 1, 1);
			context.WriteHtmlText( "</td><td>") ;
			GxWebStd.gx_label_ctrl( context, lblEtiquetas_html_Internalname, lblEtiquetas_html_Caption, "'"+""+"'"+",false,"+"'"+"E\\'ETIQUETAS\\'"+"'", "TextBlock", 1, 1);
			context.WriteHtmlText( "</td><td>") ;
			GxWebStd.gx_label_ctrl( context, lblConfiguraciones_html_Internalname, lblConfiguraciones_html_Caption, "", "TextBlock", 1, 1);
			context.WriteHtmlText( "</td><td>") ;
			GxWebStd.gx_label_ctrl( context, lblCargar_html_Internalname, lblCargar_html_Caption, "'"+""+"'"+",false,"+"'"+"E\\'CARGAR DESDE EXCEL\\'"+"'", "TextBlock", 1, 1);
			context.WriteHtmlText( "</td><td>") ;
			GxWebStd.gx_label_ctrl( context, lblLista_tareas_html_Internalname, lblLista_tareas_html_Caption, "", "TextBlock", 1, 1);
			context.WriteHtmlText( "</td><td>") ;
			GxWebStd.gx_label_ctrl( context, lblLista_actividades_html_Internalname, lblLista_actividades_html_Caption, "", "TextBlock", 1, 1);
			context.WriteHtmlText( "</td><td>") ;
			GxWebStd.gx_label_ctrl( context, lblGenerar_reporte_html_Internalname, lblGenerar_reporte_html_Caption, "", "TextBlock", 1, 1);
			context.WriteHtmlText( "</td></tr></table>") ;
			GxWebStd.gx_div_end( context);
			context.WriteHtmlText( "<table id=\""+tblTable2_Internalname+"\" class=\"Table\"><tr><td>") ;
			GxWebStd.gx_label_ctrl( context, lblTexto_Internalname, lblTexto_Caption, "", "TextBlock", 1, 0);
			context.WriteHtmlText( "</td><td>") ;
			GxWebStd.gx_grid( context, subGridmiembros_Internalname, GridmiembrosContainer);
			context.WriteHtmlText( "</td><td>") ;
			GxWebStd.gx_label_ctrl( context, lblAdicionarmiembro_html_Internalname, lblAdicionarmiembro_html_Caption, "", "TextBlock", 1, 1);
			context.WriteHtmlText( "</td></tr></table>") ;
			GxWebStd.gx_label_ctrl( context, lblTxtfecha_desde_Internalname, lblTxtfecha_desde_Caption, "", "TextBlock", 1, 1);
			// Grid 47 is drawn after the header and the members, and its rows already contain
			// their nested task grids.
			GxWebStd.gx_grid( context, subGridestados_Internalname, GridestadosContainer);
			GxWebStd.gx_label_ctrl( context, lblHtml_script_Internalname, lblHtml_script_Caption, "", "TextBlock", 1, 1);
			GxWebStd.gx_div_start( context, divMymodal_Internalname, "modal");
			GxWebStd.gx_div_start( context, "gxHTMLWrpW0088", "");
			// The embedded component is drawn only when WebComp_Wc_Component holds a name;
			// otherwise the modal's wrapper div stays empty.
			if ( StringUtil.Len( WebComp_Wc_Component) != 0 )
			{
				WebComp_Wc.componentdraw();
			}
			GxWebStd.gx_div_end( context);
			GxWebStd.gx_div_end( context);
			GxWebStd.gx_div_start( context, divMymodal_wbp_Internalname, "modal");
			GxWebStd.gx_div_start( context, divModal_dialog_Internalname, "modal-dialog");
			GxWebStd.gx_div_start( context, divModal_content_Internalname, "modal-content");
			GxWebStd.gx_div_start( context, divModal_header_Internalname, "modal-header");
			GxWebStd.gx_label_ctrl( context, lblTxt_cabecera_Internalname, lblTxt_cabecera_Caption, "", "TextBlock", 1, 1);
			GxWebStd.gx_div_end( context);
			GxWebStd.gx_div_start( context, divModal_body_Internalname, "modal-body");
			GxWebStd.gx_single_line_edit( context, edtavGx_tare_tipo_rol_Internalname, StringUtil.LTrimStr( Gx_TARE_TIPO_ROL, 4, 0), "", "Attribute", edtavGx_tare_tipo_rol_Visible, edtavGx_tare_tipo_rol_Enabled);
			GxWebStd.gx_single_line_edit( context, edtavGx_tare_descripcion_Internalname, Gx_TARE_DESCRIPCION, "", "Attribute", edtavGx_tare_descripcion_Visible, edtavGx_tare_descripcion_Enabled);
			GxWebStd.gx_single_line_edit( context, edtavGx_tare_id_Internalname, StringUtil.LTrimStr( Gx_TARE_ID, 10, 0), "", "Attribute", edtavGx_tare_id_Visible, edtavGx_tare_id_Enabled);
			// Grid 104 is drawn inside the dialog body, holding the rows left either by RF1J5 or
			// by the event that loaded it.
			GxWebStd.gx_grid( context, subGridestadosdestino_Internalname, GridestadosdestinoContainer);
			GxWebStd.gx_div_start( context, divSection9_Internalname, "Section");
			// This link posts 'EDITAR TAREA 2' with no row suffix, which EVT1J2 passes to E121J2.
			GxWebStd.gx_label_ctrl( context, lblTextblock2_Internalname, "Editar Tarea", "'"+""+"'"+",false,"+"'"+"E\\'EDITAR TAREA 2\\'"+"'", "css_act_link_list", 1, 0);
			GxWebStd.gx_label_ctrl( context, lblTextblock3_Internalname, "Eliminar Tarea", "", "css_act_link_list", 1, 0);
			GxWebStd.gx_div_end( context);
			GxWebStd.gx_div_end( context);
			GxWebStd.gx_div_end( context);
			GxWebStd.gx_div_end( context);
			GxWebStd.gx_div_end( context);
			GxWebStd.gx_label_ctrl( context, lblHtml_modal_Internalname, lblHtml_modal_Caption, "", "TextBlock", 1, 1);
			// AV26TARE_ID and AV31UseCod are written as edits in the form. AV31UseCod is also the
			// user filter of the tasks query H001J4.
			GxWebStd.gx_single_line_edit( context, edtavTare_id_Internalname, StringUtil.LTrimStr( AV26TARE_ID, 10, 0), "", "Attribute", edtavTare_id_Visible, edtavTare_id_Enabled);
			GxWebStd.gx_single_line_edit( context, edtavUsecod_Internalname, AV31UseCod, "", "Attribute", edtavUsecod_Visible, edtavUsecod_Enabled);
			GxWebStd.gx_div_end( context);
			// Hidden fields are written last, after every grid has been drawn, so the row counts
			// they carry are final.
			SendHiddenVars1J2( ) ;
		}

		/// <summary>
		/// The values that STRUP1J0 reads back on the next POST, and the row counts of the grids.
		/// </summary>
		protected void SendHiddenVars1J2( )
		{
			GxWebStd.gx_hidden_field( context, "vMODE", StringUtil.RTrim( Gx_mode));
			GxWebStd.gx_hidden_field( context, "vTABL_COLOR", StringUtil.RTrim( AV18TABL_COLOR));
			// The date is written with DToC in format 2 with "/" as the separator, which is not
			// the same form that FormatDateParm writes into the URL.
			GxWebStd.gx_hidden_field( context, "vTABL_FECHA_VISUALIZACION", context.localUtil.DToC( AV21TABL_FECHA_VISUALIZACION, 2, "/"));
			GxWebStd.gx_hidden_field( context, "vTABL_USUARIO", StringUtil.RTrim( AV24TABL_USUARIO));
			GxWebStd.gx_hidden_field( context, "vTABL_DESCRIPCION", AV19TABL_DESCRIPCION);
			GxWebStd.gx_hidden_field( context, "vTABL_NOMBRE", AV23TABL_NOMBRE);
			GxWebStd.gx_hidden_field( context, "vTABL_ID", StringUtil.LTrim( StringUtil.NToC( AV22TABL_ID, 10, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "vTABL_EST_ID", StringUtil.LTrim( StringUtil.NToC( AV20TABL_EST_ID, 10, 0, ".", "")));
			// The index points one past the last row sent, so idx-1 is the row count; for example,
			// after four rows sent from index 1 the index is 5 and 4 is written.
			GxWebStd.gx_hidden_field( context, "nRC_GXsfl_36", StringUtil.LTrim( StringUtil.NToC( nGXsfl_36_idx-1, 8, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "nRC_GXsfl_47", StringUtil.LTrim( StringUtil.NToC( nGXsfl_47_idx-1, 8, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "nRC_GXsfl_104", StringUtil.LTrim( StringUtil.NToC( nGXsfl_104_idx-1, 8, 0, ".", "")));
		}

		/// <summary>
		/// The messages of the request. A trailing [[kind]] (success, danger, ...) becomes the
		/// message's class; the rest is markup, as the procedures write it.
		/// </summary>
		protected void RenderMessages1J2( )
		{
			// When there are no messages, not even the container div is written.
			if ( GX_msglist.ItemCount == 0 )
			{
				return  ;
			}
			context.WriteHtmlText( "<div id=\"gxErrorViewer\" class=\"gx-messages\">") ;
			// GX_msglist is indexed from 1.
			idxLst = 1;
			while ( idxLst <= GX_msglist.ItemCount )
			{
				// Example: "Saved [[success]]" becomes class "gx-message alert-success" with text
				// "Saved", and text with no marker gets only "gx-message". If there are several
				// markers, the first sets the class and all of them are removed.
				Match kind = Regex.Match(GX_msglist.getItemText(idxLst), "\\[\\[(\\w+)\\]\\]");
				string text = Regex.Replace(GX_msglist.getItemText(idxLst), "\\s*\\[\\[\\w+\\]\\]", "");
				context.WriteHtmlText( "<div class=\"gx-message"+(kind.Success ? " alert-"+kind.Groups[1].Value : "")+"\">"+text+"</div>") ;
				idxLst = idxLst+1;
			}
			context.WriteHtmlText( "</div>") ;
		}

		/// <summary>
		/// False while the grids load, and set in webExecute just before the one drawing.
		/// </summary>
		private bool bGXRender ;
	}

	public class wbp_act_tareas02__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Cursor numbers are positions in def: 0 is H001J2 (members), 1 is H001J3 (states) and 2
		/// is H001J4 (tasks). getResults and setParameters switch on the same numbers.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			,new ForEachCursor(def[2])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmH001J2;
				prmH001J2 = new Object[] {
				new Object[] {"@AV22TABL_ID",SqlDbType.Decimal,10,0}
				};
				Object[] prmH001J3;
				prmH001J3 = new Object[] {
				new Object[] {"@AV22TABL_ID",SqlDbType.Decimal,10,0}
				};
				Object[] prmH001J4;
				prmH001J4 = new Object[] {
				new Object[] {"@A71TABL_ID",SqlDbType.Decimal,10,0} ,
				new Object[] {"@AV31UseCod",SqlDbType.NVarChar,20,0} ,
				new Object[] {"@A74TABL_EST_ID",SqlDbType.Decimal,10,0}
				};
				// States are ordered by TABL_EST_ORDEN and then TABL_EST_ID. H001J4 reads
				// TMTAREAS40, the table that prc_cargar_tareas_consultar2 rebuilds per board and
				// user, keyed here by TABL_ID and TARE_USUCONS. Its LEFT JOIN keeps tasks whose
				// TARE_USUARIO_REG has no NMUSU10 row.
				def = new CursorDef[] {
					new CursorDef("H001J2", "SELECT T1.[TABL_PERM_USUARIO] AS TABL_PERM_USUARIO, T1.[TABL_PERM_EST], T1.[TABL_ID], T2.[UseNom], T2.[UseApePat] FROM ([TMTABLERO30] T1 INNER JOIN [NMUSU10] T2 ON T2.[UseCod] = T1.[TABL_PERM_USUARIO]) WHERE (T1.[TABL_ID] = @AV22TABL_ID) AND (T1.[TABL_PERM_EST] = 'A') ORDER BY T1.[TABL_ID], T1.[TABL_PERM_USUARIO] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH001J2,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("H001J3", "SELECT [TABL_EST_ID], [TABL_EST_TIPO], [TABL_ID], [TABL_EST_EST], [TABL_EST_ORDEN], [TABL_EST_NUEVO_REG], [TABL_EST_NOMBRE] FROM [TMTABLERO20] WHERE ([TABL_ID] = @AV22TABL_ID) AND ([TABL_EST_EST] = 'A') ORDER BY [TABL_EST_ORDEN], [TABL_EST_ID] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH001J3,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("H001J4", "SELECT T1.[TABL_ID], T2.[TARE_ESTADO], T1.[TARE_USUCONS], T1.[TARE_ID], T2.[TARE_DESCRIPCION], T2.[TARE_NRO_ACT], T2.[TARE_FECHA_SOL], T3.[UseApePat] AS TARE_USUARIO_APEPAT, T3.[UseNom] AS TARE_USUARIO_NOM FROM (([TMTAREAS40] T1 INNER JOIN [TMTAREAS10] T2 ON T2.[TABL_ID] = T1.[TABL_ID] AND T2.[TARE_ID] = T1.[TARE_ID]) LEFT JOIN [NMUSU10] T3 ON T3.[UseCod] = T2.[TARE_USUARIO_REG]) WHERE (T1.[TABL_ID] = @A71TABL_ID and T1.[TARE_USUCONS] = @AV31UseCod) AND (T2.[TARE_ESTADO] = @A74TABL_EST_ID) ORDER BY T1.[TABL_ID], T1.[TARE_USUCONS], T1.[TARE_ID] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH001J4,100, GxCacheFrequency.OFF ,true,false )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			// Example: a name of " Abc " with a surname of "Def" gives the initials "AD" and the
			// full name "Abc Def", because both parts are trimmed first.
			switch ( cursor )
			{
				// Initials and full name of the member are made from the user's name and first
				// surname.
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getString(2, 1);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((long[]) buf[3])[0] = rslt.getLong(3);
					((string[]) buf[4])[0] = StringUtil.Substring( StringUtil.Trim( rslt.getVarchar(4)), 1, 1) + StringUtil.Substring( StringUtil.Trim( rslt.getVarchar(5)), 1, 1);
					((string[]) buf[5])[0] = StringUtil.Trim( rslt.getVarchar(4)) + " " + StringUtil.Trim( rslt.getVarchar(5));
					return;
				// Each nullable column is followed by its wasNull flag, so buffer indexes run
				// ahead of column numbers; for example, column 7, TABL_EST_NOMBRE, lands in
				// buf[10].
				case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((long[]) buf[3])[0] = rslt.getLong(3);
					((string[]) buf[4])[0] = rslt.getString(4, 1);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((short[]) buf[6])[0] = rslt.getShort(5);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					((short[]) buf[8])[0] = rslt.getShort(6);
					((bool[]) buf[9])[0] = rslt.wasNull(6);
					((string[]) buf[10])[0] = rslt.getVarchar(7);
					((bool[]) buf[11])[0] = rslt.wasNull(7);
					return;
				// Column 2, TARE_ESTADO, fills buf[1] with its flag in buf[2], and the nine
				// columns together fill buf[0] to buf[14].
				case 2 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getVarchar(3);
					((long[]) buf[4])[0] = rslt.getLong(4);
					((string[]) buf[5])[0] = rslt.getVarchar(5);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((int[]) buf[7])[0] = rslt.getInt(6);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((DateTime[]) buf[9])[0] = rslt.getGXDate(7);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					((string[]) buf[11])[0] = rslt.getVarchar(8);
					((bool[]) buf[12])[0] = rslt.wasNull(8);
					((string[]) buf[13])[0] = rslt.getVarchar(9);
					((bool[]) buf[14])[0] = rslt.wasNull(9);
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
					stmt.SetParameter(1, (long)parms[0]);
					return;
				case 2 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
			}
		}

	}

}
