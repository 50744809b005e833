/*
 * Builds the personal-data maintenance web page: it names every control, sets the default
 * properties of the form and its grid, and registers the server events the client may raise. It
 * also sets up the per-row combo and checkbox controls for the grid of additional attributes.
 * initialize_properties runs init_default_properties first and then lays default Enabled,
 * Jsonclick and caption values on top. init_web_controls builds control names from the current
 * grid row index sGXsfl_71_idx, so that index must be set before the method runs.
 * InitializeDynEvents states which variables and control properties each event reads and writes.
 * cleanup flushes output, closes cursors and, only for the main page, closes the connections.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using GeneXus.Configuration;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Cryptography;
using GeneXus.Reorg;
using GeneXus.Data.NTier;

namespace GeneXus.Programs
{
	public partial class mantdatpersonales : GXDataArea ,System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Sets up the type combo, the table combo and the two checkboxes for the grid row whose
		/// index is in sGXsfl_71_idx. Each control name is a fixed prefix joined to that index, so
		/// an index of "0001" gives "CTLFUNATIPO_0001". The same control objects are renamed on
		/// every call, so each call only describes the current row. Items are added with addItem on
		/// every call, and the method does not clear them first.
		/// </summary>
		protected void init_web_controls( )
		{
			GXCCtl = "CTLFUNATIPO_" + sGXsfl_71_idx;
			cmbavCtlfunatipo.Name = GXCCtl;
			cmbavCtlfunatipo.WebTags = "";
			cmbavCtlfunatipo.addItem("AN", "Alfanumérico", 0);
			cmbavCtlfunatipo.addItem("CH", "Si/No", 0);
			cmbavCtlfunatipo.addItem("FE", "Fecha", 0);
			cmbavCtlfunatipo.addItem("NU", "Numérico", 0);
			// The four addItem calls just above make ItemCount 4, so this check passes here. The
			// nested checks that follow are what guard the item lookup.
			if ( cmbavCtlfunatipo.ItemCount > 0 )
			{
				if ( AV40IndiceItem > 0 )
				{
					if ( AV22SDTMantDatPersAdicionales.Count >= AV40IndiceItem )
					{
						// Only fills a blank type on an existing item: AV40IndiceItem must be a 1-based
						// position within the collection (greater than 0 and at most Count). With
						// an empty collection or index 0 nothing is touched.
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV22SDTMantDatPersAdicionales.Item(AV40IndiceItem).gxTpr_Funatipo)) )
						{
							// Writes back into the collection item, not only the control, so the
							// row's data changes. Only a blank type (empty after RTrim) is
							// replaced, and a type already set stays as it is.
							AV22SDTMantDatPersAdicionales.Item(AV40IndiceItem).gxTpr_Funatipo = cmbavCtlfunatipo.getValidValue(AV22SDTMantDatPersAdicionales.Item(AV40IndiceItem).gxTpr_Funatipo);
						}
					}
				}
			}
			GXCCtl = "CTLFUNAMAYUSCULAS_" + sGXsfl_71_idx;
			chkavCtlfunamayusculas.Name = GXCCtl;
			chkavCtlfunamayusculas.WebTags = "";
			chkavCtlfunamayusculas.Caption = "Mayúsculas";
			// Sends the caption to the client as the TitleCaption property. The last argument is
			// the negation of bGXsfl_71_Refreshing, so it depends on whether the grid is being
			// refreshed.
			AssignProp("", false, chkavCtlfunamayusculas_Internalname, "TitleCaption", chkavCtlfunamayusculas.Caption, !bGXsfl_71_Refreshing);
			chkavCtlfunamayusculas.CheckedValue = "N";
			GXCCtl = "CTLFUNATABLA_" + sGXsfl_71_idx;
			cmbavCtlfunatabla.Name = GXCCtl;
			cmbavCtlfunatabla.WebTags = "";
			cmbavCtlfunatabla.addItem("C", "Cargo", 0);
			cmbavCtlfunatabla.addItem("F", "Funcionario", 0);
			// Follows the same rule as the type combo: the two items added just above make the
			// count positive. The table field of item AV40IndiceItem is filled only when it is
			// blank and the index lies within 1..Count.
			if ( cmbavCtlfunatabla.ItemCount > 0 )
			{
				if ( AV40IndiceItem > 0 )
				{
					if ( AV22SDTMantDatPersAdicionales.Count >= AV40IndiceItem )
					{
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV22SDTMantDatPersAdicionales.Item(AV40IndiceItem).gxTpr_Funatabla)) )
						{
							AV22SDTMantDatPersAdicionales.Item(AV40IndiceItem).gxTpr_Funatabla = cmbavCtlfunatabla.getValidValue(AV22SDTMantDatPersAdicionales.Item(AV40IndiceItem).gxTpr_Funatabla);
						}
					}
				}
			}
			GXCCtl = "CTLFUNAOBLIGATORIO_" + sGXsfl_71_idx;
			chkavCtlfunaobligatorio.Name = GXCCtl;
			chkavCtlfunaobligatorio.WebTags = "";
			chkavCtlfunaobligatorio.Caption = "Obligatorio";
			// Same caption push as for the uppercase checkbox, guarded by the same refreshing
			// flag.
			AssignProp("", false, chkavCtlfunaobligatorio_Internalname, "TitleCaption", chkavCtlfunaobligatorio.Caption, !bGXsfl_71_Refreshing);
			chkavCtlfunaobligatorio.CheckedValue = "N";
		}

		/// <summary>
		/// Maps each member to the id the client uses for that control. These ids must match the
		/// names used in InitializeDynEvents, such as ctrl:'TBAYUDA', ctrl:'GRID1' and
		/// fld:'vFUNAAYUDA'. Renaming one here without changing the other breaks the client binding
		/// for that event.
		/// </summary>
		protected void init_default_properties( )
		{
			divGroup2table_Internalname = "GROUP2TABLE";
			grpGroup2_Internalname = "GROUP2";
			lblTextblock1_Internalname = "TEXTBLOCK1";
			edtavFuntelef_Internalname = "vFUNTELEF";
			lblTextblock3_Internalname = "TEXTBLOCK3";
			edtavFuncelular_Internalname = "vFUNCELULAR";
			lblTextblock2_Internalname = "TEXTBLOCK2";
			edtavFunemail_Internalname = "vFUNEMAIL";
			lblTextblock6_Internalname = "TEXTBLOCK6";
			edtavFundomici1_Internalname = "vFUNDOMICI1";
			edtavFundomici2_Internalname = "vFUNDOMICI2";
			lblTextblock9_Internalname = "TEXTBLOCK9";
			edtavFunnrocalle_Internalname = "vFUNNROCALLE";
			lblTextblock10_Internalname = "TEXTBLOCK10";
			edtavFunnrodepto_Internalname = "vFUNNRODEPTO";
			lblTextblock7_Internalname = "TEXTBLOCK7";
			edtavFunlocalidad_Internalname = "vFUNLOCALIDAD";
			lblTextblock11_Internalname = "TEXTBLOCK11";
			edtavFundepto_Internalname = "vFUNDEPTO";
			lblTextblock12_Internalname = "TEXTBLOCK12";
			edtavFuncp_Internalname = "vFUNCP";
			divGroup3table_Internalname = "GROUP3TABLE";
			grpGroup3_Internalname = "GROUP3";
			// Grid column controls use bare names with no "v" prefix. For the combos and
			// checkboxes, init_web_controls adds the per-row suffix on top of these base names.
			edtavCtlfunaid_Internalname = "CTLFUNAID";
			edtavCtlfunadescripcion_Internalname = "CTLFUNADESCRIPCION";
			edtavCtlfunavalor_Internalname = "CTLFUNAVALOR";
			edtavCtlfunavalidacion_Internalname = "CTLFUNAVALIDACION";
			cmbavCtlfunatipo_Internalname = "CTLFUNATIPO";
			edtavCtlfunavalorant_Internalname = "CTLFUNAVALORANT";
			edtavCtlfunalongitud_Internalname = "CTLFUNALONGITUD";
			edtavCtlfunadecimales_Internalname = "CTLFUNADECIMALES";
			edtavCtlfunaayuda_Internalname = "CTLFUNAAYUDA";
			chkavCtlfunamayusculas_Internalname = "CTLFUNAMAYUSCULAS";
			cmbavCtlfunatabla_Internalname = "CTLFUNATABLA";
			chkavCtlfunaobligatorio_Internalname = "CTLFUNAOBLIGATORIO";
			edtavCtlfunavalinicializacion_Internalname = "CTLFUNAVALINICIALIZACION";
			lblTbayuda_Internalname = "TBAYUDA";
			edtavFunaayuda_Internalname = "vFUNAAYUDA";
			divTable5_Internalname = "TABLE5";
			divTable6_Internalname = "TABLE6";
			grpGroup1_Internalname = "GROUP1";
			divTableatradic_Internalname = "TABLEATRADIC";
			bttButton2_Internalname = "BUTTON2";
			bttButton1_Internalname = "BUTTON1";
			divTable2_Internalname = "TABLE2";
			divTable8_Internalname = "TABLE8";
			tblTable7_Internalname = "TABLE7";
			divMaintable_Internalname = "MAINTABLE";
			Form.Internalname = "FORM";
			subGrid1_Internalname = "GRID1";
		}

		/// <summary>
		/// Sets the theme first, then the control ids through init_default_properties, and then the
		/// default values. In a SPA request, JavaScript output is turned off at the start and back
		/// on at the end. Both calls sit under the same isSpaRequest test, so the pair stays
		/// balanced.
		/// </summary>
		public override void initialize_properties( )
		{
			context.SetDefaultTheme("FennovanCarmine");
			if ( context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
			init_default_properties( ) ;
			edtavCtlfunavalinicializacion_Jsonclick = "";
			chkavCtlfunaobligatorio.Caption = "";
			cmbavCtlfunatabla_Jsonclick = "";
			chkavCtlfunamayusculas.Caption = "";
			edtavCtlfunaayuda_Jsonclick = "";
			edtavCtlfunadecimales_Jsonclick = "";
			edtavCtlfunalongitud_Jsonclick = "";
			edtavCtlfunavalorant_Jsonclick = "";
			cmbavCtlfunatipo_Jsonclick = "";
			edtavCtlfunavalidacion_Jsonclick = "";
			edtavCtlfunavalor_Jsonclick = "";
			edtavCtlfunavalor_Visible = -1;
			edtavCtlfunavalor_Enabled = 1;
			edtavCtlfunadescripcion_Jsonclick = "";
			edtavCtlfunaid_Jsonclick = "";
			edtavFunaayuda_Enabled = 1;
			divTableatradic_Visible = 1;
			subGrid1_Allowcollapsing = 0;
			subGrid1_Allowhovering = -1;
			subGrid1_Allowselection = 1;
			// These zero values for the grid column controls do not last. The same members are set
			// to -1 further down in this method.
			edtavCtlfunavalinicializacion_Enabled = 0;
			chkavCtlfunaobligatorio.Enabled = 0;
			cmbavCtlfunatabla.Enabled = 0;
			chkavCtlfunamayusculas.Enabled = 0;
			edtavCtlfunaayuda_Enabled = 0;
			edtavCtlfunadecimales_Enabled = 0;
			edtavCtlfunalongitud_Enabled = 0;
			edtavCtlfunavalorant_Enabled = 0;
			cmbavCtlfunatipo.Enabled = 0;
			edtavCtlfunavalidacion_Enabled = 0;
			edtavCtlfunadescripcion_Enabled = 0;
			edtavCtlfunaid_Enabled = 0;
			subGrid1_Header = "";
			subGrid1_Class = "Grid";
			subGrid1_Backcolorstyle = 0;
			edtavFuncp_Jsonclick = "";
			edtavFuncp_Enabled = 1;
			edtavFundepto_Jsonclick = "";
			edtavFundepto_Enabled = 1;
			edtavFunlocalidad_Jsonclick = "";
			edtavFunlocalidad_Enabled = 1;
			edtavFunnrodepto_Jsonclick = "";
			edtavFunnrodepto_Enabled = 1;
			edtavFunnrocalle_Jsonclick = "";
			edtavFunnrocalle_Enabled = 1;
			edtavFundomici2_Jsonclick = "";
			edtavFundomici2_Enabled = 1;
			edtavFundomici1_Jsonclick = "";
			edtavFundomici1_Enabled = 1;
			edtavFunemail_Jsonclick = "";
			edtavFunemail_Enabled = 1;
			edtavFuncelular_Jsonclick = "";
			edtavFuncelular_Enabled = 1;
			edtavFuntelef_Jsonclick = "";
			edtavFuntelef_Enabled = 1;
			lblTbayuda_Caption = "Ayuda";
			subGrid1_Sortable = 0;
			// These later assignments override the zeros set above, so the values in effect when
			// the method ends are -1.
			edtavCtlfunavalinicializacion_Enabled = -1;
			chkavCtlfunaobligatorio.Enabled = -1;
			cmbavCtlfunatabla.Enabled = -1;
			chkavCtlfunamayusculas.Enabled = -1;
			edtavCtlfunaayuda_Enabled = -1;
			edtavCtlfunadecimales_Enabled = -1;
			edtavCtlfunalongitud_Enabled = -1;
			edtavCtlfunavalorant_Enabled = -1;
			cmbavCtlfunatipo.Enabled = -1;
			edtavCtlfunavalidacion_Enabled = -1;
			edtavCtlfunadescripcion_Enabled = -1;
			edtavCtlfunaid_Enabled = -1;
			Form.Headerrawhtml = "";
			Form.Background = "";
			Form.Textcolor = 0 ;
			Form.Backcolor = 16777215 ;
			// Caption of the form as shown to the user.
			Form.Caption = "Mantenimiento de datos personales";
			// The Rows value is sent as an input to REFRESH, ENTER and all four paging events.
			// Changing it here changes what those handlers receive.
			subGrid1_Rows = 10;
			// Sets how the message list is displayed by assigning display mode 1.
			context.GX_msglist.DisplayMode = 1;
			if ( context.isSpaRequest( ) )
			{
				enableJsOutput();
			}
		}

		/// <summary>
		/// Returning true declares that this page handles its events through ajax requests.
		/// </summary>
		public override bool SupportAjaxEvent()
		{
			return true ;
		}

		/// <summary>
		/// Returns "Warn" as the page's reply to a session timeout during an ajax call.
		/// </summary>
		public override string AjaxOnSessionTimeout( )
		{
			return "Warn" ;
		}

		/// <summary>
		/// Registers each event in two calls under the same key. The first opens the description
		/// with the handler and its inputs (iparms), and the second appends the outputs (oparms)
		/// and the closing brace. The two halves must stay in this order and use identical keys.
		/// Inputs marked hsh:true, namely vSDTGLOBAL and the vAUD* values, are flagged as hashed.
		/// </summary>
		public override void InitializeDynEvents( )
		{
			// REFRESH reads paging state, the attribute collection with its current row, the row
			// count and the hashed values. It returns no outputs.
			setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'GRID1_nFirstRecordOnPage'},{av:'GRID1_nEOF'},{av:'AV22SDTMantDatPersAdicionales',fld:'vSDTMANTDATPERSADICIONALES',grid:71,pic:''},{av:'nGXsfl_71_idx', ctrl: 'GRID', prop:'GridCurrRow', grid:71},{av:'nRC_GXsfl_71',ctrl:'GRID1',prop:'GridRC',grid:71},{av:'subGrid1_Rows',ctrl:'GRID1',prop:'Rows'},{av:'AV9SdtGlobal',fld:'vSDTGLOBAL',pic:'',hsh:true},{av:'AV31AudFunTelef',fld:'vAUDFUNTELEF',pic:'',hsh:true},{av:'AV26AudFunCelular',fld:'vAUDFUNCELULAR',pic:'',hsh:true},{av:'AV29AudFunDomici1',fld:'vAUDFUNDOMICI1',pic:'',hsh:true},{av:'AV35AudFunDomici2',fld:'vAUDFUNDOMICI2',pic:'',hsh:true},{av:'AV33AudFunNroCalle',fld:'vAUDFUNNROCALLE',pic:'',hsh:true},{av:'AV32AudFunNroDepto',fld:'vAUDFUNNRODEPTO',pic:'',hsh:true},{av:'AV34AudFunLocalidad',fld:'vAUDFUNLOCALIDAD',pic:'',hsh:true},{av:'AV28AudFunDepto',fld:'vAUDFUNDEPTO',pic:'',hsh:true},{av:'AV27AudFunCP',fld:'vAUDFUNCP',pic:'ZZZZZZZ9',hsh:true},{av:'AV30AudFunEmail',fld:'vAUDFUNEMAIL',pic:'',hsh:true}]");
			setEventMetadata("REFRESH",",oparms:[]}");
			// Activating a grid row runs E133M2 with the collection and the current row. It
			// returns the TBAYUDA caption and vFUNAAYUDA, so selecting a row updates the help
			// label and the help text.
			setEventMetadata("GRID1.ONLINEACTIVATE","{handler:'E133M2',iparms:[{av:'AV22SDTMantDatPersAdicionales',fld:'vSDTMANTDATPERSADICIONALES',grid:71,pic:''},{av:'nGXsfl_71_idx', ctrl: 'GRID', prop:'GridCurrRow', grid:71},{av:'GRID1_nFirstRecordOnPage'},{av:'nRC_GXsfl_71',ctrl:'GRID1',prop:'GridRC',grid:71}]");
			setEventMetadata("GRID1.ONLINEACTIVATE",",oparms:[{av:'lblTbayuda_Caption',ctrl:'TBAYUDA',prop:'Caption'},{av:'AV37FunAAyuda',fld:'vFUNAAYUDA',pic:''}]}");
			// ENTER runs E113M2. It reads the edited contact fields, the attribute collection and
			// the hashed vAUD* values, and writes back the contact fields, the collection, vMAL,
			// vTIPOCONTROL and vFUNFECULTACTDATPERS. A variable missing from these lists is
			// neither sent to nor returned from the handler.
			setEventMetadata("ENTER","{handler:'E113M2',iparms:[{av:'AV19FunTelef',fld:'vFUNTELEF',pic:''},{av:'AV5FunActEgr',fld:'vFUNACTEGR',pic:'@!'},{av:'AV24TipoControl',fld:'vTIPOCONTROL',pic:''},{av:'AV10FunCelular',fld:'vFUNCELULAR',pic:''},{av:'AV15FunEmail',fld:'vFUNEMAIL',pic:''},{av:'AV22SDTMantDatPersAdicionales',fld:'vSDTMANTDATPERSADICIONALES',grid:71,pic:''},{av:'nGXsfl_71_idx', ctrl: 'GRID', prop:'GridCurrRow', grid:71},{av:'GRID1_nFirstRecordOnPage'},{av:'nRC_GXsfl_71',ctrl:'GRID1',prop:'GridRC',grid:71},{av:'AV9SdtGlobal',fld:'vSDTGLOBAL',pic:'',hsh:true},{av:'AV11FunCP',fld:'vFUNCP',pic:'ZZZZZZZ9'},{av:'AV12FunDepto',fld:'vFUNDEPTO',pic:''},{av:'AV13FunDomici1',fld:'vFUNDOMICI1',pic:''},{av:'AV14FunDomici2',fld:'vFUNDOMICI2',pic:''},{av:'AV16FunLocalidad',fld:'vFUNLOCALIDAD',pic:''},{av:'AV17FunNroCalle',fld:'vFUNNROCALLE',pic:''},{av:'AV18FunNroDepto',fld:'vFUNNRODEPTO',pic:''},{av:'AV23SDTMantDatPersAdicionalesItem',fld:'vSDTMANTDATPERSADICIONALESITEM',pic:''},{av:'AV7FunAValor',fld:'vFUNAVALOR',pic:''},{av:'AV20mal',fld:'vMAL',pic:''},{av:'AV31AudFunTelef',fld:'vAUDFUNTELEF',pic:'',hsh:true},{av:'AV26AudFunCelular',fld:'vAUDFUNCELULAR',pic:'',hsh:true},{av:'AV29AudFunDomici1',fld:'vAUDFUNDOMICI1',pic:'',hsh:true},{av:'AV35AudFunDomici2',fld:'vAUDFUNDOMICI2',pic:'',hsh:true},{av:'AV33AudFunNroCalle',fld:'vAUDFUNNROCALLE',pic:'',hsh:true},{av:'AV32AudFunNroDepto',fld:'vAUDFUNNRODEPTO',pic:'',hsh:true},{av:'AV34AudFunLocalidad',fld:'vAUDFUNLOCALIDAD',pic:'',hsh:true},{av:'AV28AudFunDepto',fld:'vAUDFUNDEPTO',pic:'',hsh:true},{av:'AV27AudFunCP',fld:'vAUDFUNCP',pic:'ZZZZZZZ9',hsh:true},{av:'AV30AudFunEmail',fld:'vAUDFUNEMAIL',pic:'',hsh:true},{av:'GRID1_nEOF'},{av:'subGrid1_Rows',ctrl:'GRID1',prop:'Rows'}]");
			setEventMetadata("ENTER",",oparms:[{av:'AV20mal',fld:'vMAL',pic:''},{av:'AV24TipoControl',fld:'vTIPOCONTROL',pic:''},{av:'AV23SDTMantDatPersAdicionalesItem',fld:'vSDTMANTDATPERSADICIONALESITEM',pic:''},{av:'AV8FunFecUltActDatPers',fld:'vFUNFECULTACTDATPERS',pic:''},{av:'AV5FunActEgr',fld:'vFUNACTEGR',pic:'@!'},{av:'AV22SDTMantDatPersAdicionales',fld:'vSDTMANTDATPERSADICIONALES',grid:71,pic:''},{av:'nGXsfl_71_idx', ctrl: 'GRID', prop:'GridCurrRow', grid:71},{av:'GRID1_nFirstRecordOnPage'},{av:'nRC_GXsfl_71',ctrl:'GRID1',prop:'GridRC',grid:71},{av:'AV19FunTelef',fld:'vFUNTELEF',pic:''},{av:'AV18FunNroDepto',fld:'vFUNNRODEPTO',pic:''},{av:'AV17FunNroCalle',fld:'vFUNNROCALLE',pic:''},{av:'AV16FunLocalidad',fld:'vFUNLOCALIDAD',pic:''},{av:'AV15FunEmail',fld:'vFUNEMAIL',pic:''},{av:'AV14FunDomici2',fld:'vFUNDOMICI2',pic:''},{av:'AV13FunDomici1',fld:'vFUNDOMICI1',pic:''},{av:'AV12FunDepto',fld:'vFUNDEPTO',pic:''},{av:'AV11FunCP',fld:'vFUNCP',pic:'ZZZZZZZ9'},{av:'AV10FunCelular',fld:'vFUNCELULAR',pic:''},{av:'AV7FunAValor',fld:'vFUNAVALOR',pic:''}]}");
			// The four paging events share the same input list and return nothing; only their
			// handlers differ.
			setEventMetadata("GRID1_FIRSTPAGE","{handler:'subgrid1_firstpage',iparms:[{av:'GRID1_nFirstRecordOnPage'},{av:'GRID1_nEOF'},{av:'subGrid1_Rows',ctrl:'GRID1',prop:'Rows'},{av:'AV9SdtGlobal',fld:'vSDTGLOBAL',pic:'',hsh:true},{av:'AV31AudFunTelef',fld:'vAUDFUNTELEF',pic:'',hsh:true},{av:'AV26AudFunCelular',fld:'vAUDFUNCELULAR',pic:'',hsh:true},{av:'AV29AudFunDomici1',fld:'vAUDFUNDOMICI1',pic:'',hsh:true},{av:'AV35AudFunDomici2',fld:'vAUDFUNDOMICI2',pic:'',hsh:true},{av:'AV33AudFunNroCalle',fld:'vAUDFUNNROCALLE',pic:'',hsh:true},{av:'AV32AudFunNroDepto',fld:'vAUDFUNNRODEPTO',pic:'',hsh:true},{av:'AV34AudFunLocalidad',fld:'vAUDFUNLOCALIDAD',pic:'',hsh:true},{av:'AV28AudFunDepto',fld:'vAUDFUNDEPTO',pic:'',hsh:true},{av:'AV27AudFunCP',fld:'vAUDFUNCP',pic:'ZZZZZZZ9',hsh:true},{av:'AV30AudFunEmail',fld:'vAUDFUNEMAIL',pic:'',hsh:true},{av:'AV22SDTMantDatPersAdicionales',fld:'vSDTMANTDATPERSADICIONALES',grid:71,pic:''},{av:'nGXsfl_71_idx', ctrl: 'GRID', prop:'GridCurrRow', grid:71},{av:'nRC_GXsfl_71',ctrl:'GRID1',prop:'GridRC',grid:71}]");
			setEventMetadata("GRID1_FIRSTPAGE",",oparms:[]}");
			setEventMetadata("GRID1_PREVPAGE","{handler:'subgrid1_previouspage',iparms:[{av:'GRID1_nFirstRecordOnPage'},{av:'GRID1_nEOF'},{av:'subGrid1_Rows',ctrl:'GRID1',prop:'Rows'},{av:'AV9SdtGlobal',fld:'vSDTGLOBAL',pic:'',hsh:true},{av:'AV31AudFunTelef',fld:'vAUDFUNTELEF',pic:'',hsh:true},{av:'AV26AudFunCelular',fld:'vAUDFUNCELULAR',pic:'',hsh:true},{av:'AV29AudFunDomici1',fld:'vAUDFUNDOMICI1',pic:'',hsh:true},{av:'AV35AudFunDomici2',fld:'vAUDFUNDOMICI2',pic:'',hsh:true},{av:'AV33AudFunNroCalle',fld:'vAUDFUNNROCALLE',pic:'',hsh:true},{av:'AV32AudFunNroDepto',fld:'vAUDFUNNRODEPTO',pic:'',hsh:true},{av:'AV34AudFunLocalidad',fld:'vAUDFUNLOCALIDAD',pic:'',hsh:true},{av:'AV28AudFunDepto',fld:'vAUDFUNDEPTO',pic:'',hsh:true},{av:'AV27AudFunCP',fld:'vAUDFUNCP',pic:'ZZZZZZZ9',hsh:true},{av:'AV30AudFunEmail',fld:'vAUDFUNEMAIL',pic:'',hsh:true},{av:'AV22SDTMantDatPersAdicionales',fld:'vSDTMANTDATPERSADICIONALES',grid:71,pic:''},{av:'nGXsfl_71_idx', ctrl: 'GRID', prop:'GridCurrRow', grid:71},{av:'nRC_GXsfl_71',ctrl:'GRID1',prop:'GridRC',grid:71}]");
			setEventMetadata("GRID1_PREVPAGE",",oparms:[]}");
			setEventMetadata("GRID1_NEXTPAGE","{handler:'subgrid1_nextpage',iparms:[{av:'GRID1_nFirstRecordOnPage'},{av:'GRID1_nEOF'},{av:'subGrid1_Rows',ctrl:'GRID1',prop:'Rows'},{av:'AV9SdtGlobal',fld:'vSDTGLOBAL',pic:'',hsh:true},{av:'AV31AudFunTelef',fld:'vAUDFUNTELEF',pic:'',hsh:true},{av:'AV26AudFunCelular',fld:'vAUDFUNCELULAR',pic:'',hsh:true},{av:'AV29AudFunDomici1',fld:'vAUDFUNDOMICI1',pic:'',hsh:true},{av:'AV35AudFunDomici2',fld:'vAUDFUNDOMICI2',pic:'',hsh:true},{av:'AV33AudFunNroCalle',fld:'vAUDFUNNROCALLE',pic:'',hsh:true},{av:'AV32AudFunNroDepto',fld:'vAUDFUNNRODEPTO',pic:'',hsh:true},{av:'AV34AudFunLocalidad',fld:'vAUDFUNLOCALIDAD',pic:'',hsh:true},{av:'AV28AudFunDepto',fld:'vAUDFUNDEPTO',pic:'',hsh:true},{av:'AV27AudFunCP',fld:'vAUDFUNCP',pic:'ZZZZZZZ9',hsh:true},{av:'AV30AudFunEmail',fld:'vAUDFUNEMAIL',pic:'',hsh:true},{av:'AV22SDTMantDatPersAdicionales',fld:'vSDTMANTDATPERSADICIONALES',grid:71,pic:''},{av:'nGXsfl_71_idx', ctrl: 'GRID', prop:'GridCurrRow', grid:71},{av:'nRC_GXsfl_71',ctrl:'GRID1',prop:'GridRC',grid:71}]");
			setEventMetadata("GRID1_NEXTPAGE",",oparms:[]}");
			setEventMetadata("GRID1_LASTPAGE","{handler:'subgrid1_lastpage',iparms:[{av:'GRID1_nFirstRecordOnPage'},{av:'GRID1_nEOF'},{av:'subGrid1_Rows',ctrl:'GRID1',prop:'Rows'},{av:'AV9SdtGlobal',fld:'vSDTGLOBAL',pic:'',hsh:true},{av:'AV31AudFunTelef',fld:'vAUDFUNTELEF',pic:'',hsh:true},{av:'AV26AudFunCelular',fld:'vAUDFUNCELULAR',pic:'',hsh:true},{av:'AV29AudFunDomici1',fld:'vAUDFUNDOMICI1',pic:'',hsh:true},{av:'AV35AudFunDomici2',fld:'vAUDFUNDOMICI2',pic:'',hsh:true},{av:'AV33AudFunNroCalle',fld:'vAUDFUNNROCALLE',pic:'',hsh:true},{av:'AV32AudFunNroDepto',fld:'vAUDFUNNRODEPTO',pic:'',hsh:true},{av:'AV34AudFunLocalidad',fld:'vAUDFUNLOCALIDAD',pic:'',hsh:true},{av:'AV28AudFunDepto',fld:'vAUDFUNDEPTO',pic:'',hsh:true},{av:'AV27AudFunCP',fld:'vAUDFUNCP',pic:'ZZZZZZZ9',hsh:true},{av:'AV30AudFunEmail',fld:'vAUDFUNEMAIL',pic:'',hsh:true},{av:'AV22SDTMantDatPersAdicionales',fld:'vSDTMANTDATPERSADICIONALES',grid:71,pic:''},{av:'nGXsfl_71_idx', ctrl: 'GRID', prop:'GridCurrRow', grid:71},{av:'nRC_GXsfl_71',ctrl:'GRID1',prop:'GridRC',grid:71}]");
			setEventMetadata("GRID1_LASTPAGE",",oparms:[]}");
			// The NULL event names Validv_Gxv14 as its handler, with empty input and output lists.
			setEventMetadata("NULL","{handler:'Validv_Gxv14',iparms:[]");
			setEventMetadata("NULL",",oparms:[]}");
		}

		/// <summary>
		/// Flushes buffered output before closing cursors. Connections are closed only when IsMain
		/// is true, and otherwise they stay open.
		/// </summary>
		public override void cleanup( )
		{
			flushBuffer();
			CloseOpenCursors();
			if ( IsMain )
			{
              context.CloseConnections();
			}
		}

		/// <summary>
		/// Has an empty body, so the call from cleanup does nothing for this page.
		/// </summary>
		protected void CloseOpenCursors( )
		{
		}

	}
}
