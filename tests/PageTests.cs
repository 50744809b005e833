/*
 * Drives mantdatpersonales.aspx through HTTP as a browser would. Each test reloads the sample
 * data, signs in through genteag1 and then works the form by posting back every text and hidden
 * field with an event name and a few changed values. Assertions read the decoded HTML, the
 * posted-back fields, or the database directly through Stored. SECURITY_URL and SECURITY_ROOT must
 * be set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using GeneXus.Data.NTier;
using Xunit;

/// <summary>The pages through real HTTP requests to the host that run.sh starts at SECURITY_URL.</summary>
public class PageTests
{
	class Browser
	{
		/// <summary>
		/// The cookie container carries the session cookie, so the sign-in made by genteag1 reaches
		/// the page.
		/// </summary>
		readonly HttpClient client = new HttpClient( new HttpClientHandler { CookieContainer = new CookieContainer( ) } ) { BaseAddress = new Uri( Environment.GetEnvironmentVariable( "SECURITY_URL" ) ) };
		public HttpResponseMessage Response;
		public string Html;

		public string Get( string address )
		{
			Response = client.GetAsync( address ).Result;
			// The HTML is decoded, so accented text and entities compare as plain text.
			return Html = WebUtility.HtmlDecode( Response.Content.ReadAsStringAsync( ).Result );
		}

		/// <summary>The text and hidden fields of the page, as the form posts them.</summary>
		public Dictionary<string, string> Fields( )
		{
			// The pattern needs type, then name, then value in that order on each input.
			// ToDictionary throws if a name repeats.
			return Regex.Matches( Html, "<input type=\"(?:text|hidden)\"[^>]*? name=\"([^\"]*)\" value=\"([^\"]*)\"" ).Cast<Match>( ).ToDictionary( m => m.Groups[1].Value, m => m.Groups[2].Value );
		}

		/// <summary>Posts the form with the event and the fields changed as name, value, name, value, ….</summary>
		public string Post( string eventName, params string[] changes )
		{
			Dictionary<string, string> fields = Fields( );
			// Every field goes back because the page keeps its state, such as
			// GRID1_nFirstRecordOnPage, in these fields. changes must hold an even count, since
			// changes[i + 1] is read for each name.
			fields["_EventName"] = eventName;
			for ( int i = 0; i < changes.Length; i += 2 )
				fields[changes[i]] = changes[i + 1];
			Response = client.PostAsync( "mantdatpersonales.aspx", new FormUrlEncodedContent( fields ) ).Result;
			return Html = WebUtility.HtmlDecode( Response.Content.ReadAsStringAsync( ).Result );
		}
	}

	static Browser Opened( int funid )
	{
		// The sample rows are reloaded first, so saves made by earlier tests don't change what
		// this test sees.
		PersonalDataProceduresTests.SampleSignedIn( funid );
		Browser browser = new Browser( );
		browser.Get( "genteag1.aspx?funid=" + funid );
		browser.Get( "mantdatpersonales.aspx" );
		return browser;
	}

	static object Stored( string sql )
	{
		// A separate signed-in context reads the first column of the first row.
		return new DataStoreProvider( ConnectionProceduresTests.SignedIn( 1 ) ).Select( sql )[0][0];
	}

	static string[] Rows( Browser browser )
	{
		// One row per CTLFUNADESCRIPCION_ field on the current page.
		return browser.Fields( ).Where( f => f.Key.StartsWith( "CTLFUNADESCRIPCION_" ) ).Select( f => f.Value ).ToArray( );
	}

	[Fact]
	public void GetShowsTheStoredContactFieldsAndTheFirstTenExtraValues( )
	{
		Browser browser = Opened( 1 );
		Dictionary<string, string> fields = browser.Fields( );
		Assert.Contains( "Mantenimiento de datos personales", browser.Html );
		Assert.Equal( new[] { "2400 1234", "099 123 456", "ana@example.com", "11600" }, new[] { fields["vFUNTELEF"], fields["vFUNCELULAR"], fields["vFUNEMAIL"], fields["vFUNCP"] } );
		Assert.Equal( 10, Rows( browser ).Length );
		// Row 10 has no stored value, so it shows the attribute's initial value.
		Assert.Equal( new[] { "L", "44.50", "01/03/20" }, new[] { fields["CTLFUNAVALOR_0001"], fields["CTLFUNAVALOR_0004"], fields["CTLFUNAVALOR_0010"] } );
		Assert.Equal( "0", fields["GRID1_nFirstRecordOnPage"] );
	}

	[Fact]
	public void PagingMovesThroughTheAttributesAndKeepsAnEditedValue( )
	{
		Browser browser = Opened( 1 );
		// With 13 attributes and 10 rows a page, the second page starts at record 10 and shows the
		// last 3 rows.
		browser.Post( "GRID1_NEXTPAGE", "CTLFUNAVALOR_0005", "Ana Gómez" );
		Assert.Equal( new[] { "Idioma", "Peso", "Vehículo propio" }, Rows( browser ) );
		Assert.Equal( "10", browser.Fields( )["GRID1_nFirstRecordOnPage"] );
		browser.Post( "GRID1_NEXTPAGE" );
		// NEXTPAGE on the last page leaves the first record at 10.
		Assert.Equal( "10", browser.Fields( )["GRID1_nFirstRecordOnPage"] );
		browser.Post( "GRID1_PREVPAGE" );
		Assert.Equal( "0", browser.Fields( )["GRID1_nFirstRecordOnPage"] );
		// The value edited on row 5 before paging survives the trip to the second page and back.
		Assert.Equal( "Ana Gómez", browser.Fields( )["CTLFUNAVALOR_0005"] );
		browser.Post( "GRID1_LASTPAGE" );
		Assert.Equal( 3, Rows( browser ).Length );
		browser.Post( "GRID1_FIRSTPAGE" );
		Assert.Equal( "Talle de camisa", Rows( browser )[0] );
	}

	[Fact]
	public void ActivatingARowShowsTheHelpOfItsType( )
	{
		Browser browser = Opened( 1 );
		// GRID1_ROW counts rows on the current page. Later, row 3 of the second page is the 13th
		// attribute.
		browser.Post( "GRID1.ONLINEACTIVATE", "GRID1_ROW", "4" );
		Assert.Contains( ">Tipo: Numérico, longitud: 5, decimales: 2<", browser.Html );
		Assert.Equal( "Horas semanales en el cargo", browser.Fields( )["vFUNAAYUDA"] );
		browser.Post( "GRID1_NEXTPAGE" );
		browser.Post( "GRID1.ONLINEACTIVATE", "GRID1_ROW", "3" );
		Assert.Contains( ">Tipo: S=Si, N=No<", browser.Html );
		Assert.Equal( "Indique S si tiene vehículo", browser.Fields( )["vFUNAAYUDA"] );
	}

	[Fact]
	public void EnterWithTheRequiredPhoneBlankSavesNothing( )
	{
		Browser browser = Opened( 1 );
		browser.Post( "ENTER", "vFUNTELEF", "", "vFUNCELULAR", "098 000 000" );
		Assert.Contains( "Debe ingresar el número de teléfono.", browser.Html );
		// A blank required phone blocks the whole save, so the changed cell number is not stored
		// either.
		Assert.Equal( "099 123 456", Stored( "SELECT funcelular FROM funcionario WHERE funid = 1" ) );
	}

	[Fact]
	public void EnterWithAnInvalidExtraValueSavesNothing( )
	{
		Browser browser = Opened( 1 );
		browser.Post( "ENTER", "vFUNTELEF", "2900 0000", "CTLFUNAVALOR_0004", "abc" );
		// The error message starts with the attribute's description between dashes, and the
		// rejected text stays in the field.
		Assert.Matches( "-Horas semanales- [^<]+", browser.Html );
		Assert.Equal( "abc", browser.Fields( )["CTLFUNAVALOR_0004"] );
		Assert.Equal( "2400 1234", Stored( "SELECT funtelef FROM funcionario WHERE funid = 1" ) );
		// A date that doesn't parse is checked as entered, not as the blank number before it.
		browser.Post( "ENTER", "CTLFUNAVALOR_0009", "", "CTLFUNAVALOR_0010", "abc" );
		Assert.Matches( "-Fecha de ingreso al cargo- [^<]+", browser.Html );
	}

	[Fact]
	public void EnterSavesAuditsAndGoesOnToGenteag1( )
	{
		Browser browser = Opened( 1 );
		browser.Post( "ENTER", "vFUNTELEF", "2900 0000", "CTLFUNAVALOR_0001", "M" );
		Assert.EndsWith( "/genteag1.aspx", browser.Response.RequestMessage.RequestUri.AbsolutePath );
		Assert.Equal( "M", Stored( "SELECT funavalor FROM funatributovalor WHERE funid = 1 AND funaid = 1" ) );
		// The audit row with code 25 lists each changed field by its label, the contact field
		// first.
		Assert.Equal( "Modificación de datos personales (autogestión): Teléfono = 2900 0000, Talle de camisa = M", Stored( "SELECT audtexto FROM auditoria WHERE audcodigo = 25 AND funid = 1" ) );
	}

	/// <summary>Enter with cell and e-mail blank, both only warned: the answer opens the pop-up and goes on.</summary>
	static string PopUpAfterWarnings( Browser browser )
	{
		browser.Post( "ENTER", "vFUNCELULAR", "", "vFUNEMAIL", "" );
		// Warnings don't stop the save: the blank e-mail is already stored, and the answer links
		// both onward to genteag1 and to the pop-up.
		Assert.Matches( "id=\"CONTINUE\" href=\"genteag1.aspx\"", browser.Html );
		Assert.Equal( "", Stored( "SELECT funemail FROM funcionario WHERE funid = 1" ) );
		return Regex.Match( browser.Html, "id=\"POPUP\" href=\"(msgboxpop\\.aspx\\?[^\"]+)\"" ).Groups[1].Value;
	}

	[Fact]
	public void ThePopUpShowsTheWarningsOfTheSave( )
	{
		Browser browser = Opened( 1 );
		browser.Get( PopUpAfterWarnings( browser ) );
		Assert.Contains( "<h1>Avisos</h1>", browser.Html );
		Assert.Contains( "· No ingresó el número de celular <br>· No ingresó el correo electrónico <br>", browser.Html );
	}

	[Fact]
	public void ThePopUpWithAChangedQueryShowsNoMessage( )
	{
		Browser browser = Opened( 1 );
		string address = PopUpAfterWarnings( browser );
		int first = address.IndexOf( '?' ) + 1;
		// Only the first character of the query is switched between A and B, and that is enough
		// for the pop-up to reject the parameters.
		browser.Get( address.Substring( 0, first ) + ( address[first] == 'A' ? 'B' : 'A' ) + address.Substring( first + 1 ) );
		Assert.Contains( "Los parámetros no son válidos.", browser.Html );
		Assert.DoesNotContain( "Avisos", browser.Html );
	}
}
