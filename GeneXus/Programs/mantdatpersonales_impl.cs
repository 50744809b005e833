/*
 * Code-behind for a web page where the signed-in person reviews and edits their own contact data
 * (phone, mobile, e-mail, two address lines, street and apartment numbers, locality, department,
 * postal code) and a grid of extra personal attributes. E123M2 runs at start. It loads the record
 * through lgdatpersonales, then copies every value into an Aud* snapshot with a signed hash.
 * STRUP3M0 runs on each request; on a POST it reads the edited fields and grid cells back into the
 * same variables before the page events handle them. The two paging methods move
 * GRID1_nFirstRecordOnPage and, in full Ajax mode, refresh the grid with the Aud* snapshot values.
 */
using System;
using System.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Data.NTier.ADO;

using GeneXus.Utils;
using GeneXus.Http;
namespace GeneXus.Programs
{
   public partial class mantdatpersonales : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Moves the grid to its last page by setting the first record to the start of the final,
      /// possibly partial, page. With 10 rows per page: 25 records give 25 - 25 % 10 = 20; 20
      /// records give 20 - 10 = 10; 10 records or 0 records fall to the else branch and give 0.
      /// </summary>
      protected short subgrid1_lastpage( )
      {
         GRID1_nRecordCount = subGrid1_fnc_Recordcount();
         // The exact-multiple case needs its own branch because the remainder formula would give
         // 20 for 20 records, which is past the last row.
         if ( ( GRID1_nRecordCount > subGrid1_fnc_Recordsperpage( ) ) && ( GRID1_nRecordCount % subGrid1_fnc_Recordsperpage( ) == 0 ) )
         {
            GRID1_nFirstRecordOnPage = GRID1_nRecordCount-subGrid1_fnc_Recordsperpage( );
         }
         else if ( GRID1_nRecordCount % subGrid1_fnc_Recordsperpage( ) > 0 )
         {
            GRID1_nFirstRecordOnPage = GRID1_nRecordCount-GRID1_nRecordCount % subGrid1_fnc_Recordsperpage( );
         }
         else
         {
            GRID1_nFirstRecordOnPage = 0;
         }
         // The new offset is written to a hidden field so the next post reads it back in STRUP3M0
         // and stays on the same page.
         GxWebStd.gx_hidden_field( context, "GRID1_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( GRID1_nFirstRecordOnPage, 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            // Only in full Ajax mode is the grid reloaded here, and the stored Aud* values are
            // passed so the reload uses the data captured at start.
            gxgrGrid1_refresh( subGrid1_Rows, AV9SdtGlobal, AV31AudFunTelef, AV26AudFunCelular, AV29AudFunDomici1, AV35AudFunDomici2, AV33AudFunNroCalle, AV32AudFunNroDepto, AV34AudFunLocalidad, AV28AudFunDepto, AV27AudFunCP, AV30AudFunEmail) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0 ;
      }

      /// <summary>
      /// Turns a 1-based page number into a record offset: page 3 at 10 rows per page gives 10 * 2
      /// = 20. Zero or negative page numbers go to the first page, offset 0. No upper bound is
      /// checked against the record count.
      /// </summary>
      protected int subgrid1_gotopage( int nPageNo )
      {
         if ( nPageNo > 0 )
         {
            GRID1_nFirstRecordOnPage = subGrid1_fnc_Recordsperpage( )*(nPageNo-1);
         }
         else
         {
            GRID1_nFirstRecordOnPage = 0;
         }
         GxWebStd.gx_hidden_field( context, "GRID1_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( GRID1_nFirstRecordOnPage, 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            gxgrGrid1_refresh( subGrid1_Rows, AV9SdtGlobal, AV31AudFunTelef, AV26AudFunCelular, AV29AudFunDomici1, AV35AudFunDomici2, AV33AudFunNroCalle, AV32AudFunNroDepto, AV34AudFunLocalidad, AV28AudFunDepto, AV27AudFunCP, AV30AudFunEmail) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0;
      }

      /// <summary>
      /// Makes every column of the extra-attributes grid read-only and sends each Enabled = 0
      /// change to the client. This runs before the Start event, so the columns are locked before
      /// any user logic runs.
      /// </summary>
      protected void before_start_formulas( )
      {
         context.Gx_err = 0;
         edtavCtlfunaid_Enabled = 0;
         // The last argument is tied to whether grid 71 is being refreshed, so these grid-column
         // changes are sent differently during a grid refresh.
         AssignProp("", false, edtavCtlfunaid_Internalname, "Enabled", StringUtil.LTrimStr( edtavCtlfunaid_Enabled, 5, 0), !bGXsfl_71_Refreshing);
         edtavCtlfunadescripcion_Enabled = 0;
         AssignProp("", false, edtavCtlfunadescripcion_Internalname, "Enabled", StringUtil.LTrimStr( edtavCtlfunadescripcion_Enabled, 5, 0), !bGXsfl_71_Refreshing);
         edtavCtlfunavalidacion_Enabled = 0;
         AssignProp("", false, edtavCtlfunavalidacion_Internalname, "Enabled", StringUtil.LTrimStr( edtavCtlfunavalidacion_Enabled, 5, 0), !bGXsfl_71_Refreshing);
         cmbavCtlfunatipo.Enabled = 0;
         AssignProp("", false, cmbavCtlfunatipo_Internalname, "Enabled", StringUtil.LTrimStr( cmbavCtlfunatipo.Enabled, 5, 0), !bGXsfl_71_Refreshing);
         edtavCtlfunavalorant_Enabled = 0;
         AssignProp("", false, edtavCtlfunavalorant_Internalname, "Enabled", StringUtil.LTrimStr( edtavCtlfunavalorant_Enabled, 5, 0), !bGXsfl_71_Refreshing);
         edtavCtlfunalongitud_Enabled = 0;
         AssignProp("", false, edtavCtlfunalongitud_Internalname, "Enabled", StringUtil.LTrimStr( edtavCtlfunalongitud_Enabled, 5, 0), !bGXsfl_71_Refreshing);
         edtavCtlfunadecimales_Enabled = 0;
         AssignProp("", false, edtavCtlfunadecimales_Internalname, "Enabled", StringUtil.LTrimStr( edtavCtlfunadecimales_Enabled, 5, 0), !bGXsfl_71_Refreshing);
         edtavCtlfunaayuda_Enabled = 0;
         AssignProp("", false, edtavCtlfunaayuda_Internalname, "Enabled", StringUtil.LTrimStr( edtavCtlfunaayuda_Enabled, 5, 0), !bGXsfl_71_Refreshing);
         chkavCtlfunamayusculas.Enabled = 0;
         AssignProp("", false, chkavCtlfunamayusculas_Internalname, "Enabled", StringUtil.LTrimStr( chkavCtlfunamayusculas.Enabled, 5, 0), !bGXsfl_71_Refreshing);
         cmbavCtlfunatabla.Enabled = 0;
         AssignProp("", false, cmbavCtlfunatabla_Internalname, "Enabled", StringUtil.LTrimStr( cmbavCtlfunatabla.Enabled, 5, 0), !bGXsfl_71_Refreshing);
         chkavCtlfunaobligatorio.Enabled = 0;
         AssignProp("", false, chkavCtlfunaobligatorio_Internalname, "Enabled", StringUtil.LTrimStr( chkavCtlfunaobligatorio.Enabled, 5, 0), !bGXsfl_71_Refreshing);
         edtavCtlfunavalinicializacion_Enabled = 0;
         AssignProp("", false, edtavCtlfunavalinicializacion_Internalname, "Enabled", StringUtil.LTrimStr( edtavCtlfunavalinicializacion_Enabled, 5, 0), !bGXsfl_71_Refreshing);
         edtavFunaayuda_Enabled = 0;
         // The help text field sits outside the grid, so it always passes true instead of the
         // refresh flag.
         AssignProp("", false, edtavFunaayuda_Internalname, "Enabled", StringUtil.LTrimStr( edtavFunaayuda_Enabled, 5, 0), true);
         fix_multi_value_controls( ) ;
      }

      /// <summary>
      /// Per-request startup. It locks the grid columns, runs the Start event and, on a POST,
      /// rebuilds the page variables from the submitted form. On any other method it only calls
      /// dynload_actions.
      /// </summary>
      protected void STRUP3M0( )
      {
         /* Before Start, stand alone formulas. */
         before_start_formulas( ) ;
         // wbGlbDoneStart is held at 0 while E123M2 runs and set to 1 after it, so other code can
         // tell whether the Start event has finished.
         context.wbGlbDoneStart = 0;
         /*---------------------- Start of Execute exclusive */
         /* Execute Start event if defined. */
         E123M2 ();
         context.wbGlbDoneStart = 1;
         /* ---------------------- End of Execute exclusive */
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            /* Read variables values. */
            ajax_req_read_hidden_sdt(cgiGet( "Sdtmantdatpersadicionales"), AV22SDTMantDatPersAdicionales);
            // The additional-data collection is read from two hidden field names, one after the
            // other, into the same variable; the later read is applied last.
            ajax_req_read_hidden_sdt(cgiGet( "vSDTMANTDATPERSADICIONALES"), AV22SDTMantDatPersAdicionales);
            // nRC_GXsfl_71 is the number of grid rows the client sent; the loop below walks
            // exactly that many row suffixes.
            nRC_GXsfl_71 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_71"), ",", "."));
            GRID1_nFirstRecordOnPage = (long)(context.localUtil.CToN( cgiGet( "GRID1_nFirstRecordOnPage"), ",", "."));
            GRID1_nEOF = (short)(context.localUtil.CToN( cgiGet( "GRID1_nEOF"), ",", "."));
            /* Read saved values. */
            nGXsfl_71_fel_idx = 0;
            while ( nGXsfl_71_fel_idx < nRC_GXsfl_71 )
            {
               // Row numbers normally count 1, 2, 3 and so on. When the grid is flagged as on its
               // last page and the count passes the page size, the row number goes back to 1.
               nGXsfl_71_fel_idx = ((subGrid1_Islastpage==1)&&(nGXsfl_71_fel_idx+1>subGrid1_fnc_Recordsperpage( )) ? 1 : nGXsfl_71_fel_idx+1);
               // Row control names carry a four-digit zero-padded suffix, for example row 7
               // becomes "0007". SubsflControlProps_fel_712 builds the control names from that
               // suffix.
               sGXsfl_71_fel_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_71_fel_idx, 4, 0), 4, "0");
               SubsflControlProps_fel_712( ) ;
               // A grid row maps to a 1-based collection item by adding the page offset, for
               // example row 3 with first record 10 is item 13.
               AV40IndiceItem = (int)(nGXsfl_71_fel_idx+GRID1_nFirstRecordOnPage);
               // Rows that map outside 1..Count are skipped, so a stale or extra row cannot write
               // into a missing item.
               if ( ( AV22SDTMantDatPersAdicionales.Count >= AV40IndiceItem ) && ( AV40IndiceItem > 0 ) )
               {
                  AV22SDTMantDatPersAdicionales.CurrentItem = AV22SDTMantDatPersAdicionales.Item(AV40IndiceItem);
                  ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Funavalor = cgiGet( edtavCtlfunavalor_Internalname);
               }
            }
            // When no rows were posted, the row suffix is set to "0001" so the control names still
            // resolve for the reads that follow.
            if ( nGXsfl_71_fel_idx == 0 )
            {
               nGXsfl_71_idx = 1;
               sGXsfl_71_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_71_idx, 4, 0), 4, "0");
               SubsflControlProps_712( ) ;
            }
            nGXsfl_71_fel_idx = 1;
            /* Read variables values. */
            AV19FunTelef = cgiGet( edtavFuntelef_Internalname);
            AssignAttri("", false, "AV19FunTelef", AV19FunTelef);
            AV10FunCelular = cgiGet( edtavFuncelular_Internalname);
            AssignAttri("", false, "AV10FunCelular", AV10FunCelular);
            AV15FunEmail = cgiGet( edtavFunemail_Internalname);
            AssignAttri("", false, "AV15FunEmail", AV15FunEmail);
            AV13FunDomici1 = cgiGet( edtavFundomici1_Internalname);
            AssignAttri("", false, "AV13FunDomici1", AV13FunDomici1);
            AV14FunDomici2 = cgiGet( edtavFundomici2_Internalname);
            AssignAttri("", false, "AV14FunDomici2", AV14FunDomici2);
            AV17FunNroCalle = cgiGet( edtavFunnrocalle_Internalname);
            AssignAttri("", false, "AV17FunNroCalle", AV17FunNroCalle);
            AV18FunNroDepto = cgiGet( edtavFunnrodepto_Internalname);
            AssignAttri("", false, "AV18FunNroDepto", AV18FunNroDepto);
            AV16FunLocalidad = cgiGet( edtavFunlocalidad_Internalname);
            AssignAttri("", false, "AV16FunLocalidad", AV16FunLocalidad);
            AV12FunDepto = cgiGet( edtavFundepto_Internalname);
            AssignAttri("", false, "AV12FunDepto", AV12FunDepto);
            // The postal code must parse to a number from 0 to 99999999. Anything else adds a
            // bad-number message, moves focus to the field, sets wbErr and stores 0 instead of the
            // typed value.
            if ( ( context.localUtil.CToN( cgiGet( edtavFuncp_Internalname), ",", ".") < 0) || ( context.localUtil.CToN( cgiGet( edtavFuncp_Internalname), ",", ".") > 99999999) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vFUNCP");
               GX_FocusControl = edtavFuncp_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV11FunCP = 0;
               AssignAttri("", false, "AV11FunCP", StringUtil.LTrimStr( AV11FunCP, 8, 0));
            }
            else
            {
               AV11FunCP = (int)(context.localUtil.CToN( cgiGet( edtavFuncp_Internalname), ",", "."));
               AssignAttri("", false, "AV11FunCP", StringUtil.LTrimStr( AV11FunCP, 8, 0));
            }
            AV37FunAAyuda = cgiGet( edtavFunaayuda_Internalname);
            AssignAttri("", false, "AV37FunAAyuda", AV37FunAAyuda);
            /* Read saved values. */
            nGXsfl_71_idx = (int)(context.localUtil.CToN( cgiGet( subGrid1_Internalname+"_ROW"), ",", "."));
            sGXsfl_71_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_71_idx, 4, 0), 4, "0");
            SubsflControlProps_712( ) ;
            AV40IndiceItem = (int)(nGXsfl_71_idx+GRID1_nFirstRecordOnPage);
            // A row value of 0 means no row was selected, and CurrentItem is left unchanged.
            if ( nGXsfl_71_idx > 0 )
            {
               if ( ( AV22SDTMantDatPersAdicionales.Count >= AV40IndiceItem ) && ( AV40IndiceItem > 0 ) )
               {
                  AV22SDTMantDatPersAdicionales.CurrentItem = AV22SDTMantDatPersAdicionales.Item(AV40IndiceItem);
               }
            }
            /* Read hidden variables. */
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         }
         else
         {
            dynload_actions( ) ;
         }
      }

      /// <summary>
      /// Runs the Start event on its own, outside the STRUP3M0 sequence.
      /// </summary>
      protected void GXStart( )
      {
         /* Execute user event: Start */
         E123M2 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Start event. It loads the global context, then reads the person's data and extra
      /// attributes, and records a signed baseline of each contact field.
      /// </summary>
      protected void E123M2( )
      {
         /* Start Routine */
         returnInSub = false;
         new get_sdtglobal(context ).execute( out  AV9SdtGlobal) ;
         // The "L" mode call fills the contact fields and the additional-data collection by
         // reference for the person id taken from the global context. AV5FunActEgr comes back as
         // an output.
         new lgdatpersonales(context ).execute( "L",  AV9SdtGlobal.gxTpr_Funid,  AV8FunFecUltActDatPers, ref  AV10FunCelular, ref  AV11FunCP, ref  AV12FunDepto, ref  AV13FunDomici1, ref  AV14FunDomici2, ref  AV15FunEmail, ref  AV16FunLocalidad, ref  AV17FunNroCalle, ref  AV18FunNroDepto, ref  AV19FunTelef, ref  AV22SDTMantDatPersAdicionales, out  AV5FunActEgr) ;
         // Sets gx_BV71, a flag named after grid 71, right after the collection behind that grid
         // is loaded.
         gx_BV71 = true;
         AssignAttri("", false, "AV10FunCelular", AV10FunCelular);
         AssignAttri("", false, "AV11FunCP", StringUtil.LTrimStr( AV11FunCP, 8, 0));
         AssignAttri("", false, "AV12FunDepto", AV12FunDepto);
         AssignAttri("", false, "AV13FunDomici1", AV13FunDomici1);
         AssignAttri("", false, "AV14FunDomici2", AV14FunDomici2);
         AssignAttri("", false, "AV15FunEmail", AV15FunEmail);
         AssignAttri("", false, "AV16FunLocalidad", AV16FunLocalidad);
         AssignAttri("", false, "AV17FunNroCalle", AV17FunNroCalle);
         AssignAttri("", false, "AV18FunNroDepto", AV18FunNroDepto);
         AssignAttri("", false, "AV19FunTelef", AV19FunTelef);
         AssignAttri("", false, "AV5FunActEgr", AV5FunActEgr);
         // With no extra attributes to show, the whole attributes table is hidden instead of
         // showing an empty grid.
         if ( AV22SDTMantDatPersAdicionales.Count == 0 )
         {
            divTableatradic_Visible = 0;
            AssignProp("", false, divTableatradic_Internalname, "Visible", StringUtil.LTrimStr( divTableatradic_Visible, 5, 0), true);
         }
         // Each Aud* variable keeps the value as loaded, separate from the editable Fun* field.
         // Its formatted value is signed into a gxhash_ hidden field. The paging methods pass
         // these Aud* values back when refreshing the grid.
         AV26AudFunCelular = AV10FunCelular;
         AssignAttri("", false, "AV26AudFunCelular", AV26AudFunCelular);
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNCELULAR", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV26AudFunCelular, "")), context));
         AV27AudFunCP = AV11FunCP;
         AssignAttri("", false, "AV27AudFunCP", StringUtil.LTrimStr( AV27AudFunCP, 8, 0));
         // The postal code is formatted with the ZZZZZZZ9 picture before signing, so the hash
         // covers the same 8-digit text the page shows.
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNCP", GetSecureSignedToken( "", context.localUtil.Format( AV27AudFunCP, "ZZZZZZZ9"), context));
         AV28AudFunDepto = AV12FunDepto;
         AssignAttri("", false, "AV28AudFunDepto", AV28AudFunDepto);
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNDEPTO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV28AudFunDepto, "")), context));
         AV29AudFunDomici1 = AV13FunDomici1;
         AssignAttri("", false, "AV29AudFunDomici1", AV29AudFunDomici1);
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNDOMICI1", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV29AudFunDomici1, "")), context));
         AV35AudFunDomici2 = AV14FunDomici2;
         AssignAttri("", false, "AV35AudFunDomici2", AV35AudFunDomici2);
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNDOMICI2", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV35AudFunDomici2, "")), context));
         AV30AudFunEmail = AV15FunEmail;
         AssignAttri("", false, "AV30AudFunEmail", AV30AudFunEmail);
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNEMAIL", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV30AudFunEmail, "")), context));
         AV34AudFunLocalidad = AV16FunLocalidad;
         AssignAttri("", false, "AV34AudFunLocalidad", AV34AudFunLocalidad);
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNLOCALIDAD", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV34AudFunLocalidad, "")), context));
         AV33AudFunNroCalle = AV17FunNroCalle;
         AssignAttri("", false, "AV33AudFunNroCalle", AV33AudFunNroCalle);
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNNROCALLE", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV33AudFunNroCalle, "")), context));
         AV32AudFunNroDepto = AV18FunNroDepto;
         AssignAttri("", false, "AV32AudFunNroDepto", AV32AudFunNroDepto);
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNNRODEPTO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV32AudFunNroDepto, "")), context));
         AV31AudFunTelef = AV19FunTelef;
         AssignAttri("", false, "AV31AudFunTelef", AV31AudFunTelef);
         GxWebStd.gx_hidden_field( context, "gxhash_vAUDFUNTELEF", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV31AudFunTelef, "")), context));
         // The help label and help text start empty; E133M2 fills them for the current grid row.
         lblTbayuda_Caption = "";
         AssignProp("", false, lblTbayuda_Internalname, "Caption", lblTbayuda_Caption, true);
         AV37FunAAyuda = "";
         AssignAttri("", false, "AV37FunAAyuda", AV37FunAAyuda);
      }

      /// <summary>
      /// Grid Load event, run for each grid row. It makes the row's item current and builds a help
      /// caption from its type code.
      /// </summary>
      protected void E133M2( )
      {
         /* Load Routine */
         AV40IndiceItem = (int)(nGXsfl_71_idx+GRID1_nFirstRecordOnPage);
         // If the index is outside 1..Count, CurrentItem stays on whatever item was current
         // before, and the caption below is built from that item.
         if ( ( AV40IndiceItem > 0 ) && ( AV22SDTMantDatPersAdicionales.Count >= AV40IndiceItem ) )
         {
            AV22SDTMantDatPersAdicionales.CurrentItem = AV22SDTMantDatPersAdicionales.Item(AV40IndiceItem);
         }
         returnInSub = false;
         // Type codes map to captions: CH is yes/no, FE is date, NU is numeric, AN is
         // alphanumeric. Any other code clears the caption.
         if ( StringUtil.StrCmp(((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Funatipo, "CH") == 0 )
         {
            lblTbayuda_Caption = "Tipo: S=Si, N=No";
            AssignProp("", false, lblTbayuda_Internalname, "Caption", lblTbayuda_Caption, true);
         }
         else if ( StringUtil.StrCmp(((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Funatipo, "FE") == 0 )
         {
            lblTbayuda_Caption = "Tipo: Fecha";
            AssignProp("", false, lblTbayuda_Internalname, "Caption", lblTbayuda_Caption, true);
         }
         else if ( StringUtil.StrCmp(((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Funatipo, "NU") == 0 )
         {
            // For an NU item with length 10 and decimals 2 the caption reads "Tipo: Numérico,
            // longitud: 10, decimales: 2". The length is formatted to 4 digits and the decimals to
            // 2 before trimming.
            lblTbayuda_Caption = "Tipo: Numérico, longitud: " + StringUtil.Trim( StringUtil.Str( ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Funalongitud, 4, 0)) + ", decimales: " + StringUtil.Trim( StringUtil.Str( ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Funadecimales, 2, 0));
            AssignProp("", false, lblTbayuda_Internalname, "Caption", lblTbayuda_Caption, true);
         }
         else if ( StringUtil.StrCmp(((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Funatipo, "AN") == 0 )
         {
            lblTbayuda_Caption = "Tipo: Alfanumérico, longitud: " + StringUtil.Trim( StringUtil.Str( ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Funalongitud, 4, 0));
            AssignProp("", false, lblTbayuda_Internalname, "Caption", lblTbayuda_Caption, true);
         }
         else
         {
            lblTbayuda_Caption = "";
            AssignProp("", false, lblTbayuda_Internalname, "Caption", lblTbayuda_Caption, true);
         }
         // The item's own help text is copied to the page field, so the help shown matches the
         // item that is current after this row's load.
         AV37FunAAyuda = ((SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem).gxTpr_Funaayuda;
         AssignAttri("", false, "AV37FunAAyuda", AV37FunAAyuda);
      }

      /// <summary>
      /// Entry point for the Enter (confirm) action, which runs the E113M2 routine.
      /// </summary>
      public void GXEnter( )
      {
         /* Execute user event: Enter */
         E113M2 ();
         if (returnInSub) return;
      }
   }

}
