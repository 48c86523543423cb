/*
 * Checks two list procedures against rows seeded straight into the test database: a task's
 * destination states, and a task's labels with their names.
 */
using System.Linq;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

namespace Tareas.Tests
{
   public class ListProcedureTests
   {
      [Fact]
      public void EstadosDestinoSonLosOtrosActivosEnOrden( )
      {
         // State 1 is the task's current state, passed as the second argument below. State 4 is
         // inactive and state 5 belongs to board 2, so only states 2 and 3 qualify.
         TestDb.Open(@"
            INSERT INTO TMTABLERO20 (TABL_ID, TABL_EST_ID, TABL_EST_NOMBRE, TABL_EST_ORDEN, TABL_EST_EST) VALUES
               (1, 1, 'Pendiente', 1, 'A'), (1, 2, 'En curso', 3, 'A'), (1, 3, 'Revisión', 2, 'A'),
               (1, 4, 'Archivado', 0, 'I'), (2, 5, 'Otro tablero', 1, 'A');");
         long tablId = 1;
         GXBaseCollection<Sdtsdt_act_estado> estados;

         new prc_cargar_estados_tbl().execute(ref tablId, 1, out estados);

         // Order values 2 and 3 put Revisión before En curso, even though Revisión has the higher
         // id; the current, inactive and other-board states are absent.
         Assert.Equal(new[] { "3 Revisión", "2 En curso" },
            estados.Select(e => e.gxTpr_Tabl_est_id + " " + e.gxTpr_Tabl_est_nombre));
      }

      [Fact]
      public void EtiquetasDeLaTareaLlevanElNombreDeSuTablero( )
      {
         // Task 7 is linked to label 1 on both boards, and its board 1 links are inserted with
         // label 2 first.
         TestDb.Open(@"
            INSERT INTO TMTABLERO40 (TABL_ID, TABL_ETIQ_ID, TABL_ETIQ_NOMBRE) VALUES
               (1, 1, 'Urgente'), (1, 2, 'Error'), (2, 1, 'De otro tablero');
            INSERT INTO TMTAREAS50 (TABL_ID, TARE_ID, TABL_ETIQ_ID) VALUES
               (1, 7, 2), (1, 7, 1), (1, 8, 2), (2, 7, 1);");
         long tablId = 1;
         GXBaseCollection<Sdtsdt_act_etiqueta> etiquetas;

         new prc_act_cargar_tarea_etiquetas().execute(ref tablId, 7, out etiquetas);

         // Labels come out by id, and label 1 takes its name from board 1, not from board 2's row.
         Assert.Equal(new[] { "1 Urgente", "2 Error" },
            etiquetas.Select(e => e.gxTpr_Tabl_etiq_id + " " + e.gxTpr_Tabl_etiq_nombre));
      }
   }
}
