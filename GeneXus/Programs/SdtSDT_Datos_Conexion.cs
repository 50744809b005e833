/*
 * The connection settings of a session: database, server and the encrypted user and password.
 * set_sdt_datos_conexion keeps it in the session as XML, get_sdt_datos_conexion reads it back.
 */
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class SdtSDT_Datos_Conexion : GxUserType
	{
		public SdtSDT_Datos_Conexion( IGxContext context ) : base( context )
		{
		}

		public string gxTpr_Base { get; set; } = "";
		public string gxTpr_Servidor { get; set; } = "";
		public string gxTpr_Usuariobd { get; set; } = "";
		public string gxTpr_Contraseniabd { get; set; } = "";
	}

}
