/*
 * Encrypts one text with Encrypt64 and the same fixed key that pdecryp64 decrypts with, and returns
 * the encoded text through the out parameter.
 */
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	public class pencryp64 : GXProcedure
	{
		public pencryp64( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_Texto ,
							 out string aP1_textoEnc )
		{
			this.AV8Texto = aP0_Texto;
			initialize();
			executePrivate();
			aP1_textoEnc=this.AV9textoEnc;
		}

		void executePrivate( )
		{
			AV9textoEnc = Encrypt64( AV8Texto, "<DECRYPT64_KEY>");
			cleanup();
		}

		public override void initialize( )
		{
			AV9textoEnc = "";
			context.Gx_err = 0;
		}

		private string AV8Texto ;
		private string AV9textoEnc ;
	}

}
