/*
 * Lists the programs that belong to a one-character group type, as code and description pairs
 * sorted by code. execute creates a fresh output collection and initialize wires the one-element
 * buffers into a DataStoreProvider. executePrivate then runs cursor 0 and turns each buffered row
 * into a new SdtSDT_Programa. The __default helper holds the SQL and copies each row's columns
 * into those buffers, matching them by position. A group type with no programs yields an empty
 * collection, not null.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs{
   public class pr_cargarprogramas : GXProcedure
   {
      public pr_cargarprogramas( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_UseCod ,
                           string aP1_GrpTipUsu ,
                           out GXBaseCollection<SdtSDT_Programa> aP2_Programas )
      {
         this.AV8UseCod = aP0_UseCod;
         this.AV9GrpTipUsu = aP1_GrpTipUsu;
         // A new collection on each call, so entries from an earlier call never carry over. The
         // caller receives this same object.
         this.AV10Programas = new GXBaseCollection<SdtSDT_Programa>( context, "SDT_Programa", "Intranetu8") ;
         initialize();
         executePrivate();
         aP2_Programas=this.AV10Programas;
      }

      void executePrivate( )
      {
         /* Using cursor P00702 */
         pr_default.execute(0, new Object[] {AV9GrpTipUsu});
         // Status 101 means no further row. Until then, the buffers hold the current row's values.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A90PrgCod = P00702_A90PrgCod[0];
            A91PrgDes = P00702_A91PrgDes[0];
            // A new object for each row is required: adding one reused object would leave every
            // entry pointing at the last row's values.
            AV11SDT_Programa = new SdtSDT_Programa();
            AV11SDT_Programa.gxTpr_Prgcod = A90PrgCod;
            AV11SDT_Programa.gxTpr_Prgdes = A91PrgDes;
            // Entries keep the query's ORDER BY PrgCod, so rows stored as PRG02, PRG01 come out as
            // PRG01, PRG02.
            AV10Programas.Add(AV11SDT_Programa);
            pr_default.readNext(0);
         }
         pr_default.close(0);
         this.cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         this.exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // One-element arrays act as the row buffers that getResults overwrites for each row. They
         // must be listed below in the same order as buf[0] and buf[1] there.
         P00702_A90PrgCod = new string[] {""} ;
         P00702_A91PrgDes = new string[] {""} ;
         A90PrgCod = "";
         A91PrgDes = "";
         // The outer array is indexed by cursor number: its entry 0 holds the buffers of cursor 0.
         pr_default = new DataStoreProvider(context, new pr_cargarprogramas__default(),
            new Object[][] {
                new Object[] {
               P00702_A90PrgCod, P00702_A91PrgDes
               }
            }
         );
         context.Gx_err = 0;
      }

      private String AV8UseCod ;
      private String AV9GrpTipUsu ;
      private String A90PrgCod ;
      private String A91PrgDes ;
      private IDataStoreProvider pr_default ;
      private String[] P00702_A90PrgCod ;
      private String[] P00702_A91PrgDes ;
      private GXBaseCollection<SdtSDT_Programa> AV10Programas ;
      private SdtSDT_Programa AV11SDT_Programa ;
   }

   /// <summary>
   /// Supplies the cursor's SQL and parameter list, and copies each fetched row into the caller's
   /// buffers.
   /// </summary>
   public class pr_cargarprogramas__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so all instances share it. It is built on the first getCursors call and reused
      /// after that.
      /// </summary>
      private static CursorDef[] def;

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00702;
            // The parameter name must match @AV9GrpTipUsu in the statement. Its length of 1 fits a
            // one-character group type.
            prmP00702 = new Object[] {
            new ParDef("@AV9GrpTipUsu",GXType.NChar,1,0)
            };
            def = new CursorDef[] {
                new CursorDef("P00702", "SELECT PrgCod, PrgDes FROM Programa WHERE GrpTipUsu = ( @AV9GrpTipUsu) ORDER BY PrgCod  OPTION (OPTIMIZE FOR UNKNOWN) ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,prmP00702,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               // Result columns count from 1. Column 1, PrgCod (length 10), goes to buf[0], and
               // column 2, PrgDes (length 100), goes to buf[1].
               case 0 :
                  ((String[]) buf[0])[0] = rslt.getString(1, 10) ;
                  ((String[]) buf[1])[0] = rslt.getString(2, 100) ;
                  return;
         }
      }

   }

}
