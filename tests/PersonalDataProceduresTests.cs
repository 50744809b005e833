/*
 * Tests for the personal-data procedures run against the sample database: lgdatpersonales in load
 * (L) and save (G) mode, the required-field settings, validation and number formatting of extra
 * values, and the audit row. SampleSignedIn reloads gente.sql before each test and is also used by
 * PageTests, so no test depends on another's saves.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

public class PersonalDataProceduresTests
{
	/// <summary>Loads the sample data anew, signed in as the employee.</summary>
	internal static GxContext SampleSignedIn( int funid )
	{
		GxContext context = ConnectionProceduresTests.SignedIn( funid );
		// The whole script under SECURITY_ROOT/db is run again, putting every sample row back.
		new DataStoreProvider( context ).Execute( File.ReadAllText( Environment.GetEnvironmentVariable( "SECURITY_ROOT" ) + "/db/gente.sql" ) );
		return context;
	}

	/// <summary>
	/// Holds the by-ref arguments of lgdatpersonales, so a save can be run on the very values a
	/// load filled and then edited.
	/// </summary>
	class Datos
	{
		public string celular = "", depto = "", domici1 = "", domici2 = "", email = "", localidad = "", nroCalle = "", nroDepto = "", telef = "", actEgr;
		public int cp;
		public GXBaseCollection<SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem> adicionales;

		public Datos( IGxContext context, string modo, int funid, DateTime fecha )
		{
			adicionales = new GXBaseCollection<SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem>( context );
			Run( context, modo, funid, fecha );
		}

		public void Run( IGxContext context, string modo, int funid, DateTime fecha )
		{
			// Both modes pass the same fields: a load fills them, and a save reads them and sets
			// each item's Funavalorant to the value before the save. actEgr is only an output.
			new lgdatpersonales( context ).execute( modo, funid, fecha, ref celular, ref cp, ref depto, ref domici1, ref domici2, ref email, ref localidad, ref nroCalle, ref nroDepto, ref telef, ref adicionales, out actEgr );
		}
	}

	[Fact]
	public void LoadGivesTheStoredContactFieldsFlagAndEveryExtraValue( )
	{
		Datos datos = new Datos( SampleSignedIn( 1 ), "L", 1, DateTime.MinValue );
		Assert.Equal( new[] { "2400 1234", "099 123 456", "ana@example.com", "Av. Italia", "esq. Comercio", "2525", "101", "Montevideo", "Montevideo", "A" },
			new[] { datos.telef, datos.celular, datos.email, datos.domici1, datos.domici2, datos.nroCalle, datos.nroDepto, datos.localidad, datos.depto, datos.actEgr } );
		Assert.Equal( 11600, datos.cp );
		// Item is 1-based here: Item(4) is the fourth attribute, which the page shows as row 4.
		Assert.Equal( 13, datos.adicionales.Count );
		Assert.Equal( "L", datos.adicionales.Item( 1 ).gxTpr_Funavalor );
		Assert.Equal( "NU", datos.adicionales.Item( 4 ).gxTpr_Funatipo );
		Assert.Equal( 2, datos.adicionales.Item( 4 ).gxTpr_Funadecimales );
		// No value stored: the initial value.
		Assert.Equal( "01/03/20", datos.adicionales.Item( 10 ).gxTpr_Funavalor );
		// Right after a load, every item's previous value equals its current one.
		Assert.All( datos.adicionales, i => Assert.Equal( i.gxTpr_Funavalor, i.gxTpr_Funavalorant ) );
	}

	[Fact]
	public void SaveStoresTheChangesAndTheDateAndGivesTheValuesBeforeTheSave( )
	{
		GxContext context = SampleSignedIn( 2 );
		Datos datos = new Datos( context, "L", 2, DateTime.MinValue );
		datos.telef = "2900 0000";
		datos.adicionales.Item( 10 ).gxTpr_Funavalor = "02/02/22";
		datos.Run( context, "G", 2, new DateTime( 2026, 12, 24 ) );
		// After the save, item 10 reports the initial value it had before the edit.
		Assert.Equal( "01/03/20", datos.adicionales.Item( 10 ).gxTpr_Funavalorant );
		Datos leidos = new Datos( context, "L", 2, DateTime.MinValue );
		Assert.Equal( "2900 0000", leidos.telef );
		// actEgr reads E for employee 2 after the save, against A for employee 1 in the load test.
		Assert.Equal( "E", leidos.actEgr );
		Assert.Equal( "02/02/22", leidos.adicionales.Item( 10 ).gxTpr_Funavalor );
		// Item 1 was not edited and still reads its sample value.
		Assert.Equal( "XL", leidos.adicionales.Item( 1 ).gxTpr_Funavalor );
		Assert.Equal( new DateTime( 2026, 12, 24 ), new DataStoreProvider( context ).Select( "SELECT funfecultactdatpers FROM funcionario WHERE funid = 2" )[0][0] );
	}

	[Fact]
	public void RequiredFieldSettingsAreTheStoredOnes( )
	{
		GxContext context = SampleSignedIn( 1 );
		string[] settings = new string[4];
		for ( short i = 1; i <= 4; i++ )
			new pcamoblig( context ).execute( i, ref settings[i - 1] );
		// The fourth setting has no stored value and comes back empty.
		Assert.Equal( new[] { "S", "A", "A", "" }, settings );
	}

	static string Validate( string tipo, string obligatorio, short longitud, short decimales, string validacion, string valor )
	{
		string msg;
		// Dato is the description passed in. An empty msg means the value passes.
		new pvalfunavalor( new GxContext( ) ).execute( tipo, obligatorio, longitud, decimales, "Dato", validacion, valor, out msg );
		return msg;
	}

	[Fact]
	public void ExtraValuesAreValidatedByType( )
	{
		Assert.Equal( "", Validate( "AN", "S", 4, 0, "", "ABCD" ) );
		Assert.Equal( "Admite hasta 4 caracteres.", Validate( "AN", "N", 4, 0, "", "ABCDE" ) );
		Assert.Equal( "", Validate( "CH", "N", 1, 0, "", "N" ) );
		Assert.Equal( "Debe ingresar S o N.", Validate( "CH", "N", 1, 0, "", "X" ) );
		// 2024 is a leap year, so 29/02/24 passes and 29/02/23 does not.
		Assert.Equal( "", Validate( "FE", "N", 8, 0, "", "29/02/24" ) );
		Assert.Equal( "Debe ingresar una fecha válida (dd/mm/aa).", Validate( "FE", "N", 8, 0, "", "29/02/23" ) );
		// For NU, length 5 with 2 decimals leaves 3 integer digits. A comma and a dot both act as
		// the decimal separator, so 1.234 fails on its 3 decimals.
		Assert.Equal( "", Validate( "NU", "N", 5, 2, "", "123,45" ) );
		Assert.Equal( "Debe ingresar un número.", Validate( "NU", "N", 5, 2, "", "12a" ) );
		Assert.Equal( "Admite hasta 3 dígitos enteros.", Validate( "NU", "N", 5, 2, "", "1234" ) );
		Assert.Equal( "Admite hasta 2 decimales.", Validate( "NU", "N", 5, 2, "", "1.234" ) );
		// A value of only blanks counts as missing when it is required, but an empty value that is
		// not required passes.
		Assert.Equal( "Debe ingresar un valor.", Validate( "AN", "S", 4, 0, "", "  " ) );
		Assert.Equal( "", Validate( "NU", "N", 5, 2, "", "" ) );
		// A validation list is split on commas, and the value must equal one of its entries.
		Assert.Equal( "", Validate( "AN", "N", 3, 0, "A+,B+", "B+" ) );
		Assert.Equal( "Debe ser uno de: A+,B+.", Validate( "AN", "N", 3, 0, "A+,B+", "C+" ) );
	}

	[Fact]
	public void NumbersAreFormattedWithTheAttributesDecimals( )
	{
		string text;
		new pedfunavaln( new GxContext( ) ).execute( 12.5m, 0, out text );
		// 12.5 with no decimals rounds up to 13.
		Assert.Equal( "13", text );
		new pedfunavaln( new GxContext( ) ).execute( 12.5m, 2, out text );
		Assert.Equal( "12.50", text );
	}

	[Fact]
	public void AuditWritesOneRowForTheSignedInEmployee( )
	{
		GxContext context = SampleSignedIn( 2 );
		short code = 25;
		string text = "Modificación de prueba";
		new pauditoriaw( context ).execute( ref code, ref text );
		// count(*) OVER () gives the total row count on each row, so 1 shows that the table holds
		// exactly this one row. The date check compares the audit time with today.
		object[] row = new DataStoreProvider( context ).Select( "SELECT audcodigo, audtexto, funid, audfechora::date = CURRENT_DATE, count(*) OVER () FROM auditoria" )[0];
		// funid 2 comes from the signed-in session, since pauditoriaw takes no employee.
		Assert.Equal( new object[] { (short)25, "Modificación de prueba", 2, true, 1L }, row );
	}
}
