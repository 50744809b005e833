/*
 * Checks one extra attribute value against its definition. The message is blank when the value is
 * valid, else it tells why: required and blank; CH not S or N; FE not a date dd/mm/yy; NU not a
 * number, or with more integer digits (longitud less decimales) or more decimals than allowed; AN
 * longer than longitud; a value not in the comma-separated validation list when one is given.
 */
using System;
using System.Globalization;
using System.Linq;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class pvalfunavalor : GXProcedure
	{
		public pvalfunavalor( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_FunATipo ,
							 string aP1_FunAObligatorio ,
							 short aP2_FunALongitud ,
							 short aP3_FunADecimales ,
							 string aP4_FunADescripcion ,
							 string aP5_FunAValidacion ,
							 string aP6_FunAValor ,
							 out string aP7_msg )
		{
			this.AV8FunATipo = aP0_FunATipo;
			this.AV9FunAObligatorio = aP1_FunAObligatorio;
			this.AV10FunALongitud = aP2_FunALongitud;
			this.AV11FunADecimales = aP3_FunADecimales;
			this.AV12FunADescripcion = aP4_FunADescripcion;
			this.AV13FunAValidacion = aP5_FunAValidacion;
			this.AV14FunAValor = StringUtil.Trim( aP6_FunAValor);
			initialize();
			executePrivate();
			aP7_msg=this.AV15msg;
		}

		void executePrivate( )
		{
			if ( String.IsNullOrEmpty(AV14FunAValor) )
			{
				if ( StringUtil.StrCmp(AV9FunAObligatorio, "S") == 0 )
				{
					AV15msg = "Debe ingresar un valor.";
				}
			}
			else if ( StringUtil.StrCmp(AV8FunATipo, "CH") == 0 )
			{
				if ( StringUtil.StrCmp(AV14FunAValor, "S") != 0 && StringUtil.StrCmp(AV14FunAValor, "N") != 0 )
				{
					AV15msg = "Debe ingresar S o N.";
				}
			}
			else if ( StringUtil.StrCmp(AV8FunATipo, "FE") == 0 )
			{
				DateTime fecha;
				if ( ! DateTime.TryParseExact( AV14FunAValor, "dd/MM/yy", CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha) )
				{
					AV15msg = "Debe ingresar una fecha válida (dd/mm/aa).";
				}
			}
			else if ( StringUtil.StrCmp(AV8FunATipo, "NU") == 0 )
			{
				string[] partes = AV14FunAValor.TrimStart( '-', '+').Replace( ",", ".").Split( '.');
				if ( partes.Length > 2 || ! partes.All( p => p.Length > 0 && p.All( Char.IsDigit)) )
				{
					AV15msg = "Debe ingresar un número.";
				}
				else if ( partes[0].TrimStart( '0').Length > AV10FunALongitud - AV11FunADecimales )
				{
					AV15msg = "Admite hasta " + (AV10FunALongitud - AV11FunADecimales) + " dígitos enteros.";
				}
				else if ( partes.Length == 2 && partes[1].Length > AV11FunADecimales )
				{
					AV15msg = "Admite hasta " + AV11FunADecimales + " decimales.";
				}
			}
			else if ( StringUtil.StrCmp(AV8FunATipo, "AN") == 0 && StringUtil.Len( AV14FunAValor) > AV10FunALongitud )
			{
				AV15msg = "Admite hasta " + AV10FunALongitud + " caracteres.";
			}
			if ( String.IsNullOrEmpty(AV15msg) && ! String.IsNullOrEmpty(AV14FunAValor) && ! String.IsNullOrEmpty(StringUtil.Trim( AV13FunAValidacion)) && ! AV13FunAValidacion.Split( ',').Any( v => StringUtil.StrCmp(StringUtil.Trim( v), AV14FunAValor) == 0) )
			{
				AV15msg = "Debe ser uno de: " + AV13FunAValidacion + ".";
			}
			cleanup();
		}

		public override void initialize( )
		{
			AV15msg = "";
			context.Gx_err = 0;
		}

		private string AV8FunATipo ;
		private string AV9FunAObligatorio ;
		private short AV10FunALongitud ;
		private short AV11FunADecimales ;
		private string AV12FunADescripcion ;
		private string AV13FunAValidacion ;
		private string AV14FunAValor ;
		private string AV15msg ;
	}

}
