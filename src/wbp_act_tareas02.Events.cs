/*
 * Event handlers for a web page that shows one board of tasks. Most handlers set the visibility
 * and captions of controls and push each change to the browser with AssignAttri or AssignProp.
 * Several handlers store JSON copies of user, label and state collections under web-session keys,
 * then load one web component into the single slot W0088 and toggle the modal with S112.
 * WebComp_Wc and WebComp_Wc_Component track which component occupies the slot, and every handler
 * that swaps it reuses the same create-prepare-bind-draw sequence. Gx_TARE_ID and AV20TABL_EST_ID
 * hold the task and state taken from the clicked grid row, so later handlers such as E211J2 and
 * E121J2 depend on an earlier handler having set them.
 */
using GeneXus.Application;
using System;
using System.Web;
using System.Web.UI;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Db;
namespace GeneXus.Programs {
   public partial class wbp_act_tareas02 : GXDataArea {
      /// <summary>
      /// Per-request setup. It reads the user code from the session, hides the key columns, and
      /// calls prc_cargar_tareas_consultar2 for the board and user. It then builds the modal
      /// header, checks access, runs GET-only initialisation, and shows the management icons only
      /// when the current user owns the board.
      /// </summary>
      protected void E181J2( )
      {
         AV31UseCod = AV27Websession.Get("SES_CODIGO_USUARIO");
         AssignAttri("", false, "AV31UseCod", AV31UseCod);
         // A Visible value of 0 hides the control. The last AssignProp argument decides whether
         // the change is sent; for columns inside grids 62, 104 and 47 it is withheld while that
         // grid is refreshing.
         edtavUsecod_Visible = 0;
         AssignProp("", false, edtavUsecod_Internalname, "Visible", StringUtil.LTrimStr( edtavUsecod_Visible, 5, 0), true);
         edtTARE_USUCONS_Visible = 0;
         AssignProp("", false, edtTARE_USUCONS_Internalname, "Visible", StringUtil.LTrimStr( edtTARE_USUCONS_Visible, 5, 0), !bGXsfl_62_Refreshing);
         new prc_cargar_tareas_consultar2(context ).executeSubmit( ref  AV22TABL_ID,  AV31UseCod) ;
         // The caption is sent twice: first with only the close button, then with the title
         // appended. The client therefore ends with the button followed by the h4 title.
         lblTxt_cabecera_Caption = "<button type=\"button\" class=\"close\" data-dismiss=\"modal\" aria-label=\"Close\"><span aria-hidden=\"true\">&times;</span></button>";
         AssignProp("", false, lblTxt_cabecera_Internalname, "Caption", lblTxt_cabecera_Caption, true);
         lblTxt_cabecera_Caption = lblTxt_cabecera_Caption + "<h4 class=\"modal-title\" id=\"myModalLabel\">Opciones a Realizar</h4>";
         AssignProp("", false, lblTxt_cabecera_Internalname, "Caption", lblTxt_cabecera_Caption, true);
         // When prc_accion_permitida's check of the fixed action code returns false, the page
         // navigates to wpact_no_autorizado.aspx with the trimmed program description as the query
         // string. The rest of this method still runs after that call.
         if ( ! new pract_accion_permitida(context ).executeUdp(  "AC600000000")) {
            CallWebObject(formatLink("wpact_no_autorizado.aspx") + "?" + UrlEncode(StringUtil.RTrim(AV35Pgmdesc)));
            context.wjLocDisableFrm = 1;
         }
         // Empties the label that E211J2, S122 and E271J2 fill with a script for the MYMODAL_WBP
         // modal, so a script set by an earlier event is not sent again.
         lblHtml_modal_Caption = "";
         AssignProp("", false, lblHtml_modal_Internalname, "Caption", lblHtml_modal_Caption, true);
         // These steps run only for GET requests. AV22TABL_ID is passed by ref to
         // prc_totalizar_actividades, so the possibly changed value is pushed back to the client
         // afterwards.
         if ( StringUtil.StrCmp(AV5httprequest.Method, "GET") == 0 )
         {
            new prc_completardatos(context ).execute( ) ;
            new prc_totalizar_actividades(context ).execute( ref  AV22TABL_ID) ;
            AssignAttri("", false, "AV22TABL_ID", StringUtil.LTrimStr( AV22TABL_ID, 10, 0));
            AV27Websession.Set("ses_sdt_proyecto_nuevo_edit", "");
         }
         edtavGx_tare_tipo_rol_Visible = 0;
         AssignProp("", false, edtavGx_tare_tipo_rol_Internalname, "Visible", StringUtil.LTrimStr( edtavGx_tare_tipo_rol_Visible, 5, 0), true);
         edtavGx_tare_id_Visible = 0;
         AssignProp("", false, edtavGx_tare_id_Internalname, "Visible", StringUtil.LTrimStr( edtavGx_tare_id_Visible, 5, 0), true);
         edtavGx_tare_descripcion_Visible = 0;
         AssignProp("", false, edtavGx_tare_descripcion_Internalname, "Visible", StringUtil.LTrimStr( edtavGx_tare_descripcion_Visible, 5, 0), true);
         edtavDes_tabl_est_id_Visible = 0;
         AssignProp("", false, edtavDes_tabl_est_id_Internalname, "Visible", StringUtil.LTrimStr( edtavDes_tabl_est_id_Visible, 5, 0), !bGXsfl_104_Refreshing);
         edtavTare_id_Visible = 0;
         AssignProp("", false, edtavTare_id_Internalname, "Visible", StringUtil.LTrimStr( edtavTare_id_Visible, 5, 0), true);
         // The name and description are HTML-encoded before they go into the span. For example, a
         // name of A&B is rendered as A&amp;B.
         lblModificar_tablero_html_Caption = "<span class=\"css_act_titulo\" title=\""+HttpUtility.HtmlEncode(AV19TABL_DESCRIPCION)+"\"> "+HttpUtility.HtmlEncode(AV23TABL_NOMBRE)+"</span>";
         AssignProp("", false, lblModificar_tablero_html_Internalname, "Caption", lblModificar_tablero_html_Caption, true);
         lblTexto_Caption = "Usuarios Permitidos";
         AssignProp("", false, lblTexto_Internalname, "Caption", lblTexto_Caption, true);
         // DateTime.MinValue means no visualization date is set, and the notice is left empty.
         // Otherwise the date is formatted by DToC with "/" as the separator and placed inside the
         // notice text.
         if ( DateTime.MinValue == AV21TABL_FECHA_VISUALIZACION )
         {
            lblTxtfecha_desde_Caption = "";
            AssignProp("", false, lblTxtfecha_desde_Internalname, "Caption", lblTxtfecha_desde_Caption, true);
         }
         else
         {
            lblTxtfecha_desde_Caption = "<span class=\"TextFechaVisualizacion\">- Las tareas que se muestran son las que tienen como FECHA DE SOLICITUD mayores a "+context.localUtil.DToC( AV21TABL_FECHA_VISUALIZACION, 2, "/")+".</span>";
            AssignProp("", false, lblTxtfecha_desde_Internalname, "Caption", lblTxtfecha_desde_Caption, true);
         }
         lblIr_tableros_html_Caption = "<span class=\"btn Btn_Mnt\" title=\"Ir a lista de tableros\"><i class=\"css_act_icono_cab  fa fa-th-large\" aria-hidden=\"true\"></i></span>";
         AssignProp("", false, lblIr_tableros_html_Internalname, "Caption", lblIr_tableros_html_Caption, true);
         lblCargar_html_Caption = "<span class=\"btn Btn_Mnt\" title=\"Cargar desde Excel\"><i class=\"css_act_icono_cab fa fa-file-excel-o\" aria-hidden=\"true\"></i></span>";
         AssignProp("", false, lblCargar_html_Internalname, "Caption", lblCargar_html_Caption, true);
         lblLista_tareas_html_Caption = "<span class=\"btn Btn_Mnt\" title=\"Lista de Tareas\"><i class=\"css_act_icono_cab fa fa-bars\" aria-hidden=\"true\"></i></span>";
         AssignProp("", false, lblLista_tareas_html_Internalname, "Caption", lblLista_tareas_html_Caption, true);
         lblLista_actividades_html_Caption = "<span class=\"btn Btn_Mnt\" title=\"Lista de actividades realizadas\"><i class=\"css_act_icono_cab fa fa-align-left\" aria-hidden=\"true\"></i></span>";
         AssignProp("", false, lblLista_actividades_html_Internalname, "Caption", lblLista_actividades_html_Caption, true);
         lblGenerar_reporte_html_Caption = "<span class=\"btn Btn_Mnt\" title=\"Generar Reportes\"><i class=\"css_act_icono_cab fa fa-file-text\" aria-hidden=\"true\"></i></span>";
         AssignProp("", false, lblGenerar_reporte_html_Internalname, "Caption", lblGenerar_reporte_html_Caption, true);
         // Ownership test: the board's owner code must match the session user code exactly under
         // StrCmp. Owners get the member, state, label and configuration icons; everyone else gets
         // empty captions, so those icons do not render.
         if ( StringUtil.StrCmp(AV24TABL_USUARIO, AV27Websession.Get("SES_CODIGO_USUARIO")) == 0 )
         {
            lblAdicionarmiembro_html_Caption = "<span class=\"css_tbl_addmiembro\" title=\"Adicionar nuevo miembro en el tablero\"><i class=\"fa fa-user-plus\" aria-hidden=\"true\"></i></span>";
            AssignProp("", false, lblAdicionarmiembro_html_Internalname, "Caption", lblAdicionarmiembro_html_Caption, true);
            lblEstados_html_Caption = "<span class=\"btn Btn_Mnt\" title=\"Adicionar nuevo estado\"><i class=\"css_act_icono_cab fa fa-sliders\" aria-hidden=\"true\"></i></span>";
            AssignProp("", false, lblEstados_html_Internalname, "Caption", lblEstados_html_Caption, true);
            lblEtiquetas_html_Caption = "<span class=\"btn Btn_Mnt\" title=\"Adicionar Etiquetas\"><i class=\"css_act_icono_cab fa fa-tag\" aria-hidden=\"true\"></i></span>";
            AssignProp("", false, lblEtiquetas_html_Internalname, "Caption", lblEtiquetas_html_Caption, true);
            lblConfiguraciones_html_Caption = "<span class=\"btn Btn_Mnt\" title=\"Realizar configuraciones en el tablero\"><i class=\"css_act_icono_cab  fa fa-cog\" aria-hidden=\"true\"></i></span>";
            AssignProp("", false, lblConfiguraciones_html_Internalname, "Caption", lblConfiguraciones_html_Caption, true);
         }
         else
         {
            lblAdicionarmiembro_html_Caption = "";
            AssignProp("", false, lblAdicionarmiembro_html_Internalname, "Caption", lblAdicionarmiembro_html_Caption, true);
            lblEstados_html_Caption = "";
            AssignProp("", false, lblEstados_html_Internalname, "Caption", lblEstados_html_Caption, true);
            lblEtiquetas_html_Caption = "";
            AssignProp("", false, lblEtiquetas_html_Internalname, "Caption", lblEtiquetas_html_Caption, true);
            lblConfiguraciones_html_Caption = "";
            AssignProp("", false, lblConfiguraciones_html_Internalname, "Caption", lblConfiguraciones_html_Caption, true);
         }
         edtTABL_EST_ID_Visible = 0;
         AssignProp("", false, edtTABL_EST_ID_Internalname, "Visible", StringUtil.LTrimStr( edtTABL_EST_ID_Visible, 5, 0), !bGXsfl_47_Refreshing);
         edtTARE_ID_Visible = 0;
         AssignProp("", false, edtTARE_ID_Internalname, "Visible", StringUtil.LTrimStr( edtTARE_ID_Visible, 5, 0), !bGXsfl_62_Refreshing);
      }

      /// <summary>
      /// Refresh handler. The gx_refresh_fired flag is set before any work, so a second call within
      /// the same request returns immediately. It re-reads the user code, hides the description
      /// column and the three combos, sets the options-menu icon and loads ses_TABL_TAREAS_VER into
      /// AV30TABL_TAREAS_VER.
      /// </summary>
      protected void E191J2( )
      {
         if ( gx_refresh_fired )
         {
            return  ;
         }
         gx_refresh_fired = true;
         AV31UseCod = AV27Websession.Get("SES_CODIGO_USUARIO");
         AssignAttri("", false, "AV31UseCod", AV31UseCod);
         edtTARE_DESCRIPCION_Visible = 0;
         AssignProp("", false, edtTARE_DESCRIPCION_Internalname, "Visible", StringUtil.LTrimStr( edtTARE_DESCRIPCION_Visible, 5, 0), !bGXsfl_62_Refreshing);
         cmbTABL_EST_NUEVO_REG.Visible = 0;
         AssignProp("", false, cmbTABL_EST_NUEVO_REG_Internalname, "Visible", StringUtil.LTrimStr( cmbTABL_EST_NUEVO_REG.Visible, 5, 0), !bGXsfl_47_Refreshing);
         cmbTABL_EST_TIPO.Visible = 0;
         AssignProp("", false, cmbTABL_EST_TIPO_Internalname, "Visible", StringUtil.LTrimStr( cmbTABL_EST_TIPO.Visible, 5, 0), !bGXsfl_47_Refreshing);
         cmbavTare_act_estado_play.Visible = 0;
         AssignProp("", false, cmbavTare_act_estado_play_Internalname, "Visible", StringUtil.LTrimStr( cmbavTare_act_estado_play.Visible, 5, 0), !bGXsfl_62_Refreshing);
         lblOpciones_estado_html_Caption = "<div class=\"css_act_opciones_menu\" title=\"Seleccione una opción a realizar\"><i class=\"fa fa-ellipsis-h\" aria-hidden=\"true\"></i></div>";
         AssignProp("", false, lblOpciones_estado_html_Internalname, "Caption", lblOpciones_estado_html_Caption, !bGXsfl_62_Refreshing);
         AV30TABL_TAREAS_VER = AV27Websession.Get("ses_TABL_TAREAS_VER");
      }

      /// <summary>
      /// Opens the task form to insert a new task. It first clears the per-task selections in the
      /// session, then stores the board's users and labels under the _xsel keys. It then loads
      /// trn_act_tareas in INS mode with the current row's task and state ids, and toggles the
      /// modal.
      /// </summary>
      protected void E171J2( )
      {
         // S122 writes the task's own users and labels under these two keys. Clearing them here
         // keeps a previously edited task's selections from carrying over into the new task.
         AV27Websession.Set("ses_sdt_act_usuario", "");
         AV27Websession.Set("ses_sdt_act_etiqueta", "");
         new prc_act_usuarios_tablero(context ).execute( ref  AV22TABL_ID, out  AV17sel_sdt_act_usuario) ;
         AssignAttri("", false, "AV22TABL_ID", StringUtil.LTrimStr( AV22TABL_ID, 10, 0));
         // Each procedure receives AV22TABL_ID by ref, so after each call the id is pushed back to
         // the client. The collection result is then serialized without formatting into its
         // session key.
         AV27Websession.Set("ses_sdt_act_usuario_xsel", AV17sel_sdt_act_usuario.ToJSonString(false));
         new prc_act_cargar_etiqueta(context ).execute( ref  AV22TABL_ID, out  AV16sel_sdt_act_etiqueta) ;
         AssignAttri("", false, "AV22TABL_ID", StringUtil.LTrimStr( AV22TABL_ID, 10, 0));
         AV27Websession.Set("ses_sdt_act_etiqueta_xsel", AV16sel_sdt_act_etiqueta.ToJSonString(false));
         AV27Websession.Set("ses_sdt_proyecto_nuevo_edit", "");
         new prc_act_cargar_proyectos_sdt(context ).execute(  AV22TABL_ID,  A122TARE_ID,  "INS", out  AV15sdt_proyecto) ;
         AssignAttri("", false, "AV22TABL_ID", StringUtil.LTrimStr( AV22TABL_ID, 10, 0));
         // The slot keeps its instance when it already holds this component; the name comparison
         // ignores case. Only a different component name causes a new instance to be created and
         // initialised, and its name is then recorded in WebComp_Wc_Component.
         if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Wc_Component), StringUtil.Lower( "trn_act_tareas")) != 0 )
         {
            WebComp_Wc = GetWebComponent(GetType(), "GeneXus.Programs", "trn_act_tareas", new Object[] {context} );
            WebComp_Wc.ComponentInit();
            WebComp_Wc.Name = "trn_act_tareas";
            WebComp_Wc_Component = "trn_act_tareas";
         }
         // After the block above, WebComp_Wc_Component is never empty, so this branch always runs.
         // The prepare array starts with the slot prefix W0088 and an empty string, followed by
         // the component's own parameters.
         if ( StringUtil.Len( WebComp_Wc_Component) != 0 )
         {
            WebComp_Wc.setjustcreated();
            WebComp_Wc.componentprepare(new Object[] {"W0088","",AV22TABL_ID,A122TARE_ID,A74TABL_EST_ID,"INS"});
            WebComp_Wc.componentbind(new Object[] {"","","",""});
         }
         // In full Ajax mode the component is drawn inside the gxHTMLWrpW0088 wrapper, between the
         // start and end component-response calls.
         if ( isFullAjaxMode( ) )
         {
            context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0088");
            WebComp_Wc.componentdraw();
            context.httpAjaxContext.ajax_rspEndCmp();
         }
         // S112 toggles MYMODAL after the component is in place. If returnInSub is set, the method
         // stops here.
         S112 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Moves task Gx_TARE_ID to the target state AV7Des_TABL_EST_ID. The form is refreshed only
      /// when the procedure reports the change as made (1). The state-picker modal is hidden in
      /// either case.
      /// </summary>
      protected void E211J2( )
      {
         new prc_act_cambiar_estado(context ).execute(  AV22TABL_ID,  AV7Des_TABL_EST_ID,  Gx_TARE_ID, out  AV6Cambiado) ;
         AssignAttri("", false, "AV22TABL_ID", StringUtil.LTrimStr( AV22TABL_ID, 10, 0));
         // The target state is pushed back under the control's internal name rather than under a
         // variable name. AV6Cambiado is tested only for the value 1.
         AssignAttri("", false, edtavDes_tabl_est_id_Internalname, StringUtil.LTrimStr( AV7Des_TABL_EST_ID, 10, 0));
         AssignAttri("", false, "Gx_TARE_ID", StringUtil.LTrimStr( Gx_TARE_ID, 10, 0));
         if ( AV6Cambiado == 1 )
         {
            context.DoAjaxRefreshForm();
         }
         // Closes MYMODAL_WBP, the state-picker modal that E271J2 opened with a toggle.
         lblHtml_modal_Caption = "<script>$('#MYMODAL_WBP').modal('hide')</script>";
         AssignProp("", false, lblHtml_modal_Internalname, "Caption", lblHtml_modal_Caption, true);
      }

      /// <summary>
      /// Edit entry point for a grid row. It copies the row's task id into Gx_TARE_ID before S122,
      /// which reads that variable.
      /// </summary>
      protected void E251J2( )
      {
         Gx_TARE_ID = A122TARE_ID;
         AssignAttri("", false, "Gx_TARE_ID", StringUtil.LTrimStr( Gx_TARE_ID, 10, 0));
         S122 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Runs S122 with whatever Gx_TARE_ID already holds, as last set in this file by E251J2 or
      /// E271J2.
      /// </summary>
      protected void E121J2( )
      {
         S122 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Prepares the edit of task Gx_TARE_ID. It closes MYMODAL_WBP, then loads four collections
      /// into the session: the task's users and the board's users, and the task's labels and the
      /// board's labels. It then loads trn_act_tareas in UPD mode and toggles MYMODAL.
      /// </summary>
      protected void S122( )
      {
         lblHtml_modal_Caption = "<script>$('#MYMODAL_WBP').modal('hide')</script>";
         AssignProp("", false, lblHtml_modal_Internalname, "Caption", lblHtml_modal_Caption, true);
         // Each task-level key (ses_sdt_act_usuario, ses_sdt_act_etiqueta) is written next to its
         // board-level _xsel key. This pairs the selected values with the full list they come
         // from.
         new prc_act_cargar_tarea_usuarios(context ).execute( ref  AV22TABL_ID,  Gx_TARE_ID, out  AV14sdt_act_usuario) ;
         AssignAttri("", false, "AV22TABL_ID", StringUtil.LTrimStr( AV22TABL_ID, 10, 0));
         AssignAttri("", false, "Gx_TARE_ID", StringUtil.LTrimStr( Gx_TARE_ID, 10, 0));
         AV27Websession.Set("ses_sdt_act_usuario", AV14sdt_act_usuario.ToJSonString(false));
         new prc_act_usuarios_tablero(context ).execute( ref  AV22TABL_ID, out  AV17sel_sdt_act_usuario) ;
         AssignAttri("", false, "AV22TABL_ID", StringUtil.LTrimStr( AV22TABL_ID, 10, 0));
         AV27Websession.Set("ses_sdt_act_usuario_xsel", AV17sel_sdt_act_usuario.ToJSonString(false));
         new prc_act_cargar_tarea_etiquetas(context ).execute( ref  AV22TABL_ID,  Gx_TARE_ID, out  AV13sdt_act_etiqueta) ;
         AssignAttri("", false, "AV22TABL_ID", StringUtil.LTrimStr( AV22TABL_ID, 10, 0));
         AssignAttri("", false, "Gx_TARE_ID", StringUtil.LTrimStr( Gx_TARE_ID, 10, 0));
         AV27Websession.Set("ses_sdt_act_etiqueta", AV13sdt_act_etiqueta.ToJSonString(false));
         new prc_act_cargar_etiqueta(context ).execute( ref  AV22TABL_ID, out  AV16sel_sdt_act_etiqueta) ;
         AssignAttri("", false, "AV22TABL_ID", StringUtil.LTrimStr( AV22TABL_ID, 10, 0));
         AV27Websession.Set("ses_sdt_act_etiqueta_xsel", AV16sel_sdt_act_etiqueta.ToJSonString(false));
         if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Wc_Component), StringUtil.Lower( "trn_act_tareas")) != 0 )
         {
            WebComp_Wc = GetWebComponent(GetType(), "GeneXus.Programs", "trn_act_tareas", new Object[] {context} );
            WebComp_Wc.ComponentInit();
            WebComp_Wc.Name = "trn_act_tareas";
            WebComp_Wc_Component = "trn_act_tareas";
         }
         if ( StringUtil.Len( WebComp_Wc_Component) != 0 )
         {
            WebComp_Wc.setjustcreated();
            // The state id passed here is AV20TABL_EST_ID, which E271J2 and E141J2 set in this
            // file. In the bind array, the second entry links the component's second parameter to
            // vGX_TARE_ID.
            WebComp_Wc.componentprepare(new Object[] {"W0088","",AV22TABL_ID,Gx_TARE_ID,AV20TABL_EST_ID,"UPD"});
            WebComp_Wc.componentbind(new Object[] {"","vGX_TARE_ID","",""});
         }
         if ( isFullAjaxMode( ) )
         {
            context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0088");
            WebComp_Wc.componentdraw();
            context.httpAjaxContext.ajax_rspEndCmp();
         }
         S112 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// The play button uses AV25TARE_ACT_ESTADO_PLAY. When it is "S", the activity-log form opens
      /// for the task. Any other value ("P", the user's activity in play) goes to
      /// prc_act_iniciar_actividad, which stops the running activity, and refreshes the form.
      /// </summary>
      protected void E261J2( )
      {
         if ( StringUtil.StrCmp(AV25TARE_ACT_ESTADO_PLAY, "S") == 0 )
         {
            // When the play state is S, the slot is swapped to wbc_act_registro_actividad. It
            // receives the board id, the row's task id and the task description, with three
            // matching bind entries.
            if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Wc_Component), StringUtil.Lower( "wbc_act_registro_actividad")) != 0 )
            {
               WebComp_Wc = GetWebComponent(GetType(), "GeneXus.Programs", "wbc_act_registro_actividad", new Object[] {context} );
               WebComp_Wc.ComponentInit();
               WebComp_Wc.Name = "wbc_act_registro_actividad";
               WebComp_Wc_Component = "wbc_act_registro_actividad";
            }
            if ( StringUtil.Len( WebComp_Wc_Component) != 0 )
            {
               WebComp_Wc.setjustcreated();
               WebComp_Wc.componentprepare(new Object[] {"W0088","",AV22TABL_ID,A122TARE_ID,A598TARE_DESCRIPCION});
               WebComp_Wc.componentbind(new Object[] {"","",""});
            }
            if ( isFullAjaxMode( ) )
            {
               context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0088");
               WebComp_Wc.componentdraw();
               context.httpAjaxContext.ajax_rspEndCmp();
            }
            S112 ();
            if (returnInSub) return;
         }
         else
         {
            // The procedure receives the board id, the row task and its description. The whole
            // form is then refreshed so that the play state of each row is redrawn.
            new prc_act_iniciar_actividad(context ).execute(  AV22TABL_ID,  A122TARE_ID,  A598TARE_DESCRIPCION) ;
            AssignAttri("", false, "AV22TABL_ID", StringUtil.LTrimStr( AV22TABL_ID, 10, 0));
            context.DoAjaxRefreshForm();
         }
      }

      /// <summary>
      /// Opens wbc_act_tablero in UPD mode with the board's id, name, description and color. It
      /// does this only for the board owner; for other users nothing is loaded and no modal is
      /// toggled.
      /// </summary>
      protected void E131J2( )
      {
         if ( StringUtil.StrCmp(AV24TABL_USUARIO, AV27Websession.Get("SES_CODIGO_USUARIO")) == 0 )
         {
            if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Wc_Component), StringUtil.Lower( "wbc_act_tablero")) != 0 )
            {
               WebComp_Wc = GetWebComponent(GetType(), "GeneXus.Programs", "wbc_act_tablero", new Object[] {context} );
               WebComp_Wc.ComponentInit();
               WebComp_Wc.Name = "wbc_act_tablero";
               WebComp_Wc_Component = "wbc_act_tablero";
            }
            if ( StringUtil.Len( WebComp_Wc_Component) != 0 )
            {
               WebComp_Wc.setjustcreated();
               WebComp_Wc.componentprepare(new Object[] {"W0088","",AV22TABL_ID,AV23TABL_NOMBRE,AV19TABL_DESCRIPCION,AV18TABL_COLOR,"UPD"});
               WebComp_Wc.componentbind(new Object[] {"","","","",""});
            }
            if ( isFullAjaxMode( ) )
            {
               context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0088");
               WebComp_Wc.componentdraw();
               context.httpAjaxContext.ajax_rspEndCmp();
            }
            S112 ();
            if (returnInSub) return;
         }
      }

      /// <summary>
      /// Owner-only handler. It records the row's state id in AV20TABL_EST_ID, which S122 also
      /// reads later, and opens trn_act_configuracion_tablero_estado in UPD mode for that board and
      /// state.
      /// </summary>
      protected void E141J2( )
      {
         if ( StringUtil.StrCmp(AV24TABL_USUARIO, AV27Websession.Get("SES_CODIGO_USUARIO")) == 0 )
         {
            AV20TABL_EST_ID = A74TABL_EST_ID;
            AssignAttri("", false, "AV20TABL_EST_ID", StringUtil.LTrimStr( AV20TABL_EST_ID, 10, 0));
            if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Wc_Component), StringUtil.Lower( "trn_act_configuracion_tablero_estado")) != 0 )
            {
               WebComp_Wc = GetWebComponent(GetType(), "GeneXus.Programs", "trn_act_configuracion_tablero_estado", new Object[] {context} );
               WebComp_Wc.ComponentInit();
               WebComp_Wc.Name = "trn_act_configuracion_tablero_estado";
               WebComp_Wc_Component = "trn_act_configuracion_tablero_estado";
            }
            if ( StringUtil.Len( WebComp_Wc_Component) != 0 )
            {
               WebComp_Wc.setjustcreated();
               WebComp_Wc.componentprepare(new Object[] {"W0088","",AV22TABL_ID,AV20TABL_EST_ID,"UPD"});
               WebComp_Wc.componentbind(new Object[] {"","",""});
            }
            if ( isFullAjaxMode( ) )
            {
               context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0088");
               WebComp_Wc.componentdraw();
               context.httpAjaxContext.ajax_rspEndCmp();
            }
            S112 ();
            if (returnInSub) return;
         }
      }

      /// <summary>
      /// Loads the board's labels into ses_sdt_act_etiqueta. It then opens wbc_act_etiquetas in INS
      /// mode with three empty text parameters and toggles the modal.
      /// </summary>
      protected void E151J2( )
      {
         new prc_act_cargar_etiqueta(context ).execute( ref  AV22TABL_ID, out  AV13sdt_act_etiqueta) ;
         AssignAttri("", false, "AV22TABL_ID", StringUtil.LTrimStr( AV22TABL_ID, 10, 0));
         AV27Websession.Set("ses_sdt_act_etiqueta", AV13sdt_act_etiqueta.ToJSonString(false));
         if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Wc_Component), StringUtil.Lower( "wbc_act_etiquetas")) != 0 )
         {
            WebComp_Wc = GetWebComponent(GetType(), "GeneXus.Programs", "wbc_act_etiquetas", new Object[] {context} );
            WebComp_Wc.ComponentInit();
            WebComp_Wc.Name = "wbc_act_etiquetas";
            WebComp_Wc_Component = "wbc_act_etiquetas";
         }
         if ( StringUtil.Len( WebComp_Wc_Component) != 0 )
         {
            WebComp_Wc.setjustcreated();
            WebComp_Wc.componentprepare(new Object[] {"W0088","",AV22TABL_ID,"","","","INS"});
            WebComp_Wc.componentbind(new Object[] {"","","","",""});
         }
         if ( isFullAjaxMode( ) )
         {
            context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0088");
            WebComp_Wc.componentdraw();
            context.httpAjaxContext.ajax_rspEndCmp();
         }
         S112 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Shared by every handler that loads a component into W0088. Because it uses toggle rather
      /// than show, it opens MYMODAL when the modal is closed and closes it when it is open.
      /// </summary>
      protected void S112( )
      {
         lblHtml_script_Caption = "<script>$('#MYMODAL').modal('toggle')</script>";
         AssignProp("", false, lblHtml_script_Internalname, "Caption", lblHtml_script_Caption, true);
      }

      /// <summary>
      /// Navigates to wbp_act_registro_masivo.aspx with seven comma-separated parameters, each
      /// URL-encoded separately. The string values are right-trimmed first, and the date is written
      /// with FormatDateParm. For example, a board id of 15 is sent as 15, followed by the name,
      /// description, owner, date, color and Gx_mode.
      /// </summary>
      protected void E161J2( )
      {
         CallWebObject(formatLink("wbp_act_registro_masivo.aspx") + "?" + UrlEncode(""+AV22TABL_ID) + "," + UrlEncode(StringUtil.RTrim(AV23TABL_NOMBRE)) + "," + UrlEncode(StringUtil.RTrim(AV19TABL_DESCRIPCION)) + "," + UrlEncode(StringUtil.RTrim(AV24TABL_USUARIO)) + "," + UrlEncode(DateTimeUtil.FormatDateParm( AV21TABL_FECHA_VISUALIZACION)) + "," + UrlEncode(StringUtil.RTrim(AV18TABL_COLOR)) + "," + UrlEncode(StringUtil.RTrim(Gx_mode)));
         // Set together with the CallWebObject navigation above; E181J2 sets it together with its
         // redirect in the same way.
         context.wjLocDisableFrm = 1;
      }

      /// <summary>
      /// Opens the state picker for a row. It remembers the row's task and state, and asks
      /// prc_cargar_estados_tbl for the states related to that state. It stores the result in the
      /// session, refreshes grid estadosdestino, toggles MYMODAL_WBP and sends the collection to
      /// the client. E211J2 later applies the chosen target to the same Gx_TARE_ID.
      /// </summary>
      protected void E271J2( )
      {
         Gx_TARE_ID = A122TARE_ID;
         AssignAttri("", false, "Gx_TARE_ID", StringUtil.LTrimStr( Gx_TARE_ID, 10, 0));
         AV20TABL_EST_ID = A74TABL_EST_ID;
         AssignAttri("", false, "AV20TABL_EST_ID", StringUtil.LTrimStr( AV20TABL_EST_ID, 10, 0));
         new prc_cargar_estados_tbl(context ).execute( ref  AV22TABL_ID,  AV20TABL_EST_ID, out  AV12sdt_act_estado) ;
         AssignAttri("", false, "AV22TABL_ID", StringUtil.LTrimStr( AV22TABL_ID, 10, 0));
         AssignAttri("", false, "AV20TABL_EST_ID", StringUtil.LTrimStr( AV20TABL_EST_ID, 10, 0));
         AV27Websession.Set("ses_sdt_act_estado", AV12sdt_act_estado.ToJSonString(false));
         gxgrGridestadosdestino_refresh(AV12sdt_act_estado) ;
         lblHtml_modal_Caption = "<script>$('#MYMODAL_WBP').modal('toggle')</script>";
         AssignProp("", false, lblHtml_modal_Internalname, "Caption", lblHtml_modal_Caption, true);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV12sdt_act_estado", AV12sdt_act_estado);
      }

      /// <summary>
      /// Load routine for grid 36, the members grid. wbStart is set to 36 unless it is -1. The row
      /// is emitted with sendrow_362, and in full Ajax mode it is also sent through DoAjaxLoad,
      /// except while grid 36 is refreshing.
      /// </summary>
      private void E201J2( )
      {
         /* Load Routine */
         if ( wbStart != -1 )
         {
            wbStart = 36;
         }
         sendrow_362( ) ;
         if ( isFullAjaxMode( ) && ! bGXsfl_36_Refreshing )
         {
            DoAjaxLoad(36, GridmiembrosRow);
         }
      }

   }
}
