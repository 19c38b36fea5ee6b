/*
 * Looks up one parameter by type and code, and returns its flag and value. execute empties both
 * outputs before initialize and executePrivate run, so an unknown type and code pair returns ""
 * for each. The query may match several rows, but the loop reads only the first one in ParTip,
 * ParCod order. The __default helper defines that query and copies its two columns into the
 * one-element buffers that initialize hands to the provider.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs{
   public class precpar2 : GXProcedure
   {
      public precpar2( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_ParTip ,
                           string aP1_ParCod ,
                           out string aP2_ParFlg ,
                           out string aP3_ParVal )
      {
         this.AV8ParTip = aP0_ParTip;
         this.AV9ParCod = aP1_ParCod;
         // These empty values are what the caller gets when no row matches, because executePrivate
         // only overwrites them inside the loop.
         this.AV10ParFlg = "" ;
         this.AV11ParVal = "" ;
         initialize();
         executePrivate();
         aP2_ParFlg=this.AV10ParFlg;
         aP3_ParVal=this.AV11ParVal;
      }

      void executePrivate( )
      {
         /* Using cursor P006Z2 */
         pr_default.execute(0, new Object[] {AV8ParTip, AV9ParCod});
         // The while loop with an unconditional break reads at most one row. Any further matches
         // are never fetched.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A80ParFlg = P006Z2_A80ParFlg[0];
            A81ParVal = P006Z2_A81ParVal[0];
            AV10ParFlg = A80ParFlg;
            AV11ParVal = A81ParVal;
            /* Exiting from a For First loop. */
            break;
         }
         // Reached both after the break and when the query returned no row, so the cursor is
         // closed on either path.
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
         // Buffers that getResults fills. Their order must match buf[0] (flag) and buf[1] (value).
         P006Z2_A80ParFlg = new string[] {""} ;
         P006Z2_A81ParVal = new string[] {""} ;
         A80ParFlg = "";
         A81ParVal = "";
         pr_default = new DataStoreProvider(context, new precpar2__default(),
            new Object[][] {
                new Object[] {
               P006Z2_A80ParFlg, P006Z2_A81ParVal
               }
            }
         );
         context.Gx_err = 0;
      }

      private String AV8ParTip ;
      private String AV9ParCod ;
      private String AV10ParFlg ;
      private String AV11ParVal ;
      private String A80ParFlg ;
      private String A81ParVal ;
      private IDataStoreProvider pr_default ;
      private String[] P006Z2_A80ParFlg ;
      private String[] P006Z2_A81ParVal ;
   }

   /// <summary>
   /// Defines the parameter lookup query and maps its columns into the buffers.
   /// </summary>
   public class precpar2__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private static CursorDef[] def;

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP006Z2;
            // Lengths 1 and 4 match a one-character type and a four-character code. The names must
            // match those in the statement.
            prmP006Z2 = new Object[] {
            new ParDef("@AV8ParTip",GXType.NChar,1,0) ,
            new ParDef("@AV9ParCod",GXType.NChar,4,0)
            };
            def = new CursorDef[] {
                new CursorDef("P006Z2", "SELECT ParFlg, ParVal FROM Parametro WHERE ParTip = ( @AV8ParTip) and ParCod = ( @AV9ParCod) ORDER BY ParTip, ParCod  OPTION (OPTIMIZE FOR UNKNOWN) ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,prmP006Z2,1, GxCacheFrequency.OFF ,true,true )
            };
         }
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               // Column 1, ParFlg, is read with length 1 into buf[0]. Column 2, ParVal, is read
               // with length 100 into buf[1].
               case 0 :
                  ((String[]) buf[0])[0] = rslt.getString(1, 1) ;
                  ((String[]) buf[1])[0] = rslt.getString(2, 100) ;
                  return;
         }
      }

   }

}
