/*
 * Plain data holder with nine properties: six strings, two long ids and one DateTime. The strings
 * start empty, so none of them is null when the object is constructed.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class Sdtsdt_proyecto : GxUserType
   {
      public Sdtsdt_proyecto( )
      {
      }

      public Sdtsdt_proyecto( IGxContext context )
      {
         this.context = context;
      }

      public string gxTpr_Proyid { get; set; } = "";

      public string gxTpr_Proynom { get; set; } = "";

      public string gxTpr_Proyedit { get; set; } = "";

      public long gxTpr_Proyclieid { get; set; }

      public string gxTpr_Proyclie { get; set; } = "";

      public long gxTpr_Proyaresolid { get; set; }

      public string gxTpr_Proyaresol { get; set; } = "";

      public string gxTpr_Proysolpor { get; set; } = "";

      /// <summary>
      /// The date defaults to DateTime.MinValue, so an unset date holds that sentinel rather than
      /// the current date.
      /// </summary>
      public DateTime gxTpr_Proyfchsol { get; set; } = DateTime.MinValue;
   }

}
