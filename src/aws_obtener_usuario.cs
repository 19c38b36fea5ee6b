/*
 * Checks a user code and password against the Usuario table and, on success, fills an
 * SdtSDT_Usuario with that user's data and program list. executePrivate reads the user row,
 * compares the value pcdessia produces from the stored UseClave and UseKey with the supplied
 * password, then checks status "A" and the activation end date. When the flag from precpar2 is
 * "S", it also checks the newest Sesion row for a block and, if required, for a session from the
 * caller's IP through BuscarSesionIP. CargarSdtUsuario then copies the joined user and group row
 * into the SDT, and the caller receives codigoError (0 on success, 1 otherwise), a message and the
 * SDT. The SQL lives in aws_obtener_usuario__default, whose four cursors run through pr_default
 * into one-element buffer arrays that initialize must create before executePrivate runs.
 */
using System;
using System.Drawing.Printing;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Management;
using GeneXus.Messaging;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Search;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.WebControls;
using GeneXus.Windows;
using GeneXus.XML;
namespace GeneXus.Programs{
   /// <summary>
   /// Procedure object whose state is its fields: the inputs, the outputs and the per-cursor
   /// buffers. An instance is prepared by execute or executeSubmit, and cleanup ends its run.
   /// </summary>
   public class aws_obtener_usuario : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it builds its own GxContext and loads the data stores. It marks
      /// the instance as main so that cleanup closes the connections this context opened.
      /// </summary>
      public aws_obtener_usuario( )
      {
         context = new GxContext( ) ;
         // Data stores must be loaded before GetDataStore can return the "AFPrivado" and "Default"
         // stores on the next lines.
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = this.context.GetDataStore("AFPrivado");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
         this.context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Nested-call constructor: it reuses the caller's context and clears IsMain, so cleanup
      /// leaves the caller's connections open.
      /// </summary>
      public aws_obtener_usuario( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Nothing is released here; connection handling happens in cleanup.
      /// </summary>
      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry point. It copies the inputs into fields, resets the outputs, prepares
      /// the cursors, runs the checks and then hands back the error code, the message and the SDT
      /// through the out parameters.
      /// </summary>
      public void execute( string aP0_UseCod ,
                           string aP1_UsuCla ,
                           string aP2_IPAct ,
                           out short aP3_codigoError ,
                           out string aP4_mensaje ,
                           out SdtSDT_Usuario aP5_SDT_Usuario )
      {
         this.AV36UseCod = aP0_UseCod;
         this.AV47UsuCla = aP1_UsuCla;
         this.AV20IPAct = aP2_IPAct;
         // codigoError and mensaje are reset here, and executePrivate sets codigoError to 1 before
         // it looks at any data. A reused instance therefore starts from a clean result.
         this.AV8codigoError = 0 ;
         this.AV24mensaje = "" ;
         // A fresh SDT is created for each call, so a failed check returns an SDT with no user
         // data instead of the previous caller's data.
         this.AV34SDT_Usuario = new SdtSDT_Usuario(context) ;
         // initialize must run before executePrivate because it allocates the cursor buffers,
         // builds pr_default and sets Gx_date to today.
         initialize();
         executePrivate();
         aP3_codigoError=this.AV8codigoError;
         aP4_mensaje=this.AV24mensaje;
         aP5_SDT_Usuario=this.AV34SDT_Usuario;
      }

      /// <summary>
      /// Variant that returns the SDT as the method result. It passes the aP5_SDT_Usuario field as
      /// the last out argument and then returns AV34SDT_Usuario, which execute filled.
      /// </summary>
      public SdtSDT_Usuario executeUdp( string aP0_UseCod ,
                                        string aP1_UsuCla ,
                                        string aP2_IPAct ,
                                        out short aP3_codigoError ,
                                        out string aP4_mensaje )
      {
         execute(aP0_UseCod, aP1_UsuCla, aP2_IPAct, out aP3_codigoError, out aP4_mensaje, out aP5_SDT_Usuario);
         return AV34SDT_Usuario ;
      }

      /// <summary>
      /// Asynchronous entry point. It prepares a separate instance through the standalone
      /// constructor and runs its checks on a thread-pool thread.
      /// </summary>
      public void executeSubmit( string aP0_UseCod ,
                                 string aP1_UsuCla ,
                                 string aP2_IPAct ,
                                 out short aP3_codigoError ,
                                 out string aP4_mensaje ,
                                 out SdtSDT_Usuario aP5_SDT_Usuario )
      {
         aws_obtener_usuario objaws_obtener_usuario;
         // The new instance gets its own GxContext and has IsMain set, so its cleanup closes its
         // own connections.
         objaws_obtener_usuario = new aws_obtener_usuario();
         objaws_obtener_usuario.AV36UseCod = aP0_UseCod;
         objaws_obtener_usuario.AV47UsuCla = aP1_UsuCla;
         objaws_obtener_usuario.AV20IPAct = aP2_IPAct;
         objaws_obtener_usuario.AV8codigoError = 0 ;
         objaws_obtener_usuario.AV24mensaje = "" ;
         objaws_obtener_usuario.AV34SDT_Usuario = new SdtSDT_Usuario(context) ;
         // Copies the submitting context's initial configuration into the worker's new context
         // before initialize creates the worker's cursors.
         objaws_obtener_usuario.context.SetSubmitInitialConfig(context);
         objaws_obtener_usuario.initialize();
         // PropagateCulture wraps the callback so that the worker runs with the caller's culture.
         // The prepared instance is passed as the state object that executePrivateCatch casts
         // back.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objaws_obtener_usuario);
         // The method returns right after queuing the work item, and these out values are copied
         // from this instance's own fields.
         aP3_codigoError=this.AV8codigoError;
         aP4_mensaje=this.AV24mensaje;
         aP5_SDT_Usuario=this.AV34SDT_Usuario;
      }

      /// <summary>
      /// Thread-pool callback: it runs executePrivate on the instance passed in as state.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((aws_obtener_usuario)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is written to the event log under "Design" before it is rethrown, so a
            // record remains even though nothing awaits the work item.
            GXUtil.SaveToEventLog("Design", e);
            throw e ;
         }
      }

      /// <summary>
      /// Core checks, run in a fixed order: user row, password, status, end date, multi-session
      /// flag, session block and IP. Each failed check leaves codigoError at 1 and sets a message.
      /// Every path through the loop ends in break or return, so the code looks at no more than the
      /// first row the cursor yields.
      /// </summary>
      void executePrivate( )
      {
         // Failure is the default. codigoError only becomes 0 after CargarSdtUsuario has run on
         // one of the two success paths.
         AV8codigoError = 1;
         // This stays 0 unless the cursor yields a row, and the check after the loop relies on
         // that.
         AV53HayUsuario = 0;
         /* Using cursor P006Y2 */
         pr_default.execute(0, new Object[] {AV36UseCod});
         // Status 101 means the cursor has no more rows. For an unknown UseCod the body never runs
         // and control reaches the check after the loop.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A60GrpCod = P006Y2_A60GrpCod[0];
            n60GrpCod = P006Y2_n60GrpCod[0];
            A41UseCod = P006Y2_A41UseCod[0];
            A674UseKey = P006Y2_A674UseKey[0];
            n674UseKey = P006Y2_n674UseKey[0];
            A663UseClave = P006Y2_A663UseClave[0];
            n663UseClave = P006Y2_n663UseClave[0];
            A671UseFlgClave = P006Y2_A671UseFlgClave[0];
            n671UseFlgClave = P006Y2_n671UseFlgClave[0];
            A666UseEst = P006Y2_A666UseEst[0];
            n666UseEst = P006Y2_n666UseEst[0];
            A668UseFecDes = P006Y2_A668UseFecDes[0];
            n668UseFecDes = P006Y2_n668UseFecDes[0];
            A687UseTGrp = P006Y2_A687UseTGrp[0];
            n687UseTGrp = P006Y2_n687UseTGrp[0];
            A371GrpObjIni = P006Y2_A371GrpObjIni[0];
            n371GrpObjIni = P006Y2_n371GrpObjIni[0];
            A372GrpSisIni = P006Y2_A372GrpSisIni[0];
            A665UseCorTra = P006Y2_A665UseCorTra[0];
            n665UseCorTra = P006Y2_n665UseCorTra[0];
            // Records that a user row was found, so that the message after the loop is not
            // overwritten.
            AV53HayUsuario = 1;
            // pcdessia takes the stored UseClave and UseKey and returns AV44UsePwr, which is then
            // compared with the password the caller supplied.
            new pcdessia(context ).execute(  A663UseClave, A674UseKey, out  AV44UsePwr) ;
            AV42UseFlgClave = A671UseFlgClave;
            // StrCmp returning 0 means an exact match. A mismatch falls to the final else with the
            // same message used for an unknown user, so the caller cannot tell the two cases
            // apart.
            if ( StringUtil.StrCmp(AV44UsePwr, AV47UsuCla) == 0 )
            {
               // Only the status value "A" passes. For example, "I" gives "Usuario No Activo".
               if ( StringUtil.StrCmp(A666UseEst, "A") == 0 )
               {
                  // The end date passes if it is today or later, or if it is DateTime.MinValue,
                  // which means no end date. With Gx_date at the 10th of a month, an end date of
                  // the 10th passes and the 9th fails with the expiry message.
                  if ( ( A668UseFecDes >= Gx_date ) || ( DateTime.MinValue == A668UseFecDes ) )
                  {
                     new pcdessia(context ).execute(  A687UseTGrp, A674UseKey, out  AV17GrpTipUsu) ;
                     AV13GrpObjIni = A371GrpObjIni;
                     AV15GrpSisIni = A372GrpSisIni;
                     AV40UseCorTra = A665UseCorTra;
                     // AV26ParCod is the parameter code handed to precpar2 together with "Z".
                     AV26ParCod = "Z994";
                     // precpar2 returns two values. Only the second one, AV11FlgMulUsu, decides
                     // the branch below.
                     new precpar2(context ).execute(  "Z",  AV26ParCod, out  AV28ParFlg, out  AV11FlgMulUsu) ;
                     // With the flag "S", a login also needs a usable Sesion row for this user.
                     // Any other value skips the session checks and loads the user directly.
                     if ( StringUtil.StrCmp(AV11FlgMulUsu, "S") == 0 )
                     {
                        // Reset so the check after the session loop can tell whether the user has
                        // any Sesion row.
                        AV55HaySesion = 0;
                        /* Using cursor P006Y3 */
                        pr_default.execute(1, new Object[] {AV36UseCod});
                        // Cursor 1 orders by SesId DESC, and every branch below breaks or returns,
                        // so only the session row with the highest SesId is evaluated.
                        while ( (pr_default.getStatus(1) != 101) )
                        {
                           A69SesId = P006Y3_A69SesId[0];
                           A529SesBlo = P006Y3_A529SesBlo[0];
                           n529SesBlo = P006Y3_n529SesBlo[0];
                           A528SesAccIP = P006Y3_A528SesAccIP[0];
                           n528SesAccIP = P006Y3_n528SesAccIP[0];
                           AV55HaySesion = 1;
                           // SesBlo 0 means the session is not blocked. Any other value gives
                           // "Usuario Bloqueado".
                           if ( A529SesBlo == 0 )
                           {
                              // BuscarSesionIP only runs when SesAccIP is "S", because only then
                              // does the condition below read AV10FlgIp.
                              if ( StringUtil.StrCmp(A528SesAccIP, "S") == 0 )
                              {
                                 BuscarSesionIP( ) ;
                                 // If the subroutine asked for an early return, cursor 1 is closed
                                 // and cleanup ends the run with codigoError still 1.
                                 if ( returnInSub )
                                 {
                                    pr_default.close(1);
                                    this.cleanup();
                                    return;
                                 }
                              }
                              // Because && binds tighter than ||, this reads: SesAccIP is NULL,
                              // blank, "N", or it is "S" and BuscarSesionIP found a session for
                              // this IP. For example, "S" with no Sesion row for AV20IPAct sets
                              // AV10FlgIp to "N" and leads to the else message, and so does any
                              // other value such as "X".
                              if ( P006Y3_n528SesAccIP[0] || String.IsNullOrEmpty(StringUtil.RTrim( A528SesAccIP)) || StringUtil.StrCmp(A528SesAccIP, "N") == 0 || StringUtil.StrCmp(A528SesAccIP, "S") == 0 && StringUtil.StrCmp(AV10FlgIp, "S") == 0 )
                              {
                                 // The SDT is loaded before codigoError is cleared, so a caller
                                 // that sees 0 also finds the SDT filled from cursor 2.
                                 CargarSdtUsuario( ) ;
                                 if ( returnInSub )
                                 {
                                    pr_default.close(1);
                                    this.cleanup();
                                    return;
                                 }
                                 AV8codigoError = 0;
                                 // Leaves the session loop after the first evaluated row. The
                                 // close and the HaySesion check below still run.
                                 break;
                              }
                              else
                              {
                                 // Reached when IP restriction applies and the caller's IP has no
                                 // matching session, or when SesAccIP has an unexpected value.
                                 AV24mensaje = "No puede ingresar desde esa PC";
                                 break;
                              }
                           }
                           else
                           {
                              AV24mensaje = "Usuario Bloqueado";
                              break;
                           }
                        }
                        // Cursor 1 is closed on every path that leaves its loop through break,
                        // before control leaves the user loop.
                        pr_default.close(1);
                        // No Sesion row at all gives "Usuario no registrado", even though the user
                        // name and password matched.
                        if ( AV55HaySesion == 0 )
                        {
                           AV24mensaje = "Usuario no registrado";
                        }
                        // Leaves the user loop whatever the session result was. The message and
                        // codigoError already hold the outcome.
                        break;
                     }
                     else
                     {
                        // Path without session checks: the user is loaded as soon as password,
                        // status and date pass.
                        CargarSdtUsuario( ) ;
                        if ( returnInSub )
                        {
                           // Closes the user cursor on an early return, because the close after
                           // the loop is skipped.
                           pr_default.close(0);
                           this.cleanup();
                           return;
                        }
                        AV8codigoError = 0;
                        break;
                     }
                  }
                  else
                  {
                     // The end date is set and earlier than Gx_date.
                     AV24mensaje = "Ya espiró la fecha de activación";
                     break;
                  }
               }
               else
               {
                  AV24mensaje = "Usuario No Activo";
                  break;
               }
            }
            else
            {
               // Password mismatch. The message is the same one used when no row exists.
               AV24mensaje = "El usuario no existe / Clave no es correcta";
               break;
            }
         }
         // Closes cursor 0 on every path that leaves its loop through break.
         pr_default.close(0);
         // Only an unknown UseCod reaches here with the flag still 0. A found user always has a
         // message or success already set.
         if ( AV53HayUsuario == 0 )
         {
            AV24mensaje = "El usuario no existe / Clave no es correcta";
         }
         // Ends the run. A standalone instance closes its connections here.
         this.cleanup();
      }

      /// <summary>
      /// Loads the full user row, left-joined to Grupo, into AV34SDT_Usuario and attaches the
      /// user's program list. If cursor 2 yields no row, the SDT keeps the empty state execute gave
      /// it.
      /// </summary>
      protected void CargarSdtUsuario( )
      {
         /* Using cursor P006Y4 */
         pr_default.execute(2, new Object[] {AV36UseCod});
         // The loop body runs at most once because it ends in break. The first matching row is the
         // one used.
         while ( (pr_default.getStatus(2) != 101) )
         {
            A41UseCod = P006Y4_A41UseCod[0];
            A669UseFecIng = P006Y4_A669UseFecIng[0];
            n669UseFecIng = P006Y4_n669UseFecIng[0];
            A676UseNomCo = P006Y4_A676UseNomCo[0];
            n676UseNomCo = P006Y4_n676UseNomCo[0];
            A60GrpCod = P006Y4_A60GrpCod[0];
            n60GrpCod = P006Y4_n60GrpCod[0];
            A370GrpDes = P006Y4_A370GrpDes[0];
            A373GrpTipUsu = P006Y4_A373GrpTipUsu[0];
            A683UseRegUsu = P006Y4_A683UseRegUsu[0];
            n683UseRegUsu = P006Y4_n683UseRegUsu[0];
            A682UseRegFch = P006Y4_A682UseRegFch[0];
            n682UseRegFch = P006Y4_n682UseRegFch[0];
            A675UseMail = P006Y4_A675UseMail[0];
            n675UseMail = P006Y4_n675UseMail[0];
            A681UseRegEst = P006Y4_A681UseRegEst[0];
            n681UseRegEst = P006Y4_n681UseRegEst[0];
            A664UseCorPer = P006Y4_A664UseCorPer[0];
            n664UseCorPer = P006Y4_n664UseCorPer[0];
            A665UseCorTra = P006Y4_A665UseCorTra[0];
            n665UseCorTra = P006Y4_n665UseCorTra[0];
            A685UseTelTra1 = P006Y4_A685UseTelTra1[0];
            n685UseTelTra1 = P006Y4_n685UseTelTra1[0];
            A660UseAnx1 = P006Y4_A660UseAnx1[0];
            n660UseAnx1 = P006Y4_n660UseAnx1[0];
            A686UseTelTra2 = P006Y4_A686UseTelTra2[0];
            n686UseTelTra2 = P006Y4_n686UseTelTra2[0];
            A661UseAnx2 = P006Y4_A661UseAnx2[0];
            n661UseAnx2 = P006Y4_n661UseAnx2[0];
            A684UseTelPer = P006Y4_A684UseTelPer[0];
            n684UseTelPer = P006Y4_n684UseTelPer[0];
            A678UseNroDoc = P006Y4_A678UseNroDoc[0];
            n678UseNroDoc = P006Y4_n678UseNroDoc[0];
            A688UseTip = P006Y4_A688UseTip[0];
            n688UseTip = P006Y4_n688UseTip[0];
            A662UseCel = P006Y4_A662UseCel[0];
            n662UseCel = P006Y4_n662UseCel[0];
            A663UseClave = P006Y4_A663UseClave[0];
            n663UseClave = P006Y4_n663UseClave[0];
            A674UseKey = P006Y4_A674UseKey[0];
            n674UseKey = P006Y4_n674UseKey[0];
            A687UseTGrp = P006Y4_A687UseTGrp[0];
            n687UseTGrp = P006Y4_n687UseTGrp[0];
            A672UseFlow = P006Y4_A672UseFlow[0];
            n672UseFlow = P006Y4_n672UseFlow[0];
            A666UseEst = P006Y4_A666UseEst[0];
            n666UseEst = P006Y4_n666UseEst[0];
            A668UseFecDes = P006Y4_A668UseFecDes[0];
            n668UseFecDes = P006Y4_n668UseFecDes[0];
            A671UseFlgClave = P006Y4_A671UseFlgClave[0];
            n671UseFlgClave = P006Y4_n671UseFlgClave[0];
            A667UseFchClave = P006Y4_A667UseFchClave[0];
            n667UseFchClave = P006Y4_n667UseFchClave[0];
            A65AreaId = P006Y4_A65AreaId[0];
            A352UseApeMat = P006Y4_A352UseApeMat[0];
            n352UseApeMat = P006Y4_n352UseApeMat[0];
            A351UseApePat = P006Y4_A351UseApePat[0];
            n351UseApePat = P006Y4_n351UseApePat[0];
            A350UseNom = P006Y4_A350UseNom[0];
            n350UseNom = P006Y4_n350UseNom[0];
            // The full name is the trimmed first name, two spaces, the trimmed paternal surname,
            // one space and the trimmed maternal surname. For example, "Ana", "Perez " and " Ruiz"
            // become "Ana  Perez Ruiz".
            A349FullName = StringUtil.Trim( A350UseNom) + "  " + StringUtil.Trim( A351UseApePat) + " " + StringUtil.Trim( A352UseApeMat);
            AV34SDT_Usuario.gxTpr_Usecod = A41UseCod;
            AV34SDT_Usuario.gxTpr_Usefecing = A669UseFecIng;
            AV34SDT_Usuario.gxTpr_Usenom = A350UseNom;
            AV34SDT_Usuario.gxTpr_Useapepat = A351UseApePat;
            AV34SDT_Usuario.gxTpr_Useapemat = A352UseApeMat;
            AV34SDT_Usuario.gxTpr_Usenomco = A676UseNomCo;
            AV34SDT_Usuario.gxTpr_Grpcod = A60GrpCod;
            AV34SDT_Usuario.gxTpr_Grpdes = A370GrpDes;
            AV34SDT_Usuario.gxTpr_Grptipusu = A373GrpTipUsu;
            AV34SDT_Usuario.gxTpr_Useregusu = A683UseRegUsu;
            AV34SDT_Usuario.gxTpr_Useregfch = A682UseRegFch;
            AV34SDT_Usuario.gxTpr_Usemail = A675UseMail;
            AV34SDT_Usuario.gxTpr_Useregest = A681UseRegEst;
            AV34SDT_Usuario.gxTpr_Usecorper = A664UseCorPer;
            AV34SDT_Usuario.gxTpr_Usecortra = A665UseCorTra;
            AV34SDT_Usuario.gxTpr_Useteltra1 = A685UseTelTra1;
            AV34SDT_Usuario.gxTpr_Useanx1 = A660UseAnx1;
            AV34SDT_Usuario.gxTpr_Useteltra2 = A686UseTelTra2;
            AV34SDT_Usuario.gxTpr_Useanx2 = A661UseAnx2;
            AV34SDT_Usuario.gxTpr_Usetelper = A684UseTelPer;
            AV34SDT_Usuario.gxTpr_Usenrodoc = A678UseNroDoc;
            AV34SDT_Usuario.gxTpr_Usetip = A688UseTip;
            AV34SDT_Usuario.gxTpr_Usecel = A662UseCel;
            // UseClave and UseKey are read from the row but are set to empty strings in the SDT,
            // so those stored values are not returned to the caller.
            AV34SDT_Usuario.gxTpr_Useclave = "";
            AV34SDT_Usuario.gxTpr_Usekey = "";
            AV34SDT_Usuario.gxTpr_Usetgrp = A687UseTGrp;
            AV34SDT_Usuario.gxTpr_Useflow = A672UseFlow;
            AV34SDT_Usuario.gxTpr_Useest = A666UseEst;
            AV34SDT_Usuario.gxTpr_Usefecdes = A668UseFecDes;
            AV34SDT_Usuario.gxTpr_Useflgclave = A671UseFlgClave;
            AV34SDT_Usuario.gxTpr_Usefchclave = A667UseFchClave;
            AV34SDT_Usuario.gxTpr_Fullname = A349FullName;
            AV34SDT_Usuario.gxTpr_Areaid = A65AreaId;
            // pr_cargarprogramas receives the user code and the group's GrpTipUsu, which comes
            // through the left join and may be empty when the user has no group. Its out
            // collection replaces the field and becomes the SDT's Programas.
            new pr_cargarprogramas(context ).execute(  AV36UseCod, A373GrpTipUsu, out  GXt_objcol_SdtSDT_Programa2) ;
            AV34SDT_Usuario.gxTpr_Programas = GXt_objcol_SdtSDT_Programa2;
            /* Exiting from a For First loop. */
            break;
         }
         // Closed on both the row and the no-row paths.
         pr_default.close(2);
      }

      /// <summary>
      /// Sets AV10FlgIp to "S" if a Sesion row exists for this user whose SesIP equals the caller's
      /// AV20IPAct, and to "N" otherwise.
      /// </summary>
      protected void BuscarSesionIP( )
      {
         // Reset on every call so a result from an earlier run of this instance cannot carry over.
         AV57HaySesionIP = 0;
         /* Using cursor P006Y5 */
         pr_default.execute(3, new Object[] {AV36UseCod, AV20IPAct});
         // Existence check only: the first matching row sets the flag, and the loop breaks without
         // reading further rows.
         while ( (pr_default.getStatus(3) != 101) )
         {
            A70SesIP = P006Y5_A70SesIP[0];
            A69SesId = P006Y5_A69SesId[0];
            AV57HaySesionIP = 1;
            AV10FlgIp = "S";
            /* Exiting from a For First loop. */
            break;
         }
         pr_default.close(3);
         // No matching row: "N" makes the IP clause in executePrivate fail when SesAccIP is "S".
         if ( AV57HaySesionIP == 0 )
         {
            AV10FlgIp = "N";
         }
      }

      /// <summary>
      /// Closes cursors and, only for a standalone instance, the context's connections, then calls
      /// exitApplication. It runs at the end of executePrivate and on each early return.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         this.exitApplication();
      }

      /// <summary>
      /// Has no body, so cursors are closed explicitly with pr_default.close in the methods that
      /// open them.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Allocates every buffer array and default value, builds pr_default and sets today's date.
      /// It must run before executePrivate and is called by both execute and executeSubmit.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         // Each P006Y* array has one element and holds the current row's column. The parallel bool
         // arrays record whether the column was SQL NULL.
         P006Y2_A60GrpCod = new string[] {""} ;
         P006Y2_n60GrpCod = new bool[] {false} ;
         P006Y2_A41UseCod = new string[] {""} ;
         P006Y2_A674UseKey = new string[] {""} ;
         P006Y2_n674UseKey = new bool[] {false} ;
         P006Y2_A663UseClave = new string[] {""} ;
         P006Y2_n663UseClave = new bool[] {false} ;
         P006Y2_A671UseFlgClave = new string[] {""} ;
         P006Y2_n671UseFlgClave = new bool[] {false} ;
         P006Y2_A666UseEst = new string[] {""} ;
         P006Y2_n666UseEst = new bool[] {false} ;
         P006Y2_A668UseFecDes = new DateTime[] {DateTime.MinValue} ;
         P006Y2_n668UseFecDes = new bool[] {false} ;
         P006Y2_A687UseTGrp = new string[] {""} ;
         P006Y2_n687UseTGrp = new bool[] {false} ;
         P006Y2_A371GrpObjIni = new string[] {""} ;
         P006Y2_n371GrpObjIni = new bool[] {false} ;
         P006Y2_A372GrpSisIni = new string[] {""} ;
         P006Y2_A665UseCorTra = new string[] {""} ;
         P006Y2_n665UseCorTra = new bool[] {false} ;
         A60GrpCod = "";
         A41UseCod = "";
         A674UseKey = "";
         A663UseClave = "";
         A671UseFlgClave = "";
         A666UseEst = "";
         A668UseFecDes = DateTime.MinValue;
         A687UseTGrp = "";
         A371GrpObjIni = "";
         A372GrpSisIni = "";
         A665UseCorTra = "";
         AV44UsePwr = "";
         AV42UseFlgClave = "";
         Gx_date = DateTime.MinValue;
         AV17GrpTipUsu = "";
         AV13GrpObjIni = "";
         AV15GrpSisIni = "";
         AV40UseCorTra = "";
         AV26ParCod = "";
         AV28ParFlg = "";
         AV11FlgMulUsu = "";
         P006Y3_A69SesId = new string[] {""} ;
         P006Y3_A529SesBlo = new short[1] ;
         P006Y3_n529SesBlo = new bool[] {false} ;
         P006Y3_A528SesAccIP = new string[] {""} ;
         P006Y3_n528SesAccIP = new bool[] {false} ;
         A69SesId = "";
         A528SesAccIP = "";
         AV10FlgIp = "";
         P006Y4_A41UseCod = new string[] {""} ;
         P006Y4_A669UseFecIng = new DateTime[] {DateTime.MinValue} ;
         P006Y4_n669UseFecIng = new bool[] {false} ;
         P006Y4_A676UseNomCo = new string[] {""} ;
         P006Y4_n676UseNomCo = new bool[] {false} ;
         P006Y4_A60GrpCod = new string[] {""} ;
         P006Y4_n60GrpCod = new bool[] {false} ;
         P006Y4_A370GrpDes = new string[] {""} ;
         P006Y4_A373GrpTipUsu = new string[] {""} ;
         P006Y4_A683UseRegUsu = new string[] {""} ;
         P006Y4_n683UseRegUsu = new bool[] {false} ;
         P006Y4_A682UseRegFch = new DateTime[] {DateTime.MinValue} ;
         P006Y4_n682UseRegFch = new bool[] {false} ;
         P006Y4_A675UseMail = new string[] {""} ;
         P006Y4_n675UseMail = new bool[] {false} ;
         P006Y4_A681UseRegEst = new string[] {""} ;
         P006Y4_n681UseRegEst = new bool[] {false} ;
         P006Y4_A664UseCorPer = new string[] {""} ;
         P006Y4_n664UseCorPer = new bool[] {false} ;
         P006Y4_A665UseCorTra = new string[] {""} ;
         P006Y4_n665UseCorTra = new bool[] {false} ;
         P006Y4_A685UseTelTra1 = new string[] {""} ;
         P006Y4_n685UseTelTra1 = new bool[] {false} ;
         P006Y4_A660UseAnx1 = new string[] {""} ;
         P006Y4_n660UseAnx1 = new bool[] {false} ;
         P006Y4_A686UseTelTra2 = new string[] {""} ;
         P006Y4_n686UseTelTra2 = new bool[] {false} ;
         P006Y4_A661UseAnx2 = new string[] {""} ;
         P006Y4_n661UseAnx2 = new bool[] {false} ;
         P006Y4_A684UseTelPer = new string[] {""} ;
         P006Y4_n684UseTelPer = new bool[] {false} ;
         P006Y4_A678UseNroDoc = new string[] {""} ;
         P006Y4_n678UseNroDoc = new bool[] {false} ;
         P006Y4_A688UseTip = new string[] {""} ;
         P006Y4_n688UseTip = new bool[] {false} ;
         P006Y4_A662UseCel = new string[] {""} ;
         P006Y4_n662UseCel = new bool[] {false} ;
         P006Y4_A663UseClave = new string[] {""} ;
         P006Y4_n663UseClave = new bool[] {false} ;
         P006Y4_A674UseKey = new string[] {""} ;
         P006Y4_n674UseKey = new bool[] {false} ;
         P006Y4_A687UseTGrp = new string[] {""} ;
         P006Y4_n687UseTGrp = new bool[] {false} ;
         P006Y4_A672UseFlow = new string[] {""} ;
         P006Y4_n672UseFlow = new bool[] {false} ;
         P006Y4_A666UseEst = new string[] {""} ;
         P006Y4_n666UseEst = new bool[] {false} ;
         P006Y4_A668UseFecDes = new DateTime[] {DateTime.MinValue} ;
         P006Y4_n668UseFecDes = new bool[] {false} ;
         P006Y4_A671UseFlgClave = new string[] {""} ;
         P006Y4_n671UseFlgClave = new bool[] {false} ;
         P006Y4_A667UseFchClave = new DateTime[] {DateTime.MinValue} ;
         P006Y4_n667UseFchClave = new bool[] {false} ;
         P006Y4_A65AreaId = new int[1] ;
         P006Y4_A352UseApeMat = new string[] {""} ;
         P006Y4_n352UseApeMat = new bool[] {false} ;
         P006Y4_A351UseApePat = new string[] {""} ;
         P006Y4_n351UseApePat = new bool[] {false} ;
         P006Y4_A350UseNom = new string[] {""} ;
         P006Y4_n350UseNom = new bool[] {false} ;
         A669UseFecIng = DateTime.MinValue;
         A676UseNomCo = "";
         A370GrpDes = "";
         A373GrpTipUsu = "";
         A683UseRegUsu = "";
         A682UseRegFch = DateTime.MinValue;
         A675UseMail = "";
         A681UseRegEst = "";
         A664UseCorPer = "";
         A685UseTelTra1 = "";
         A660UseAnx1 = "";
         A686UseTelTra2 = "";
         A661UseAnx2 = "";
         A684UseTelPer = "";
         A678UseNroDoc = "";
         A688UseTip = "";
         A662UseCel = "";
         A672UseFlow = "";
         A667UseFchClave = DateTime.MinValue;
         A352UseApeMat = "";
         A351UseApePat = "";
         A350UseNom = "";
         A349FullName = "";
         // The program-list collection is created here empty. CargarSdtUsuario later replaces it
         // with the collection pr_cargarprogramas returns.
         GXt_objcol_SdtSDT_Programa2 = new GXBaseCollection<SdtSDT_Programa>( context, "SDT_Programa", "Intranetu8");
         P006Y5_A70SesIP = new string[] {""} ;
         P006Y5_A69SesId = new string[] {""} ;
         A70SesIP = "";
         // The outer array order must match the cursor numbers 0 to 3 used in pr_default.execute.
         // The order inside each group must match the buf indexes written in getResults, or values
         // land in the wrong fields.
         pr_default = new DataStoreProvider(context, new aws_obtener_usuario__default(),
            new Object[][] {
                new Object[] {
               P006Y2_A60GrpCod, P006Y2_n60GrpCod, P006Y2_A41UseCod, P006Y2_A674UseKey, P006Y2_n674UseKey, P006Y2_A663UseClave, P006Y2_n663UseClave, P006Y2_A671UseFlgClave, P006Y2_n671UseFlgClave, P006Y2_A666UseEst,
               P006Y2_n666UseEst, P006Y2_A668UseFecDes, P006Y2_n668UseFecDes, P006Y2_A687UseTGrp, P006Y2_n687UseTGrp, P006Y2_A371GrpObjIni, P006Y2_n371GrpObjIni, P006Y2_A372GrpSisIni, P006Y2_A665UseCorTra, P006Y2_n665UseCorTra
               }
               , new Object[] {
               P006Y3_A69SesId, P006Y3_A529SesBlo, P006Y3_n529SesBlo, P006Y3_A528SesAccIP, P006Y3_n528SesAccIP
               }
               , new Object[] {
               P006Y4_A41UseCod, P006Y4_A669UseFecIng, P006Y4_n669UseFecIng, P006Y4_A676UseNomCo, P006Y4_n676UseNomCo, P006Y4_A60GrpCod, P006Y4_n60GrpCod, P006Y4_A370GrpDes, P006Y4_A373GrpTipUsu, P006Y4_A683UseRegUsu,
               P006Y4_n683UseRegUsu, P006Y4_A682UseRegFch, P006Y4_n682UseRegFch, P006Y4_A675UseMail, P006Y4_n675UseMail, P006Y4_A681UseRegEst, P006Y4_n681UseRegEst, P006Y4_A664UseCorPer, P006Y4_n664UseCorPer, P006Y4_A665UseCorTra,
               P006Y4_n665UseCorTra, P006Y4_A685UseTelTra1, P006Y4_n685UseTelTra1, P006Y4_A660UseAnx1, P006Y4_n660UseAnx1, P006Y4_A686UseTelTra2, P006Y4_n686UseTelTra2, P006Y4_A661UseAnx2, P006Y4_n661UseAnx2, P006Y4_A684UseTelPer,
               P006Y4_n684UseTelPer, P006Y4_A678UseNroDoc, P006Y4_n678UseNroDoc, P006Y4_A688UseTip, P006Y4_n688UseTip, P006Y4_A662UseCel, P006Y4_n662UseCel, P006Y4_A663UseClave, P006Y4_n663UseClave, P006Y4_A674UseKey,
               P006Y4_n674UseKey, P006Y4_A687UseTGrp, P006Y4_n687UseTGrp, P006Y4_A672UseFlow, P006Y4_n672UseFlow, P006Y4_A666UseEst, P006Y4_n666UseEst, P006Y4_A668UseFecDes, P006Y4_n668UseFecDes, P006Y4_A671UseFlgClave,
               P006Y4_n671UseFlgClave, P006Y4_A667UseFchClave, P006Y4_n667UseFchClave, P006Y4_A65AreaId, P006Y4_A352UseApeMat, P006Y4_n352UseApeMat, P006Y4_A351UseApePat, P006Y4_n351UseApePat, P006Y4_A350UseNom, P006Y4_n350UseNom
               }
               , new Object[] {
               P006Y5_A70SesIP, P006Y5_A69SesId
               }
            }
         );
         // Gx_date is set once here, so the end-date check compares against the date at which
         // initialize ran.
         Gx_date = DateTimeUtil.Today( context);
         context.Gx_err = 0;
      }

      /// <summary>
      /// Result code: 1 means a check failed and 0 means the user was loaded.
      /// </summary>
      private short AV8codigoError ;
      /// <summary>
      /// Set to 1 when the user cursor yields a row.
      /// </summary>
      private short AV53HayUsuario ;
      /// <summary>
      /// Set to 1 when the session cursor yields a row, and checked after the session loop.
      /// </summary>
      private short AV55HaySesion ;
      private short A529SesBlo ;
      /// <summary>
      /// Set to 1 when BuscarSesionIP finds a session for the caller's IP.
      /// </summary>
      private short AV57HaySesionIP ;
      private int A65AreaId ;
      private String AV47UsuCla ;
      private String AV20IPAct ;
      private String scmdbuf ;
      private String A60GrpCod ;
      private String A674UseKey ;
      private String A663UseClave ;
      private String A671UseFlgClave ;
      private String A666UseEst ;
      private String A687UseTGrp ;
      private String A371GrpObjIni ;
      private String A372GrpSisIni ;
      private String AV44UsePwr ;
      private String AV42UseFlgClave ;
      private String AV17GrpTipUsu ;
      private String AV13GrpObjIni ;
      private String AV15GrpSisIni ;
      private String AV26ParCod ;
      private String AV28ParFlg ;
      private String AV11FlgMulUsu ;
      private String A528SesAccIP ;
      /// <summary>
      /// "S" or "N", written by BuscarSesionIP and read by the session condition in executePrivate.
      /// </summary>
      private String AV10FlgIp ;
      private String A676UseNomCo ;
      private String A370GrpDes ;
      private String A373GrpTipUsu ;
      private String A683UseRegUsu ;
      private String A675UseMail ;
      private String A681UseRegEst ;
      private String A685UseTelTra1 ;
      private String A660UseAnx1 ;
      private String A686UseTelTra2 ;
      private String A661UseAnx2 ;
      private String A684UseTelPer ;
      private String A678UseNroDoc ;
      private String A688UseTip ;
      private String A662UseCel ;
      private String A672UseFlow ;
      private String A352UseApeMat ;
      private String A351UseApePat ;
      private String A350UseNom ;
      private String A70SesIP ;
      private DateTime A668UseFecDes ;
      /// <summary>
      /// Today's date as set in initialize, used as the lower bound in the end-date check.
      /// </summary>
      private DateTime Gx_date ;
      private DateTime A669UseFecIng ;
      private DateTime A682UseRegFch ;
      private DateTime A667UseFchClave ;
      private bool n60GrpCod ;
      private bool n674UseKey ;
      private bool n663UseClave ;
      private bool n671UseFlgClave ;
      private bool n666UseEst ;
      private bool n668UseFecDes ;
      private bool n687UseTGrp ;
      private bool n371GrpObjIni ;
      private bool n665UseCorTra ;
      private bool n529SesBlo ;
      private bool n528SesAccIP ;
      /// <summary>
      /// Checked after each subroutine call. When true, the caller closes its open cursor and
      /// returns through cleanup.
      /// </summary>
      private bool returnInSub ;
      private bool n669UseFecIng ;
      private bool n676UseNomCo ;
      private bool n683UseRegUsu ;
      private bool n682UseRegFch ;
      private bool n675UseMail ;
      private bool n681UseRegEst ;
      private bool n664UseCorPer ;
      private bool n685UseTelTra1 ;
      private bool n660UseAnx1 ;
      private bool n686UseTelTra2 ;
      private bool n661UseAnx2 ;
      private bool n684UseTelPer ;
      private bool n678UseNroDoc ;
      private bool n688UseTip ;
      private bool n662UseCel ;
      private bool n672UseFlow ;
      private bool n667UseFchClave ;
      private bool n352UseApeMat ;
      private bool n351UseApePat ;
      private bool n350UseNom ;
      private String AV36UseCod ;
      private String A41UseCod ;
      private String A665UseCorTra ;
      private String AV40UseCorTra ;
      private String A69SesId ;
      /// <summary>
      /// Message returned to the caller. It stays empty on success.
      /// </summary>
      private String AV24mensaje ;
      private String A664UseCorPer ;
      private String A349FullName ;
      private GeneXus.Data.IGxDataStore dsAFPrivado ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      /// <summary>
      /// Runs the four cursors defined by aws_obtener_usuario__default, addressed by index 0 to 3.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private String[] P006Y2_A60GrpCod ;
      private bool[] P006Y2_n60GrpCod ;
      private String[] P006Y2_A41UseCod ;
      private String[] P006Y2_A674UseKey ;
      private bool[] P006Y2_n674UseKey ;
      private String[] P006Y2_A663UseClave ;
      private bool[] P006Y2_n663UseClave ;
      private String[] P006Y2_A671UseFlgClave ;
      private bool[] P006Y2_n671UseFlgClave ;
      private String[] P006Y2_A666UseEst ;
      private bool[] P006Y2_n666UseEst ;
      private DateTime[] P006Y2_A668UseFecDes ;
      private bool[] P006Y2_n668UseFecDes ;
      private String[] P006Y2_A687UseTGrp ;
      private bool[] P006Y2_n687UseTGrp ;
      private String[] P006Y2_A371GrpObjIni ;
      private bool[] P006Y2_n371GrpObjIni ;
      private String[] P006Y2_A372GrpSisIni ;
      private String[] P006Y2_A665UseCorTra ;
      private bool[] P006Y2_n665UseCorTra ;
      private String[] P006Y3_A69SesId ;
      private short[] P006Y3_A529SesBlo ;
      private bool[] P006Y3_n529SesBlo ;
      private String[] P006Y3_A528SesAccIP ;
      private bool[] P006Y3_n528SesAccIP ;
      private String[] P006Y4_A41UseCod ;
      private DateTime[] P006Y4_A669UseFecIng ;
      private bool[] P006Y4_n669UseFecIng ;
      private String[] P006Y4_A676UseNomCo ;
      private bool[] P006Y4_n676UseNomCo ;
      private String[] P006Y4_A60GrpCod ;
      private bool[] P006Y4_n60GrpCod ;
      private String[] P006Y4_A370GrpDes ;
      private String[] P006Y4_A373GrpTipUsu ;
      private String[] P006Y4_A683UseRegUsu ;
      private bool[] P006Y4_n683UseRegUsu ;
      private DateTime[] P006Y4_A682UseRegFch ;
      private bool[] P006Y4_n682UseRegFch ;
      private String[] P006Y4_A675UseMail ;
      private bool[] P006Y4_n675UseMail ;
      private String[] P006Y4_A681UseRegEst ;
      private bool[] P006Y4_n681UseRegEst ;
      private String[] P006Y4_A664UseCorPer ;
      private bool[] P006Y4_n664UseCorPer ;
      private String[] P006Y4_A665UseCorTra ;
      private bool[] P006Y4_n665UseCorTra ;
      private String[] P006Y4_A685UseTelTra1 ;
      private bool[] P006Y4_n685UseTelTra1 ;
      private String[] P006Y4_A660UseAnx1 ;
      private bool[] P006Y4_n660UseAnx1 ;
      private String[] P006Y4_A686UseTelTra2 ;
      private bool[] P006Y4_n686UseTelTra2 ;
      private String[] P006Y4_A661UseAnx2 ;
      private bool[] P006Y4_n661UseAnx2 ;
      private String[] P006Y4_A684UseTelPer ;
      private bool[] P006Y4_n684UseTelPer ;
      private String[] P006Y4_A678UseNroDoc ;
      private bool[] P006Y4_n678UseNroDoc ;
      private String[] P006Y4_A688UseTip ;
      private bool[] P006Y4_n688UseTip ;
      private String[] P006Y4_A662UseCel ;
      private bool[] P006Y4_n662UseCel ;
      private String[] P006Y4_A663UseClave ;
      private bool[] P006Y4_n663UseClave ;
      private String[] P006Y4_A674UseKey ;
      private bool[] P006Y4_n674UseKey ;
      private String[] P006Y4_A687UseTGrp ;
      private bool[] P006Y4_n687UseTGrp ;
      private String[] P006Y4_A672UseFlow ;
      private bool[] P006Y4_n672UseFlow ;
      private String[] P006Y4_A666UseEst ;
      private bool[] P006Y4_n666UseEst ;
      private DateTime[] P006Y4_A668UseFecDes ;
      private bool[] P006Y4_n668UseFecDes ;
      private String[] P006Y4_A671UseFlgClave ;
      private bool[] P006Y4_n671UseFlgClave ;
      private DateTime[] P006Y4_A667UseFchClave ;
      private bool[] P006Y4_n667UseFchClave ;
      private int[] P006Y4_A65AreaId ;
      private String[] P006Y4_A352UseApeMat ;
      private bool[] P006Y4_n352UseApeMat ;
      private String[] P006Y4_A351UseApePat ;
      private bool[] P006Y4_n351UseApePat ;
      private String[] P006Y4_A350UseNom ;
      private bool[] P006Y4_n350UseNom ;
      private String[] P006Y5_A70SesIP ;
      private String[] P006Y5_A69SesId ;
      private short aP3_codigoError ;
      private String aP4_mensaje ;
      private SdtSDT_Usuario aP5_SDT_Usuario ;
      /// <summary>
      /// Holds the program list between the pr_cargarprogramas call and its assignment to the SDT.
      /// </summary>
      private GXBaseCollection<SdtSDT_Programa> GXt_objcol_SdtSDT_Programa2 ;
      /// <summary>
      /// Output SDT. It is created fresh by execute and filled only by CargarSdtUsuario.
      /// </summary>
      private SdtSDT_Usuario AV34SDT_Usuario ;
   }

   /// <summary>
   /// Holds the SQL, parameter definitions and column reads for the four cursors used by
   /// aws_obtener_usuario through pr_default.
   /// </summary>
   public class aws_obtener_usuario__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Returns one ForEachCursor per definition. Their positions 0 to 3 are the indexes that
      /// pr_default.execute, getStatus and close use.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new ForEachCursor(def[3])
         };
      }

      /// <summary>
      /// Static, so the definitions are built once and shared by every instance of this helper.
      /// </summary>
      private static CursorDef[] def;

      /// <summary>
      /// Fills def on the first call only. Later calls find def set and skip the block.
      /// </summary>
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP006Y2;
            // Every cursor takes the user code as an NChar parameter of length 20 named
            // @AV36UseCod.
            prmP006Y2 = new Object[] {
            new ParDef("@AV36UseCod",GXType.NChar,20,0)
            };
            Object[] prmP006Y3;
            prmP006Y3 = new Object[] {
            new ParDef("@AV36UseCod",GXType.NChar,20,0)
            };
            Object[] prmP006Y4;
            prmP006Y4 = new Object[] {
            new ParDef("@AV36UseCod",GXType.NChar,20,0)
            };
            Object[] prmP006Y5;
            // The IP lookup adds @AV20IPAct as an NVarChar parameter beside the user code.
            prmP006Y5 = new Object[] {
            new ParDef("@AV36UseCod",GXType.NChar,20,0) ,
            new ParDef("@AV20IPAct",GXType.NVarChar,20,60)
            };
            // Cursor order: 0 is the user login fields, 1 is the sessions newest first, 2 is the
            // user left-joined to Grupo, and 3 is the sessions matching the user and IP. OPTION
            // (OPTIMIZE FOR UNKNOWN) is a SQL Server hint that plans the query without depending
            // on the specific parameter value supplied.
            def = new CursorDef[] {
                new CursorDef("P006Y2", "SELECT GrpCod, UseCod, UseKey, UseClave, UseFlgClave, UseEst, UseFecDes, UseTGrp, GrpObjIni, GrpSisIni, UseCorTra FROM Usuario WHERE UseCod = ( @AV36UseCod) ORDER BY UseCod  OPTION (OPTIMIZE FOR UNKNOWN) ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,prmP006Y2,100, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("P006Y3", "SELECT SesId, SesBlo, SesAccIP FROM Sesion WHERE UseCod = ( @AV36UseCod) ORDER BY UseCod, SesId DESC  OPTION (OPTIMIZE FOR UNKNOWN) ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,prmP006Y3,100, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("P006Y4", "SELECT U.UseCod, U.UseFecIng, U.UseNomCo, U.GrpCod, G.GrpDes, G.GrpTipUsu, U.UseRegUsu, U.UseRegFch, U.UseMail, U.UseRegEst, U.UseCorPer, U.UseCorTra, U.UseTelTra1, U.UseAnx1, U.UseTelTra2, U.UseAnx2, U.UseTelPer, U.UseNroDoc, U.UseTip, U.UseCel, U.UseClave, U.UseKey, U.UseTGrp, U.UseFlow, U.UseEst, U.UseFecDes, U.UseFlgClave, U.UseFchClave, U.AreaId AS AreaId, U.UseApeMat, U.UseApePat, U.UseNom FROM (Usuario U LEFT JOIN Grupo G ON G.GrpCod = U.GrpCod) WHERE U.UseCod = ( @AV36UseCod) ORDER BY U.UseCod  OPTION (OPTIMIZE FOR UNKNOWN) ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,prmP006Y4,100, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("P006Y5", "SELECT SesIP, SesId FROM Sesion WHERE UseCod = ( @AV36UseCod) and SesIP = ( @AV20IPAct) ORDER BY UseCod, SesId DESC  OPTION (OPTIMIZE FOR UNKNOWN) ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,prmP006Y5,100, GxCacheFrequency.OFF ,true,true )
            };
         }
      }

      /// <summary>
      /// Copies the current row of the given cursor into the buffer arrays registered in
      /// initialize. Column numbers start at 1, and each getString length is the width read for
      /// that column.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         // The case number is the cursor index. Every case writes element 0 of its buffers because
         // each buffer holds a single row.
         switch ( cursor )
         {
               // Eleven columns. wasNull follows the read of the column it reports on, and UseCod
               // and GrpSisIni are read without a null flag.
               case 0 :
                  ((String[]) buf[0])[0] = rslt.getString(1, 5) ;
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((String[]) buf[2])[0] = rslt.getString(2, 20) ;
                  ((String[]) buf[3])[0] = rslt.getString(3, 100) ;
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((String[]) buf[5])[0] = rslt.getString(4, 20) ;
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((String[]) buf[7])[0] = rslt.getString(5, 5) ;
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  ((String[]) buf[9])[0] = rslt.getString(6, 20) ;
                  ((bool[]) buf[10])[0] = rslt.wasNull(6);
                  ((DateTime[]) buf[11])[0] = rslt.getGXDate(7) ;
                  ((bool[]) buf[12])[0] = rslt.wasNull(7);
                  ((String[]) buf[13])[0] = rslt.getString(8, 5) ;
                  ((bool[]) buf[14])[0] = rslt.wasNull(8);
                  ((String[]) buf[15])[0] = rslt.getString(9, 100) ;
                  ((bool[]) buf[16])[0] = rslt.wasNull(9);
                  ((String[]) buf[17])[0] = rslt.getString(10, 20) ;
                  ((String[]) buf[18])[0] = rslt.getString(11, 20) ;
                  ((bool[]) buf[19])[0] = rslt.wasNull(11);
                  return;
               // SesId, SesBlo as a short, and SesAccIP read as a single character, with null
               // flags for the last two.
               case 1 :
                  ((String[]) buf[0])[0] = rslt.getString(1, 50) ;
                  ((short[]) buf[1])[0] = rslt.getShort(2) ;
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((String[]) buf[3])[0] = rslt.getString(3, 1) ;
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  return;
               // Thirty-two columns in SELECT order. UseRegFch uses getGXDateTime, while the other
               // dates use getGXDate. GrpDes, GrpTipUsu and AreaId have no null flag, so a user
               // with no group returns the reader's default for the Grupo columns.
               case 2 :
                  ((String[]) buf[0])[0] = rslt.getString(1, 20) ;
                  ((DateTime[]) buf[1])[0] = rslt.getGXDate(2) ;
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((String[]) buf[3])[0] = rslt.getString(3, 50) ;
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((String[]) buf[5])[0] = rslt.getString(4, 5) ;
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((String[]) buf[7])[0] = rslt.getString(5, 100) ;
                  ((String[]) buf[8])[0] = rslt.getString(6, 1) ;
                  ((String[]) buf[9])[0] = rslt.getString(7, 20) ;
                  ((bool[]) buf[10])[0] = rslt.wasNull(7);
                  ((DateTime[]) buf[11])[0] = rslt.getGXDateTime(8) ;
                  ((bool[]) buf[12])[0] = rslt.wasNull(8);
                  ((String[]) buf[13])[0] = rslt.getString(9, 50) ;
                  ((bool[]) buf[14])[0] = rslt.wasNull(9);
                  ((String[]) buf[15])[0] = rslt.getString(10, 1) ;
                  ((bool[]) buf[16])[0] = rslt.wasNull(10);
                  ((String[]) buf[17])[0] = rslt.getString(11, 20) ;
                  ((bool[]) buf[18])[0] = rslt.wasNull(11);
                  ((String[]) buf[19])[0] = rslt.getString(12, 20) ;
                  ((bool[]) buf[20])[0] = rslt.wasNull(12);
                  ((String[]) buf[21])[0] = rslt.getString(13, 20) ;
                  ((bool[]) buf[22])[0] = rslt.wasNull(13);
                  ((String[]) buf[23])[0] = rslt.getString(14, 20) ;
                  ((bool[]) buf[24])[0] = rslt.wasNull(14);
                  ((String[]) buf[25])[0] = rslt.getString(15, 20) ;
                  ((bool[]) buf[26])[0] = rslt.wasNull(15);
                  ((String[]) buf[27])[0] = rslt.getString(16, 20) ;
                  ((bool[]) buf[28])[0] = rslt.wasNull(16);
                  ((String[]) buf[29])[0] = rslt.getString(17, 20) ;
                  ((bool[]) buf[30])[0] = rslt.wasNull(17);
                  ((String[]) buf[31])[0] = rslt.getString(18, 15) ;
                  ((bool[]) buf[32])[0] = rslt.wasNull(18);
                  ((String[]) buf[33])[0] = rslt.getString(19, 15) ;
                  ((bool[]) buf[34])[0] = rslt.wasNull(19);
                  ((String[]) buf[35])[0] = rslt.getString(20, 60) ;
                  ((bool[]) buf[36])[0] = rslt.wasNull(20);
                  ((String[]) buf[37])[0] = rslt.getString(21, 20) ;
                  ((bool[]) buf[38])[0] = rslt.wasNull(21);
                  ((String[]) buf[39])[0] = rslt.getString(22, 100) ;
                  ((bool[]) buf[40])[0] = rslt.wasNull(22);
                  ((String[]) buf[41])[0] = rslt.getString(23, 5) ;
                  ((bool[]) buf[42])[0] = rslt.wasNull(23);
                  ((String[]) buf[43])[0] = rslt.getString(24, 20) ;
                  ((bool[]) buf[44])[0] = rslt.wasNull(24);
                  ((String[]) buf[45])[0] = rslt.getString(25, 20) ;
                  ((bool[]) buf[46])[0] = rslt.wasNull(25);
                  ((DateTime[]) buf[47])[0] = rslt.getGXDate(26) ;
                  ((bool[]) buf[48])[0] = rslt.wasNull(26);
                  ((String[]) buf[49])[0] = rslt.getString(27, 5) ;
                  ((bool[]) buf[50])[0] = rslt.wasNull(27);
                  ((DateTime[]) buf[51])[0] = rslt.getGXDate(28) ;
                  ((bool[]) buf[52])[0] = rslt.wasNull(28);
                  ((int[]) buf[53])[0] = rslt.getInt(29) ;
                  ((String[]) buf[54])[0] = rslt.getString(30, 100) ;
                  ((bool[]) buf[55])[0] = rslt.wasNull(30);
                  ((String[]) buf[56])[0] = rslt.getString(31, 100) ;
                  ((bool[]) buf[57])[0] = rslt.wasNull(31);
                  ((String[]) buf[58])[0] = rslt.getString(32, 100) ;
                  ((bool[]) buf[59])[0] = rslt.wasNull(32);
                  return;
               // SesIP and SesId only. BuscarSesionIP uses the row just to detect a match, so no
               // null flags are read.
               case 3 :
                  ((String[]) buf[0])[0] = rslt.getString(1, 20) ;
                  ((String[]) buf[1])[0] = rslt.getString(2, 50) ;
                  return;
         }
      }

   }

}
