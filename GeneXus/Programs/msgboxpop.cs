/*
 * The warnings pop-up that mantdatpersonales opens after a save with warnings. Its query is
 * encrypted with the key kept in the GX_SESSION_ID cookie and ends with a 6-character checksum of
 * the text before it; it carries the URL-encoded title and message, split at the comma.
 */
using System;
using System.Web;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class msgboxpop : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		public override void webExecute( )
		{
			Form.Internalname = "FORM";
			Form.Caption = "";
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
			GXDecQS = UriDecrypt64( StringUtil.StringReplace( context.HttpContext.Request.Url.Query, "?", ""), GXKey);
			AV5Mensaje = "";
			// The last 6 characters are the checksum of the text before them.
			GXCheckSum = ( StringUtil.Len( GXDecQS) < 6 ) ? "" : StringUtil.Substring( GXDecQS, StringUtil.Len( GXDecQS) - 5, 6);
			GXDecQS = StringUtil.Substring( GXDecQS, 1, StringUtil.Len( GXDecQS) - 6);
			if ( String.IsNullOrEmpty(StringUtil.RTrim( GXKey)) || ( StringUtil.StrCmp(Crypto.CheckSum( GXDecQS, 6), GXCheckSum) != 0 ) )
			{
				GX_msglist.addItem("Los parámetros no son válidos.");
			}
			else
			{
				// The text starts with this page's name, then the title and the message.
				GXDecQS = StringUtil.StringReplace( GXDecQS, "msgboxpop.aspx", "");
				nComma = StringUtil.StringSearch( GXDecQS, ",", 1);
				Form.Caption = HttpUtility.UrlDecode( StringUtil.Substring( GXDecQS, 1, nComma - 1));
				AV5Mensaje = HttpUtility.UrlDecode( StringUtil.Substring( GXDecQS, nComma + 1, StringUtil.Len( GXDecQS)));
			}
			SendPage( "<p id=\"vMENSAJE\">" + HttpUtility.HtmlEncode( AV5Mensaje).Replace( "&lt;Br&gt;", "<br>") + "</p><button type=\"button\" id=\"BUTTON1\" onclick=\"window.close()\">Cerrar</button>") ;
			cleanup( ) ;
		}

		public override void cleanup( )
		{
			flushBuffer();
			context.CloseConnections();
		}

		private int nComma ;
		private string GXKey ;
		private string GXDecQS ;
		private string GXCheckSum ;
		private string AV5Mensaje ;
	}
}
