/*
 * Tests for the procedures that fill a data store's connection before it connects, keep those
 * settings in the session, encrypt and decrypt them, and fill template lines. SignedIn builds the
 * signed-in session that the other test classes also start from. The tests need GENTE_INI set to a
 * readable ini and the sample database reachable.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using Xunit;

public class ConnectionProceduresTests
{
	/// <summary>A new context whose session holds the global SDT of the sample setup and no connection settings.</summary>
	internal static GxContext SignedIn( int funid )
	{
		// datos_conexion is set empty, so beforeconnectnet starts with no saved settings in the
		// session.
		GxContext context = new GxContext( );
		SdtsdtGlobal global = new SdtsdtGlobal( context ) { gxTpr_Base = "gente", gxTpr_Funid = funid };
		context.GetSession( ).Set( "sdtGlobal", global.ToXml( false, true, "", "" ) );
		context.GetSession( ).Set( "datos_conexion", "" );
		return context;
	}

	static GxDataStore BeforeConnect( GxContext context, string id )
	{
		GxDataStore dataStore = new GxDataStore( context, id );
		// dataStore is passed by ref, so whatever the procedure leaves in the variable is what
		// comes back.
		new beforeconnectnet( context ).execute( ref dataStore );
		return dataStore;
	}

	[Fact]
	public void BeforeConnectFillsTheDefaultStoreFromGenteIniAndTheConnectionOpens( )
	{
		GxContext context = SignedIn( 1 );
		GxDataStore dataStore = BeforeConnect( context, "Default" );
		Assert.Equal( "gente", dataStore.Connection.UserId );
		Assert.Equal( "gente", dataStore.Connection.UserPassword );
		Assert.Equal( "Database=gente;Server=127.0.0.1,55432;", dataStore.Connection.Data );
		SdtSDT_Datos_Conexion saved;
		new get_sdt_datos_conexion( context ).execute( out saved );
		Assert.Equal( "127.0.0.1,55432", saved.gxTpr_Servidor );
		// The saved user must not be stored as plain text, and the saved password must decrypt
		// back to the real one.
		Assert.NotEqual( "gente", saved.gxTpr_Usuariobd );
		Assert.Equal( "gente", new pdecryp64( context ).executeUdp( saved.gxTpr_Contraseniabd ) );
		// Asking the server for current_user shows that the filled settings really open a
		// connection as that user.
		Assert.Equal( "gente", new DataStoreProvider( context ).Select( "SELECT current_user::text" )[0][0] );
		// A store id other than Default gets its own database name in the connection data.
		Assert.StartsWith( "Database=master;", BeforeConnect( context, "master" ).Connection.Data );
	}

	[Fact]
	public void BeforeConnectWithoutGenteIniAddsTheErrorAndLaterReadsTheSession( )
	{
		// The variable is kept so that finally can restore it and later tests still find the ini.
		string ini = Environment.GetEnvironmentVariable( "GENTE_INI" );
		GxContext context = SignedIn( 1 );
		try
		{
			Environment.SetEnvironmentVariable( "GENTE_INI", "/nonexistent/gente.ini" );
			// With no readable ini the server part is left empty and an error message is added to
			// the context.
			Assert.Equal( "Database=gente;Server=;", BeforeConnect( context, "Default" ).Connection.Data );
			Assert.Contains( "Error: No existe el archivo gente.ini o no se puede acceder.", context.GX_msglist );
			Environment.SetEnvironmentVariable( "GENTE_INI", ini );
			// One successful call with the real ini comes between the two failures. The next
			// assertion shows that a fresh, unsigned context then gets user gente with the ini
			// missing and adds no message, even with the id written as DEFAULT.
			BeforeConnect( context, "Default" );
			Environment.SetEnvironmentVariable( "GENTE_INI", "/nonexistent/gente.ini" );
			GxContext again = new GxContext( );
			Assert.Equal( "gente", BeforeConnect( again, "DEFAULT" ).Connection.UserId );
			Assert.Empty( again.GX_msglist );
		}
		finally
		{
			Environment.SetEnvironmentVariable( "GENTE_INI", ini );
		}
	}

	[Fact]
	public void ConnectionSettingsComeBackFromTheSession( )
	{
		GxContext context = SignedIn( 1 );
		// The user name holds XML special characters, to show they survive the round trip through
		// the session.
		SdtSDT_Datos_Conexion settings = new SdtSDT_Datos_Conexion( context ) { gxTpr_Base = "b", gxTpr_Servidor = "h,1", gxTpr_Usuariobd = "u<&>", gxTpr_Contraseniabd = "p" };
		new set_sdt_datos_conexion( context ).execute( settings );
		SdtSDT_Datos_Conexion read;
		new get_sdt_datos_conexion( context ).execute( out read );
		// The two SDTs are compared by their XML forms, field by field.
		Assert.Equal( settings.ToXml( false, true, "", "" ), read.ToXml( false, true, "", "" ) );
	}

	[Fact]
	public void EncryptThenDecryptGivesTheTextBackAndOtherTextsGiveNothing( )
	{
		GxContext context = new GxContext( );
		string encrypted;
		new pencryp64( context ).execute( "contraseña 1", out encrypted );
		Assert.NotEqual( "contraseña 1", encrypted );
		Assert.Equal( "contraseña 1", new pdecryp64( context ).executeUdp( encrypted ) );
		// A text that pencryp64 did not produce decrypts to an empty string.
		Assert.Equal( "", new pdecryp64( context ).executeUdp( "bm90IGVuY3J5cHRlZA==" ) );
	}

	static string Fill( string line, string[] pal, string[] val, string[] id )
	{
		// Every argument is passed by ref, and only the changed line is returned.
		new psusticlaves( new GxContext( ) ).execute( ref line, ref pal, ref val, ref id );
		return line;
	}

	[Fact]
	public void TemplateLineIsFilledBetweenTheMarkers( )
	{
		string[] pal = { "NOMBRE", "IMPORTE", "CODIGO", "BLANCO", "" };
		string[] id = { "I", "D", "D", "I", "" };
		Assert.Equal( "NOMBRE" + new string( ' ', 18 ) + "Ana      |     12,50|234567|&nbsp;|" + new string( ' ', 14 ) + "NOMBRE",
			Fill( "NOMBRE/COMIENZOPLANTILLANOMBRE...|IMPORTE...|CODIGO|BLANCO|/FINPLANTILLA NOMBRE", pal, new[] { "Ana", "12,50", "1234567", "&nbsp;", "" }, id ) );
		Assert.Equal( "Maximilian", Fill( "NOMBRE....", pal, new[] { "Maximiliano", "", "", "", "" }, id ) );
	}
}
