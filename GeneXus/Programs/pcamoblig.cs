/*
 * Gives the required-field setting of contact field 1 (phone), 2 (cell) or 3 (e-mail): "S" required,
 * "A" warning only, anything else not checked. A field with no setting gives "".
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	public class pcamoblig : GXProcedure
	{
		public pcamoblig( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( short aP0_CamObligId ,
							 ref string aP1_TipoControl )
		{
			this.AV8CamObligId = aP0_CamObligId;
			initialize();
			executePrivate();
			aP1_TipoControl=this.AV9TipoControl;
		}

		void executePrivate( )
		{
			foreach ( object[] row in pr_default.Select( "SELECT camobligtipocontrol FROM camoblig WHERE camobligid = @p0", AV8CamObligId) )
			{
				AV9TipoControl = (string)row[0];
			}
			cleanup();
		}

		public override void initialize( )
		{
			AV9TipoControl = "";
			pr_default = new DataStoreProvider(context);
			context.Gx_err = 0;
		}

		private short AV8CamObligId ;
		private string AV9TipoControl ;
		private IDataStoreProvider pr_default ;
	}

}
