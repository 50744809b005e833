/*
 * Reads the globals object back from the user session, where the sign-in program stores it as XML
 * under the key "sdtGlobal".
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class get_sdtglobal : GXProcedure
	{
		public get_sdtglobal( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out SdtsdtGlobal aP0_sdtGlobal )
		{
			initialize();
			executePrivate();
			aP0_sdtGlobal=this.AV8sdtGlobal;
		}

		void executePrivate( )
		{
			AV8sdtGlobal.FromXml(AV9Session.Get("sdtGlobal"), null, "", "");
			cleanup();
		}

		public override void initialize( )
		{
			AV8sdtGlobal = new SdtsdtGlobal(context);
			AV9Session = context.GetSession();
			context.Gx_err = 0;
		}

		private IGxSession AV9Session ;
		private SdtsdtGlobal AV8sdtGlobal ;
	}

}
