/*
 * Backs a web page that shows one board's grids of states, target states, members and tasks.
 * Callers either build it standalone, with its own context and data stores, or pass in an existing
 * context. execute copies six board values and a mode string into fields, runs the web request
 * cycle through executePrivate and webExecute, then hands the possibly changed mode back to the
 * caller. The fields hold the shared state of that cycle: grid paging and row indexes, control
 * names and captions, and buffered query results whose column names the A-prefixed fields repeat.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Apis;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Utils.Simple;
using GeneXus.Reorg;
using GeneXus.Encryption;
using GeneXus.Configuration;
using GeneXus.WebControls;
using GeneXus.Security;
using System.Xml.Serialization;
namespace GeneXus.Programs {
   public partial class wbp_act_tareas02 : GXDataArea
   {
      /// <summary>
      /// Standalone constructor: it creates and owns a fresh context, so IsMain is true here,
      /// unlike the context-taking constructor below.
      /// </summary>
      public wbp_act_tareas02( )
      {
         context = new GxContext();
         // The data stores are loaded into the new context before either of them is looked up by
         // name on the next two lines.
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         // Only this constructor sets a default theme; the context-taking constructor leaves the
         // caller's context as it is in this respect.
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Used when the page runs inside another object's context: the given context is stored
      /// rather than created, LoadDataStores is not called, and both stores are looked up in that
      /// context as given.
      /// </summary>
      public wbp_act_tareas02( IGxContext context )
      {
         this.context = context;
         // IsMain is false because the context belongs to the caller, not to this instance.
         IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Has an empty body, so calling it does nothing.
      /// </summary>
      public void release( )
      {
      }

      /// <summary>
      /// Entry point for callers. The six value parameters are copied into AV-prefixed fields, the
      /// request cycle runs, and only the mode travels both ways through the ref parameter.
      /// </summary>
      public void execute( long aP0_TABL_ID ,
                           string aP1_TABL_NOMBRE ,
                           string aP2_TABL_DESCRIPCION ,
                           string aP3_TABL_USUARIO ,
                           DateTime aP4_TABL_FECHA_VISUALIZACION ,
                           string aP5_TABL_COLOR ,
                           ref string aP6_Gx_mode )
      {
         // The parameters are stored in fields before executePrivate runs, because the request
         // cycle reads fields, not these parameters.
         this.AV22TABL_ID = aP0_TABL_ID;
         this.AV23TABL_NOMBRE = aP1_TABL_NOMBRE;
         this.AV19TABL_DESCRIPCION = aP2_TABL_DESCRIPCION;
         this.AV24TABL_USUARIO = aP3_TABL_USUARIO;
         this.AV21TABL_FECHA_VISUALIZACION = aP4_TABL_FECHA_VISUALIZACION;
         this.AV18TABL_COLOR = aP5_TABL_COLOR;
         // The mode must be in Gx_mode before the cycle starts so that the cycle sees the caller's
         // value.
         this.Gx_mode = aP6_Gx_mode;
         executePrivate();
         // Copies Gx_mode back after the cycle. If the cycle set Gx_mode to another value, the
         // caller's variable gets that value.
         aP6_Gx_mode=this.Gx_mode;
      }

      /// <summary>
      /// Clears isStatic before calling webExecute, so the cycle always starts with the flag false
      /// when reached through execute.
      /// </summary>
      private void executePrivate( )
      {
         isStatic = false;
         webExecute();
      }

      /// <summary>
      /// The three GXCombobox fields have no initializers, so they stay null until this override
      /// creates them.
      /// </summary>
      protected override void createObjects( )
      {
         cmbTABL_EST_NUEVO_REG = new GXCombobox();
         cmbTABL_EST_TIPO = new GXCombobox();
         cmbavTare_act_estado_play = new GXCombobox();
      }

      /// <summary>
      /// Short flags kept as nRcdExists/nIsMod pairs, one pair per numbered suffix (5, 3 and 4).
      /// </summary>
      private short nRcdExists_5 ;
      private short nIsMod_5 ;
      private short nRcdExists_3 ;
      private short nIsMod_3 ;
      private short nRcdExists_4 ;
      private short nIsMod_4 ;
      private short nGotPars ;
      private short GxWebError ;
      /// <summary>
      /// A-prefixed fields repeat the column names buffered in the H001J arrays; A545TABL_EST_TIPO,
      /// for example, matches H001J3_A545TABL_EST_TIPO.
      /// </summary>
      private short A545TABL_EST_TIPO ;
      private short initialized ;
      private short gxajaxcallmode ;
      private short wbEnd ;
      private short wbStart ;
      /// <summary>
      /// Display settings for the estados grid; the estadosdestino, miembros and tareas grids each
      /// have a matching set of fields.
      /// </summary>
      private short subGridestados_Backcolorstyle ;
      private short A544TABL_EST_NUEVO_REG ;
      private short subGridestados_Allowselection ;
      private short subGridestados_Allowhovering ;
      private short subGridestados_Allowcollapsing ;
      private short subGridestados_Collapsed ;
      private short Gx_TARE_TIPO_ROL ;
      private short subGridestadosdestino_Backcolorstyle ;
      private short subGridestadosdestino_Allowselection ;
      private short subGridestadosdestino_Allowhovering ;
      private short subGridestadosdestino_Allowcollapsing ;
      private short subGridestadosdestino_Collapsed ;
      private short nCmpId ;
      private short nDonePA ;
      private short gxcookieaux ;
      private short subGridmiembros_Backcolorstyle ;
      /// <summary>
      /// Matches H001J3_A76TABL_EST_ORDEN; its null flag is the bool n76TABL_EST_ORDEN.
      /// </summary>
      private short A76TABL_EST_ORDEN ;
      private short subGridtareas_Backcolorstyle ;
      /// <summary>
      /// One nEOF flag per grid, declared for all four grids.
      /// </summary>
      private short GRIDMIEMBROS_nEOF ;
      private short GRIDESTADOS_nEOF ;
      private short GRIDTAREAS_nEOF ;
      private short GRIDESTADOSDESTINO_nEOF ;
      private short subGridmiembros_Allowselection ;
      private short subGridmiembros_Allowhovering ;
      private short subGridmiembros_Allowcollapsing ;
      private short subGridmiembros_Collapsed ;
      private short nGXWrapped ;
      private short subGridmiembros_Backstyle ;
      private short subGridtareas_Backstyle ;
      private short subGridestados_Backstyle ;
      private short subGridtareas_Allowselection ;
      private short subGridtareas_Allowhovering ;
      private short subGridtareas_Allowcollapsing ;
      private short subGridtareas_Collapsed ;
      private short subGridestadosdestino_Backstyle ;
      /// <summary>
      /// One nRC_GXsfl counter per grid suffix (36, 47, 104, 62); these suffixes recur in the
      /// nGXsfl index fields and the bGXsfl refreshing flags.
      /// </summary>
      private int nRC_GXsfl_36 ;
      private int nRC_GXsfl_47 ;
      private int nRC_GXsfl_104 ;
      private int nRC_GXsfl_62 ;
      private int edtTARE_USUCONS_Visible ;
      private int edtTARE_ID_Visible ;
      private int edtTABL_EST_ID_Visible ;
      private int edtavDes_tabl_est_id_Visible ;
      private int subGridestados_Selectedindex ;
      private int subGridestados_Selectioncolor ;
      private int subGridestados_Hoveringcolor ;
      private int edtavGx_tare_tipo_rol_Enabled ;
      private int edtavGx_tare_tipo_rol_Visible ;
      private int edtavGx_tare_descripcion_Visible ;
      private int edtavGx_tare_descripcion_Enabled ;
      private int edtavGx_tare_id_Enabled ;
      private int edtavGx_tare_id_Visible ;
      private int subGridestadosdestino_Selectedindex ;
      private int subGridestadosdestino_Selectioncolor ;
      private int subGridestadosdestino_Hoveringcolor ;
      private int AV36GXV1 ;
      private int edtavTare_id_Enabled ;
      private int edtavTare_id_Visible ;
      private int edtavUsecod_Visible ;
      private int edtavUsecod_Enabled ;
      private int subGridmiembros_Islastpage ;
      private int subGridestados_Islastpage ;
      private int subGridtareas_Islastpage ;
      private int subGridestadosdestino_Islastpage ;
      /// <summary>
      /// Matches H001J4_A597TARE_NRO_ACT, which is also int[]; its null flag is n597TARE_NRO_ACT.
      /// </summary>
      private int A597TARE_NRO_ACT ;
      private int edtTARE_DESCRIPCION_Visible ;
      private short AV6Cambiado ;
      private int divBox_footer_Visible ;
      private int subGridmiembros_Selectedindex ;
      private int subGridmiembros_Selectioncolor ;
      private int subGridmiembros_Hoveringcolor ;
      private int idxLst ;
      private int subGridmiembros_Backcolor ;
      private int subGridmiembros_Allbackcolor ;
      private int subGridtareas_Backcolor ;
      private int subGridtareas_Allbackcolor ;
      private int subGridestados_Backcolor ;
      private int subGridestados_Allbackcolor ;
      private int subGridtareas_Selectedindex ;
      private int subGridtareas_Selectioncolor ;
      private int subGridtareas_Hoveringcolor ;
      private int subGridestadosdestino_Backcolor ;
      private int subGridestadosdestino_Allbackcolor ;
      private int edtavDes_tabl_est_id_Enabled ;
      /// <summary>
      /// Receives aP0_TABL_ID in execute and keeps it for the rest of the request cycle.
      /// </summary>
      private long AV22TABL_ID ;
      private long wcpOAV22TABL_ID ;
      private long A74TABL_EST_ID ;
      /// <summary>
      /// TABL_ID is the one column present in all three buffered result sets: H001J2, H001J3 and
      /// H001J4 each have an A71TABL_ID array.
      /// </summary>
      private long A71TABL_ID ;
      private long AV20TABL_EST_ID ;
      private long Gx_TARE_ID ;
      private long AV7Des_TABL_EST_ID ;
      private long AV26TARE_ID ;
      private long A122TARE_ID ;
      /// <summary>
      /// Paging state as long values: each grid has a current-record and a first-record-on-page
      /// field.
      /// </summary>
      private long GRIDMIEMBROS_nCurrentRecord ;
      private long GRIDTAREAS_nCurrentRecord ;
      private long GRIDESTADOS_nCurrentRecord ;
      private long GRIDESTADOSDESTINO_nCurrentRecord ;
      private long GRIDMIEMBROS_nFirstRecordOnPage ;
      private long GRIDESTADOS_nFirstRecordOnPage ;
      private long GRIDTAREAS_nFirstRecordOnPage ;
      /// <summary>
      /// long, matching H001J4_A123TARE_ESTADO; null is tracked separately in n123TARE_ESTADO.
      /// </summary>
      private long A123TARE_ESTADO ;
      private long GRIDESTADOSDESTINO_nFirstRecordOnPage ;
      /// <summary>
      /// Exchanged with the caller through execute's ref parameter: written before the cycle and
      /// read back after it.
      /// </summary>
      private string Gx_mode ;
      private string wcpOGx_mode ;
      private string gxfirstwebparm ;
      private string gxfirstwebparm_bkp ;
      private string edtTARE_USUCONS_Internalname ;
      private string edtTARE_ID_Internalname ;
      private string edtTABL_EST_ID_Internalname ;
      private string edtavDes_tabl_est_id_Internalname ;
      private string sDynURL ;
      private string FormProcess ;
      private string bodyStyle ;
      private string GXKey ;
      private string GX_FocusControl ;
      private string sPrefix ;
      private string divMaintable_Internalname ;
      private string divSectcss_act_table_cabecera_Internalname ;
      private string lblModificar_tablero_html_Internalname ;
      private string lblModificar_tablero_html_Caption ;
      private string lblModificar_tablero_html_Jsonclick ;
      private string lblTxtfecha_desde_Internalname ;
      private string lblTxtfecha_desde_Caption ;
      private string lblTxtfecha_desde_Jsonclick ;
      private string sStyleString ;
      private string subGridestados_Internalname ;
      private string subGridestados_Header ;
      private string divMymodal_Internalname ;
      private string WebComp_Wc_Component ;
      private string OldWc ;
      private string lblHtml_script_Internalname ;
      private string lblHtml_script_Caption ;
      private string lblHtml_script_Jsonclick ;
      private string divMymodal_wbp_Internalname ;
      private string divModal_dialog_Internalname ;
      private string divModal_content_Internalname ;
      private string divModal_header_Internalname ;
      private string lblTxt_cabecera_Internalname ;
      private string lblTxt_cabecera_Caption ;
      private string lblTxt_cabecera_Jsonclick ;
      private string divModal_body_Internalname ;
      private string edtavGx_tare_tipo_rol_Internalname ;
      private string TempTags ;
      private string edtavGx_tare_tipo_rol_Jsonclick ;
      private string edtavGx_tare_descripcion_Internalname ;
      private string ClassString ;
      private string StyleString ;
      private string edtavGx_tare_id_Internalname ;
      private string edtavGx_tare_id_Jsonclick ;
      private string subGridestadosdestino_Internalname ;
      private string subGridestadosdestino_Header ;
      private string lblTextestadodestino_Caption ;
      private string divSection9_Internalname ;
      private string lblTextblock2_Internalname ;
      private string lblTextblock2_Jsonclick ;
      private string lblTextblock3_Internalname ;
      private string lblTextblock3_Jsonclick ;
      private string lblHtml_modal_Internalname ;
      private string lblHtml_modal_Caption ;
      private string lblHtml_modal_Jsonclick ;
      private string edtavTare_id_Internalname ;
      private string edtavTare_id_Jsonclick ;
      private string edtavUsecod_Internalname ;
      private string edtavUsecod_Jsonclick ;
      private string sEvt ;
      private string EvtGridId ;
      private string EvtRowId ;
      private string sEvtType ;
      private string edtTABL_USU_PERM_HTML_Internalname ;
      private string edtTABL_EST_NOMBRE_Internalname ;
      private string cmbTABL_EST_NUEVO_REG_Internalname ;
      private string cmbTABL_EST_TIPO_Internalname ;
      private string edtTARE_DESCRIPCION_Internalname ;
      private string edtTARE_DATOS_HTML_Internalname ;
      private string cmbavTare_act_estado_play_Internalname ;
      private string AV35Pgmdesc ;
      private string scmdbuf ;
      private string A596TARE_USUARIO_APEPAT ;
      private string A595TARE_USUARIO_NOM ;
      private string lblTexto_Caption ;
      private string lblTexto_Internalname ;
      private string lblIr_tableros_html_Caption ;
      private string lblIr_tableros_html_Internalname ;
      private string lblCargar_html_Caption ;
      private string lblCargar_html_Internalname ;
      private string lblLista_tareas_html_Caption ;
      private string lblLista_tareas_html_Internalname ;
      private string lblLista_actividades_html_Caption ;
      private string lblLista_actividades_html_Internalname ;
      private string lblGenerar_reporte_html_Caption ;
      private string lblGenerar_reporte_html_Internalname ;
      private string lblAdicionarmiembro_html_Caption ;
      private string lblAdicionarmiembro_html_Internalname ;
      private string lblEstados_html_Caption ;
      private string lblEstados_html_Internalname ;
      private string lblEtiquetas_html_Caption ;
      private string lblEtiquetas_html_Internalname ;
      private string lblConfiguraciones_html_Caption ;
      private string lblConfiguraciones_html_Internalname ;
      private string lblOpciones_estado_html_Caption ;
      private string lblOpciones_estado_html_Internalname ;
      private string divBox_footer_Internalname ;
      private string lblTxt_tarea_Caption ;
      private string lblTare_play_html_Caption ;
      private string tblTable2_Internalname ;
      private string lblTexto_Jsonclick ;
      private string lblAdicionarmiembro_html_Jsonclick ;
      private string subGridmiembros_Internalname ;
      private string subGridmiembros_Header ;
      private string tblTable9_Internalname ;
      private string lblIr_tableros_html_Jsonclick ;
      private string lblEstados_html_Jsonclick ;
      private string lblEtiquetas_html_Jsonclick ;
      private string lblConfiguraciones_html_Jsonclick ;
      private string lblCargar_html_Jsonclick ;
      private string lblLista_tareas_html_Jsonclick ;
      private string lblLista_actividades_html_Jsonclick ;
      private string lblGenerar_reporte_html_Jsonclick ;
      private string subGridmiembros_Class ;
      private string subGridmiembros_Linesclass ;
      private string divGrid3table_Internalname ;
      private string lblTxt_tarea_Internalname ;
      private string lblTare_play_html_Internalname ;
      private string subGridtareas_Class ;
      private string subGridtareas_Linesclass ;
      private string divGrid2table_Internalname ;
      private string divSection2_Internalname ;
      private string lblOpciones_estado_html_Jsonclick ;
      private string lblTxt_tarea_Jsonclick ;
      private string ROClassString ;
      private string edtTARE_ID_Jsonclick ;
      private string GXCCtl ;
      private string cmbavTare_act_estado_play_Jsonclick ;
      private string lblTare_play_html_Jsonclick ;
      private string edtTARE_USUCONS_Jsonclick ;
      private string subGridtareas_Internalname ;
      private string subGridestados_Class ;
      private string subGridestados_Linesclass ;
      private string divGrid1table1_Internalname ;
      private string divSection1_Internalname ;
      private string divSection3_Internalname ;
      private string edtTABL_EST_ID_Jsonclick ;
      private string edtTABL_EST_NOMBRE_Jsonclick ;
      private string cmbTABL_EST_NUEVO_REG_Jsonclick ;
      private string cmbTABL_EST_TIPO_Jsonclick ;
      private string divSection4_Internalname ;
      private string subGridtareas_Header ;
      private string divSection6_Internalname ;
      private string bttButton1_Internalname ;
      private string bttButton1_Jsonclick ;
      private string lblTextestadodestino_Internalname ;
      private string subGridestadosdestino_Class ;
      private string subGridestadosdestino_Linesclass ;
      private string divGrid1table_Internalname ;
      private string divSection8_Internalname ;
      private string edtavDes_tabl_est_id_Jsonclick ;
      private string lblTextestadodestino_Jsonclick ;
      /// <summary>
      /// Receives aP4_TABL_FECHA_VISUALIZACION in execute.
      /// </summary>
      private DateTime AV21TABL_FECHA_VISUALIZACION ;
      private DateTime wcpOAV21TABL_FECHA_VISUALIZACION ;
      /// <summary>
      /// Matches H001J4_A128TARE_FECHA_SOL; a DateTime cannot be null, so null is tracked in
      /// n128TARE_FECHA_SOL.
      /// </summary>
      private DateTime A128TARE_FECHA_SOL ;
      /// <summary>
      /// One bGXsfl refreshing flag exists for each of the four grid suffixes 62, 47, 104 and 36.
      /// </summary>
      private bool entryPointCalled ;
      private bool bGXsfl_62_Refreshing ;
      /// <summary>
      /// n-prefixed bools pair with A-prefixed fields whose value types cannot hold null
      /// themselves, such as short, int, long and DateTime.
      /// </summary>
      private bool n545TABL_EST_TIPO ;
      private bool bGXsfl_47_Refreshing ;
      private bool bGXsfl_104_Refreshing ;
      private bool toggleJsOutput ;
      private bool wbLoad ;
      private bool Rfr0gs ;
      private bool wbErr ;
      private bool n75TABL_EST_NOMBRE ;
      private bool n544TABL_EST_NUEVO_REG ;
      private bool n598TARE_DESCRIPCION ;
      private bool bGXsfl_36_Refreshing ;
      private bool gxdyncontrolsrefreshing ;
      private bool n82TABL_PERM_EST ;
      private bool n77TABL_EST_EST ;
      private bool n76TABL_EST_ORDEN ;
      private bool n123TARE_ESTADO ;
      private bool n597TARE_NRO_ACT ;
      private bool n128TARE_FECHA_SOL ;
      private bool n596TARE_USUARIO_APEPAT ;
      private bool n595TARE_USUARIO_NOM ;
      private bool returnInSub ;
      private bool gx_refresh_fired ;
      private string A572TABL_USU_PERM_HTML ;
      private string A594TARE_DATOS_HTML ;
      private string AV29play_html ;
      /// <summary>
      /// These four string fields receive execute's name, description, user and color parameters.
      /// </summary>
      private string AV23TABL_NOMBRE ;
      private string AV19TABL_DESCRIPCION ;
      private string AV24TABL_USUARIO ;
      private string AV18TABL_COLOR ;
      private string wcpOAV23TABL_NOMBRE ;
      private string wcpOAV19TABL_DESCRIPCION ;
      private string wcpOAV24TABL_USUARIO ;
      private string wcpOAV18TABL_COLOR ;
      private string AV31UseCod ;
      private string A567TABL_PERM_NOMCOM ;
      private string A565TABL_PERM_INICIALES ;
      private string A75TABL_EST_NOMBRE ;
      private string Gx_TARE_DESCRIPCION ;
      private string A598TARE_DESCRIPCION ;
      private string AV25TARE_ACT_ESTADO_PLAY ;
      private string A137TARE_USUCONS ;
      private string A82TABL_PERM_EST ;
      private string A77TABL_EST_EST ;
      private string AV30TABL_TAREAS_VER ;
      private IGxSession AV27Websession ;
      /// <summary>
      /// A web component field, stored next to the WebComp_Wc_Component and OldWc strings declared
      /// above.
      /// </summary>
      private GXWebComponent WebComp_Wc ;
      /// <summary>
      /// Each of the four grids has a container, a row and a column object; the names match the
      /// subGrid setting fields above.
      /// </summary>
      private GXWebGrid GridestadosContainer ;
      private GXWebGrid GridestadosdestinoContainer ;
      private GXWebGrid GridmiembrosContainer ;
      private GXWebGrid GridtareasContainer ;
      private GXWebRow GridmiembrosRow ;
      private GXWebRow GridestadosRow ;
      private GXWebRow GridtareasRow ;
      private GXWebRow GridestadosdestinoRow ;
      private GXWebColumn GridestadosColumn ;
      private GXWebColumn GridestadosdestinoColumn ;
      private GXWebColumn GridmiembrosColumn ;
      private GXWebColumn GridtareasColumn ;
      /// <summary>
      /// Assigned in both constructors from the stores named "AFPrivado" and "Default".
      /// </summary>
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// execute's parameter has the same name and hides this field inside execute, so the
      /// assignment there writes the caller's variable, not this field.
      /// </summary>
      private string aP6_Gx_mode ;
      private GXCombobox cmbTABL_EST_NUEVO_REG ;
      private GXCombobox cmbTABL_EST_TIPO ;
      private GXCombobox cmbavTare_act_estado_play ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Parallel arrays holding one buffered result set. Each array is one column: H001J2 has 6
      /// arrays, H001J3 has 12 and H001J4 has 15.
      /// </summary>
      private string[] H001J2_A81TABL_PERM_USUARIO ;
      private string[] H001J2_A82TABL_PERM_EST ;
      /// <summary>
      /// A bool[] with the n prefix flags null for the matching column. H001J2 has one such array;
      /// H001J3 and H001J4 each have several.
      /// </summary>
      private bool[] H001J2_n82TABL_PERM_EST ;
      private long[] H001J2_A71TABL_ID ;
      private string[] H001J2_A565TABL_PERM_INICIALES ;
      private string[] H001J2_A567TABL_PERM_NOMCOM ;
      /// <summary>
      /// In H001J3, five of the seven columns have an n-flag array; only A74TABL_EST_ID and
      /// A71TABL_ID have none.
      /// </summary>
      private long[] H001J3_A74TABL_EST_ID ;
      private short[] H001J3_A545TABL_EST_TIPO ;
      private bool[] H001J3_n545TABL_EST_TIPO ;
      private long[] H001J3_A71TABL_ID ;
      private string[] H001J3_A77TABL_EST_EST ;
      private bool[] H001J3_n77TABL_EST_EST ;
      private short[] H001J3_A76TABL_EST_ORDEN ;
      private bool[] H001J3_n76TABL_EST_ORDEN ;
      private short[] H001J3_A544TABL_EST_NUEVO_REG ;
      private bool[] H001J3_n544TABL_EST_NUEVO_REG ;
      private string[] H001J3_A75TABL_EST_NOMBRE ;
      private bool[] H001J3_n75TABL_EST_NOMBRE ;
      /// <summary>
      /// In H001J4, six of the nine columns have an n-flag array; A71TABL_ID, A137TARE_USUCONS and
      /// A122TARE_ID have none.
      /// </summary>
      private long[] H001J4_A71TABL_ID ;
      private long[] H001J4_A123TARE_ESTADO ;
      private bool[] H001J4_n123TARE_ESTADO ;
      private string[] H001J4_A137TARE_USUCONS ;
      private long[] H001J4_A122TARE_ID ;
      private string[] H001J4_A598TARE_DESCRIPCION ;
      private bool[] H001J4_n598TARE_DESCRIPCION ;
      private int[] H001J4_A597TARE_NRO_ACT ;
      private bool[] H001J4_n597TARE_NRO_ACT ;
      private DateTime[] H001J4_A128TARE_FECHA_SOL ;
      private bool[] H001J4_n128TARE_FECHA_SOL ;
      private string[] H001J4_A596TARE_USUARIO_APEPAT ;
      private bool[] H001J4_n596TARE_USUARIO_APEPAT ;
      private string[] H001J4_A595TARE_USUARIO_NOM ;
      private bool[] H001J4_n595TARE_USUARIO_NOM ;
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      private GxHttpRequest AV5httprequest ;
      /// <summary>
      /// Typed collections of sdt_act_estado, sdt_act_etiqueta, sdt_act_usuario and sdt_proyecto
      /// items. Both etiqueta and usuario have a sel-prefixed second collection of the same type.
      /// </summary>
      private GXBaseCollection<Sdtsdt_act_estado> AV12sdt_act_estado ;
      private GXBaseCollection<Sdtsdt_act_etiqueta> AV16sel_sdt_act_etiqueta ;
      private GXBaseCollection<Sdtsdt_act_etiqueta> AV13sdt_act_etiqueta ;
      private GXBaseCollection<Sdtsdt_act_usuario> AV17sel_sdt_act_usuario ;
      private GXBaseCollection<Sdtsdt_act_usuario> AV14sdt_act_usuario ;
      private GXBaseCollection<Sdtsdt_proyecto> AV15sdt_proyecto ;
      private GXWebForm Form ;
      /// <summary>
      /// Row indexes for the four grid suffixes all start at 1.
      /// </summary>
      private int nGXsfl_62_idx=1 ;
      private int nGXsfl_36_idx=1 ;
      private int nGXsfl_47_idx=1 ;
      private int nGXsfl_104_idx=1 ;
      /// <summary>
      /// Each string index starts as the four-digit zero-padded form of its int index, so 1 starts
      /// in step with "0001".
      /// </summary>
      private string sGXsfl_36_idx="0001" ;
      private string sGXsfl_62_idx="0001" ;
      private string sGXsfl_47_idx="0001" ;
      private string sGXsfl_104_idx="0001" ;
      /// <summary>
      /// The fel_idx strings for the same four suffixes also start at "0001".
      /// </summary>
      private string sGXsfl_36_fel_idx="0001" ;
      private string sGXsfl_62_fel_idx="0001" ;
      private string sGXsfl_47_fel_idx="0001" ;
      private string sGXsfl_104_fel_idx="0001" ;
   }
}
