/*
 * Holds a user's profile as returned by the login, together with the programs that user may run.
 * Every string property starts as "" and every date as DateTime.MinValue, so an unset field reads
 * as empty rather than null. The only constructor needs a context and uses it to create the
 * program collection.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs{
   public class SdtSDT_Usuario
   {
      /// <summary>
      /// Programas starts as an empty collection, so callers can add to it right after construction
      /// without a null check.
      /// </summary>
      public SdtSDT_Usuario( IGxContext context )
      {
         gxTpr_Programas = new GXBaseCollection<SdtSDT_Programa>( context, "SDT_Programa", "Intranetu8");
      }

      public String gxTpr_Usecod { get; set; } = "";
      /// <summary>
      /// DateTime.MinValue marks a date that has not been set.
      /// </summary>
      public DateTime gxTpr_Usefecing { get; set; } = DateTime.MinValue;
      public String gxTpr_Usenom { get; set; } = "";
      public String gxTpr_Useapepat { get; set; } = "";
      public String gxTpr_Useapemat { get; set; } = "";
      public String gxTpr_Usenomco { get; set; } = "";
      public String gxTpr_Grpcod { get; set; } = "";
      public String gxTpr_Grpdes { get; set; } = "";
      public String gxTpr_Grptipusu { get; set; } = "";
      public String gxTpr_Useregusu { get; set; } = "";
      public DateTime gxTpr_Useregfch { get; set; } = DateTime.MinValue;
      public String gxTpr_Usemail { get; set; } = "";
      public String gxTpr_Useregest { get; set; } = "";
      public String gxTpr_Usecorper { get; set; } = "";
      public String gxTpr_Usecortra { get; set; } = "";
      public String gxTpr_Useteltra1 { get; set; } = "";
      public String gxTpr_Useanx1 { get; set; } = "";
      public String gxTpr_Useteltra2 { get; set; } = "";
      public String gxTpr_Useanx2 { get; set; } = "";
      public String gxTpr_Usetelper { get; set; } = "";
      public String gxTpr_Usenrodoc { get; set; } = "";
      public String gxTpr_Usetip { get; set; } = "";
      public String gxTpr_Usecel { get; set; } = "";
      public String gxTpr_Useclave { get; set; } = "";
      public String gxTpr_Usekey { get; set; } = "";
      public String gxTpr_Usetgrp { get; set; } = "";
      public String gxTpr_Useflow { get; set; } = "";
      public String gxTpr_Useest { get; set; } = "";
      public DateTime gxTpr_Usefecdes { get; set; } = DateTime.MinValue;
      public String gxTpr_Useflgclave { get; set; } = "";
      public DateTime gxTpr_Usefchclave { get; set; } = DateTime.MinValue;
      public String gxTpr_Fullname { get; set; } = "";
      /// <summary>
      /// An int with no initializer, so it starts at 0.
      /// </summary>
      public int gxTpr_Areaid { get; set; }
      /// <summary>
      /// Filled with SdtSDT_Programa entries such as those pr_cargarprogramas returns.
      /// </summary>
      public GXBaseCollection<SdtSDT_Programa> gxTpr_Programas { get; set; }
   }

}
