/*
 * The rest of the personal-data page: its fields, constructors, request entry, grid plumbing and the
 * HTML that it renders. Each request loads the employee (Start), reads the posted values, runs the
 * posted event and answers with the whole page again.
 */
using System;
using System.Text;
using System.Web;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public partial class mantdatpersonales : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		public mantdatpersonales( )
		{
		}

		/// <summary>
		/// The caller's context is cast to GxContext, so passing any other IGxContext
		/// implementation throws InvalidCastException here.
		/// </summary>
		public mantdatpersonales( IGxContext context )
		{
			this.context = (GxContext)context;
			IsMain = false;
		}

		public override void webExecute( )
		{
			// initialize must run first because the grid refresh below reads
			// AV22SDTMantDatPersAdicionales and AV9SdtGlobal, which initialize creates new for
			// every request.
			initialize( ) ;
			initialize_properties( ) ;
			InitializeDynEvents( ) ;
			STRUP3M0( ) ;
			// An event is dispatched only for a POST and only while wbErr is false. A GET, or a
			// POST after wbErr is set, goes straight to the refresh and rendering. The event's
			// name is read from the posted _EventName field.
			if ( ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 ) && ! wbErr )
			{
				DispatchEvent( cgiGet( "_EventName")) ;
			}
			// The grid is rebuilt after any event, so the rows reflect what the event changed. It
			// also runs before RenderForm, which appends the Grid1Container this refresh fills.
			gxgrGrid1_refresh( subGrid1_Rows, AV9SdtGlobal, AV31AudFunTelef, AV26AudFunCelular, AV29AudFunDomici1, AV35AudFunDomici2, AV33AudFunNroCalle, AV32AudFunNroDepto, AV34AudFunLocalidad, AV28AudFunDepto, AV27AudFunCP, AV30AudFunEmail) ;
			SendPage( RenderForm( )) ;
			cleanup( ) ;
		}

		protected void initialize( )
		{
			pr_default = new DataStoreProvider( context);
			AV9SdtGlobal = new SdtsdtGlobal( context);
			AV22SDTMantDatPersAdicionales = new GXBaseCollection<SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem>( context);
			// This is a separate, empty item object, not one taken from the collection.
			AV23SDTMantDatPersAdicionalesItem = new SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem( context);
			cmbavCtlfunatipo = new GXCombobox( );
			cmbavCtlfunatabla = new GXCombobox( );
			chkavCtlfunamayusculas = new GXCheckbox( );
			chkavCtlfunaobligatorio = new GXCheckbox( );
		}

		protected short subgrid1_firstpage( )
		{
			return (short)(subgrid1_gotopage( 0 )) ;
		}

		/// <summary>
		/// Moves one page on, unless the last record is already on this page (GRID1_nEOF 1).
		/// </summary>
		protected short subgrid1_nextpage( )
		{
			// Example with 10 rows per page: from offset 20 with GRID1_nEOF 0, the page moves to
			// offset 30. With 0 rows per page the offset never moves.
			if ( GRID1_nEOF == 0 )
			{
				GRID1_nFirstRecordOnPage = GRID1_nFirstRecordOnPage+subGrid1_fnc_Recordsperpage( );
			}
			// The offset is written back as a hidden field of up to 15 digits even when it did not
			// move, so the form keeps carrying it.
			GxWebStd.gx_hidden_field( context, "GRID1_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( GRID1_nFirstRecordOnPage, 15, 0, ".", "")));
			if ( isFullAjaxMode( ) )
			{
				gxgrGrid1_refresh( subGrid1_Rows, AV9SdtGlobal, AV31AudFunTelef, AV26AudFunCelular, AV29AudFunDomici1, AV35AudFunDomici2, AV33AudFunNroCalle, AV32AudFunNroDepto, AV34AudFunLocalidad, AV28AudFunDepto, AV27AudFunCP, AV30AudFunEmail) ;
			}
			send_integrity_footer_hashes( ) ;
			// Returns 0 when the page moved and 2 when it was already the last page.
			return (short)(((GRID1_nEOF==0) ? 0 : 2)) ;
		}

		/// <summary>
		/// Moves one page back; from the first page it stays there.
		/// </summary>
		protected short subgrid1_previouspage( )
		{
			// Example with 10 rows per page: offset 25 goes to 15, while offset 5 or 0 returns 2
			// at once and writes nothing. With 0 rows per page the test always passes and the
			// offset stays where it is.
			if ( GRID1_nFirstRecordOnPage >= subGrid1_fnc_Recordsperpage( ) )
			{
				GRID1_nFirstRecordOnPage = GRID1_nFirstRecordOnPage-subGrid1_fnc_Recordsperpage( );
			}
			else
			{
				return 2 ;
			}
			GxWebStd.gx_hidden_field( context, "GRID1_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( GRID1_nFirstRecordOnPage, 15, 0, ".", "")));
			if ( isFullAjaxMode( ) )
			{
				gxgrGrid1_refresh( subGrid1_Rows, AV9SdtGlobal, AV31AudFunTelef, AV26AudFunCelular, AV29AudFunDomici1, AV35AudFunDomici2, AV33AudFunNroCalle, AV32AudFunNroDepto, AV34AudFunLocalidad, AV28AudFunDepto, AV27AudFunCP, AV30AudFunEmail) ;
			}
			send_integrity_footer_hashes( ) ;
			return 0 ;
		}

		/// <summary>
		/// Loads the rows of the current page into the grid, from the first record on.
		/// </summary>
		protected void gxgrGrid1_refresh( int subGrid1_Rows ,
										  SdtsdtGlobal AV9SdtGlobal ,
										  string AV31AudFunTelef ,
										  string AV26AudFunCelular ,
										  string AV29AudFunDomici1 ,
										  string AV35AudFunDomici2 ,
										  string AV33AudFunNroCalle ,
										  string AV32AudFunNroDepto ,
										  string AV34AudFunLocalidad ,
										  string AV28AudFunDepto ,
										  int AV27AudFunCP ,
										  string AV30AudFunEmail )
		{
			// The parameters share the fields' names, so this. is what stores them. Each shown
			// call passes the page's own fields back in.
			this.subGrid1_Rows = subGrid1_Rows;
			this.AV9SdtGlobal = AV9SdtGlobal;
			this.AV31AudFunTelef = AV31AudFunTelef;
			this.AV26AudFunCelular = AV26AudFunCelular;
			this.AV29AudFunDomici1 = AV29AudFunDomici1;
			this.AV35AudFunDomici2 = AV35AudFunDomici2;
			this.AV33AudFunNroCalle = AV33AudFunNroCalle;
			this.AV32AudFunNroDepto = AV32AudFunNroDepto;
			this.AV34AudFunLocalidad = AV34AudFunLocalidad;
			this.AV28AudFunDepto = AV28AudFunDepto;
			this.AV27AudFunCP = AV27AudFunCP;
			this.AV30AudFunEmail = AV30AudFunEmail;
			// The flag is true only while the rows are being rebuilt, and is cleared at the end of
			// this method.
			bGXsfl_71_Refreshing = true;
			// Both the builder and the row index start fresh. sendrow_712 increments the index
			// before naming a row, so the first row gets index 1 and the suffix "0001".
			Grid1Container = new StringBuilder( );
			nGXsfl_71_idx = 0;
			GRID1_nCurrentRecord = 0;
			E143M2 ();
			// Takes the index sendrow_712 left after E143M2 as the row count: 10 rows written give
			// 10.
			nRC_GXsfl_71 = nGXsfl_71_idx;
			GxWebStd.gx_hidden_field( context, "nRC_GXsfl_71", StringUtil.LTrim( StringUtil.NToC( nRC_GXsfl_71, 8, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "GRID1_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( GRID1_nFirstRecordOnPage, 15, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "GRID1_nEOF", StringUtil.LTrim( StringUtil.NToC( GRID1_nEOF, 1, 0, ".", "")));
			// The whole collection goes out as XML in a hidden field, not just the page shown, so
			// nothing is lost from rows on other pages.
			GxWebStd.gx_hidden_field( context, "vSDTMANTDATPERSADICIONALES", AV22SDTMantDatPersAdicionales.ToXml( false, true, "SDTMantDatPersAdicionales", ""));
			// Written after the rows, so the token covers the globals as they stand at the end of
			// the refresh.
			send_integrity_footer_hashes( ) ;
			bGXsfl_71_Refreshing = false;
		}

		protected void SubsflControlProps_712( )
		{
			// Names the controls after the row being written.
			SubsflControlProps_row712( sGXsfl_71_idx) ;
		}

		protected void SubsflControlProps_fel_712( )
		{
			// Uses the same naming, but from the separate index sGXsfl_71_fel_idx instead of the
			// row being written.
			SubsflControlProps_row712( sGXsfl_71_fel_idx) ;
		}

		/// <summary>
		/// Names the grid's controls for one row by suffixing the row's 4-digit index.
		/// </summary>
		void SubsflControlProps_row712( string sRowIdx )
		{
			edtavCtlfunaid_Internalname = "CTLFUNAID_"+sRowIdx;
			edtavCtlfunadescripcion_Internalname = "CTLFUNADESCRIPCION_"+sRowIdx;
			edtavCtlfunavalor_Internalname = "CTLFUNAVALOR_"+sRowIdx;
			edtavCtlfunavalidacion_Internalname = "CTLFUNAVALIDACION_"+sRowIdx;
			cmbavCtlfunatipo_Internalname = "CTLFUNATIPO_"+sRowIdx;
			edtavCtlfunavalorant_Internalname = "CTLFUNAVALORANT_"+sRowIdx;
			edtavCtlfunalongitud_Internalname = "CTLFUNALONGITUD_"+sRowIdx;
			edtavCtlfunadecimales_Internalname = "CTLFUNADECIMALES_"+sRowIdx;
			edtavCtlfunaayuda_Internalname = "CTLFUNAAYUDA_"+sRowIdx;
			chkavCtlfunamayusculas_Internalname = "CTLFUNAMAYUSCULAS_"+sRowIdx;
			cmbavCtlfunatabla_Internalname = "CTLFUNATABLA_"+sRowIdx;
			chkavCtlfunaobligatorio_Internalname = "CTLFUNAOBLIGATORIO_"+sRowIdx;
			edtavCtlfunavalinicializacion_Internalname = "CTLFUNAVALINICIALIZACION_"+sRowIdx;
		}

		/// <summary>
		/// Writes the current item as the next grid row: a choice that picks the row, the
		/// description read-only and the value to edit.
		/// </summary>
		protected void sendrow_712( )
		{
			nGXsfl_71_idx = nGXsfl_71_idx+1;
			// Example: the 7th row gets the suffix "0007", so its value box is named
			// CTLFUNAVALOR_0007.
			sGXsfl_71_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_71_idx, 4, 0), 4, "0");
			SubsflControlProps_712( ) ;
			init_web_controls( ) ;
			// Writes the collection's current item. This method never moves the position, so two
			// calls without moving it write the same item twice.
			SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem item = (SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem)AV22SDTMantDatPersAdicionales.CurrentItem;
			Grid1Row = new StringBuilder( );
			// All rows share one radio name, so only one row can be chosen. The choice's value is
			// the row number without padding, e.g. 7 rather than "0007".
			Grid1Row.Append( "<tr><td><input type=\"radio\" name=\"" + subGrid1_Internalname + "_ROW\" value=\"" + StringUtil.LTrimStr( nGXsfl_71_idx, 4, 0) + "\"></td>");
			Grid1Row.Append( "<td>" + GxWebStd.gx_single_line_edit( edtavCtlfunadescripcion_Internalname, item.gxTpr_Funadescripcion, 0) + "</td>");
			// Whether the value can be edited follows edtavCtlfunavalor_Enabled, the same for
			// every row.
			Grid1Row.Append( "<td>" + GxWebStd.gx_single_line_edit( edtavCtlfunavalor_Internalname, item.gxTpr_Funavalor, edtavCtlfunavalor_Enabled) + "</td></tr>");
			Grid1Container.Append( Grid1Row);
		}

		protected int subGrid1_fnc_Recordsperpage( )
		{
			// The page size is the step used by both paging methods.
			return subGrid1_Rows ;
		}

		protected int subGrid1_fnc_Recordcount( )
		{
			// Counts every item in the collection, not just the rows on the current page.
			return AV22SDTMantDatPersAdicionales.Count ;
		}

		protected void send_integrity_footer_hashes( )
		{
			// The token is built from AV9SdtGlobal's XML at the moment of the call. If the globals
			// change after the last call, the token sent still describes the older value.
			GxWebStd.gx_hidden_field( context, "gxhash_vSDTGLOBAL", GetSecureSignedToken( "", AV9SdtGlobal.ToXml( false, true, "sdtGlobal", ""), context));
		}

		/// <summary>
		/// The grid shows neither the type and table combos nor the check boxes, so no shown value
		/// needs to be brought in line with them.
		/// </summary>
		protected void fix_multi_value_controls( )
		{
		}

		/// <summary>
		/// No control of this page loads its items from the data, so a GET has nothing to load.
		/// </summary>
		protected void dynload_actions( )
		{
		}

		/// <summary>
		/// Builds the page body in one pass: the contact fields first, then the extra-attributes
		/// grid only when it is shown, then the confirm and cancel controls. The grid part is
		/// Grid1Container as last filled by gxgrGrid1_refresh.
		/// </summary>
		string RenderForm( )
		{
			StringBuilder html = new StringBuilder( );
			html.Append( "<table id=\"" + divGroup2table_Internalname + "\">");
			RenderField( html, lblTextblock1_Internalname, "Teléfono", GxWebStd.gx_single_line_edit( edtavFuntelef_Internalname, AV19FunTelef, edtavFuntelef_Enabled));
			RenderField( html, lblTextblock3_Internalname, "Celular", GxWebStd.gx_single_line_edit( edtavFuncelular_Internalname, AV10FunCelular, edtavFuncelular_Enabled));
			RenderField( html, lblTextblock2_Internalname, "Correo-e", GxWebStd.gx_single_line_edit( edtavFunemail_Internalname, AV15FunEmail, edtavFunemail_Enabled));
			// The street takes two edits side by side in one row: AV13FunDomici1, then
			// AV14FunDomici2.
			RenderField( html, lblTextblock6_Internalname, "Domicilio-calle", GxWebStd.gx_single_line_edit( edtavFundomici1_Internalname, AV13FunDomici1, edtavFundomici1_Enabled) + " " + GxWebStd.gx_single_line_edit( edtavFundomici2_Internalname, AV14FunDomici2, edtavFundomici2_Enabled));
			RenderField( html, lblTextblock9_Internalname, "Domicilio-nº puerta", GxWebStd.gx_single_line_edit( edtavFunnrocalle_Internalname, AV17FunNroCalle, edtavFunnrocalle_Enabled));
			RenderField( html, lblTextblock10_Internalname, "Domicilio-apto", GxWebStd.gx_single_line_edit( edtavFunnrodepto_Internalname, AV18FunNroDepto, edtavFunnrodepto_Enabled));
			RenderField( html, lblTextblock7_Internalname, "Domicilio-localidad", GxWebStd.gx_single_line_edit( edtavFunlocalidad_Internalname, AV16FunLocalidad, edtavFunlocalidad_Enabled));
			RenderField( html, lblTextblock11_Internalname, "Domicilio-departamento", GxWebStd.gx_single_line_edit( edtavFundepto_Internalname, AV12FunDepto, edtavFundepto_Enabled));
			// The postal code, an int, is printed as text of up to 8 digits with no leading
			// blanks.
			RenderField( html, lblTextblock12_Internalname, "Domicilio-código postal", GxWebStd.gx_single_line_edit( edtavFuncp_Internalname, StringUtil.LTrimStr( AV11FunCP, 8, 0), edtavFuncp_Enabled));
			html.Append( "</table>");
			// Any nonzero value shows the grid, its paging buttons and the help box; 0 leaves all
			// of them out.
			if ( divTableatradic_Visible != 0 )
			{
				html.Append( "<div id=\"" + divTableatradic_Internalname + "\"><table id=\"" + subGrid1_Internalname + "\" class=\"" + subGrid1_Class + "\">");
				html.Append( Grid1Container);
				html.Append( "</table>");
				html.Append( GxWebStd.gx_button_ctrl( "GRID1_ONLINEACTIVATE", "Ayuda", "GRID1.ONLINEACTIVATE"));
				html.Append( GxWebStd.gx_button_ctrl( "GRID1_FIRSTPAGE", "|<", "GRID1_FIRSTPAGE"));
				html.Append( GxWebStd.gx_button_ctrl( "GRID1_PREVPAGE", "<", "GRID1_PREVPAGE"));
				html.Append( GxWebStd.gx_button_ctrl( "GRID1_NEXTPAGE", ">", "GRID1_NEXTPAGE"));
				html.Append( GxWebStd.gx_button_ctrl( "GRID1_LASTPAGE", ">|", "GRID1_LASTPAGE"));
				html.Append( "<p>" + GxWebStd.gx_label_ctrl( lblTbayuda_Internalname, lblTbayuda_Caption) + "</p>");
				// The help box shows AV37FunAAyuda, which is one value for the whole page, not one
				// per row.
				html.Append( "<p>" + GxWebStd.gx_single_line_edit( edtavFunaayuda_Internalname, AV37FunAAyuda, edtavFunaayuda_Enabled) + "</p></div>");
			}
			// Confirmar raises ENTER. Cancelar is a plain link to genteag1.aspx, so it leaves the
			// page without posting anything.
			html.Append( "<p>" + GxWebStd.gx_button_ctrl( bttButton1_Internalname, "Confirmar", "ENTER"));
			html.Append( " <a id=\"" + bttButton2_Internalname + "\" href=\"" + formatLink("genteag1.aspx") + "\">Cancelar</a></p>");
			return html.ToString( ) ;
		}

		/// <summary>
		/// Writes one two-cell table row: the label first, then the controls. The controls arrive
		/// as ready-made HTML.
		/// </summary>
		static void RenderField( StringBuilder html ,
								 string labelName ,
								 string label ,
								 string controls )
		{
			html.Append( "<tr><td>" + GxWebStd.gx_label_ctrl( labelName, label) + "</td><td>" + controls + "</td></tr>");
		}

		/// <summary>
		/// 0 while records remain past the current page; nextpage stops moving the page once it is
		/// nonzero.
		/// </summary>
		private short GRID1_nEOF ;
		private short subGrid1_Islastpage ;
		private short gxcookieaux ;
		private short GXt_int2 ;
		private int nRC_GXsfl_71 ;
		/// <summary>
		/// These start at 1, but gxgrGrid1_refresh sets the row index to 0 before any row is
		/// written.
		/// </summary>
		private int nGXsfl_71_idx=1 ;
		private int nGXsfl_71_fel_idx=1 ;
		private int nGXsfl_71_bak_idx=1 ;
		/// <summary>
		/// The number of rows per page, which is also the step of both paging methods.
		/// </summary>
		private int subGrid1_Rows ;
		private int subGrid1_Allowcollapsing ;
		private int subGrid1_Allowhovering ;
		private int subGrid1_Allowselection ;
		private int subGrid1_Backcolorstyle ;
		private int subGrid1_Sortable ;
		private int wbStart ;
		private int AV11FunCP ;
		private int AV27AudFunCP ;
		private int AV40IndiceItem ;
		private int AV54IndiceValidacion ;
		private int AV56IndiceAuditoria ;
		/// <summary>
		/// A nonzero value shows the extra-attributes section.
		/// </summary>
		private int divTableatradic_Visible ;
		private int edtavCtlfunaid_Enabled ;
		private int edtavCtlfunadescripcion_Enabled ;
		private int edtavCtlfunavalor_Enabled ;
		private int edtavCtlfunavalor_Visible ;
		private int edtavCtlfunavalidacion_Enabled ;
		private int edtavCtlfunavalorant_Enabled ;
		private int edtavCtlfunalongitud_Enabled ;
		private int edtavCtlfunadecimales_Enabled ;
		private int edtavCtlfunaayuda_Enabled ;
		private int edtavCtlfunavalinicializacion_Enabled ;
		private int edtavFunaayuda_Enabled ;
		private int edtavFuntelef_Enabled ;
		private int edtavFuncelular_Enabled ;
		private int edtavFunemail_Enabled ;
		private int edtavFundomici1_Enabled ;
		private int edtavFundomici2_Enabled ;
		private int edtavFunnrocalle_Enabled ;
		private int edtavFunnrodepto_Enabled ;
		private int edtavFunlocalidad_Enabled ;
		private int edtavFundepto_Enabled ;
		private int edtavFuncp_Enabled ;
		/// <summary>
		/// The zero-based offset of the page's first record. previouspage never takes it below 0.
		/// </summary>
		private long GRID1_nFirstRecordOnPage ;
		private long GRID1_nCurrentRecord ;
		private long GRID1_nRecordCount ;
		private decimal AV6FunAValN ;
		/// <summary>
		/// The four-digit, zero-padded forms of the row indexes, used as suffixes in control names.
		/// </summary>
		private string sGXsfl_71_idx="0001" ;
		private string sGXsfl_71_fel_idx="0001" ;
		private string GXKey ;
		private string GXEncryptionTmp ;
		private string GXCCtl ;
		private string GX_FocusControl ;
		private string Gx_msg ;
		private string AV5FunActEgr ;
		private string AV7FunAValor ;
		private string AV10FunCelular ;
		private string AV12FunDepto ;
		private string AV13FunDomici1 ;
		private string AV14FunDomici2 ;
		private string AV15FunEmail ;
		private string AV16FunLocalidad ;
		private string AV17FunNroCalle ;
		private string AV18FunNroDepto ;
		private string AV19FunTelef ;
		private string AV20mal ;
		private string AV21msgAvisos ;
		private string AV24TipoControl ;
		private string AV26AudFunCelular ;
		private string AV28AudFunDepto ;
		private string AV29AudFunDomici1 ;
		private string AV30AudFunEmail ;
		private string AV31AudFunTelef ;
		private string AV32AudFunNroDepto ;
		private string AV33AudFunNroCalle ;
		private string AV34AudFunLocalidad ;
		private string AV35AudFunDomici2 ;
		private string AV36Auditoria ;
		private string AV37FunAAyuda ;
		private string lblTbayuda_Caption ;
		private string subGrid1_Header ;
		private string subGrid1_Class ;
		private string subGrid1_Internalname ;
		private string divGroup2table_Internalname ;
		private string grpGroup2_Internalname ;
		private string lblTextblock1_Internalname ;
		private string edtavFuntelef_Internalname ;
		private string edtavFuntelef_Jsonclick ;
		private string lblTextblock3_Internalname ;
		private string edtavFuncelular_Internalname ;
		private string edtavFuncelular_Jsonclick ;
		private string lblTextblock2_Internalname ;
		private string edtavFunemail_Internalname ;
		private string edtavFunemail_Jsonclick ;
		private string lblTextblock6_Internalname ;
		private string edtavFundomici1_Internalname ;
		private string edtavFundomici1_Jsonclick ;
		private string edtavFundomici2_Internalname ;
		private string edtavFundomici2_Jsonclick ;
		private string lblTextblock9_Internalname ;
		private string edtavFunnrocalle_Internalname ;
		private string edtavFunnrocalle_Jsonclick ;
		private string lblTextblock10_Internalname ;
		private string edtavFunnrodepto_Internalname ;
		private string edtavFunnrodepto_Jsonclick ;
		private string lblTextblock7_Internalname ;
		private string edtavFunlocalidad_Internalname ;
		private string edtavFunlocalidad_Jsonclick ;
		private string lblTextblock11_Internalname ;
		private string edtavFundepto_Internalname ;
		private string edtavFundepto_Jsonclick ;
		private string lblTextblock12_Internalname ;
		private string edtavFuncp_Internalname ;
		private string edtavFuncp_Jsonclick ;
		private string divGroup3table_Internalname ;
		private string grpGroup3_Internalname ;
		private string edtavCtlfunaid_Internalname ;
		private string edtavCtlfunaid_Jsonclick ;
		private string edtavCtlfunadescripcion_Internalname ;
		private string edtavCtlfunadescripcion_Jsonclick ;
		private string edtavCtlfunavalor_Internalname ;
		private string edtavCtlfunavalor_Jsonclick ;
		private string edtavCtlfunavalidacion_Internalname ;
		private string edtavCtlfunavalidacion_Jsonclick ;
		private string cmbavCtlfunatipo_Internalname ;
		private string cmbavCtlfunatipo_Jsonclick ;
		private string edtavCtlfunavalorant_Internalname ;
		private string edtavCtlfunavalorant_Jsonclick ;
		private string edtavCtlfunalongitud_Internalname ;
		private string edtavCtlfunalongitud_Jsonclick ;
		private string edtavCtlfunadecimales_Internalname ;
		private string edtavCtlfunadecimales_Jsonclick ;
		private string edtavCtlfunaayuda_Internalname ;
		private string edtavCtlfunaayuda_Jsonclick ;
		private string chkavCtlfunamayusculas_Internalname ;
		private string cmbavCtlfunatabla_Internalname ;
		private string cmbavCtlfunatabla_Jsonclick ;
		private string chkavCtlfunaobligatorio_Internalname ;
		private string edtavCtlfunavalinicializacion_Internalname ;
		private string edtavCtlfunavalinicializacion_Jsonclick ;
		private string lblTbayuda_Internalname ;
		private string edtavFunaayuda_Internalname ;
		private string divTable5_Internalname ;
		private string divTable6_Internalname ;
		private string grpGroup1_Internalname ;
		private string divTableatradic_Internalname ;
		private string bttButton2_Internalname ;
		private string bttButton1_Internalname ;
		private string divTable2_Internalname ;
		private string divTable8_Internalname ;
		private string tblTable7_Internalname ;
		private string divMaintable_Internalname ;
		private DateTime AV8FunFecUltActDatPers ;
		private DateTime AV25fechaAux ;
		private bool wbErr ;
		private bool returnInSub ;
		private bool gx_BV71 ;
		private bool bGXsfl_71_Refreshing=false ;
		private StringBuilder Grid1Container ;
		private StringBuilder Grid1Row ;
		private GXCombobox cmbavCtlfunatipo ;
		private GXCombobox cmbavCtlfunatabla ;
		private GXCheckbox chkavCtlfunamayusculas ;
		private GXCheckbox chkavCtlfunaobligatorio ;
		/// <summary>
		/// The items of the extra-attributes grid. They travel between posts as XML in
		/// vSDTMANTDATPERSADICIONALES.
		/// </summary>
		private GXBaseCollection<SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem> AV22SDTMantDatPersAdicionales ;
		private SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem AV23SDTMantDatPersAdicionalesItem ;
		/// <summary>
		/// The signed-in employee's globals; the gxhash_vSDTGLOBAL token is built from their XML.
		/// </summary>
		private SdtsdtGlobal AV9SdtGlobal ;
		private IDataStoreProvider pr_default ;
	}
}
