/*
 * Drives the board page end to end against a seeded database. A GET renders the page. A POST is
 * built from the hidden inputs of a fresh GET, plus an event name and extra fields. The
 * constructor seeds each test with one board, its states, members, labels, tasks, an activity and
 * a project, and Dispose waits for submitted work to finish. Tests then check the HTML, the
 * session entries, the redirect URL or the database row that an event changed.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Programs;
using Xunit;

namespace Tareas.Tests
{
   // The board page through full requests, as the host makes them: a GET opens the board; a POST
   // sends back the fields of the page the user saw (its hidden inputs) with the button pressed.
   public class PageTests : IDisposable
   {
      /// <summary>
      /// Comma-separated page parameters used by every Post; the second one is URL-encoded and
      /// contains angle brackets, which the tests expect back HTML-escaped in the output.
      /// </summary>
      const string Query = "1,Proyecto%20%3CWeb%3E,Tablero%20del%20equipo,JPEREZ,20261001,blue,DSP";

      public PageTests( )
      {
         // Two users have the access row and the third has none; the third is also an inactive
         // member of board 1. State 4 is inactive, and activity 1 of task 2 has play state 'P',
         // which the page draws as a stop button.
         TestDb.Open(@"
INSERT INTO NMUSU10 VALUES ('JPEREZ','Juan','Perez','c1','A'), ('MLOPEZ','Maria','Lopez','c2','A'), ('CRAMOS','Carlos','Ramos','c3','A');
INSERT INTO NMUSUACC10 VALUES ('JPEREZ','AC600000000'), ('MLOPEZ','AC600000000');
INSERT INTO TMTABLERO10 VALUES (1, NULL);
INSERT INTO TMTABLERO20 VALUES (1,1,'Por hacer',1,1,1,'A'), (1,2,'En curso',2,0,2,'A'), (1,3,'Terminado',3,0,3,'A'), (1,4,'Archivado',4,0,3,'I');
INSERT INTO TMTABLERO30 VALUES (1,'JPEREZ','A'), (1,'MLOPEZ','A'), (1,'CRAMOS','I');
INSERT INTO TMTABLERO40 VALUES (1,1,'Urgente'), (1,2,'Cliente');
INSERT INTO TMTAREAS10 VALUES (1,1,'Disenar la portada',1,'JPEREZ','2026-11-02',0,NULL), (1,2,'Migrar usuarios',2,'MLOPEZ','2026-11-05',0,NULL);
INSERT INTO TMTAREAS20 VALUES (1,1,'MLOPEZ'), (1,2,'JPEREZ');
INSERT INTO TMTAREAS30 VALUES (1,2,1,'JPEREZ','Carga inicial','P');
INSERT INTO TMTAREAS50 VALUES (1,1,1);
INSERT INTO TMTAREAS40 VALUES (1,'JPEREZ',1), (1,'JPEREZ',2), (1,'MLOPEZ',1), (1,'MLOPEZ',2);
INSERT INTO ACTPROY10 VALUES ('P001','Portal','A','A','Acme','S',1,1,'Ventas','JPEREZ','2026-09-15');
INSERT INTO ACTPROY20 VALUES ('P001','JPEREZ','A');");
      }

      public void Dispose( )
      {
         // Waits for submitted procedures, so none of them still works on the database when the
         // next test reseeds it.
         GXProcedure.WaitSubmitted();
      }

      /// <summary>
      /// Builds a request for user, copies each hidden input of page into the form, sets _EventName
      /// when evt is given, then adds fields as name/value pairs that override copied inputs of the
      /// same name. An unpaired last entry in fields is skipped by the i + 1 &lt; Length check.
      /// After the page runs and submitted work is awaited, the request is returned so tests can
      /// read its output, session and redirect.
      /// </summary>
      static GxWebRequest Run( string method, string query, string user, string page, string evt, params string[] fields)
      {
         GxWebRequest request = TestDb.Request(method, query, user);
         // The pattern only matches the attribute order name, id, value that the page writes; a
         // null page, as in a GET, adds nothing.
         foreach ( Match m in Regex.Matches(page ?? "", "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\">") )
            request.Form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
         if ( evt != null )
            request.Form["_EventName"] = evt;
         for ( int i = 0; i + 1 < fields.Length; i += 2 )
            request.Form[fields[i]] = fields[i + 1];
         new wbp_act_tareas02().webExecute();
         GXProcedure.WaitSubmitted();
         return request;
      }

      /// <summary>
      /// Renders the page for user and returns its HTML; query defaults to Query.
      /// </summary>
      static string Get( string user, string query = Query)
      {
         return Run("GET", query, user, null, null).Output.ToString();
      }

      /// <summary>
      /// Loads the page first as the same user, so the POST carries that user's own hidden fields.
      /// </summary>
      static GxWebRequest Post( string user, string evt, params string[] fields)
      {
         return Run("POST", Query, user, Get(user), evt, fields);
      }

      [Fact]
      public void GetShowsTheBoardToItsOwnerAndLessToAMember( )
      {
         // The owner sees the label and member buttons, member initials, the active states, and a
         // save button in state 1 but none in state 2.
         string html = Get("JPEREZ");
         Assert.Contains("> Proyecto &lt;Web&gt;</span>", html);
         Assert.Contains("value=\"E&#39;ETIQUETAS&#39;\"", html);
         Assert.Contains("title=\"Adicionar nuevo miembro en el tablero\"", html);
         Assert.Contains("> JP </div>", html);
         Assert.Contains("> ML </div>", html);
         Assert.Contains("mayores a 01/10/2026.", html);
         Assert.Contains("id=\"TABL_EST_NOMBRE_0003\" class=\"css_act_Table_grid_titulo_estado\">Terminado</button>", html);
         Assert.DoesNotContain("Archivado", html);
         Assert.Contains("id=\"TXT_TAREA_00010001\" class=\"css_act_Table_grid_titulo\">Disenar la portada</button>", html);
         Assert.Contains("id=\"TXT_TAREA_00010002\" class=\"css_act_Table_grid_titulo\">Migrar usuarios</button>", html);
         Assert.Contains("title=\"Tarea creada por: Maria Lopez\"", html);
         // Task 1 has no activity and shows play; task 2 has an activity in 'P' and shows stop.
         Assert.Matches("TARE_PLAY_HTML_00010001\"[^>]*><div class=\"css_act_table_play\"", html);
         Assert.Matches("TARE_PLAY_HTML_00010002\"[^>]*><div class=\"css_act_table_stop\"", html);
         Assert.Contains("value=\"E&#39;GUARDAR REQUERIMIENTO&#39;.0001\"", html);
         Assert.DoesNotContain("BUTTON1_0002", html);
         Assert.Contains("name=\"vTABL_ID\" id=\"vTABL_ID\" value=\"1\"", html);

         // A member who is not the owner named in the fourth parameter, with an empty date
         // parameter, gets none of the checked owner controls but still sees the tasks.
         html = Get("MLOPEZ", "1,Proyecto,Tablero,JPEREZ,,blue,DSP");
         Assert.DoesNotContain("E&#39;ETIQUETAS&#39;", html);
         Assert.DoesNotContain("Adicionar nuevo miembro", html);
         Assert.DoesNotContain("FECHA DE SOLICITUD", html);
         Assert.Contains("TXT_TAREA_00010001", html);
      }

      [Fact]
      public void GetWithoutThePermissionRedirects( )
      {
         // With no access row the page only redirects and writes no output.
         GxWebRequest request = Run("GET", Query, "CRAMOS", null, null);
         Assert.Equal("wpact_no_autorizado.aspx?Tareas", request.RedirectUrl);
         Assert.Equal("", request.Output.ToString());
      }

      [Fact]
      public void TaskOptionsListTheOtherStates( )
      {
         // The suffix combines the task's row inside its state column with the state column's row,
         // so 00010001 is the first task of the first state.
         GxWebRequest request = Post("JPEREZ", "EOPCIONES_ESTADO_HTML.CLICK.00010001");
         string html = request.Output.ToString();
         // Task 1 is in state 1, so its destinations are states 2 and 3: row 1 holds id 2, row 2
         // links to Terminado, and the inactive state adds no third row.
         Assert.Contains("name=\"vDES_TABL_EST_ID_0001\" id=\"vDES_TABL_EST_ID_0001\" value=\"2\"", html);
         Assert.Contains("value=\"E&#39;CAMBIAR ESTADO&#39;.0002\" id=\"TEXTESTADODESTINO_0002\" class=\"css_act_link_list\">Terminado</button>", html);
         Assert.DoesNotContain("TEXTESTADODESTINO_0003", html);
         // The chosen task and its current state are kept in hidden fields for the next POST.
         Assert.Contains("name=\"vGX_TARE_ID\" id=\"vGX_TARE_ID\" value=\"1\"", html);
         Assert.Contains("name=\"vTABL_EST_ID\" id=\"vTABL_EST_ID\" value=\"1\"", html);
         // The destination list is also stored in the session as text with the quoted state names.
         Assert.Contains("\"En curso\"", request.Session["ses_sdt_act_estado"]);
         Assert.Contains("\"Terminado\"", request.Session["ses_sdt_act_estado"]);
      }

      [Fact]
      public void ChangeStateMovesTheTaskAndSaysSo( )
      {
         // The second POST replays the options page just rendered, not a fresh GET, so the hidden
         // task and destination fields from the first POST are sent back; '.0001' picks
         // destination row 1.
         string options = Post("JPEREZ", "EOPCIONES_ESTADO_HTML.CLICK.00010001").Output.ToString();
         GxWebRequest request = Run("POST", Query, "JPEREZ", options, "E'CAMBIAR ESTADO'.0001");
         string html = request.Output.ToString();
         // Destination row 1 holds state 2, which the task now has.
         Assert.Equal("2", TestDb.Scalar("SELECT TARE_ESTADO FROM TMTAREAS10 WHERE TABL_ID = 1 AND TARE_ID = 1"));
         Assert.Contains("<div class=\"gx-message alert-success\">La tarea <B>Disenar la portada</B> ha pasado del estado <B>Por hacer</B> al estado <B>En curso</B>.</div>", html);
         // Task 1 is redrawn as the first task of state column 2, and state column 1 is left
         // empty.
         Assert.Contains("TXT_TAREA_00010002\" class=\"css_act_Table_grid_titulo\">Disenar la portada", html);
         Assert.DoesNotContain("TXT_TAREA_00010001", html);
      }

      [Theory]
      [InlineData("E'GUARDAR REQUERIMIENTO'.0001", "trn_act_tareas(W0088, , 1, 0, 1, INS)", "ses_sdt_proyecto_nuevo_edit", "P001")]
      [InlineData("E'CAMBIAR PLAY'.00010001", "wbc_act_registro_actividad(W0088, , 1, 1, Disenar la portada)", null, null)]
      [InlineData("E'MODIFICAR TABLERO'", "wbc_act_tablero(W0088, , 1, Proyecto &lt;Web&gt;, Tablero del equipo, blue, UPD)", null, null)]
      [InlineData("E'MODIFICAR ESTADO'.0002", "trn_act_configuracion_tablero_estado(W0088, , 1, 2, UPD)", null, null)]
      [InlineData("E'ETIQUETAS'", "wbc_act_etiquetas(W0088, , 1, , , , INS)", "ses_sdt_act_etiqueta", "Cliente")]
      public void EventsOpenTheirFormInTheDialog( string evt, string drawn, string sessionKey, string inSession)
      {
         GxWebRequest request = Post("JPEREZ", evt);
         Assert.Contains(Drawn(drawn), request.Output.ToString());
         Assert.Contains("<script>$('#MYMODAL').modal('toggle')</script>", request.Output.ToString());
         if ( sessionKey != null )
            Assert.Contains(inSession, request.Session[sessionKey]);
      }

      /// <summary>
      /// Expected wrapper markup; the component name is the text before the first parenthesis, e.g.
      /// trn_act_tareas from trn_act_tareas(W0088, ...).
      /// </summary>
      static string Drawn( string call)
      {
         return "<div id=\"gxHTMLWrpW0088\"><div class=\"gx-component\" data-component=\"" + call.Substring(0, call.IndexOf('(')) + "\">" + call + "</div></div>";
      }

      [Fact]
      public void EditTaskFromItsRowOrFromItsOptions( )
      {
         // From the task row, the form opens in UPD with 0 in the fourth argument. The task's
         // responsible users go to ses_sdt_act_usuario and the others to its _xsel key; labels
         // split the same way.
         GxWebRequest request = Post("JPEREZ", "E'EDITAR TAREA'.00010001");
         Assert.Contains(Drawn("trn_act_tareas(W0088, , 1, 1, 0, UPD)"), request.Output.ToString());
         Assert.Contains("name=\"vGX_TARE_ID\" id=\"vGX_TARE_ID\" value=\"1\"", request.Output.ToString());
         Assert.Contains("MLOPEZ", request.Session["ses_sdt_act_usuario"]);
         Assert.DoesNotContain("JPEREZ", request.Session["ses_sdt_act_usuario"]);
         Assert.Contains("JPEREZ", request.Session["ses_sdt_act_usuario_xsel"]);
         Assert.Contains("\"Urgente\"", request.Session["ses_sdt_act_etiqueta"]);
         Assert.DoesNotContain("\"Cliente\"", request.Session["ses_sdt_act_etiqueta"]);
         Assert.Contains("\"Cliente\"", request.Session["ses_sdt_act_etiqueta_xsel"]);

         // Reached through the options dropdown instead, the same form gets 1 in that argument.
         string options = Post("JPEREZ", "EOPCIONES_ESTADO_HTML.CLICK.00010001").Output.ToString();
         request = Run("POST", Query, "JPEREZ", options, "E'EDITAR TAREA 2'");
         Assert.Contains(Drawn("trn_act_tareas(W0088, , 1, 1, 1, UPD)"), request.Output.ToString());
      }

      [Fact]
      public void PlayOnARunningTaskStopsTheActivity( )
      {
         // The running activity of task 2 is set to 'S', no dialog opens, and the row flips to the
         // play icon.
         GxWebRequest request = Post("JPEREZ", "E'CAMBIAR PLAY'.00010002");
         Assert.Equal("S", TestDb.Scalar("SELECT TARE_ACT_ESTADO_PLAY FROM TMTAREAS30 WHERE TABL_ID = 1 AND TARE_ID = 2 AND TARE_ACT_ID = 1"));
         Assert.DoesNotContain("gx-component", request.Output.ToString());
         Assert.Matches("TARE_PLAY_HTML_00010002\"[^>]*><div class=\"css_act_table_play\"", request.Output.ToString());
      }

      [Fact]
      public void OnlyTheOwnerModifiesTheBoard( )
      {
         // For a member who is not the owner, this event just redraws the board without a dialog.
         GxWebRequest request = Post("MLOPEZ", "E'MODIFICAR TABLERO'");
         Assert.DoesNotContain("gx-component", request.Output.ToString());
         Assert.Contains("TXT_TAREA_00010001", request.Output.ToString());
      }

      [Fact]
      public void LoadFromExcelRedirectsWithTheBoard( )
      {
         // The load event forwards the page parameters to the bulk page, re-encoded with + for
         // spaces and lowercase hex escapes, and writes no output.
         GxWebRequest request = Post("JPEREZ", "E'CARGAR DESDE EXCEL'");
         Assert.Equal("wbp_act_registro_masivo.aspx?1,Proyecto+%3cWeb%3e,Tablero+del+equipo,JPEREZ,20261001,blue,DSP", request.RedirectUrl);
         Assert.Equal("", request.Output.ToString());
      }
   }
}
