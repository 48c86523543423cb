/*
 * Sets the starting state of the wbp_act_tareas02 page, a GXDataArea, before it handles a request.
 * The single initialize override gives its strings, dates, collections, grids, columns, rows and
 * message lists their initial values. It then builds the data store provider from three groups of
 * fetch buffers, one group per query, and assigns a placeholder web component. Finally it sets the
 * page description and clears the context error code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;



namespace GeneXus.Programs {
	public partial class wbp_act_tareas02 : GeneXus.Http.GXDataArea
	{
		/// <summary>
		/// Overrides the base initialize so that fields read during later page processing start out
		/// non-null.
		/// </summary>
		public override void initialize( )
		{
			wcpOAV23TABL_NOMBRE = "";
			wcpOAV19TABL_DESCRIPCION = "";
			wcpOAV24TABL_USUARIO = "";
			// DateTime.MinValue is the empty date here, as the empty string is for text fields.
			wcpOAV21TABL_FECHA_VISUALIZACION = DateTime.MinValue;
			wcpOAV18TABL_COLOR = "";
			wcpOGx_mode = "";
			gxfirstwebparm = "";
			gxfirstwebparm_bkp = "";
			AV31UseCod = "";
			// Each typed collection gets the context, an item type name and the "Intranetu8"
			// argument, so it starts empty rather than null.
			AV12sdt_act_estado = new GXBaseCollection<Sdtsdt_act_estado>( context, "sdt_act_estado", "Intranetu8");
			sDynURL = "";
			FormProcess = "";
			bodyStyle = "";
			GXKey = "";
			A567TABL_PERM_NOMCOM = "";
			A565TABL_PERM_INICIALES = "";
			GX_FocusControl = "";
			Form = new GXWebForm();
			sPrefix = "";
			lblModificar_tablero_html_Jsonclick = "";
			lblTxtfecha_desde_Jsonclick = "";
			GridestadosContainer = new GXWebGrid( context);
			sStyleString = "";
			subGridestados_Header = "";
			GridestadosColumn = new GXWebColumn();
			A75TABL_EST_NOMBRE = "";
			WebComp_Wc_Component = "";
			OldWc = "";
			lblHtml_script_Jsonclick = "";
			lblTxt_cabecera_Jsonclick = "";
			TempTags = "";
			ClassString = "";
			StyleString = "";
			Gx_TARE_DESCRIPCION = "";
			GridestadosdestinoContainer = new GXWebGrid( context);
			subGridestadosdestino_Header = "";
			GridestadosdestinoColumn = new GXWebColumn();
			lblTextblock2_Jsonclick = "";
			lblTextblock3_Jsonclick = "";
			lblHtml_modal_Jsonclick = "";
			GridmiembrosContainer = new GXWebGrid( context);
			GridtareasContainer = new GXWebGrid( context);
			sEvt = "";
			EvtGridId = "";
			EvtRowId = "";
			sEvtType = "";
			A572TABL_USU_PERM_HTML = "";
			A598TARE_DESCRIPCION = "";
			A594TARE_DATOS_HTML = "";
			AV25TARE_ACT_ESTADO_PLAY = "";
			A137TARE_USUCONS = "";
			AV35Pgmdesc = "";
			scmdbuf = "";
			// Each H001J2 array has one element and receives one column of the first query's
			// current row. Element 0 is the slot that gets read.
			H001J2_A81TABL_PERM_USUARIO = new string[] {""} ;
			H001J2_A82TABL_PERM_EST = new string[] {""} ;
			// This bool array is paired with the value array before it. Only some columns, such as
			// TABL_PERM_EST, carry such a companion.
			H001J2_n82TABL_PERM_EST = new bool[] {false} ;
			H001J2_A71TABL_ID = new long[1] ;
			H001J2_A565TABL_PERM_INICIALES = new string[] {""} ;
			H001J2_A567TABL_PERM_NOMCOM = new string[] {""} ;
			A82TABL_PERM_EST = "";
			// The H001J3 buffers hold the second query's columns, including TABL_EST_TIPO,
			// TABL_EST_ORDEN and TABL_EST_NOMBRE, each with its paired bool array.
			H001J3_A74TABL_EST_ID = new long[1] ;
			H001J3_A545TABL_EST_TIPO = new short[1] ;
			H001J3_n545TABL_EST_TIPO = new bool[] {false} ;
			H001J3_A71TABL_ID = new long[1] ;
			H001J3_A77TABL_EST_EST = new string[] {""} ;
			H001J3_n77TABL_EST_EST = new bool[] {false} ;
			H001J3_A76TABL_EST_ORDEN = new short[1] ;
			H001J3_n76TABL_EST_ORDEN = new bool[] {false} ;
			H001J3_A544TABL_EST_NUEVO_REG = new short[1] ;
			H001J3_n544TABL_EST_NUEVO_REG = new bool[] {false} ;
			H001J3_A75TABL_EST_NOMBRE = new string[] {""} ;
			H001J3_n75TABL_EST_NOMBRE = new bool[] {false} ;
			A77TABL_EST_EST = "";
			// The H001J4 buffers hold the third query's columns, including TARE_ID, TARE_ESTADO,
			// TARE_DESCRIPCION and TARE_FECHA_SOL.
			H001J4_A71TABL_ID = new long[1] ;
			H001J4_A123TARE_ESTADO = new long[1] ;
			H001J4_n123TARE_ESTADO = new bool[] {false} ;
			H001J4_A137TARE_USUCONS = new string[] {""} ;
			H001J4_A122TARE_ID = new long[1] ;
			H001J4_A598TARE_DESCRIPCION = new string[] {""} ;
			H001J4_n598TARE_DESCRIPCION = new bool[] {false} ;
			H001J4_A597TARE_NRO_ACT = new int[1] ;
			H001J4_n597TARE_NRO_ACT = new bool[] {false} ;
			H001J4_A128TARE_FECHA_SOL = new DateTime[] {DateTime.MinValue} ;
			H001J4_n128TARE_FECHA_SOL = new bool[] {false} ;
			H001J4_A596TARE_USUARIO_APEPAT = new string[] {""} ;
			H001J4_n596TARE_USUARIO_APEPAT = new bool[] {false} ;
			H001J4_A595TARE_USUARIO_NOM = new string[] {""} ;
			H001J4_n595TARE_USUARIO_NOM = new bool[] {false} ;
			A128TARE_FECHA_SOL = DateTime.MinValue;
			A596TARE_USUARIO_APEPAT = "";
			A595TARE_USUARIO_NOM = "";
			// The session and HTTP request wrappers both come from the current context, so they
			// relate to the request this page instance is serving.
			AV27Websession = context.GetSession();
			AV5httprequest = new GeneXus.Http.Server.GxHttpRequest( context);
			AV30TABL_TAREAS_VER = "";
			AV17sel_sdt_act_usuario = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8");
			AV16sel_sdt_act_etiqueta = new GXBaseCollection<Sdtsdt_act_etiqueta>( context, "sdt_act_etiqueta", "Intranetu8");
			AV15sdt_proyecto = new GXBaseCollection<Sdtsdt_proyecto>( context, "sdt_proyecto", "Intranetu8");
			AV14sdt_act_usuario = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8");
			AV13sdt_act_etiqueta = new GXBaseCollection<Sdtsdt_act_etiqueta>( context, "sdt_act_etiqueta", "Intranetu8");
			GridmiembrosRow = new GXWebRow();
			GridestadosRow = new GXWebRow();
			AV29play_html = "";
			GridtareasRow = new GXWebRow();
			GridestadosdestinoRow = new GXWebRow();
			lblTexto_Jsonclick = "";
			lblAdicionarmiembro_html_Jsonclick = "";
			subGridmiembros_Header = "";
			GridmiembrosColumn = new GXWebColumn();
			lblIr_tableros_html_Jsonclick = "";
			lblEstados_html_Jsonclick = "";
			lblEtiquetas_html_Jsonclick = "";
			lblConfiguraciones_html_Jsonclick = "";
			lblCargar_html_Jsonclick = "";
			lblLista_tareas_html_Jsonclick = "";
			lblLista_actividades_html_Jsonclick = "";
			lblGenerar_reporte_html_Jsonclick = "";
			// BackMsgLst and LclMsgLst start as separate empty message lists.
			BackMsgLst = new GeneXus.Application.msglist();
			LclMsgLst = new GeneXus.Application.msglist();
			subGridmiembros_Linesclass = "";
			subGridtareas_Linesclass = "";
			lblOpciones_estado_html_Jsonclick = "";
			lblTxt_tarea_Jsonclick = "";
			ROClassString = "";
			GXCCtl = "";
			lblTare_play_html_Jsonclick = "";
			subGridestados_Linesclass = "";
			subGridtareas_Header = "";
			GridtareasColumn = new GXWebColumn();
			bttButton1_Jsonclick = "";
			subGridestadosdestino_Linesclass = "";
			lblTextestadodestino_Jsonclick = "";
			// The provider receives the wbp_act_tareas02__default helper and an array of three
			// buffer groups. Their positions must line up: group 0 is H001J2, group 1 is H001J3
			// and group 2 is H001J4. Inside each group, the buffers follow the column order the
			// store fills. Reordering a group or an element would send values into the wrong
			// arrays.
			pr_default = new DataStoreProvider(context, new wbp_act_tareas02__default(),
				new Object[][] {
					new Object[] {
					H001J2_A81TABL_PERM_USUARIO, H001J2_A82TABL_PERM_EST, H001J2_n82TABL_PERM_EST, H001J2_A71TABL_ID, H001J2_A565TABL_PERM_INICIALES, H001J2_A567TABL_PERM_NOMCOM
					}
					, new Object[] {
					H001J3_A74TABL_EST_ID, H001J3_A545TABL_EST_TIPO, H001J3_n545TABL_EST_TIPO, H001J3_A71TABL_ID, H001J3_A77TABL_EST_EST, H001J3_n77TABL_EST_EST, H001J3_A76TABL_EST_ORDEN, H001J3_n76TABL_EST_ORDEN, H001J3_A544TABL_EST_NUEVO_REG, H001J3_n544TABL_EST_NUEVO_REG,
					H001J3_A75TABL_EST_NOMBRE, H001J3_n75TABL_EST_NOMBRE
					}
					, new Object[] {
					H001J4_A71TABL_ID, H001J4_A123TARE_ESTADO, H001J4_n123TARE_ESTADO, H001J4_A137TARE_USUCONS, H001J4_A122TARE_ID, H001J4_A598TARE_DESCRIPCION, H001J4_n598TARE_DESCRIPCION, H001J4_A597TARE_NRO_ACT, H001J4_n597TARE_NRO_ACT, H001J4_A128TARE_FECHA_SOL,
					H001J4_n128TARE_FECHA_SOL, H001J4_A596TARE_USUARIO_APEPAT, H001J4_n596TARE_USUARIO_APEPAT, H001J4_A595TARE_USUARIO_NOM, H001J4_n595TARE_USUARIO_NOM
					}
				}
			);
			// A GXNullWebComponent is assigned so that WebComp_Wc holds an object from the start
			// instead of null.
			WebComp_Wc = new GeneXus.Http.GXNullWebComponent();
			// This replaces the empty string assigned to AV35Pgmdesc earlier in this method. The
			// later value, "Tareas", is the one that remains.
			AV35Pgmdesc = "Tareas";
			// Gx_err is set to 0 last, so the context's error code is clear when initialization
			// ends.
			context.Gx_err = 0;
		}
	}
}
