/*
 * Plain data holder for one item built by prc_act_cargar_tarea_usuarios: a code string and a
 * combined name string, both starting empty.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class Sdtsdt_act_usuario : GxUserType
   {
      public Sdtsdt_act_usuario( )
      {
      }

      public Sdtsdt_act_usuario( IGxContext context )
      {
         this.context = context;
      }

      public string gxTpr_Usecod { get; set; } = "";

      public string gxTpr_Usenom { get; set; } = "";
   }

}
