/*
 * Stand-in web host, in place of Debian's mono-xsp4, which fails at start on this Mono. It serves
 * the web root (the folder with web.config and bin/) through System.Web: ApplicationHost creates the
 * ASP.NET application domain, and each request that System.Net.HttpListener takes on 127.0.0.1 is
 * handed to HttpRuntime.ProcessRequest as a worker request with its method, path, query, headers,
 * cookies and body; the status, headers, cookies and body that the page writes go back.
 * Usage: mono bin/SecurityHost.exe PORT [WEBROOT]
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;
namespace SecurityHost
{
	/// <summary>
	/// Each accepted request runs on a thread-pool thread: Serve copies it into a serializable
	/// RequestData, and Gateway.Process runs it in the ASP.NET domain through a WorkerRequest,
	/// blocking until EndOfRequest sets Done before the collected ResponseData crosses back. The
	/// whole body is preloaded, so ReadEntityBody returns 0. FlushResponse does nothing, so no
	/// output reaches the client before the request ends. The page's Content-Length header is not
	/// copied, and any exception gives status 500.
	/// </summary>
	static class Program
	{
		static void Main( string[] args )
		{
			int port = args.Length > 0 ? int.Parse( args[0] ) : 8080;
			string root = Path.GetFullPath( args.Length > 1 ? args[1] : "." );
			Gateway gateway = (Gateway)ApplicationHost.CreateApplicationHost( typeof( Gateway ), "/", root );
			HttpListener listener = new HttpListener( );
			listener.Prefixes.Add( "http://127.0.0.1:" + port + "/" );
			listener.Start( );
			Console.WriteLine( "Serving " + root + " on http://127.0.0.1:" + port + "/" );
			while ( true )
			{
				HttpListenerContext context = listener.GetContext( );
				ThreadPool.QueueUserWorkItem( state => Serve( gateway, context ) );
			}
		}

		static void Serve( Gateway gateway, HttpListenerContext context )
		{
			try
			{
				RequestData request = new RequestData { Method = context.Request.HttpMethod, Path = context.Request.Url.AbsolutePath, Query = context.Request.Url.Query.TrimStart( '?' ) };
				foreach ( string name in context.Request.Headers.AllKeys )
					request.Headers.Add( new[] { name, context.Request.Headers[name] } );
				using ( MemoryStream body = new MemoryStream( ) )
				{
					context.Request.InputStream.CopyTo( body );
					request.Body = body.ToArray( );
				}
				ResponseData response = gateway.Process( request );
				context.Response.StatusCode = response.Status;
				foreach ( string[] header in response.Headers )
				{
					if ( header[0].Equals( "Content-Length", StringComparison.OrdinalIgnoreCase ) )
						continue;
					if ( header[0].Equals( "Content-Type", StringComparison.OrdinalIgnoreCase ) )
						context.Response.ContentType = header[1];
					else
						context.Response.Headers.Add( header[0], header[1] );
				}
				context.Response.OutputStream.Write( response.Body, 0, response.Body.Length );
			}
			catch ( Exception e )
			{
				Console.Error.WriteLine( e );
				context.Response.StatusCode = 500;
			}
			finally
			{
				context.Response.Close( );
			}
		}
	}

	[Serializable]
	public class RequestData
	{
		public string Method, Path, Query;
		public List<string[]> Headers = new List<string[]>( );
		public byte[] Body;
	}

	[Serializable]
	public class ResponseData
	{
		public int Status = 200;
		public List<string[]> Headers = new List<string[]>( );
		public byte[] Body;
	}

	/// <summary>Lives in the ASP.NET application domain and runs each request there.</summary>
	public class Gateway : MarshalByRefObject
	{
		public ResponseData Process( RequestData request )
		{
			WorkerRequest worker = new WorkerRequest( request );
			HttpRuntime.ProcessRequest( worker );
			worker.Done.WaitOne( );
			worker.Response.Body = worker.Output.ToArray( );
			return worker.Response;
		}

		public override object InitializeLifetimeService( )
		{
			return null;
		}
	}

	class WorkerRequest : SimpleWorkerRequest
	{
		readonly RequestData request;
		public readonly ResponseData Response = new ResponseData( );
		public readonly MemoryStream Output = new MemoryStream( );
		public readonly ManualResetEvent Done = new ManualResetEvent( false );

		public WorkerRequest( RequestData request ) : base( request.Path.TrimStart( '/' ), request.Query, TextWriter.Null )
		{
			this.request = request;
		}

		string Header( string name )
		{
			string[] header = request.Headers.Find( h => h[0].Equals( name, StringComparison.OrdinalIgnoreCase ) );
			return header == null ? null : header[1];
		}

		public override string GetHttpVerbName( ) { return request.Method; }
		public override string GetKnownRequestHeader( int index ) { return Header( GetKnownRequestHeaderName( index ) ); }
		public override string GetUnknownRequestHeader( string name ) { return Header( name ); }

		public override string[][] GetUnknownRequestHeaders( )
		{
			return request.Headers.FindAll( h => GetKnownRequestHeaderIndex( h[0] ) < 0 ).ToArray( );
		}

		public override byte[] GetPreloadedEntityBody( ) { return request.Body; }
		public override int GetPreloadedEntityBodyLength( ) { return request.Body.Length; }
		public override int GetTotalEntityBodyLength( ) { return request.Body.Length; }
		public override bool IsEntireEntityBodyIsPreloaded( ) { return true; }
		public override int ReadEntityBody( byte[] buffer, int size ) { return 0; }
		public override void SendStatus( int statusCode, string statusDescription ) { Response.Status = statusCode; }
		public override void SendKnownResponseHeader( int index, string value ) { Response.Headers.Add( new[] { GetKnownResponseHeaderName( index ), value } ); }
		public override void SendUnknownResponseHeader( string name, string value ) { Response.Headers.Add( new[] { name, value } ); }
		public override void SendResponseFromMemory( byte[] data, int length ) { Output.Write( data, 0, length ); }

		public override void SendResponseFromFile( string filename, long offset, long length )
		{
			using ( FileStream file = File.OpenRead( filename ) )
			{
				file.Seek( offset, SeekOrigin.Begin );
				byte[] data = new byte[length];
				Output.Write( data, 0, file.Read( data, 0, data.Length ) );
			}
		}

		public override void FlushResponse( bool finalFlush ) { }
		public override void EndOfRequest( ) { Done.Set( ); }
	}
}
