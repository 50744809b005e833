/*
 * Writes one audit row: the code, the text, the employee of the session's global SDT and the
 * database server's date and time.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	public class pauditoriaw : GXProcedure
	{
		public pauditoriaw( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref short aP0_AudCodigo ,
							 ref string aP1_AudTexto )
		{
			this.AV8AudCodigo = aP0_AudCodigo;
			this.AV9AudTexto = aP1_AudTexto;
			initialize();
			executePrivate();
			aP0_AudCodigo=this.AV8AudCodigo;
			aP1_AudTexto=this.AV9AudTexto;
		}

		void executePrivate( )
		{
			new get_sdtglobal(context ).execute( out  AV10sdtGlobal) ;
			pr_default.Execute( "INSERT INTO auditoria (audcodigo, audtexto, funid, audfechora) VALUES (@p0, @p1, @p2, LOCALTIMESTAMP)", AV8AudCodigo, AV9AudTexto, AV10sdtGlobal.gxTpr_Funid);
			cleanup();
		}

		public override void initialize( )
		{
			pr_default = new DataStoreProvider(context);
			context.Gx_err = 0;
		}

		private short AV8AudCodigo ;
		private string AV9AudTexto ;
		private SdtsdtGlobal AV10sdtGlobal ;
		private IDataStoreProvider pr_default ;
	}

}
