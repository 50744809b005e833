/*
 * Stand-in for the runtime library's web page base and its controls: a small working replacement
 * written from its callers. A page is an IHttpHandler; events come from plain HTML form posts that
 * name the event in the field _EventName, and every post is answered with the whole page again.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;
namespace GeneXus.Http
{
	public abstract class GXDataArea : IHttpHandler, IRequiresSessionState
	{
		public GxContext context;
		protected bool IsMain = true;
		protected GXWebForm Form = new GXWebForm( );
		readonly Dictionary<string, string> eventHandlers = new Dictionary<string, string>( );
		string webObject;

		public bool IsReusable { get { return false; } }

		public void ProcessRequest( HttpContext httpContext )
		{
			context = new GxContext( );
			context.HttpContext = httpContext;
			webExecute( );
		}

		public abstract void webExecute( );

		public msglist GX_msglist { get { return context.GX_msglist; } }

		public virtual void initialize_properties( )
		{
		}

		public virtual bool SupportAjaxEvent( )
		{
			return false;
		}

		public virtual string AjaxOnSessionTimeout( )
		{
			return "";
		}

		public virtual void InitializeDynEvents( )
		{
		}

		public virtual void cleanup( )
		{
		}

		/// <summary>The posted form field, or "" when it was not posted.</summary>
		protected string cgiGet( string name )
		{
			return context.HttpContext.Request.Form[name] ?? "";
		}

		/// <summary>The whole page is sent again, so an assigned value needs no answer of its own.</summary>
		protected void AssignAttri( string component, bool sendAjax, string name, string value )
		{
		}

		protected void AssignProp( string component, bool sendAjax, string control, string property, string value, bool send )
		{
		}

		/// <summary>A blank text leaves the collection as it is.</summary>
		protected void ajax_req_read_hidden_sdt<T>( string text, GXBaseCollection<T> collection ) where T : GxUserType
		{
			if ( ! String.IsNullOrEmpty( StringUtil.Trim( text ) ) )
				collection.FromXml( text, null, "", "" );
		}

		protected string GetSecureSignedToken( string component, string value, IGxContext context )
		{
			return Crypto.CheckSum( value + Crypto.GetServerKey( ), 16 );
		}

		protected string Encrypt64( string text, string key )
		{
			return Crypto.Encrypt64( text, key );
		}

		protected string Decrypt64( string text, string key )
		{
			return Crypto.Decrypt64( text, key );
		}

		/// <summary>Encrypt64 with the Base64 characters that a query can't carry replaced.</summary>
		protected string UriEncrypt64( string text, string key )
		{
			return Encrypt64( text, key ).Replace( '+', '-' ).Replace( '/', '_' );
		}

		protected string UriDecrypt64( string text, string key )
		{
			return Decrypt64( ( text ?? "" ).Replace( '-', '+' ).Replace( '_', '/' ), key );
		}

		protected string UrlEncode( string text )
		{
			return HttpUtility.UrlEncode( text );
		}

		protected string formatLink( string url )
		{
			return url;
		}

		/// <summary>The request ends with a redirect to the address once the event has run.</summary>
		protected void CallWebObject( string url )
		{
			webObject = url;
		}

		protected bool isFullAjaxMode( )
		{
			return false;
		}

		protected void setEventMetadata( string eventName, string metadata )
		{
			Match handler = Regex.Match( metadata, "handler:'(\\w+)'" );
			if ( handler.Success )
				eventHandlers[eventName] = handler.Groups[1].Value;
		}

		/// <summary>Runs the handler that InitializeDynEvents registered for the posted event, when the page has it.</summary>
		protected void DispatchEvent( string eventName )
		{
			string handler;
			if ( ! eventHandlers.TryGetValue( eventName, out handler ) )
				return;
			MethodInfo method = GetType( ).GetMethod( handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
			if ( method != null )
				method.Invoke( this, null );
		}

		protected void disableJsOutput( )
		{
		}

		protected void enableJsOutput( )
		{
		}

		protected void flushBuffer( )
		{
			context.HttpContext.Response.Flush( );
		}

		/// <summary>
		/// Answers the request: the redirect of CallWebObject, or, when a pop-up was opened too, a
		/// short page that links to the pop-up and then to that address; else the page with the form,
		/// the messages and the hidden fields.
		/// </summary>
		protected void SendPage( string formHtml )
		{
			HttpResponse response = context.HttpContext.Response;
			response.ContentType = "text/html";
			response.Charset = "utf-8";
			if ( webObject != null && context.PopUps.Count == 0 )
			{
				response.Redirect( webObject, false );
				return;
			}
			StringBuilder html = new StringBuilder( );
			html.Append( "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" ).Append( HttpUtility.HtmlEncode( Form.Caption ) ).Append( "</title></head><body>" );
			if ( webObject != null )
			{
				foreach ( string popUp in context.PopUps )
					html.Append( "<p><a id=\"POPUP\" href=\"" ).Append( HttpUtility.HtmlAttributeEncode( popUp ) ).Append( "\" target=\"_blank\">" ).Append( HttpUtility.HtmlEncode( popUp ) ).Append( "</a></p>" );
				html.Append( "<p><a id=\"CONTINUE\" href=\"" ).Append( HttpUtility.HtmlAttributeEncode( webObject ) ).Append( "\">" ).Append( HttpUtility.HtmlEncode( webObject ) ).Append( "</a></p>" );
			}
			else
			{
				html.Append( "<h1>" ).Append( HttpUtility.HtmlEncode( Form.Caption ) ).Append( "</h1><form id=\"" ).Append( Form.Internalname ).Append( "\" method=\"post\">" );
				foreach ( string message in GX_msglist )
					html.Append( "<div class=\"gx-message\">" ).Append( HttpUtility.HtmlEncode( message ) ).Append( "</div>" );
				html.Append( formHtml );
				foreach ( KeyValuePair<string, string> field in context.HiddenValues )
					html.Append( "<input type=\"hidden\" name=\"" ).Append( field.Key ).Append( "\" value=\"" ).Append( HttpUtility.HtmlAttributeEncode( field.Value ) ).Append( "\">" );
				html.Append( "</form>" );
			}
			response.Write( html.Append( "</body></html>" ).ToString( ) );
		}
	}

	public class GXWebForm
	{
		public string Caption = "";
		public string Internalname = "FORM";
		public string Headerrawhtml = "";
		public string Background = "";
		public int Textcolor;
		public int Backcolor;
	}

	public static class GxWebStd
	{
		/// <summary>The field is sent with the page and posted back with the form.</summary>
		public static void gx_hidden_field( GxContext context, string name, string value )
		{
			context.HiddenValues[name] = value;
		}

		/// <summary>A text input; a disabled one is read-only.</summary>
		public static string gx_single_line_edit( string name, string value, int enabled )
		{
			return "<input type=\"text\" id=\"" + name + "\" name=\"" + name + "\" value=\"" + HttpUtility.HtmlAttributeEncode( value ) + "\"" + ( enabled == 0 ? " readonly" : "" ) + ">";
		}

		/// <summary>A button that posts the form with the event's name.</summary>
		public static string gx_button_ctrl( string name, string caption, string eventName )
		{
			return "<button type=\"submit\" id=\"" + name + "\" name=\"_EventName\" value=\"" + eventName + "\">" + HttpUtility.HtmlEncode( caption ) + "</button>";
		}

		public static string gx_label_ctrl( string name, string caption )
		{
			return "<span id=\"" + name + "\">" + HttpUtility.HtmlEncode( caption ) + "</span>";
		}
	}

	public class GXCombobox
	{
		readonly List<string> values = new List<string>( );
		public string Name = "";
		public string WebTags = "";
		public int Enabled = 1;

		public int ItemCount { get { return values.Count; } }

		public void addItem( string value, string text, int index )
		{
			if ( ! values.Contains( value ) )
				values.Add( value );
		}

		/// <summary>The value when it is one of the items, else the first item's.</summary>
		public string getValidValue( string value )
		{
			return values.Contains( value ) || values.Count == 0 ? value : values[0];
		}
	}

	public class GXCheckbox
	{
		public string Name = "";
		public string WebTags = "";
		public string Caption = "";
		public string CheckedValue = "";
		public int Enabled = 1;
	}
}
// Namespaces that the page's usings name and whose members it does not call.
namespace GeneXus.Cryptography { }
namespace GeneXus.Reorg { }
namespace GeneXus.Data { }
namespace GeneXus.XML { }
namespace GeneXus.Data.NTier.ADO { }
