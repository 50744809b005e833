/*
 * Stand-in for the runtime library's Ajax answer: a small working replacement written from its
 * callers. The pages here answer every post with the whole page, which shows each value as it
 * stands, so an assigned value needs no answer of its own.
 */
namespace GeneXus.Http
{
	public class HttpAjaxContext
	{
		public void ajax_rsp_assign_sdt_attri( string component, bool sendAjax, string name, object value )
		{
		}
	}
}
