/*
 * Gives the text of a numeric extra value with the attribute's number of decimals, for example 12.5
 * with 2 decimals gives "12.50".
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class pedfunavaln : GXProcedure
	{
		public pedfunavaln( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( decimal aP0_FunAValN ,
							 short aP1_FunADecimales ,
							 out string aP2_FunAValor )
		{
			this.AV8FunAValN = aP0_FunAValN;
			this.AV9FunADecimales = aP1_FunADecimales;
			initialize();
			executePrivate();
			aP2_FunAValor=this.AV10FunAValor;
		}

		void executePrivate( )
		{
			AV10FunAValor = StringUtil.Trim( StringUtil.Str( AV8FunAValN, 30, AV9FunADecimales));
			cleanup();
		}

		public override void initialize( )
		{
			AV10FunAValor = "";
			context.Gx_err = 0;
		}

		private decimal AV8FunAValN ;
		private short AV9FunADecimales ;
		private string AV10FunAValor ;
	}

}
