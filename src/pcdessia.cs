/*
 * Decrypts a text with a repeating key, character by character, within the 95 printable ASCII
 * codes 32 to 126. execute stores the inputs in fields, resets state through initialize, runs
 * executePrivate and returns the result field through the out parameter, so every call follows
 * that order.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs{
   public class pcdessia : GXProcedure
   {
      public pcdessia( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Cadena ,
                           string aP1_Llave ,
                           out string aP2_Resultado )
      {
         this.AV8Cadena = aP0_Cadena;
         this.AV9Llave = aP1_Llave;
         this.AV10Resultado = "" ;
         initialize();
         executePrivate();
         aP2_Resultado=this.AV10Resultado;
      }

      /* Decrypts over printable ASCII (32..126): character i of the text less character i mod n of the key. */
      void executePrivate( )
      {
         AV9Llave = StringUtil.RTrim( AV9Llave);
         // An empty key, after its trailing blanks are dropped, returns the text as given,
         // trailing blanks included, because the text is only trimmed further down.
         if ( String.IsNullOrEmpty(AV9Llave) )
         {
            AV10Resultado = AV8Cadena;
            this.cleanup();
            return;
         }
         AV8Cadena = StringUtil.RTrim( AV8Cadena);
         AV11Caracteres = new char[AV8Cadena.Length];
         AV12i = 0;
         while ( AV12i < AV8Cadena.Length )
         {
            // C# % keeps the sign of the left side, so a negative difference stays negative here.
            // Text 'A' (65) with key 'B' (66) gives 33 - 34 = -1, which the next step turns into
            // 94, so character 126 '~'. Text 'B' with key 'A' gives 1, so '!'. The key repeats:
            // with a 2-character key, positions 0, 2 and 4 all use its first character.
            AV13Valor = ((AV8Cadena[AV12i] - 32) - (AV9Llave[AV12i % AV9Llave.Length] - 32)) % 95;
            if ( AV13Valor < 0 )
            {
               AV13Valor = AV13Valor+95;
            }
            AV11Caracteres[AV12i] = (char)(32 + AV13Valor);
            AV12i = AV12i+1;
         }
         AV10Resultado = new String( AV11Caracteres);
         this.cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // IsMain is false from the constructor, so cleanup leaves the context's connections open
         // for whoever owns the context.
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
         AV11Caracteres = new char[0];
         context.Gx_err = 0;
      }

      private int AV12i ;
      private int AV13Valor ;
      private char[] AV11Caracteres ;
      private String AV8Cadena ;
      private String AV9Llave ;
      private String AV10Resultado ;
   }

}
