/*
 * Plain data holder for one item of the collections built by the prc_act_cargar procedures: a long
 * id and a name that starts empty.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class Sdtsdt_act_etiqueta : GxUserType
   {
      public Sdtsdt_act_etiqueta( )
      {
      }

      public Sdtsdt_act_etiqueta( IGxContext context )
      {
         this.context = context;
      }

      public long gxTpr_Tabl_etiq_id { get; set; }

      public string gxTpr_Tabl_etiq_nombre { get; set; } = "";
   }

}
