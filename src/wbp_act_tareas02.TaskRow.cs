 /*
  * Renders one row of the Gridtareas grid and names the controls of the grid it is nested in.
  * sendrow_624 picks the row's CSS class and background from subGridtareas_Backcolorstyle, then
  * emits nested divs holding the row's labels, text areas, edit fields and combo box into
  * GridtareasRow. It then adds that row to GridtareasContainer and advances the row counter
  * nGXsfl_62_idx. The row suffix sGXsfl_62_idx is built from that counter plus the outer grid's
  * suffix sGXsfl_47_idx, so each inner grid inside each outer row gets distinct control names.
  * SubsflControlProps_473 and its fel variant give the outer row's controls, including the inner
  * grid itself, names suffixed with the outer index, and all of these methods share state only
  * through class fields.
  */
 using GeneXus;
 using System;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class wbp_act_tareas02 : GXDataArea
   {
      protected void sendrow_624( )
      {
         // Control names must carry the current row suffix before any of them are written into the
         // row, so the naming step runs first.
         SubsflControlProps_624( ) ;
         WB1J0( ) ;
         GridtareasRow = GXWebRow.GetNew(context,GridtareasContainer);
         // Only styles 0 to 3 are handled; any other value leaves Backstyle, Backcolor and
         // Linesclass as the previous row set them.
         if ( subGridtareas_Backcolorstyle == 0 )
         {
            subGridtareas_Backstyle = 0;
            // The class suffix is appended only when a base class is set; with an empty class,
            // Linesclass keeps whatever value it already held.
            if ( StringUtil.StrCmp(subGridtareas_Class, "") != 0 )
            {
               subGridtareas_Linesclass = subGridtareas_Class+"Odd";
            }
         }
         else if ( subGridtareas_Backcolorstyle == 1 )
         {
            subGridtareas_Backstyle = 0;
            subGridtareas_Backcolor = subGridtareas_Allbackcolor;
            if ( StringUtil.StrCmp(subGridtareas_Class, "") != 0 )
            {
               subGridtareas_Linesclass = subGridtareas_Class+"Uniform";
            }
         }
         else if ( subGridtareas_Backcolorstyle == 2 )
         {
            subGridtareas_Backstyle = 1;
            if ( StringUtil.StrCmp(subGridtareas_Class, "") != 0 )
            {
               subGridtareas_Linesclass = subGridtareas_Class+"Odd";
            }
            subGridtareas_Backcolor = 0xFFFFFF;
         }
         else if ( subGridtareas_Backcolorstyle == 3 )
         {
            subGridtareas_Backstyle = 1;
            // Alternating style keys off the row counter: row 2 gets backcolor 0x0 and class
            // suffix "Even", while row 3 gets 0xFFFFFF and "Odd".
            if ( nGXsfl_62_idx % 2 == 0 )
            {
               subGridtareas_Backcolor = 0x0;
               if ( StringUtil.StrCmp(subGridtareas_Class, "") != 0 )
               {
                  subGridtareas_Linesclass = subGridtareas_Class+"Even";
               }
            }
            else
            {
               subGridtareas_Backcolor = 0xFFFFFF;
               if ( StringUtil.StrCmp(subGridtareas_Class, "") != 0 )
               {
                  subGridtareas_Linesclass = subGridtareas_Class+"Odd";
               }
            }
         }
         // A table row element is written only for a wrapped container, and data-gxrow carries the
         // padded row suffix so the client can identify the row.
         if ( GridtareasContainer.GetWrapped() == 1 )
         {
            context.WriteHtmlText( "<tr class=\""+subGridtareas_Linesclass+"\" style=\"\" data-gxrow=\""+sGXsfl_62_idx+"\">") ;
         }
         // Four containers are opened here: a table div, a row div, a full-width column div and
         // the task section div. They are closed by the four div_end calls at the end of the
         // method, so any new field must keep its own start/end pair balanced inside them.
         GridtareasRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {divGrid2table_Internalname+"_"+sGXsfl_62_idx,(short)1,(short)0,"px",(short)0,"px","Table","left","top","","","div"});
         GridtareasRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px","row","left","top","","","div"});
         GridtareasRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px","col-xs-12","left","top","","","div"});
         GridtareasRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {divSection2_Internalname+"_"+sGXsfl_62_idx,(short)1,(short)0,"px",(short)0,"px","css_act_Table_grid_Table_tarea","left","top","","","div"});
         /* Text block */
         GridtareasRow.AddColumnProperties("label", 1, isAjaxCallMode( ), new Object[] {lblOpciones_estado_html_Internalname,lblOpciones_estado_html_Caption,"","",lblOpciones_estado_html_Jsonclick,"'"+""+"'"+",false,"+"'"+"EOPCIONES_ESTADO_HTML.CLICK."+sGXsfl_62_idx+"'","","TextBlock",(short)5,"",(short)1,(short)1,(short)1});
         /* Div Start */
         GridtareasRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px"," gx-attribute","left","top","","","div"});
         GridtareasRow.AddColumnProperties("html_label", -1, isAjaxCallMode( ), new Object[] {edtTARE_DESCRIPCION_Internalname,"Descripción"," AttributeLabel",(short)0,true});
         ClassString = "Attribute";
         StyleString = "";
         // The description is read-only text (the 0 after the visibility flag) with a length limit
         // of "400", unlike the HTML data field below, which allows "2097152".
         GridtareasRow.AddColumnProperties("html_textarea", 1, isAjaxCallMode( ), new Object[] {edtTARE_DESCRIPCION_Internalname,A598TARE_DESCRIPCION,"","",(short)0,edtTARE_DESCRIPCION_Visible,(short)0,(short)0,(short)80,"chr",(short)5,"row",StyleString,ClassString,"","","400",(short)-1,(short)0,"","Descripción de la tarea a realizar",(short)-1,true,"","'"+""+"'"+",false,"+"'"+""+"'",(short)0});
         GridtareasRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         /* Text block */
         GridtareasRow.AddColumnProperties("label", 1, isAjaxCallMode( ), new Object[] {lblTxt_tarea_Internalname,lblTxt_tarea_Caption,"","",lblTxt_tarea_Jsonclick,"'"+""+"'"+",false,"+"'"+"E\\'EDITAR TAREA\\'."+sGXsfl_62_idx+"'","","css_act_Table_grid_titulo",(short)5,"",(short)1,(short)1,(short)0});
         /* Div Start */
         GridtareasRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px"," gx-attribute","left","top","","","div"});
         GridtareasRow.AddColumnProperties("html_label", -1, isAjaxCallMode( ), new Object[] {edtTARE_DATOS_HTML_Internalname,"Datos HTML"," ",(short)0,true});
         ClassString = "";
         StyleString = "";
         // This text area is passed "GeneXus\Html" as its format, so the stored HTML is shown as
         // markup rather than as plain text.
         GridtareasRow.AddColumnProperties("html_textarea", 1, isAjaxCallMode( ), new Object[] {edtTARE_DATOS_HTML_Internalname,A594TARE_DATOS_HTML,"","",(short)2,(short)1,(short)0,(short)0,(short)80,"chr",(short)10,"row",StyleString,ClassString,"","","2097152",(short)-1,(short)0,"","",(short)-1,true,"GeneXus\\Html","'"+""+"'"+",false,"+"'"+""+"'",(short)0});
         GridtareasRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         /* Div Start */
         GridtareasRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px"," gx-attribute","left","top","","","div"});
         GridtareasRow.AddColumnProperties("html_label", -1, isAjaxCallMode( ), new Object[] {edtTARE_ID_Internalname,"Tarea Id"," AttributeLabel",(short)0,true});
         ROClassString = "Attribute";
         // The task id is sent twice: as left-trimmed digits (42 becomes "42") for the value, and
         // through the ten-position picture "ZZZZZZZZZ9" for display.
         GridtareasRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtTARE_ID_Internalname,StringUtil.LTrim( StringUtil.NToC( A122TARE_ID, 10, 0, ".", "")),context.localUtil.Format( A122TARE_ID, "ZZZZZZZZZ9"),"","'"+""+"'"+",false,"+"'"+""+"'","","","","",edtTARE_ID_Jsonclick,(short)0,"Attribute","",ROClassString,"","",edtTARE_ID_Visible,(short)0,(short)0,"number","1",(short)10,"chr",(short)1,"row",(short)10,(short)0,(short)0,(short)62,(short)1,(short)-1,(short)0,true,"ID","right",(bool)false,""});
         GridtareasRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         /* Div Start */
         GridtareasRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px"," gx-attribute","left","top","","","div"});
         GridtareasRow.AddColumnProperties("html_label", -1, isAjaxCallMode( ), new Object[] {cmbavTare_act_estado_play_Internalname,"Estado Activo?"," AttributeLabel",(short)0,true});
         // Focus tracking is attached only when the combo box is both enabled and visible, and the
         // event carries this row's suffix and grid number 62.
         TempTags = " " + ((cmbavTare_act_estado_play.Enabled!=0)&&(cmbavTare_act_estado_play.Visible!=0) ? " onfocus=\"gx.evt.onfocus(this, 76,'',false,'"+sGXsfl_62_idx+"',62)\"" : " ");
         // During an Ajax call the combo box may arrive with no items, so its per-row name and its
         // two fixed items are rebuilt before it is rendered.
         if ( ( cmbavTare_act_estado_play.ItemCount == 0 ) && isAjaxCallMode( ) )
         {
            GXCCtl = "vTARE_ACT_ESTADO_PLAY_" + sGXsfl_62_idx;
            cmbavTare_act_estado_play.Name = GXCCtl;
            cmbavTare_act_estado_play.WebTags = "";
            cmbavTare_act_estado_play.addItem("S", "En Stop", 0);
            cmbavTare_act_estado_play.addItem("P", "En Play", 0);
            if ( cmbavTare_act_estado_play.ItemCount > 0 )
            {
               // getValidValue keeps the stored state consistent with the item list, and
               // AssignAttri then sends the resulting value back to the client.
               AV25TARE_ACT_ESTADO_PLAY = cmbavTare_act_estado_play.getValidValue(AV25TARE_ACT_ESTADO_PLAY);
               AssignAttri("", false, cmbavTare_act_estado_play_Internalname, AV25TARE_ACT_ESTADO_PLAY);
            }
         }
         /* ComboBox */
         GridtareasRow.AddColumnProperties("combobox", 2, isAjaxCallMode( ), new Object[] {cmbavTare_act_estado_play,cmbavTare_act_estado_play_Internalname,StringUtil.RTrim( AV25TARE_ACT_ESTADO_PLAY),(short)1,cmbavTare_act_estado_play_Jsonclick,(short)0,"'"+""+"'"+",false,"+"'"+""+"'","svchar","",cmbavTare_act_estado_play.Visible,(short)1,(short)0,(short)0,(short)0,"em",(short)0,"","","Attribute","","",TempTags+" onchange=\";gx.evt.onchange(this, event)\" "+((cmbavTare_act_estado_play.Enabled!=0)&&(cmbavTare_act_estado_play.Visible!=0) ? " onblur=\";gx.evt.onblur(this,76);\"" : " "),"",true});
         // The current value is set after rendering and pushed with the item list; the last
         // argument is false while the grid is refreshing.
         cmbavTare_act_estado_play.CurrentValue = StringUtil.RTrim( AV25TARE_ACT_ESTADO_PLAY);
         AssignProp("", false, cmbavTare_act_estado_play_Internalname, "Values", cmbavTare_act_estado_play.ToJavascriptSource(), !bGXsfl_62_Refreshing);
         GridtareasRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         /* Text block */
         GridtareasRow.AddColumnProperties("label", 1, isAjaxCallMode( ), new Object[] {lblTare_play_html_Internalname,lblTare_play_html_Caption,"","",lblTare_play_html_Jsonclick,"'"+""+"'"+",false,"+"'"+"E\\'CAMBIAR PLAY\\'."+sGXsfl_62_idx+"'","","TextBlock",(short)5,"",(short)1,(short)1,(short)1});
         /* Div Start */
         GridtareasRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px"," gx-attribute","left","top","","","div"});
         // The consulting user is shown as a read-only 20-character text field.
         GridtareasRow.AddColumnProperties("html_label", -1, isAjaxCallMode( ), new Object[] {edtTARE_USUCONS_Internalname,"Usuario de Consulta"," AttributeLabel",(short)0,true});
         ROClassString = "Attribute";
         GridtareasRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtTARE_USUCONS_Internalname,A137TARE_USUCONS,"","","'"+""+"'"+",false,"+"'"+""+"'","","","","",edtTARE_USUCONS_Jsonclick,(short)0,"Attribute","",ROClassString,"","",edtTARE_USUCONS_Visible,(short)0,(short)0,"text","",(short)20,"chr",(short)1,"row",(short)20,(short)0,(short)0,(short)62,(short)1,(short)-1,(short)-1,true,"","left",true,""});
         GridtareasRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         // These four closings match the four containers opened at the start of the row, innermost
         // first.
         GridtareasRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         GridtareasRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         GridtareasRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         GridtareasRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         // The integrity hashes for this row are sent before the row is added, while the row's
         // values are still current.
         send_integrity_lvl_hashes1J4( ) ;
         GridtareasContainer.AddRow(GridtareasRow);
         // On the last page the counter wraps once it passes the page size: with 10 records per
         // page, row 10 moves to 1. On any other page it just becomes 11.
         nGXsfl_62_idx = ((subGridtareas_Islastpage==1)&&(nGXsfl_62_idx+1>subGridtareas_fnc_Recordsperpage( )) ? 1 : nGXsfl_62_idx+1);
         // The suffix is the counter zero-padded to four digits followed by the outer suffix, e.g.
         // counter 3 with outer suffix "0001" gives "00030001".
         sGXsfl_62_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_62_idx, 4, 0), 4, "0") + sGXsfl_47_idx;
         // Control names are recomputed right away, so fields that still hold the old suffix never
         // reach the next row.
         SubsflControlProps_624( ) ;
      }

      /// <summary>
      /// Gives the outer grid's columns, and the inner grid itself, names ending in the current
      /// outer row suffix, so each outer row owns a separately named Gridtareas.
      /// </summary>
      protected void SubsflControlProps_473( )
      {
         edtTABL_EST_ID_Internalname = "TABL_EST_ID_"+sGXsfl_47_idx;
         edtTABL_EST_NOMBRE_Internalname = "TABL_EST_NOMBRE_"+sGXsfl_47_idx;
         cmbTABL_EST_NUEVO_REG_Internalname = "TABL_EST_NUEVO_REG_"+sGXsfl_47_idx;
         cmbTABL_EST_TIPO_Internalname = "TABL_EST_TIPO_"+sGXsfl_47_idx;
         subGridtareas_Internalname = "GRIDTAREAS_"+sGXsfl_47_idx;
      }

      /// <summary>
      /// Same naming as the method above, but driven by sGXsfl_47_fel_idx, so it must be used only
      /// where that suffix rather than sGXsfl_47_idx identifies the row.
      /// </summary>
      protected void SubsflControlProps_fel_473( )
      {
         edtTABL_EST_ID_Internalname = "TABL_EST_ID_"+sGXsfl_47_fel_idx;
         edtTABL_EST_NOMBRE_Internalname = "TABL_EST_NOMBRE_"+sGXsfl_47_fel_idx;
         cmbTABL_EST_NUEVO_REG_Internalname = "TABL_EST_NUEVO_REG_"+sGXsfl_47_fel_idx;
         cmbTABL_EST_TIPO_Internalname = "TABL_EST_TIPO_"+sGXsfl_47_fel_idx;
         subGridtareas_Internalname = "GRIDTAREAS_"+sGXsfl_47_fel_idx;
      }

   }

}
