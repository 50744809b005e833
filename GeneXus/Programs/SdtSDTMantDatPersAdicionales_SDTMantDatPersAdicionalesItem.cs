/*
 * One extra attribute of the employee on the personal-data page: its definition, the value being
 * edited (Funavalor) and the value it had when loaded (Funavalorant). The page keeps the list in a
 * GXBaseCollection of these, carried between posts as XML in a hidden field.
 */
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem : GxUserType
	{
		public SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem( IGxContext context ) : base( context )
		{
		}

		public int gxTpr_Funaid { get; set; }
		public string gxTpr_Funadescripcion { get; set; } = "";
		public string gxTpr_Funavalor { get; set; } = "";
		public string gxTpr_Funavalorant { get; set; } = "";
		public string gxTpr_Funavalidacion { get; set; } = "";
		public string gxTpr_Funatipo { get; set; } = "";
		public short gxTpr_Funalongitud { get; set; }
		public short gxTpr_Funadecimales { get; set; }
		public string gxTpr_Funaayuda { get; set; } = "";
		public string gxTpr_Funamayusculas { get; set; } = "";
		public string gxTpr_Funatabla { get; set; } = "";
		public string gxTpr_Funaobligatorio { get; set; } = "";
		public string gxTpr_Funavalinicializacion { get; set; } = "";
	}

}
