/*
 * Builds the markup and control settings for a page with several grids. sendrow_1045 renders one
 * row of the destination-state grid and then advances the row index held in nGXsfl_104_idx and
 * sGXsfl_104_idx, which it reads for styling, element ids and event strings. init_web_controls
 * names three combo boxes per row, fills their items and normalizes their current values.
 * initialize_properties first assigns every internal control name through init_default_properties,
 * then sets the theme, captions, classes, visibility and enabled flags. In SPA requests it
 * disables JavaScript output for the whole setup.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web.Security;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class wbp_act_tareas02 : GXDataArea
   {
      /// <summary>
      /// Emits the current row of the destination-state grid. The row index is read at the start
      /// and advanced at the end, so each call renders the next row.
      /// </summary>
      protected void sendrow_1045( )
      {
         SubsflControlProps_1045( ) ;
         WB1J0( ) ;
         GridestadosdestinoRow = GXWebRow.GetNew(context,GridestadosdestinoContainer);
         // Picks the row background by Backcolorstyle. 0 sets no back style and the Odd class. 1
         // copies Allbackcolor and uses the Uniform class. 2 sets back style 1 with 0xFFFFFF and
         // the Odd class. 3 alternates by index parity: index 2 gets 0x0 and the Even class, while
         // index 3 gets 0xFFFFFF and the Odd class. If Class is empty, Linesclass keeps whatever
         // value it already had.
         if ( subGridestadosdestino_Backcolorstyle == 0 )
         {
            subGridestadosdestino_Backstyle = 0;
            if ( StringUtil.StrCmp(subGridestadosdestino_Class, "") != 0 )
            {
               subGridestadosdestino_Linesclass = subGridestadosdestino_Class+"Odd";
            }
         }
         else if ( subGridestadosdestino_Backcolorstyle == 1 )
         {
            subGridestadosdestino_Backstyle = 0;
            subGridestadosdestino_Backcolor = subGridestadosdestino_Allbackcolor;
            if ( StringUtil.StrCmp(subGridestadosdestino_Class, "") != 0 )
            {
               subGridestadosdestino_Linesclass = subGridestadosdestino_Class+"Uniform";
            }
         }
         else if ( subGridestadosdestino_Backcolorstyle == 2 )
         {
            subGridestadosdestino_Backstyle = 1;
            if ( StringUtil.StrCmp(subGridestadosdestino_Class, "") != 0 )
            {
               subGridestadosdestino_Linesclass = subGridestadosdestino_Class+"Odd";
            }
            subGridestadosdestino_Backcolor = 0xFFFFFF;
         }
         else if ( subGridestadosdestino_Backcolorstyle == 3 )
         {
            subGridestadosdestino_Backstyle = 1;
            if ( nGXsfl_104_idx % 2 == 0 )
            {
               subGridestadosdestino_Backcolor = 0x0;
               if ( StringUtil.StrCmp(subGridestadosdestino_Class, "") != 0 )
               {
                  subGridestadosdestino_Linesclass = subGridestadosdestino_Class+"Even";
               }
            }
            else
            {
               subGridestadosdestino_Backcolor = 0xFFFFFF;
               if ( StringUtil.StrCmp(subGridestadosdestino_Class, "") != 0 )
               {
                  subGridestadosdestino_Linesclass = subGridestadosdestino_Class+"Odd";
               }
            }
         }
         // A literal tr element is written only for a wrapped container. Its data-gxrow attribute
         // carries the padded index, for example "0003".
         if ( GridestadosdestinoContainer.GetWrapped() == 1 )
         {
            context.WriteHtmlText( "<tr class=\""+subGridestadosdestino_Linesclass+"\" style=\""+""+"\""+" data-gxrow=\""+sGXsfl_104_idx+"\">") ;
         }
         // Opens five nested divs, which are closed by the five div_end calls below. Only the
         // first and fourth divs get ids, made from the internal name plus the row index, for
         // example "GRID1TABLE_0001". This keeps the ids unique across rows.
         GridestadosdestinoRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {divGrid1table_Internalname+"_"+sGXsfl_104_idx,(short)1,(short)0,"px",(short)0,"px","Table","left","top","","","div"});
         GridestadosdestinoRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px","row","left","top","","","div"});
         GridestadosdestinoRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px","col-xs-12","left","top","","","div"});
         GridestadosdestinoRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {divSection8_Internalname+"_"+sGXsfl_104_idx,(short)1,(short)0,"px",(short)0,"px","Section","left","top","","","div"});
         GridestadosdestinoRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px"," gx-attribute","left","top","","","div"});
         GridestadosdestinoRow.AddColumnProperties("html_label", -1, isAjaxCallMode( ), new Object[] {edtavDes_tabl_est_id_Internalname,"Id Estado"," AttributeLabel",(short)0,true});
         // The onfocus handler is attached only when the field is both enabled and visible.
         // Otherwise the tag text is just spaces.
         TempTags = " " + ((edtavDes_tabl_est_id_Enabled!=0)&&(edtavDes_tabl_est_id_Visible!=0) ? " onfocus=\"gx.evt.onfocus(this, 110,'',false,'"+sGXsfl_104_idx+"',104)\"" : " ");
         ROClassString = "Attribute";
         // The value is sent twice: NToC gives a plain 10-digit integer text, and the picture
         // "ZZZZZZZZZ9" gives a display form. For 42, LTrim of the formatted text yields "42".
         // Onchange always validates an integer, but the onblur handler is added only when the
         // field is enabled and visible.
         GridestadosdestinoRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtavDes_tabl_est_id_Internalname,StringUtil.LTrim( StringUtil.NToC( AV7Des_TABL_EST_ID, 10, 0, ".", "")),StringUtil.LTrim( context.localUtil.Format( AV7Des_TABL_EST_ID, "ZZZZZZZZZ9")),TempTags+" onchange=\"gx.num.valid_integer( this,',');;gx.evt.onchange(this, event)\" "+((edtavDes_tabl_est_id_Enabled!=0)&&(edtavDes_tabl_est_id_Visible!=0) ? " onblur=\"gx.num.valid_integer( this,',');;gx.evt.onblur(this,110);\"" : " "),"'',false,''","","","","",edtavDes_tabl_est_id_Jsonclick,(short)0,"Attribute","",ROClassString,"","",edtavDes_tabl_est_id_Visible,(short)1,(short)0,"number","1",(short)10,"chr",(short)1,"row",(short)10,(short)0,(short)0,(short)104,(short)1,(short)-1,(short)0,true,"","right",(bool)false,""});
         GridestadosdestinoRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         // The click event string names the CAMBIAR ESTADO event and appends the row index, which
         // ties each click to the row it came from.
         GridestadosdestinoRow.AddColumnProperties("label", 1, isAjaxCallMode( ), new Object[] {lblTextestadodestino_Internalname,lblTextestadodestino_Caption,"","",lblTextestadodestino_Jsonclick,"'"+""+"'"+",false,"+"'"+"E\\'CAMBIAR ESTADO\\'."+sGXsfl_104_idx+"'","","css_act_link_list",(short)5,"",(short)1,(short)1,(short)0});
         GridestadosdestinoRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         GridestadosdestinoRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         GridestadosdestinoRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         GridestadosdestinoRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         send_integrity_lvl_hashes1J5( ) ;
         GridestadosdestinoContainer.AddRow(GridestadosdestinoRow);
         // Moves to the next row index. On the last page, once index+1 would exceed records per
         // page, it wraps to 1. With 10 records per page, index 10 becomes 1 there, and 11
         // otherwise.
         nGXsfl_104_idx = ((subGridestadosdestino_Islastpage==1)&&(nGXsfl_104_idx+1>subGridestadosdestino_fnc_Recordsperpage( )) ? 1 : nGXsfl_104_idx+1);
         // Pads the index to four digits, so 7 becomes "0007". This form is used in ids and the
         // data-gxrow attribute.
         sGXsfl_104_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_104_idx, 4, 0), 4, "0");
         // Runs again after the index changes, mirroring the call at the start of the method.
         SubsflControlProps_1045( ) ;
      }

      /// <summary>
      /// Each combo's Name gets a row suffix from a different grid index: 47 for the state combos
      /// and 62 for the play combo. After its items are added, each current value is passed through
      /// getValidValue.
      /// </summary>
      protected void init_web_controls( )
      {
         GXCCtl = "TABL_EST_NUEVO_REG_" + sGXsfl_47_idx ;
         cmbTABL_EST_NUEVO_REG.Name = GXCCtl ;
         cmbTABL_EST_NUEVO_REG.WebTags = "" ;
         cmbTABL_EST_NUEVO_REG.addItem("1", "Si", 0);
         cmbTABL_EST_NUEVO_REG.addItem("0", "No", 0);
         if ( cmbTABL_EST_NUEVO_REG.ItemCount > 0 )
         {
            // The short value is turned into text of width 1, checked against the combo items, and
            // parsed back to short. The null flag is then cleared.
            A544TABL_EST_NUEVO_REG = (short)(NumberUtil.Val( cmbTABL_EST_NUEVO_REG.getValidValue(StringUtil.Trim( StringUtil.Str( A544TABL_EST_NUEVO_REG, 1, 0))), "."));
            n544TABL_EST_NUEVO_REG = false ;
         }
         GXCCtl = "TABL_EST_TIPO_" + sGXsfl_47_idx ;
         cmbTABL_EST_TIPO.Name = GXCCtl ;
         cmbTABL_EST_TIPO.WebTags = "" ;
         cmbTABL_EST_TIPO.addItem("1", "Inicio", 0);
         cmbTABL_EST_TIPO.addItem("2", "Intermedio", 0);
         cmbTABL_EST_TIPO.addItem("3", "Final", 0);
         if ( cmbTABL_EST_TIPO.ItemCount > 0 )
         {
            // Same round trip as above, but the text width here is 4.
            A545TABL_EST_TIPO = (short)(NumberUtil.Val( cmbTABL_EST_TIPO.getValidValue(StringUtil.Trim( StringUtil.Str( A545TABL_EST_TIPO, 4, 0))), "."));
            n545TABL_EST_TIPO = false ;
         }
         GXCCtl = "vTARE_ACT_ESTADO_PLAY_" + sGXsfl_62_idx ;
         cmbavTare_act_estado_play.Name = GXCCtl ;
         cmbavTare_act_estado_play.WebTags = "" ;
         cmbavTare_act_estado_play.addItem("S", "En Stop", 0);
         cmbavTare_act_estado_play.addItem("P", "En Play", 0);
         if ( cmbavTare_act_estado_play.ItemCount > 0 )
         {
            // The validated text is stored back and also handed to AssignAttri under the combo's
            // internal name.
            AV25TARE_ACT_ESTADO_PLAY = cmbavTare_act_estado_play.getValidValue(AV25TARE_ACT_ESTADO_PLAY);
            AssignAttri("", false, cmbavTare_act_estado_play_Internalname, AV25TARE_ACT_ESTADO_PLAY);
         }
      }

      /// <summary>
      /// Maps each control field to an upper-case internal name. Row-level ids and names elsewhere
      /// in this class are built by appending an underscore and a row index to these, for example
      /// "SECTION8_0001".
      /// </summary>
      protected void init_default_properties( )
      {
         lblModificar_tablero_html_Internalname = "MODIFICAR_TABLERO_HTML";
         divSectcss_act_table_cabecera_Internalname = "SECTCSS_ACT_TABLE_CABECERA";
         lblIr_tableros_html_Internalname = "IR_TABLEROS_HTML";
         lblEstados_html_Internalname = "ESTADOS_HTML";
         lblEtiquetas_html_Internalname = "ETIQUETAS_HTML";
         lblConfiguraciones_html_Internalname = "CONFIGURACIONES_HTML";
         lblCargar_html_Internalname = "CARGAR_HTML";
         lblLista_tareas_html_Internalname = "LISTA_TAREAS_HTML";
         lblLista_actividades_html_Internalname = "LISTA_ACTIVIDADES_HTML";
         lblGenerar_reporte_html_Internalname = "GENERAR_REPORTE_HTML";
         tblTable9_Internalname = "TABLE9";
         lblTexto_Internalname = "TEXTO";
         lblAdicionarmiembro_html_Internalname = "ADICIONARMIEMBRO_HTML";
         edtTABL_USU_PERM_HTML_Internalname = "TABL_USU_PERM_HTML";
         divGrid3table_Internalname = "GRID3TABLE";
         tblTable2_Internalname = "TABLE2";
         lblTxtfecha_desde_Internalname = "TXTFECHA_DESDE";
         edtTABL_EST_ID_Internalname = "TABL_EST_ID";
         edtTABL_EST_NOMBRE_Internalname = "TABL_EST_NOMBRE";
         cmbTABL_EST_NUEVO_REG_Internalname = "TABL_EST_NUEVO_REG";
         cmbTABL_EST_TIPO_Internalname = "TABL_EST_TIPO";
         divSection3_Internalname = "SECTION3";
         lblOpciones_estado_html_Internalname = "OPCIONES_ESTADO_HTML";
         edtTARE_DESCRIPCION_Internalname = "TARE_DESCRIPCION";
         lblTxt_tarea_Internalname = "TXT_TAREA";
         edtTARE_DATOS_HTML_Internalname = "TARE_DATOS_HTML";
         edtTARE_ID_Internalname = "TARE_ID";
         // The "v" prefix here matches the per-row Name built in init_web_controls, where
         // "vTARE_ACT_ESTADO_PLAY_" is followed by the grid-62 index.
         cmbavTare_act_estado_play_Internalname = "vTARE_ACT_ESTADO_PLAY";
         lblTare_play_html_Internalname = "TARE_PLAY_HTML";
         edtTARE_USUCONS_Internalname = "TARE_USUCONS";
         divSection2_Internalname = "SECTION2";
         divGrid2table_Internalname = "GRID2TABLE";
         divSection4_Internalname = "SECTION4";
         bttButton1_Internalname = "BUTTON1";
         divSection6_Internalname = "SECTION6";
         divBox_footer_Internalname = "BOX_FOOTER";
         divSection1_Internalname = "SECTION1";
         divGrid1table1_Internalname = "GRID1TABLE1";
         lblHtml_script_Internalname = "HTML_SCRIPT";
         divMymodal_Internalname = "MYMODAL";
         lblTxt_cabecera_Internalname = "TXT_CABECERA";
         divModal_header_Internalname = "MODAL_HEADER";
         edtavGx_tare_tipo_rol_Internalname = "vGX_TARE_TIPO_ROL";
         edtavGx_tare_descripcion_Internalname = "vGX_TARE_DESCRIPCION";
         edtavGx_tare_id_Internalname = "vGX_TARE_ID";
         edtavDes_tabl_est_id_Internalname = "vDES_TABL_EST_ID";
         lblTextestadodestino_Internalname = "TEXTESTADODESTINO";
         divSection8_Internalname = "SECTION8";
         divGrid1table_Internalname = "GRID1TABLE";
         lblTextblock2_Internalname = "TEXTBLOCK2";
         lblTextblock3_Internalname = "TEXTBLOCK3";
         divSection9_Internalname = "SECTION9";
         divModal_body_Internalname = "MODAL_BODY";
         divModal_content_Internalname = "MODAL_CONTENT";
         divModal_dialog_Internalname = "MODAL_DIALOG";
         divMymodal_wbp_Internalname = "MYMODAL_WBP";
         lblHtml_modal_Internalname = "HTML_MODAL";
         edtavTare_id_Internalname = "vTARE_ID";
         edtavUsecod_Internalname = "vUSECOD";
         divMaintable_Internalname = "MAINTABLE";
         Form.Internalname = "FORM";
         subGridmiembros_Internalname = "GRIDMIEMBROS";
         subGridtareas_Internalname = "GRIDTAREAS";
         subGridestados_Internalname = "GRIDESTADOS";
         // The four grid controls get their internal names last. GRIDESTADOSDESTINO is the grid
         // whose rows sendrow_1045 renders.
         subGridestadosdestino_Internalname = "GRIDESTADOSDESTINO";
      }

      /// <summary>
      /// Sets page-wide defaults. It must call init_default_properties before the caption and flag
      /// assignments below.
      /// </summary>
      public override void initialize_properties( )
      {
         context.SetDefaultTheme("TemaAdminLTE");
         // JavaScript output is disabled here for SPA requests and re-enabled at the end of the
         // method. Both checks call isSpaRequest.
         if ( context.isSpaRequest( ) )
         {
            disableJsOutput();
         }
         init_default_properties( ) ;
         lblTextestadodestino_Caption = "[Estado_txt]";
         edtavDes_tabl_est_id_Jsonclick = "";
         edtavDes_tabl_est_id_Enabled = 1;
         // With Backcolorstyle set to 0 further down, this class makes sendrow_1045 give each row
         // the class "FreeStyleGridOdd".
         subGridestadosdestino_Class = "FreeStyleGrid";
         divBox_footer_Visible = 1;
         subGridtareas_Allowcollapsing = 0;
         lblTare_play_html_Caption = "TARE_PLAY_HTML";
         lblTxt_tarea_Caption = "Tarea";
         lblOpciones_estado_html_Caption = "[Opciones_Estado_HTML]";
         cmbTABL_EST_TIPO_Jsonclick = "";
         cmbTABL_EST_NUEVO_REG_Jsonclick = "";
         edtTABL_EST_NOMBRE_Jsonclick = "";
         edtTABL_EST_ID_Jsonclick = "";
         subGridestados_Class = "FreeStyleGrid";
         edtTARE_USUCONS_Jsonclick = "";
         cmbavTare_act_estado_play_Jsonclick = "";
         // Enabled and Visible of 1 turn on the combo. In sendrow_1045 the edit field's focus and
         // blur handlers depend on both such flags being non-zero.
         cmbavTare_act_estado_play.Enabled = 1;
         edtTARE_ID_Jsonclick = "";
         subGridtareas_Class = "FreeStyleGrid";
         subGridmiembros_Class = "css_fs_miembros";
         subGridmiembros_Allowcollapsing = 0;
         cmbavTare_act_estado_play.Visible = 1;
         edtTARE_DESCRIPCION_Visible = 1;
         lblConfiguraciones_html_Caption = "[Configuraciones_html]";
         lblEtiquetas_html_Caption = "[Etiquetas_html]";
         lblEstados_html_Caption = "[Estados_HTML]";
         lblAdicionarmiembro_html_Caption = "[AdicionarMiembro_html]";
         lblGenerar_reporte_html_Caption = "[Generar_Reporte_html]";
         lblLista_actividades_html_Caption = "[Lista_Actividades_html]";
         lblLista_tareas_html_Caption = "[Lista_Tareas_html]";
         lblCargar_html_Caption = "[Cargar_HTML]";
         lblIr_tableros_html_Caption = "[Ir_Tableros_html]";
         lblTexto_Caption = "[Texto]";
         subGridtareas_Backcolorstyle = 0;
         subGridmiembros_Backcolorstyle = 0;
         edtavUsecod_Jsonclick = "";
         edtavUsecod_Enabled = 1;
         edtavUsecod_Visible = 1;
         edtavTare_id_Jsonclick = "";
         edtavTare_id_Enabled = 1;
         edtavTare_id_Visible = 1;
         lblHtml_modal_Caption = "[HTML_Modal]";
         subGridestadosdestino_Allowcollapsing = 0;
         // Style 0 takes the first branch in sendrow_1045, so no alternating Even or Odd colours
         // are used by default.
         subGridestadosdestino_Backcolorstyle = 0;
         edtavGx_tare_id_Jsonclick = "";
         edtavGx_tare_id_Enabled = 1;
         edtavGx_tare_id_Visible = 1;
         edtavGx_tare_descripcion_Enabled = 1;
         edtavGx_tare_descripcion_Visible = 1;
         edtavGx_tare_tipo_rol_Jsonclick = "";
         edtavGx_tare_tipo_rol_Enabled = 1;
         edtavGx_tare_tipo_rol_Visible = 1;
         lblTxt_cabecera_Caption = "[txt_Cabecera]";
         lblHtml_script_Caption = "[HTML_script]";
         subGridestados_Allowcollapsing = 0;
         cmbTABL_EST_TIPO.Visible = 1;
         cmbTABL_EST_NUEVO_REG.Visible = 1;
         subGridestados_Backcolorstyle = 0;
         lblTxtfecha_desde_Caption = "[Fecha_Desde]";
         lblModificar_tablero_html_Caption = "[Modificar_tablero_html]";
         Form.Headerrawhtml = "";
         Form.Background = "";
         Form.Textcolor = 0;
         // 16777215 equals 0xFFFFFF, the same value sendrow_1045 assigns to odd rows under styles
         // 2 and 3.
         Form.Backcolor = 16777215;
         Form.Caption = "Tareas";
         edtavDes_tabl_est_id_Visible = 1;
         edtTABL_EST_ID_Visible = 1;
         edtTARE_ID_Visible = 1;
         edtTARE_USUCONS_Visible = 1;
         // Restores the JavaScript output disabled at the start for SPA requests.
         if ( context.isSpaRequest( ) )
         {
            enableJsOutput();
         }
      }

      /// <summary>
      /// Returns true on every call, with no condition on the request.
      /// </summary>
      public override bool SupportAjaxEvent( )
      {
         return true ;
      }

   }

}
