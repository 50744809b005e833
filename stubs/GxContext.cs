/*
 * Stand-in for the runtime library's context: a small working replacement written from its callers.
 * A context carries the data stores, the message list, the session and, on a web request, the
 * HttpContext with its cookies and form.
 */
using System;
using System.Collections.Generic;
using System.Web;
using GeneXus.Data.ADO;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Application
{
	public interface IGxContext
	{
		short Gx_err { get; set; }
		msglist GX_msglist { get; }
		List<GxDataStore> DataStores { get; }
		IGxSession GetSession( );
		void SetDefaultTheme( string theme );
		void SetSubmitInitialConfig( IGxContext context );
		void CloseConnections( );
	}

	public class GxContext : IGxContext
	{
		static readonly GxProcessSession processSession = new GxProcessSession( );
		readonly msglist messages = new msglist( );
		readonly List<GxDataStore> dataStores = new List<GxDataStore>( );
		public HttpContext HttpContext = System.Web.HttpContext.Current;
		public LocalUtil localUtil = new LocalUtil( );
		public HttpAjaxContext httpAjaxContext = new HttpAjaxContext( );
		public Dictionary<string, string> HiddenValues = new Dictionary<string, string>( );
		public List<string> PopUps = new List<string>( );
		public string Theme;
		public int wjLocDisableFrm;
		public int wbGlbDoneStart;

		public short Gx_err { get; set; }
		public msglist GX_msglist { get { return messages; } }
		public List<GxDataStore> DataStores { get { return dataStores; } }

		public IGxSession GetSession( )
		{
			if ( HttpContext != null && HttpContext.Session != null )
				return new GxWebSession( HttpContext.Session );
			return processSession;
		}

		public void SetDefaultTheme( string theme )
		{
			Theme = theme;
		}

		/// <summary>A submitted run works on the caller's request, so it sees the same session.</summary>
		public void SetSubmitInitialConfig( IGxContext context )
		{
			GxContext caller = context as GxContext;
			if ( caller != null )
				HttpContext = caller.HttpContext;
		}

		public void CloseConnections( )
		{
			foreach ( GxDataStore ds in dataStores )
				ds.Close( );
		}

		public string GetRequestMethod( )
		{
			return HttpContext == null ? "GET" : HttpContext.Request.HttpMethod;
		}

		public string GetCookie( string name )
		{
			HttpCookie cookie = HttpContext == null ? null : HttpContext.Request.Cookies[name];
			return cookie == null ? "" : cookie.Value;
		}

		/// <summary>The cookie is also put on the request, so a later GetCookie in the same request reads it.</summary>
		public short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure )
		{
			HttpCookie cookie = new HttpCookie( name, value );
			cookie.Path = String.IsNullOrEmpty( path ) ? "/" : path;
			if ( expires != DateTime.MinValue )
				cookie.Expires = expires;
			cookie.Secure = secure == 1;
			HttpContext.Response.Cookies.Set( cookie );
			HttpContext.Request.Cookies.Set( cookie );
			return 0;
		}

		public short GetHttpSecure( )
		{
			return (short)( HttpContext != null && HttpContext.Request.IsSecureConnection ? 1 : 0 );
		}

		public void PopUp( string url, object[] parms )
		{
			PopUps.Add( url );
		}

		public bool isSpaRequest( )
		{
			return false;
		}

		public string GetMessage( string id, string language )
		{
			return id == "GXM_badnum" ? "Número no válido" : id;
		}

		public void DoAjaxLoad( int grid, object row )
		{
		}
	}

	/// <summary>The HTTP session of the current request.</summary>
	class GxWebSession : IGxSession
	{
		readonly System.Web.SessionState.HttpSessionState session;
		public GxWebSession( System.Web.SessionState.HttpSessionState session ) { this.session = session; }
		public string Get( string key ) { return (string)session[key] ?? ""; }
		public void Set( string key, string value ) { session[key] = value; }
	}

	/// <summary>The one session of a program that runs outside a web request.</summary>
	class GxProcessSession : IGxSession
	{
		readonly Dictionary<string, string> values = new Dictionary<string, string>( );
		public string Get( string key ) { lock ( values ) { string v; return values.TryGetValue( key, out v ) ? v : ""; } }
		public void Set( string key, string value ) { lock ( values ) { values[key] = value; } }
	}
}
