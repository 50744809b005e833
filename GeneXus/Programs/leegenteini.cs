/*
 * Reads one "key=value" line from the settings file gente.ini, whose path is the setting GENTE_INI.
 * The key is matched without regard to case; a key that is not there gives "". retN is 0 when the
 * file was read and 1 when it can't be read.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class leegenteini : GXProcedure
	{
		public leegenteini( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_clave ,
							 out string aP1_valor ,
							 out short aP2_retN )
		{
			this.AV8clave = aP0_clave;
			initialize();
			executePrivate();
			aP1_valor=this.AV9valor;
			aP2_retN=this.AV10retN;
		}

		void executePrivate( )
		{
			string[] lines;
			try
			{
				lines = File.ReadAllLines( Config.GetValueOf( "GENTE_INI"), System.Text.Encoding.UTF8);
			}
			catch ( Exception )
			{
				AV10retN = 1;
				cleanup();
				return;
			}
			foreach ( string line in lines )
			{
				int igual = line.IndexOf( '=');
				if ( igual > 0 && String.Equals( StringUtil.Trim( line.Substring( 0, igual)), AV8clave, StringComparison.OrdinalIgnoreCase) )
				{
					AV9valor = StringUtil.Trim( line.Substring( igual + 1));
					break;
				}
			}
			cleanup();
		}

		public override void initialize( )
		{
			AV9valor = "";
			AV10retN = 0;
			context.Gx_err = 0;
		}

		private string AV8clave ;
		private string AV9valor ;
		private short AV10retN ;
	}

}
