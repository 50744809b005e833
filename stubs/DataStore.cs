/*
 * Stand-in for the runtime library's data stores and settings: a small working replacement written
 * from its callers. Before a data store's connection opens, the before-connect procedure that the
 * setting BEFORE_CONNECT names runs on it; the connection is then opened on PostgreSQL with Npgsql.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using GeneXus.Application;
using GeneXus.Data.ADO;
using Npgsql;
namespace GeneXus.Configuration
{
	public static class Config
	{
		/// <summary>A setting of the application's configuration file, else of the environment.</summary>
		public static string GetValueOf( string name )
		{
			return ConfigurationManager.AppSettings[name] ?? Environment.GetEnvironmentVariable( name ) ?? "";
		}
	}
}
namespace GeneXus.Data.ADO
{
	public class GxConnection
	{
		public string UserId = "";
		public string UserPassword = "";
		public string Data = "";
		public int ShowPrompt;
	}

	public class GxDataStore
	{
		public string Id;
		public GxConnection Connection = new GxConnection( );
		readonly IGxContext context;
		NpgsqlConnection db;

		public GxDataStore( IGxContext context, string id )
		{
			this.context = context;
			Id = id;
		}

		/// <summary>The open connection; the first call runs the before-connect procedure and opens it.</summary>
		public NpgsqlConnection Db( )
		{
			if ( db != null )
				return db;
			string procedure = GeneXus.Configuration.Config.GetValueOf( "BEFORE_CONNECT" );
			if ( procedure != "" )
			{
				Type type = AppDomain.CurrentDomain.GetAssemblies( ).Select( a => a.GetType( "GeneXus.Programs." + procedure ) ).First( t => t != null );
				object[] args = { this };
				type.GetMethod( "execute", new[] { typeof( GxDataStore ).MakeByRefType( ) } ).Invoke( Activator.CreateInstance( type, context ), args );
			}
			Dictionary<string, string> data = Connection.Data.Split( new[] { ';' }, StringSplitOptions.RemoveEmptyEntries ).Select( p => p.Split( new[] { '=' }, 2 ) ).ToDictionary( p => p[0].Trim( ).ToLowerInvariant( ), p => p.Length > 1 ? p[1].Trim( ) : "" );
			string[] server = ( data.ContainsKey( "server" ) ? data["server"] : "" ).Split( ',' );
			NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder( );
			builder.Host = server[0];
			if ( server.Length > 1 )
				builder.Port = Int32.Parse( server[1] );
			builder.Database = data.ContainsKey( "database" ) ? data["database"] : "";
			builder.Username = Connection.UserId;
			builder.Password = Connection.UserPassword;
			builder.Pooling = false;
			NpgsqlConnection opened = new NpgsqlConnection( builder.ConnectionString );
			opened.Open( );
			db = opened;
			return db;
		}

		public void Close( )
		{
			if ( db != null )
				db.Dispose( );
			db = null;
		}
	}
}
namespace GeneXus.Data.NTier
{
	public static class DataStoreUtil
	{
		public static void LoadDataStores( IGxContext context )
		{
			if ( ! context.DataStores.Any( d => d.Id == "Default" ) )
				context.DataStores.Add( new GxDataStore( context, "Default" ) );
		}
	}

	public interface IDataStoreProvider
	{
		List<object[]> Select( string sql, params object[] parms );
		int Execute( string sql, params object[] parms );
	}

	/// <summary>Runs SQL on the context's Default data store; the values @p0, @p1, … are the parms in order.</summary>
	public class DataStoreProvider : IDataStoreProvider
	{
		readonly IGxContext context;

		public DataStoreProvider( IGxContext context )
		{
			this.context = context;
			DataStoreUtil.LoadDataStores( context );
		}

		NpgsqlCommand Command( string sql, object[] parms )
		{
			NpgsqlCommand command = new NpgsqlCommand( sql, context.DataStores.First( d => d.Id == "Default" ).Db( ) );
			for ( int i = 0; i < parms.Length; i++ )
				command.Parameters.AddWithValue( "p" + i, parms[i] ?? DBNull.Value );
			return command;
		}

		public List<object[]> Select( string sql, params object[] parms )
		{
			List<object[]> rows = new List<object[]>( );
			using ( NpgsqlCommand command = Command( sql, parms ) )
			using ( NpgsqlDataReader reader = command.ExecuteReader( ) )
				while ( reader.Read( ) )
				{
					object[] row = new object[reader.FieldCount];
					reader.GetValues( row );
					rows.Add( row );
				}
			return rows;
		}

		public int Execute( string sql, params object[] parms )
		{
			using ( NpgsqlCommand command = Command( sql, parms ) )
				return command.ExecuteNonQuery( );
		}
	}
}
