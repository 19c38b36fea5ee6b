/*
 * A program entry: its code and its description, both starting empty.
 */
using System;
namespace GeneXus.Programs{
   public class SdtSDT_Programa
   {
      public String gxTpr_Prgcod { get; set; } = "";
      public String gxTpr_Prgdes { get; set; } = "";
   }

}
