/*
 * Plain data holder with a long gxTpr_Tabl_est_id and a gxTpr_Tabl_est_nombre string that starts
 * empty, optionally bound to a context.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class Sdtsdt_act_estado : GxUserType
   {
      public Sdtsdt_act_estado( )
      {
      }

      public Sdtsdt_act_estado( IGxContext context )
      {
         this.context = context;
      }

      public long gxTpr_Tabl_est_id { get; set; }

      public string gxTpr_Tabl_est_nombre { get; set; } = "";
   }

}
