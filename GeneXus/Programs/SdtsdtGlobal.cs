/*
 * The signed-in employee's globals: the database to work on and the employee id. The sign-in
 * program keeps it in the session as XML under "sdtGlobal"; get_sdtglobal reads it back.
 */
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class SdtsdtGlobal : GxUserType
	{
		public SdtsdtGlobal( IGxContext context ) : base( context )
		{
		}

		public string gxTpr_Base { get; set; } = "";
		public int gxTpr_Funid { get; set; }
	}

}
