/*
 * Registers, for the wbp_act_tareas02 page, which server handler serves each user event and which
 * page values travel with it, then releases output and database resources when the page is done.
 * InitializeDynEvents registers each event through two consecutive setEventMetadata calls. The
 * first call carries the handler name and its input list (iparms), and the second carries the
 * output list (oparms) and the closing brace. Handlers pass values to one another through shared
 * page variables: AV7Des_TABL_EST_ID is written by the destination-state grid load and read by
 * 'CAMBIAR ESTADO'. cleanup flushes buffered output before closing anything, and it closes
 * connections only for the main object.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Search;
using GeneXus.Securityapi;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.XML;
using GeneXus.Programs;
namespace GeneXus.Programs
{
	public partial class wbp_act_tareas02 : GXDataArea
	{
		/// <summary>
		/// Each pair of calls must stay adjacent and in this order, because neither string is a
		/// complete object on its own. For 'IR A TABLEROS', "{handler:'E291J1',iparms:[]" followed
		/// by ",oparms:[]}" gives "{handler:'E291J1',iparms:[],oparms:[]}". In each list entry, av
		/// names the page variable, fld the form field it binds to, ctrl and prop a control and the
		/// property carried, and pic the picture the value is formatted with.
		/// </summary>
		public override void InitializeDynEvents( )
		{
			// The refresh inputs include the first-record and end-of-data pair of all four grids
			// (GRIDMIEMBROS, GRIDESTADOS, GRIDTAREAS, GRIDESTADOSDESTINO), so the paging position
			// of every grid reaches the handler.
			setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'GRIDMIEMBROS_nFirstRecordOnPage'},{av:'GRIDMIEMBROS_nEOF'},{av:'GRIDESTADOS_nFirstRecordOnPage'},{av:'GRIDESTADOS_nEOF'},{av:'edtTABL_EST_ID_Visible',ctrl:'TABL_EST_ID',prop:'Visible'},{av:'GRIDTAREAS_nFirstRecordOnPage'},{av:'GRIDTAREAS_nEOF'},{av:'A74TABL_EST_ID',fld:'TABL_EST_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'edtTARE_USUCONS_Visible',ctrl:'TARE_USUCONS',prop:'Visible'},{av:'edtTARE_ID_Visible',ctrl:'TARE_ID',prop:'Visible'},{av:'cmbTABL_EST_TIPO'},{av:'A545TABL_EST_TIPO',fld:'TABL_EST_TIPO',pic:'ZZZ9'},{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV31UseCod',fld:'vUSECOD',pic:''},{av:'GRIDESTADOSDESTINO_nFirstRecordOnPage'},{av:'GRIDESTADOSDESTINO_nEOF'},{av:'edtavDes_tabl_est_id_Visible',ctrl:'vDES_TABL_EST_ID',prop:'Visible'},{av:'AV12sdt_act_estado',fld:'vSDT_ACT_ESTADO',pic:''}]");
			// Refresh returns AV31UseCod, TARE_DESCRIPCION visibility, three combo boxes and the
			// OPCIONES_ESTADO_HTML caption. The same entries close the OPCIONES_ESTADO_HTML.CLICK
			// output list.
			setEventMetadata("REFRESH",",oparms:[{av:'AV31UseCod',fld:'vUSECOD',pic:''},{av:'edtTARE_DESCRIPCION_Visible',ctrl:'TARE_DESCRIPCION',prop:'Visible'},{av:'cmbTABL_EST_NUEVO_REG'},{av:'cmbTABL_EST_TIPO'},{av:'cmbavTare_act_estado_play'},{av:'lblOpciones_estado_html_Caption',ctrl:'OPCIONES_ESTADO_HTML',prop:'Caption'}]}");
			// Per-row load of GRIDESTADOS reads the row's TABL_EST_TIPO and TABL_EST_NUEVO_REG
			// along with their combo boxes. The only output it can change is the visibility of
			// BOX_FOOTER.
			setEventMetadata("GRIDESTADOS.LOAD","{handler:'E231J3',iparms:[{av:'cmbTABL_EST_TIPO'},{av:'A545TABL_EST_TIPO',fld:'TABL_EST_TIPO',pic:'ZZZ9'},{av:'cmbTABL_EST_NUEVO_REG'},{av:'A544TABL_EST_NUEVO_REG',fld:'TABL_EST_NUEVO_REG',pic:'9'}]");
			setEventMetadata("GRIDESTADOS.LOAD",",oparms:[{av:'divBox_footer_Visible',ctrl:'BOX_FOOTER',prop:'Visible'}]}");
			setEventMetadata("'GUARDAR REQUERIMIENTO'","{handler:'E171J2',iparms:[{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'A74TABL_EST_ID',fld:'TABL_EST_ID',pic:'ZZZZZZZZZ9',hsh:true}]");
			setEventMetadata("'GUARDAR REQUERIMIENTO'",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
			// Reads AV7Des_TABL_EST_ID, the value written by the GRIDESTADOSDESTINO load handler,
			// together with vGX_TARE_ID. It returns only the HTML_MODAL caption.
			setEventMetadata("'CAMBIAR ESTADO'","{handler:'E211J2',iparms:[{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV7Des_TABL_EST_ID',fld:'vDES_TABL_EST_ID',pic:'ZZZZZZZZZ9'},{av:'Gx_TARE_ID',fld:'vGX_TARE_ID',pic:'ZZZZZZZZZ9'}]");
			setEventMetadata("'CAMBIAR ESTADO'",",oparms:[{av:'lblHtml_modal_Caption',ctrl:'HTML_MODAL',prop:'Caption'}]}");
			// 'LISTA DE TAREAS', 'LISTA DE ACTIVIDADES' and 'GENERAR REPORTE' send the same seven
			// board variables and return only Gx_mode. 'CARGAR DESDE EXCEL' sends the same seven
			// and returns all of them.
			setEventMetadata("'LISTA DE TAREAS'","{handler:'E321J1',iparms:[{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV23TABL_NOMBRE',fld:'vTABL_NOMBRE',pic:''},{av:'AV19TABL_DESCRIPCION',fld:'vTABL_DESCRIPCION',pic:''},{av:'AV24TABL_USUARIO',fld:'vTABL_USUARIO',pic:''},{av:'AV21TABL_FECHA_VISUALIZACION',fld:'vTABL_FECHA_VISUALIZACION',pic:''},{av:'AV18TABL_COLOR',fld:'vTABL_COLOR',pic:''},{av:'Gx_mode',fld:'vMODE',pic:'@!'}]");
			setEventMetadata("'LISTA DE TAREAS'",",oparms:[{av:'Gx_mode',fld:'vMODE',pic:'@!'}]}");
			// Per-row load of GRIDTAREAS sets the TXT_TAREA and TARE_PLAY_HTML captions and the
			// AV25TARE_ACT_ESTADO_PLAY combo, which 'CAMBIAR PLAY' later reads back as input.
			setEventMetadata("GRIDTAREAS.LOAD","{handler:'E241J4',iparms:[{av:'A598TARE_DESCRIPCION',fld:'TARE_DESCRIPCION',pic:''},{av:'cmbTABL_EST_TIPO'},{av:'A545TABL_EST_TIPO',fld:'TABL_EST_TIPO',pic:'ZZZ9'},{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9',hsh:true}]");
			setEventMetadata("GRIDTAREAS.LOAD",",oparms:[{av:'lblTxt_tarea_Caption',ctrl:'TXT_TAREA',prop:'Caption'},{av:'cmbavTare_act_estado_play'},{av:'AV25TARE_ACT_ESTADO_PLAY',fld:'vTARE_ACT_ESTADO_PLAY',pic:''},{av:'lblTare_play_html_Caption',ctrl:'TARE_PLAY_HTML',prop:'Caption'}]}");
			// Both edit events send AV22TABL_ID, vGX_TARE_ID and vTABL_EST_ID. Only this one also
			// sends TARE_ID and returns vGX_TARE_ID, while 'EDITAR TAREA 2' takes vGX_TARE_ID as
			// it already stands on the page.
			setEventMetadata("'EDITAR TAREA'","{handler:'E251J2',iparms:[{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'},{av:'Gx_TARE_ID',fld:'vGX_TARE_ID',pic:'ZZZZZZZZZ9'},{av:'AV20TABL_EST_ID',fld:'vTABL_EST_ID',pic:'ZZZZZZZZZ9'}]");
			setEventMetadata("'EDITAR TAREA'",",oparms:[{av:'Gx_TARE_ID',fld:'vGX_TARE_ID',pic:'ZZZZZZZZZ9'},{av:'lblHtml_modal_Caption',ctrl:'HTML_MODAL',prop:'Caption'},{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
			setEventMetadata("'EDITAR TAREA 2'","{handler:'E121J2',iparms:[{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'},{av:'Gx_TARE_ID',fld:'vGX_TARE_ID',pic:'ZZZZZZZZZ9'},{av:'AV20TABL_EST_ID',fld:'vTABL_EST_ID',pic:'ZZZZZZZZZ9'}]");
			setEventMetadata("'EDITAR TAREA 2'",",oparms:[{av:'lblHtml_modal_Caption',ctrl:'HTML_MODAL',prop:'Caption'},{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
			// Sends the play-state combo together with the task's id and description. Like most
			// button events here, it returns the WC control and the HTML_SCRIPT caption.
			setEventMetadata("'CAMBIAR PLAY'","{handler:'E261J2',iparms:[{av:'cmbavTare_act_estado_play'},{av:'AV25TARE_ACT_ESTADO_PLAY',fld:'vTARE_ACT_ESTADO_PLAY',pic:''},{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'A598TARE_DESCRIPCION',fld:'TARE_DESCRIPCION',pic:''}]");
			setEventMetadata("'CAMBIAR PLAY'",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
			// Returns the board name, description and color it received, so the handler can
			// overwrite them on the page along with the WC control and the HTML_SCRIPT caption.
			setEventMetadata("'MODIFICAR TABLERO'","{handler:'E131J2',iparms:[{av:'AV24TABL_USUARIO',fld:'vTABL_USUARIO',pic:''},{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV23TABL_NOMBRE',fld:'vTABL_NOMBRE',pic:''},{av:'AV19TABL_DESCRIPCION',fld:'vTABL_DESCRIPCION',pic:''},{av:'AV18TABL_COLOR',fld:'vTABL_COLOR',pic:''}]");
			setEventMetadata("'MODIFICAR TABLERO'",",oparms:[{av:'AV18TABL_COLOR',fld:'vTABL_COLOR',pic:''},{av:'AV19TABL_DESCRIPCION',fld:'vTABL_DESCRIPCION',pic:''},{av:'AV23TABL_NOMBRE',fld:'vTABL_NOMBRE',pic:''},{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
			setEventMetadata("'ADICIONAR ESTADO'","{handler:'E301J1',iparms:[{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV20TABL_EST_ID',fld:'vTABL_EST_ID',pic:'ZZZZZZZZZ9'}]");
			setEventMetadata("'ADICIONAR ESTADO'",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
			// Takes the row's TABL_EST_ID and returns AV20TABL_EST_ID. 'ADICIONAR ESTADO' and both
			// edit events read that value as vTABL_EST_ID.
			setEventMetadata("'MODIFICAR ESTADO'","{handler:'E141J2',iparms:[{av:'AV24TABL_USUARIO',fld:'vTABL_USUARIO',pic:''},{av:'A74TABL_EST_ID',fld:'TABL_EST_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'}]");
			setEventMetadata("'MODIFICAR ESTADO'",",oparms:[{av:'AV20TABL_EST_ID',fld:'vTABL_EST_ID',pic:'ZZZZZZZZZ9'},{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
			setEventMetadata("'CONFIGURACIONES'","{handler:'E311J1',iparms:[{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'}]");
			setEventMetadata("'CONFIGURACIONES'",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
			setEventMetadata("'LISTA DE ACTIVIDADES'","{handler:'E331J1',iparms:[{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV23TABL_NOMBRE',fld:'vTABL_NOMBRE',pic:''},{av:'AV19TABL_DESCRIPCION',fld:'vTABL_DESCRIPCION',pic:''},{av:'AV24TABL_USUARIO',fld:'vTABL_USUARIO',pic:''},{av:'AV21TABL_FECHA_VISUALIZACION',fld:'vTABL_FECHA_VISUALIZACION',pic:''},{av:'AV18TABL_COLOR',fld:'vTABL_COLOR',pic:''},{av:'Gx_mode',fld:'vMODE',pic:'@!'}]");
			setEventMetadata("'LISTA DE ACTIVIDADES'",",oparms:[{av:'Gx_mode',fld:'vMODE',pic:'@!'}]}");
			setEventMetadata("'ELIMINAR TAREA'","{handler:'E111J1',iparms:[{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'},{av:'Gx_TARE_ID',fld:'vGX_TARE_ID',pic:'ZZZZZZZZZ9'},{av:'Gx_TARE_DESCRIPCION',fld:'vGX_TARE_DESCRIPCION',pic:''}]");
			setEventMetadata("'ELIMINAR TAREA'",",oparms:[{av:'lblHtml_modal_Caption',ctrl:'HTML_MODAL',prop:'Caption'},{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
			setEventMetadata("'ADICIONAR MIEMBRO'","{handler:'E281J1',iparms:[{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'}]");
			setEventMetadata("'ADICIONAR MIEMBRO'",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
			setEventMetadata("'ETIQUETAS'","{handler:'E151J2',iparms:[{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'}]");
			setEventMetadata("'ETIQUETAS'",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
			// With both lists empty, no page value is sent to E291J1 and none is updated from it.
			setEventMetadata("'IR A TABLEROS'","{handler:'E291J1',iparms:[]");
			setEventMetadata("'IR A TABLEROS'",",oparms:[]}");
			setEventMetadata("'CARGAR DESDE EXCEL'","{handler:'E161J2',iparms:[{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV23TABL_NOMBRE',fld:'vTABL_NOMBRE',pic:''},{av:'AV19TABL_DESCRIPCION',fld:'vTABL_DESCRIPCION',pic:''},{av:'AV24TABL_USUARIO',fld:'vTABL_USUARIO',pic:''},{av:'AV21TABL_FECHA_VISUALIZACION',fld:'vTABL_FECHA_VISUALIZACION',pic:''},{av:'AV18TABL_COLOR',fld:'vTABL_COLOR',pic:''},{av:'Gx_mode',fld:'vMODE',pic:'@!'}]");
			setEventMetadata("'CARGAR DESDE EXCEL'",",oparms:[{av:'Gx_mode',fld:'vMODE',pic:'@!'},{av:'AV18TABL_COLOR',fld:'vTABL_COLOR',pic:''},{av:'AV21TABL_FECHA_VISUALIZACION',fld:'vTABL_FECHA_VISUALIZACION',pic:''},{av:'AV24TABL_USUARIO',fld:'vTABL_USUARIO',pic:''},{av:'AV19TABL_DESCRIPCION',fld:'vTABL_DESCRIPCION',pic:''},{av:'AV23TABL_NOMBRE',fld:'vTABL_NOMBRE',pic:''},{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'}]}");
			setEventMetadata("'GENERAR REPORTE'","{handler:'E341J1',iparms:[{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'},{av:'AV23TABL_NOMBRE',fld:'vTABL_NOMBRE',pic:''},{av:'AV19TABL_DESCRIPCION',fld:'vTABL_DESCRIPCION',pic:''},{av:'AV24TABL_USUARIO',fld:'vTABL_USUARIO',pic:''},{av:'AV21TABL_FECHA_VISUALIZACION',fld:'vTABL_FECHA_VISUALIZACION',pic:''},{av:'AV18TABL_COLOR',fld:'vTABL_COLOR',pic:''},{av:'Gx_mode',fld:'vMODE',pic:'@!'}]");
			setEventMetadata("'GENERAR REPORTE'",",oparms:[{av:'Gx_mode',fld:'vMODE',pic:'@!'}]}");
			// A click on OPCIONES_ESTADO_HTML sends every refresh input plus TARE_ID. It returns
			// every refresh output plus vGX_TARE_ID, vTABL_EST_ID, vSDT_ACT_ESTADO and the
			// HTML_MODAL caption, so a change to either event's lists needs checking against the
			// other.
			setEventMetadata("OPCIONES_ESTADO_HTML.CLICK","{handler:'E271J2',iparms:[{av:'GRIDESTADOSDESTINO_nFirstRecordOnPage'},{av:'GRIDESTADOSDESTINO_nEOF'},{av:'edtavDes_tabl_est_id_Visible',ctrl:'vDES_TABL_EST_ID',prop:'Visible'},{av:'AV12sdt_act_estado',fld:'vSDT_ACT_ESTADO',pic:''},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'A74TABL_EST_ID',fld:'TABL_EST_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV22TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9'},{av:'GRIDMIEMBROS_nFirstRecordOnPage'},{av:'GRIDMIEMBROS_nEOF'},{av:'GRIDESTADOS_nFirstRecordOnPage'},{av:'GRIDESTADOS_nEOF'},{av:'edtTABL_EST_ID_Visible',ctrl:'TABL_EST_ID',prop:'Visible'},{av:'GRIDTAREAS_nFirstRecordOnPage'},{av:'GRIDTAREAS_nEOF'},{av:'A71TABL_ID',fld:'TABL_ID',pic:'ZZZZZZZZZ9'},{av:'edtTARE_USUCONS_Visible',ctrl:'TARE_USUCONS',prop:'Visible'},{av:'edtTARE_ID_Visible',ctrl:'TARE_ID',prop:'Visible'},{av:'cmbTABL_EST_TIPO'},{av:'A545TABL_EST_TIPO',fld:'TABL_EST_TIPO',pic:'ZZZ9'},{av:'AV31UseCod',fld:'vUSECOD',pic:''}]");
			setEventMetadata("OPCIONES_ESTADO_HTML.CLICK",",oparms:[{av:'Gx_TARE_ID',fld:'vGX_TARE_ID',pic:'ZZZZZZZZZ9'},{av:'AV20TABL_EST_ID',fld:'vTABL_EST_ID',pic:'ZZZZZZZZZ9'},{av:'AV12sdt_act_estado',fld:'vSDT_ACT_ESTADO',pic:''},{av:'lblHtml_modal_Caption',ctrl:'HTML_MODAL',prop:'Caption'},{av:'AV31UseCod',fld:'vUSECOD',pic:''},{av:'edtTARE_DESCRIPCION_Visible',ctrl:'TARE_DESCRIPCION',prop:'Visible'},{av:'cmbTABL_EST_NUEVO_REG'},{av:'cmbTABL_EST_TIPO'},{av:'cmbavTare_act_estado_play'},{av:'lblOpciones_estado_html_Caption',ctrl:'OPCIONES_ESTADO_HTML',prop:'Caption'}]}");
			// Per-row load of GRIDESTADOSDESTINO reads vSDT_ACT_ESTADO, which the click above can
			// return. It writes the TEXTESTADODESTINO caption and AV7Des_TABL_EST_ID, the value
			// 'CAMBIAR ESTADO' reads.
			setEventMetadata("GRIDESTADOSDESTINO.LOAD","{handler:'E221J5',iparms:[{av:'AV12sdt_act_estado',fld:'vSDT_ACT_ESTADO',pic:''}]");
			setEventMetadata("GRIDESTADOSDESTINO.LOAD",",oparms:[{av:'lblTextestadodestino_Caption',ctrl:'TEXTESTADODESTINO',prop:'Caption'},{av:'AV7Des_TABL_EST_ID',fld:'vDES_TABL_EST_ID',pic:'ZZZZZZZZZ9'}]}");
			// The validation handlers from here down take and return no page values. Four of them
			// are registered under the name NULL rather than under an event name of their own.
			setEventMetadata("VALIDV_USECOD","{handler:'Validv_Usecod',iparms:[]");
			setEventMetadata("VALIDV_USECOD",",oparms:[]}");
			setEventMetadata("NULL","{handler:'Valid_Tabl_usu_perm_html',iparms:[]");
			setEventMetadata("NULL",",oparms:[]}");
			setEventMetadata("NULL","{handler:'Valid_Tabl_est_tipo',iparms:[]");
			setEventMetadata("NULL",",oparms:[]}");
			setEventMetadata("VALID_TARE_ID","{handler:'Valid_Tare_id',iparms:[]");
			setEventMetadata("VALID_TARE_ID",",oparms:[]}");
			setEventMetadata("VALIDV_TARE_ACT_ESTADO_PLAY","{handler:'Validv_Tare_act_estado_play',iparms:[]");
			setEventMetadata("VALIDV_TARE_ACT_ESTADO_PLAY",",oparms:[]}");
			setEventMetadata("NULL","{handler:'Valid_Tare_usucons',iparms:[]");
			setEventMetadata("NULL",",oparms:[]}");
			setEventMetadata("NULL","{handler:'Validv_Des_tabl_est_id',iparms:[]");
			setEventMetadata("NULL",",oparms:[]}");
		}

		/// <summary>
		/// Releases the page's resources in a fixed order: buffered output is flushed first, then
		/// cursors are closed, and then connections.
		/// </summary>
		public override void cleanup( )
		{
			// Output still held in the buffer is written out before any connection can be closed
			// below.
			base.flushBuffer();
			CloseOpenCursors();
			// Connections belong to the context and are closed only when IsMain is true. When it
			// is false, this method leaves them open.
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		protected void CloseOpenCursors( )
		{
		}
	}
}
