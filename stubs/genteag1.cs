/*
 * Stand-in for genteag1.aspx, the program that signs the employee in, which is not part of this
 * project. Given ?funid=N it puts the global SDT of that employee, with the database of the sample
 * setup, into the session and links to the personal-data page; without it, it only asks for the id.
 */
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class genteag1 : IHttpHandler, IRequiresSessionState
	{
		public bool IsReusable { get { return false; } }

		public void ProcessRequest( HttpContext httpContext )
		{
			GxContext context = new GxContext( );
			context.HttpContext = httpContext;
			string funid = httpContext.Request.QueryString["funid"];
			string body = "<form method=\"get\">Funid <input name=\"funid\"> <button type=\"submit\">Entrar</button></form>";
			if ( ! string.IsNullOrEmpty( funid ) )
			{
				SdtsdtGlobal global = new SdtsdtGlobal( context ) { gxTpr_Base = "gente", gxTpr_Funid = (int)NumberUtil.Val( funid, "." ) };
				context.GetSession( ).Set( "sdtGlobal", global.ToXml( false, true, "", "" ) );
				context.GetSession( ).Set( "datos_conexion", "" );
				body = "<p>Funid " + global.gxTpr_Funid + "</p><a id=\"MANTDATPERSONALES\" href=\"mantdatpersonales.aspx\">Mantenimiento de datos personales</a>";
			}
			httpContext.Response.ContentType = "text/html";
			httpContext.Response.Write( "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>genteag1</title></head><body>" + body + "</body></html>" );
		}
	}
}
