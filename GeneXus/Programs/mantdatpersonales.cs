/*
 * Handles a personal-data maintenance page in three parts: a save handler, a check for extra
 * values, and an audit step. The save handler E113M2 checks phone, mobile and e-mail, then checks
 * each extra value in AV22SDTMantDatPersAdicionales through ValidarValorAdicional. If the shared
 * flag AV20mal is still "N" after that, it stamps the server date, saves through lgdatpersonales
 * and logs changed fields through Auditar. It then shows any collected warnings in a popup and
 * moves to another page. E143M2 fills grid 71 from the same collection, sending only the rows on
 * the current page.
 */
using System;
using System.Web.SessionState;
using GeneXus.Data;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.XML;
using System.Xml.Serialization;
namespace GeneXus.Programs
{
	public partial class mantdatpersonales : GXDataArea, IRequiresSessionState
	{
		/// <summary>
		/// Save handler: validates, and only when nothing failed does it save, audit and navigate
		/// away; the grid is refreshed at the end in every case that reaches it.
		/// </summary>
		protected void E113M2( )
		{
			// Turns the row's on-page position into a collection index; for example nGXsfl_71_idx
			// 3 with GRID1_nFirstRecordOnPage 10 gives 13.
			AV40IndiceItem = (int)(nGXsfl_71_idx+GRID1_nFirstRecordOnPage);
			// An index outside 1..Count leaves CurrentItem unchanged instead of failing.
			if ( ( AV40IndiceItem > 0 ) && ( AV22SDTMantDatPersAdicionales.Count >= AV40IndiceItem ) )
			{
				AV22SDTMantDatPersAdicionales.CurrentItem = AV22SDTMantDatPersAdicionales.Item(AV40IndiceItem);
			}
			returnInSub = false;
			// "N" means no blocking error so far; any failure below sets "S", and that value alone
			// decides whether the data is saved.
			AV20mal = "N";
			AssignAttri("", false, "AV20mal", AV20mal);
			// Warnings are joined with <Br> and shown only after a successful save; they never
			// block it.
			AV21msgAvisos = "";
			// RTrim makes a blank-only value count as empty; the check runs only when AV5FunActEgr
			// is "A" or "G", so any other value skips all three contact checks.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV19FunTelef)) && ( StringUtil.StrCmp(AV5FunActEgr, "A") == 0 || StringUtil.StrCmp(AV5FunActEgr, "G") == 0 ) )
			{
				// pcamoblig returns the control type for field code 1: "S" blocks the save, "A"
				// adds a warning, and any other result lets the empty value pass.
				new pcamoblig(context ).execute(  1, ref  AV24TipoControl) ;
				AssignAttri("", false, "AV24TipoControl", AV24TipoControl);
				if ( StringUtil.StrCmp(AV24TipoControl, "S") == 0 )
				{
					GX_msglist.addItem("Debe ingresar el número de teléfono.");
					AV20mal = "S";
					AssignAttri("", false, "AV20mal", AV20mal);
				}
				else
				{
					if ( StringUtil.StrCmp(AV24TipoControl, "A") == 0 )
					{
						AV21msgAvisos += "· No ingresó el número de teléfono <Br>";
					}
				}
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV10FunCelular)) && ( StringUtil.StrCmp(AV5FunActEgr, "A") == 0 || StringUtil.StrCmp(AV5FunActEgr, "G") == 0 ) )
			{
				// Same rule as the phone check, with field code 2 for the mobile number.
				new pcamoblig(context ).execute(  2, ref  AV24TipoControl) ;
				AssignAttri("", false, "AV24TipoControl", AV24TipoControl);
				if ( StringUtil.StrCmp(AV24TipoControl, "S") == 0 )
				{
					GX_msglist.addItem("Debe ingresar el número de celular.");
					AV20mal = "S";
					AssignAttri("", false, "AV20mal", AV20mal);
				}
				else
				{
					if ( StringUtil.StrCmp(AV24TipoControl, "A") == 0 )
					{
						AV21msgAvisos += "· No ingresó el número de celular <Br>";
					}
				}
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV15FunEmail)) && ( StringUtil.StrCmp(AV5FunActEgr, "A") == 0 || StringUtil.StrCmp(AV5FunActEgr, "G") == 0 ) )
			{
				// Same rule again, with field code 3 for the e-mail address.
				new pcamoblig(context ).execute(  3, ref  AV24TipoControl) ;
				AssignAttri("", false, "AV24TipoControl", AV24TipoControl);
				if ( StringUtil.StrCmp(AV24TipoControl, "S") == 0 )
				{
					GX_msglist.addItem("Debe ingresar el correo-e.");
					AV20mal = "S";
					AssignAttri("", false, "AV20mal", AV20mal);
				}
				else
				{
					if ( StringUtil.StrCmp(AV24TipoControl, "A") == 0 )
					{
						AV21msgAvisos += "· No ingresó el correo electrónico <Br>";
					}
				}
			}
			// Extra values are checked only if the contact fields passed. Each ValidarValorAdicional
			// call can set AV20mal, and later items are still checked, so every message is collected.
			if ( StringUtil.StrCmp(AV20mal, "N") == 0 )
			{
				// The collection is 1-based, so the loop visits Item(1) through Item(Count); an
				// empty collection skips it.
				AV54IndiceValidacion = 1;
				while ( AV54IndiceValidacion <= AV22SDTMantDatPersAdicionales.Count )
				{
					AV23SDTMantDatPersAdicionalesItem = AV22SDTMantDatPersAdicionales.Item(AV54IndiceValidacion);
					ValidarValorAdicional ();
					// On an early exit the handler stops here, without saving or refreshing the
					// grid.
					if ( returnInSub )
					{
						return;
					}
					AV54IndiceValidacion = AV54IndiceValidacion+1;
				}
			}
			if ( StringUtil.StrCmp(AV20mal, "N") == 0 )
			{
				// The update date is set only on the save path, so a failed validation leaves it
				// unchanged.
				AV8FunFecUltActDatPers = DateTimeUtil.ServerDate( context, pr_default);
				AssignAttri("", false, "AV8FunFecUltActDatPers", context.localUtil.Format(AV8FunFecUltActDatPers, "99/99/99"));
				// The "G" call saves under the Funid held in AV9SdtGlobal. Fields go by ref and
				// AV5FunActEgr comes back as out, so the AssignAttri calls below push whatever
				// values the procedure returns to the client.
				new lgdatpersonales(context ).execute(  "G",  AV9SdtGlobal.gxTpr_Funid,  AV8FunFecUltActDatPers, ref  AV10FunCelular, ref  AV11FunCP, ref  AV12FunDepto, ref  AV13FunDomici1, ref  AV14FunDomici2, ref  AV15FunEmail, ref  AV16FunLocalidad, ref  AV17FunNroCalle, ref  AV18FunNroDepto, ref  AV19FunTelef, ref  AV22SDTMantDatPersAdicionales, out  AV5FunActEgr) ;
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
				// Auditing runs after the save and compares the current values with the AV*Aud*
				// copies held by the page.
				Auditar ();
				if ( returnInSub )
				{
					return;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV21msgAvisos)) )
				{
					// Creates the session cookie if it is missing, because the encryption key for
					// the popup link is read back from it.
					if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
					{
						gxcookieaux = context.SetCookie("GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", context.GetHttpSecure( ));
					}
					GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
					GXEncryptionTmp = "msgboxpop.aspx"+UrlEncode(StringUtil.RTrim("Avisos")) + "," + UrlEncode(StringUtil.RTrim(AV21msgAvisos));
					// The popup parameters, plus a 6-character checksum, are encrypted into the
					// query string with the key from the cookie.
					context.PopUp(formatLink("msgboxpop.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
				}
				// After a successful save the page moves on, whether or not a warning popup was
				// raised.
				CallWebObject(formatLink("genteag1.aspx") );
				context.wjLocDisableFrm = 1;
			}
			/*  Sending Event outputs  */
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV23SDTMantDatPersAdicionalesItem", AV23SDTMantDatPersAdicionalesItem);
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV22SDTMantDatPersAdicionales", AV22SDTMantDatPersAdicionales);
			// The grid refresh changes nGXsfl_71_idx, so the index is saved first and restored
			// afterwards.
			nGXsfl_71_bak_idx = nGXsfl_71_idx;
			gxgrGrid1_refresh( subGrid1_Rows, AV9SdtGlobal, AV31AudFunTelef, AV26AudFunCelular, AV29AudFunDomici1, AV35AudFunDomici2, AV33AudFunNroCalle, AV32AudFunNroDepto, AV34AudFunLocalidad, AV28AudFunDepto, AV27AudFunCP, AV30AudFunEmail) ;
			nGXsfl_71_idx = nGXsfl_71_bak_idx;
			// The row suffix is the index padded to four digits, for example 7 becomes "0007".
			sGXsfl_71_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_71_idx, 4, 0), 4, "0");
			SubsflControlProps_712( ) ;
		}

		/// <summary>
		/// Works on AV23SDTMantDatPersAdicionalesItem. It builds AV7FunAValor by type: CH always
		/// upper-cased, AN upper-cased only when Funamayusculas is "S", FE date-formatted, any
		/// other type copied. It then validates through pvalfunavalor. The result lives only in
		/// AV7FunAValor and is not written back into the item.
		/// </summary>
		protected void ValidarValorAdicional( )
		{
			returnInSub = false;
			if ( ( StringUtil.StrCmp(AV23SDTMantDatPersAdicionalesItem.gxTpr_Funatipo, "CH") == 0 ) || ( ( StringUtil.StrCmp(AV23SDTMantDatPersAdicionalesItem.gxTpr_Funatipo, "AN") == 0 ) && ( StringUtil.StrCmp(AV23SDTMantDatPersAdicionalesItem.gxTpr_Funamayusculas, "S") == 0 ) ) )
			{
				AV7FunAValor = StringUtil.Upper( AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor);
				AssignAttri("", false, "AV7FunAValor", AV7FunAValor);
			}
			else
			{
				if ( StringUtil.StrCmp(AV23SDTMantDatPersAdicionalesItem.gxTpr_Funatipo, "FE") == 0 )
				{
					// FE text is re-formatted to the 99/99/99 pattern only if it parses as a date.
					// If it doesn't parse, the text is validated as it was entered.
					AV25fechaAux = context.localUtil.CToD( AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor, 2);
					if ( DateTime.MinValue != AV25fechaAux )
					{
						AV7FunAValor = context.localUtil.Format(AV25fechaAux, "99/99/99");
						AssignAttri("", false, "AV7FunAValor", AV7FunAValor);
					}
					else
					{
						AV7FunAValor = AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor;
						AssignAttri("", false, "AV7FunAValor", AV7FunAValor);
					}
				}
				else
				{
					AV7FunAValor = AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor;
					AssignAttri("", false, "AV7FunAValor", AV7FunAValor);
				}
			}
			Gx_msg = "";
			new pvalfunavalor(context ).execute(  AV23SDTMantDatPersAdicionalesItem.gxTpr_Funatipo,  AV23SDTMantDatPersAdicionalesItem.gxTpr_Funaobligatorio,  AV23SDTMantDatPersAdicionalesItem.gxTpr_Funalongitud,  AV23SDTMantDatPersAdicionalesItem.gxTpr_Funadecimales,  AV23SDTMantDatPersAdicionalesItem.gxTpr_Funadescripcion,  AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalidacion,  AV7FunAValor, out  Gx_msg) ;
			// Any non-blank message from pvalfunavalor counts as a failure; it is listed with the
			// item's trimmed description between dashes, and AV20mal is set to "S".
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( Gx_msg))) )
			{
				GX_msglist.addItem("-"+StringUtil.Trim( AV23SDTMantDatPersAdicionalesItem.gxTpr_Funadescripcion)+"- "+Gx_msg);
				AV20mal = "S";
				AssignAttri("", false, "AV20mal", AV20mal);
			}
			// AV20mal is shared across the whole loop, so once any earlier item has failed, later
			// NU items skip this reformatting.
			if ( StringUtil.StrCmp(AV20mal, "N") == 0 )
			{
				if ( StringUtil.StrCmp(AV23SDTMantDatPersAdicionalesItem.gxTpr_Funatipo, "NU") == 0 )
				{
					// Commas are turned into dots before parsing, so "1,5" and "1.5" both give
					// 1.5.
					AV6FunAValN = NumberUtil.Val( StringUtil.StringReplace( AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor, ",", "."), ".");
					// pedfunavaln overwrites AV7FunAValor with the number formatted to the item's
					// Funadecimales.
					new pedfunavaln(context ).execute(  AV6FunAValN,  AV23SDTMantDatPersAdicionalesItem.gxTpr_Funadecimales, out  AV7FunAValor) ;
					AssignAttri("", false, "AV7FunAValor", AV7FunAValor);
				}
			}
		}

		/// <summary>
		/// Builds a single "field = new value, " list of changes and saves it through pauditoriaw;
		/// nothing is saved when no field changed.
		/// </summary>
		protected void Auditar( )
		{
			returnInSub = false;
			AV36Auditoria = "";
			if ( StringUtil.StrCmp(AV31AudFunTelef, AV19FunTelef) != 0 )
			{
				AV36Auditoria = AV36Auditoria + "Teléfono = " + AV19FunTelef + ", ";
			}
			if ( StringUtil.StrCmp(AV26AudFunCelular, AV10FunCelular) != 0 )
			{
				AV36Auditoria = AV36Auditoria + "Celular = " + AV10FunCelular + ", ";
			}
			// Both address lines are reported together when either one differs.
			if ( StringUtil.StrCmp(AV29AudFunDomici1, AV13FunDomici1) != 0 || StringUtil.StrCmp(AV35AudFunDomici2, AV14FunDomici2) != 0 )
			{
				AV36Auditoria = AV36Auditoria + "Domicilio-calle = " + AV13FunDomici1 + " " + AV14FunDomici2 + ", ";
			}
			if ( StringUtil.StrCmp(AV33AudFunNroCalle, AV17FunNroCalle) != 0 )
			{
				AV36Auditoria = AV36Auditoria + "Domicilio-nº puerta = " + StringUtil.Trim( AV17FunNroCalle) + ", ";
			}
			if ( StringUtil.StrCmp(AV32AudFunNroDepto, AV18FunNroDepto) != 0 )
			{
				AV36Auditoria = AV36Auditoria + "Domicilio-apto = " + AV18FunNroDepto + ", ";
			}
			if ( StringUtil.StrCmp(AV34AudFunLocalidad, AV16FunLocalidad) != 0 )
			{
				AV36Auditoria = AV36Auditoria + "Domicilio-localidad = " + AV16FunLocalidad + ", ";
			}
			if ( StringUtil.StrCmp(AV28AudFunDepto, AV12FunDepto) != 0 )
			{
				AV36Auditoria = AV36Auditoria + "Domicilio-departamento = " + AV12FunDepto + ", ";
			}
			// The postal code is compared as a number and then written as trimmed text up to 8
			// digits.
			if ( AV27AudFunCP != AV11FunCP )
			{
				AV36Auditoria = AV36Auditoria + "Domicilio-código postal = " + StringUtil.Trim( StringUtil.Str( AV11FunCP, 8, 0)) + ", ";
			}
			if ( StringUtil.StrCmp(AV30AudFunEmail, AV15FunEmail) != 0 )
			{
				AV36Auditoria = AV36Auditoria + "Correo-e = " + AV15FunEmail + ", ";
			}
			AV56IndiceAuditoria = 1;
			while ( AV56IndiceAuditoria <= AV22SDTMantDatPersAdicionales.Count )
			{
				AV23SDTMantDatPersAdicionalesItem = AV22SDTMantDatPersAdicionales.Item(AV56IndiceAuditoria);
				// Extra values are compared against each item's own Funavalorant, not against the
				// AV*Aud* copies.
				if ( StringUtil.StrCmp(AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor, AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalorant) != 0 )
				{
					AV36Auditoria = AV36Auditoria + AV23SDTMantDatPersAdicionalesItem.gxTpr_Funadescripcion + " = " + AV23SDTMantDatPersAdicionalesItem.gxTpr_Funavalor + ", ";
				}
				AV56IndiceAuditoria = AV56IndiceAuditoria+1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV36Auditoria)) )
			{
				// Strip the trailing ", " before saving: Substring is 1-based here, so Len-2
				// characters keeps everything but the final comma and space. For example
				// "Celular = 099, " (15 chars) becomes "Celular = 099".
				AV36Auditoria = "Modificación de datos personales (autogestión): " + StringUtil.Substring( AV36Auditoria, 1, StringUtil.Len( AV36Auditoria) - 2);
				// The code 25 goes through a temporary because pauditoriaw takes it by ref.
				GXt_int2 = 25;
				new pauditoriaw(context ).execute( ref  GXt_int2, ref  AV36Auditoria) ;
			}
		}

		/// <summary>
		/// Grid load: walks every item, making each one CurrentItem in turn, but sends a row only
		/// when it falls inside the current page window or the grid is on its last page.
		/// GRID1_nCurrentRecord counts every item, whether sent or not.
		/// </summary>
		private void E143M2( )
		{
			returnInSub = false;
			AV40IndiceItem = 1;
			while ( AV40IndiceItem <= AV22SDTMantDatPersAdicionales.Count )
			{
				AV22SDTMantDatPersAdicionales.CurrentItem = AV22SDTMantDatPersAdicionales.Item(AV40IndiceItem);
				if ( wbStart != -1 )
				{
					// wbStart moves to 71 unless it is -1, which is left as it is.
					wbStart = 71;
				}
				// For example, with GRID1_nFirstRecordOnPage 10 and 5 rows per page, records 10
				// through 14 are sent.
				if ( ( subGrid1_Islastpage == 1 ) || ( ( GRID1_nCurrentRecord >= GRID1_nFirstRecordOnPage ) && ( GRID1_nCurrentRecord < GRID1_nFirstRecordOnPage + subGrid1_fnc_Recordsperpage( ) ) ) )
				{
					sendrow_712( ) ;
					GRID1_nEOF = 0;
					GxWebStd.gx_hidden_field( context, "GRID1_nEOF", StringUtil.LTrim( StringUtil.NToC( GRID1_nEOF, 1, 0, ".", "")));
					// End of data is flagged once the next record index would reach the record
					// count.
					if ( GRID1_nCurrentRecord + 1 >= subGrid1_fnc_Recordcount( ) )
					{
						GRID1_nEOF = 1;
						GxWebStd.gx_hidden_field( context, "GRID1_nEOF", StringUtil.LTrim( StringUtil.NToC( GRID1_nEOF, 1, 0, ".", "")));
					}
				}
				GRID1_nCurrentRecord = GRID1_nCurrentRecord+1;
				// In full Ajax mode each row is pushed as it is loaded, except during a grid
				// refresh.
				if ( isFullAjaxMode( ) && ! bGXsfl_71_Refreshing )
				{
					context.DoAjaxLoad(71, Grid1Row);
				}
				AV40IndiceItem = AV40IndiceItem+1;
			}
		}
	}
}
