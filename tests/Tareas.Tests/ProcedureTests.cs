/*
 * Runs the task procedures directly against seeded tables, using a web request only to supply the
 * session user or cookies. Helpers read task 5's state and its activities' play flags.
 * CambiarEstado runs a change on its own context, closes its connections, waits for submitted work
 * and returns the last message added. Encriptar encodes cookie values with AES in ECB mode under
 * the key from prc_seg_key_fija, so a test can sign in through cookies.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

namespace Tareas.Tests
{
   public class ProcedureTests
   {
      /// <summary>
      /// Shared seed: one active and one inactive user, board 1 with states 1 and 2, task 5 in
      /// state 1 registered by the inactive user, and one activity per user, both in 'P'.
      /// </summary>
      const string Tablero = @"
         INSERT INTO NMUSU10 VALUES ('ana','Ana','Rojas','clave1','A'), ('beto','Beto','Paz','clave2','I');
         INSERT INTO TMTABLERO20 (TABL_ID, TABL_EST_ID, TABL_EST_NOMBRE) VALUES (1,1,'Pendiente'), (1,2,'Hecho');
         INSERT INTO TMTAREAS10 (TABL_ID, TARE_ID, TARE_DESCRIPCION, TARE_ESTADO, TARE_USUARIO_REG) VALUES (1,5,'Informe',1,'beto');
         INSERT INTO TMTAREAS30 VALUES (1,5,1,'ana','Redactar','P'), (1,5,2,'beto','Revisar','P');";

      static string Estado( )
      {
         return TestDb.Scalar("SELECT TARE_ESTADO FROM TMTAREAS10 WHERE TABL_ID = 1 AND TARE_ID = 5");
      }

      static string Play( int actId )
      {
         return TestDb.Scalar("SELECT TARE_ACT_ESTADO_PLAY FROM TMTAREAS30 WHERE TABL_ID = 1 AND TARE_ID = 5 AND TARE_ACT_ID = " + actId);
      }

      /// <summary>
      /// Passing ItemCount to getItemText picks the last message; messages end in a type tag such
      /// as [[success]] or [[danger]].
      /// </summary>
      static string CambiarEstado( long estado, out short cambiado )
      {
         GxContext context = new GxContext();
         new prc_act_cambiar_estado(context).execute(1, estado, 5, out cambiado);
         context.CloseConnections();
         GXProcedure.WaitSubmitted();
         return context.GX_msglist.getItemText(context.GX_msglist.ItemCount);
      }

      /// <summary>
      /// The key is a hex string in which characters 2i and 2i+1 give byte i, making 16 bytes; the
      /// UTF-8 value is encrypted with PKCS7 padding and returned as Base64.
      /// </summary>
      static string Encriptar( string valor )
      {
         string key;
         new prc_seg_key_fija().execute(out key);
         using ( Aes aes = Aes.Create() )
         {
            aes.Mode = CipherMode.ECB;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = Enumerable.Range(0, 16).Select(i => Convert.ToByte(key.Substring(2 * i, 2), 16)).ToArray();
            byte[] data = Encoding.UTF8.GetBytes(valor);
            using ( ICryptoTransform e = aes.CreateEncryptor() )
               return Convert.ToBase64String(e.TransformFinalBlock(data, 0, data.Length));
         }
      }

      [Fact]
      public void CambiarEstadoGuardaAvisaAuditaYParaLaActividadDelUsuario( )
      {
         TestDb.Open(Tablero);
         // The display name stored in the session is what the audit row records.
         TestDb.Request("POST", "", "ana").Session["SES_NOMBRE_USUARIO"] = "Ana Rojas";
         short cambiado;

         // Moving task 5 from state 1 to 2 reports success and stops only the acting user's
         // activity: 1 goes to 'S' while 2 stays 'P'. One audit row records user, name, program
         // and the same message.
         string msg = CambiarEstado(2, out cambiado);

         Assert.Equal(1, cambiado);
         Assert.Equal("La tarea <B>Informe</B> ha pasado del estado <B>Pendiente</B> al estado <B>Hecho</B>.[[success]]", msg);
         Assert.Equal("2", Estado());
         Assert.Equal("S", Play(1));
         Assert.Equal("P", Play(2));
         Assert.Equal("ana|Ana Rojas|prc_act_cambiar_estado|Cambiar Estado|" + msg,
            TestDb.Scalar("SELECT AudUsu || '|' || AudUsuNom || '|' || AudPgm || '|' || AudPgmDes || '|' || AudMsg FROM ACTAUDI10"));

         // The description is HTML-encoded inside the message while the <B> tags stay raw.
         TestDb.Execute("UPDATE TMTAREAS10 SET TARE_DESCRIPCION = 'Informe <anual> & anexos'");
         Assert.StartsWith("La tarea <B>Informe &lt;anual&gt; &amp; anexos</B>", CambiarEstado(1, out cambiado));
      }

      [Fact]
      public void CambiarEstadoAUnEstadoDesconocidoNoTocaLaTarea( )
      {
         TestDb.Open(Tablero);
         TestDb.Request("POST", "", "ana");
         short cambiado;

         // State 9 does not exist, so the result is a danger message, cambiado 0 and an unchanged
         // task.
         Assert.Equal("No se ha podido realizar el cambio de estado [[danger]]", CambiarEstado(9, out cambiado));
         Assert.Equal(0, cambiado);
         Assert.Equal("1", Estado());
      }

      [Fact]
      public void CambiarEstadoSinSesionEntraConLasCookiesORechaza( )
      {
         TestDb.Open(Tablero);
         short cambiado;

         // With no session user the change is refused and the task keeps state 1.
         TestDb.Request("POST", "", null);
         Assert.Equal("Se perdió la sesión del usuario, por favor vuelva a conectarse [[danger]]", CambiarEstado(2, out cambiado));
         Assert.Equal("1", Estado());

         // Encrypted cookies with the user id, password and the ID_CERRAR_SESION flag let the
         // procedure sign in, fill both session keys and go on with the change.
         GxWebRequest request = TestDb.Request("POST", "", null);
         request.Cookies["ID_CERRAR_SESION"] = Encriptar("1");
         request.Cookies["ID_USER"] = Encriptar("ana");
         request.Cookies["ID_CLAVE"] = Encriptar("clave1");
         CambiarEstado(2, out cambiado);

         Assert.Equal(1, cambiado);
         Assert.Equal("2", Estado());
         Assert.Equal("ana", request.Session["SES_CODIGO_USUARIO"]);
         Assert.Equal("Ana Rojas", request.Session["SES_NOMBRE_USUARIO"]);
      }

      [Fact]
      public void LoginRechazaClaveErradaYUsuarioInactivo( )
      {
         TestDb.Open(Tablero);
         // A wrong password for an active user and the right one for an inactive user both give
         // code 1 and a message, and no user ends up in the session.
         foreach ( string[] datos in new[] { new[] { "ana", "otra" }, new[] { "beto", "clave2" } } )
         {
            string user = datos[0], clave = datos[1], msg;
            short noCerrar = 1;
            int codError;
            new prc_act_login().execute(ref user, ref clave, ref noCerrar, out codError, out msg);
            Assert.Equal(1, codError);
            Assert.NotEqual("", msg);
         }
         Assert.Equal("", new GxContext().GetSession().Get("SES_CODIGO_USUARIO"));
      }

      [Fact]
      public void ProyectosDelUsuarioYSuSuperiorSeGuardanEnSesionYElDeLaTareaSeMuestra( )
      {
         // The user's superior is jefe. P1 is an active project of the user and P2 one of the
         // superior; P3 belongs to another user, P4 is inactive, and P5 has an inactive member
         // row.
         TestDb.Open(@"
            INSERT INTO NMUSU10 VALUES ('ana','Ana','Rojas','c','A'), ('jefe','Jefe','Uno','c','A');
            INSERT INTO ACTORGA10 VALUES ('ana','jefe');
            INSERT INTO ACTPROY10 (ProyId, ProyNom, ProyEstReg, ProyEstado, ProyClie) VALUES
               ('P1','Alfa','A','A','Acme'), ('P2','Beta','A','A','Zeta'), ('P3','Gama','A','A','Acme'), ('P4','Delta','A','I','Acme'), ('P5','Eta','A','A','Acme');
            INSERT INTO ACTPROY20 VALUES ('P1','ana','A'), ('P2','jefe','A'), ('P3','otro','A'), ('P4','ana','A'), ('P5','ana','I');
            INSERT INTO TMTAREAS10 (TABL_ID, TARE_ID, TARE_PROYID) VALUES (1,5,'P2');");
         GxWebRequest request = TestDb.Request("GET", "", "ana");
         GXBaseCollection<Sdtsdt_proyecto> proyectos;

         // In INS mode only P1 and P2 qualify; each name gets its client in brackets, and the list
         // is also stored in the session.
         new prc_act_cargar_proyectos_sdt().execute(1, 0, "INS", out proyectos);
         Assert.Equal(new[] { "P1 Alfa [Acme]", "P2 Beta [Zeta]" }, proyectos.Select(p => p.gxTpr_Proyid + " " + p.gxTpr_Proynom));
         Assert.Contains("Beta [Zeta]", request.Session["ses_sdt_proyecto_nuevo_edit"]);

         TestDb.Execute("INSERT INTO ACTPROY20 VALUES ('P3','ana','A')");
         new prc_act_cargar_proyectos_sdt().execute(1, 0, "INS", out proyectos);
         Assert.Equal(2, proyectos.Count);

         // In DSP mode for task 5 only that task's project comes back, without the client suffix.
         new prc_act_cargar_proyectos_sdt().execute(1, 5, "DSP", out proyectos);
         Assert.Equal(new[] { "P2 Beta" }, proyectos.Select(p => p.gxTpr_Proyid + " " + p.gxTpr_Proynom));
      }

      [Fact]
      public void SuperioresHastaLosNivelesDadosYHastaUnUsuarioInactivo( )
      {
         // The chain climbs four levels from the user, and the third level is inactive.
         TestDb.Open(@"
            INSERT INTO NMUSU10 (UseCod, UseEst) VALUES ('ana','A'), ('jefe','A'), ('gerente','I'), ('director','A');
            INSERT INTO ACTORGA10 VALUES ('ana','jefe'), ('jefe','gerente'), ('gerente','director'), ('director','');");
         GxSimpleCollection<string> lista = new GxSimpleCollection<string>();

         // One level yields only the direct superior.
         new prc_act_lista_mis_superiores().execute("ana", 1, ref lista);
         Assert.Equal(new[] { "jefe" }, lista);

         lista = new GxSimpleCollection<string>();
         // With ten levels the walk lists the inactive superior and stops there.
         new prc_act_lista_mis_superiores().execute("ana", 10, ref lista);
         Assert.Equal(new[] { "jefe", "gerente" }, lista);
      }

      [Fact]
      public void PlaySegunActividadEnCursoRegistroOResponsabilidad( )
      {
         // Adds a responsible user for task 5 who has no activity.
         TestDb.Open(Tablero + "INSERT INTO TMTAREAS20 VALUES (1,5,'caro');");
         string estado;

         TestDb.Request("GET", "", "ana");
         // A user with an activity in 'P' gets the stop icon and 'P'.
         Assert.Contains("fa-stop", new prc_visualizar_play().executeUdp(1, 5, out estado));
         Assert.Equal("P", estado);
         TestDb.Execute("UPDATE TMTAREAS30 SET TARE_ACT_ESTADO_PLAY = 'S'");
         // With every activity in 'S', both the task's registering user and its responsible get
         // the play icon and 'S'.
         foreach ( string user in new[] { "beto", "caro" } )
         {
            TestDb.Request("GET", "", user);
            Assert.Contains("fa-play", new prc_visualizar_play().executeUdp(1, 5, out estado));
            Assert.Equal("S", estado);
         }
         // A user unrelated to the task gets an empty result and an empty state.
         TestDb.Request("GET", "", "dani");
         Assert.Equal("", new prc_visualizar_play().executeUdp(1, 5, out estado));
         Assert.Equal("", estado);
      }

      [Fact]
      public void ActividadIdEsLaUltimaMasUno( )
      {
         TestDb.Open(Tablero + "INSERT INTO TMTAREAS30 VALUES (1,5,7,'ana','Otra','S'), (1,6,9,'ana','De otra tarea','S');");
         // Task 4 has no activities, so the result is 1; task 5's highest id is 7, so the result
         // is 8, and task 6's id 9 plays no part.
         Assert.Equal(1, new prc_act_actividad_id().executeUdp(1, 4));
         Assert.Equal(8, new prc_act_actividad_id().executeUdp(1, 5));
      }

      [Fact]
      public void IniciarActividadArrancaYLuegoPara( )
      {
         // Removing the user's own activity leaves only activity 2, so the new activity gets id 3.
         TestDb.Open(Tablero + "DELETE FROM TMTAREAS30 WHERE TARE_ACT_USUARIO = 'ana';");
         TestDb.Request("POST", "", "ana");

         new prc_act_iniciar_actividad().execute(1, 5, "Redactar informe");
         Assert.Equal("ana|Redactar informe|P", TestDb.Scalar("SELECT TARE_ACT_USUARIO || '|' || TARE_ACT_DESCRIPCION || '|' || TARE_ACT_ESTADO_PLAY FROM TMTAREAS30 WHERE TARE_ACT_ID = 3"));

         // A second call by the same user stops the activity instead of adding a row; the other
         // user's activity stays 'P'.
         new prc_act_iniciar_actividad().execute(1, 5, "Redactar informe");
         Assert.Equal("S", Play(3));
         Assert.Equal("P", Play(2));
         Assert.Equal("2", TestDb.Scalar("SELECT COUNT(*) FROM TMTAREAS30"));
      }

      [Fact]
      public void TareasAConsultarSonLasDelUsuarioPosterioresALaFechaDelTablero( )
      {
         // Board 1 has a cutoff date and board 2 has none.
         TestDb.Open(@"
            INSERT INTO TMTABLERO10 VALUES (1,'2026-10-01'), (2,NULL);
            INSERT INTO TMTAREAS10 (TABL_ID, TARE_ID, TARE_USUARIO_REG, TARE_FECHA_SOL) VALUES
               (1,1,'ana','2026-10-02'), (1,2,'beto','2026-10-05'), (1,3,'ana','2026-10-01'), (1,4,'beto','2026-10-03'), (2,1,'ana',NULL);
            INSERT INTO TMTAREAS20 VALUES (1,2,'ana'), (1,3,'ana');
            INSERT INTO TMTAREAS40 VALUES (1,'ana',4), (1,'beto',4);");
         long tablId = 1;

         // Each call rebuilds the user's rows for that board from tasks the user registered or is
         // responsible for, keeping only dates after the board's cutoff when it has one.
         new prc_cargar_tareas_consultar2().execute(ref tablId, "ana");
         tablId = 2;
         new prc_cargar_tareas_consultar2().execute(ref tablId, "ana");

         // Task 3's date equals the cutoff and is left out, and the user's old row for task 4 is
         // gone, while the other user's row stays.
         Assert.Equal("1-1,1-2,2-1", TestDb.Scalar("SELECT group_concat(TABL_ID || '-' || TARE_ID) FROM (SELECT * FROM TMTAREAS40 WHERE TARE_USUCONS = 'ana' ORDER BY TABL_ID, TARE_ID)"));
         Assert.Equal("1", TestDb.Scalar("SELECT COUNT(*) FROM TMTAREAS40 WHERE TARE_USUCONS = 'beto'"));
      }
   }
}
