/*
 * Loads ("L") or saves ("G") the employee's contact fields and extra attribute values. "L" reads the
 * contact fields and the FunActEgr flag, and fills the collection from the attribute definitions
 * joined with the employee's values: Funavalor and Funavalorant are both the stored value, or the
 * initial value when none is stored. "G" saves the contact fields and the update date, inserts or
 * updates each extra value, and reads everything back as "L" does, except that Funavalorant keeps
 * the value each item had before this save, so the caller can audit what changed.
 */
using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class lgdatpersonales : GXProcedure
	{
		public lgdatpersonales( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// The contact fields and the collection go in and come back by ref. In any mode they are
		/// overwritten with what is read for FunId, but when no funcionario row has that id they
		/// return as passed in and FunActEgr returns empty. The collection returned is the same
		/// instance that was passed in, cleared and refilled.
		/// </summary>
		public void execute( string aP0_Modo ,
							 int aP1_FunId ,
							 DateTime aP2_FunFecUltActDatPers ,
							 ref string aP3_FunCelular ,
							 ref int aP4_FunCP ,
							 ref string aP5_FunDepto ,
							 ref string aP6_FunDomici1 ,
							 ref string aP7_FunDomici2 ,
							 ref string aP8_FunEmail ,
							 ref string aP9_FunLocalidad ,
							 ref string aP10_FunNroCalle ,
							 ref string aP11_FunNroDepto ,
							 ref string aP12_FunTelef ,
							 ref GXBaseCollection<SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem> aP13_SDTMantDatPersAdicionales ,
							 out string aP14_FunActEgr )
		{
			this.AV8Modo = aP0_Modo;
			this.AV9FunId = aP1_FunId;
			this.AV10FunFecUltActDatPers = aP2_FunFecUltActDatPers;
			this.AV11FunCelular = aP3_FunCelular;
			this.AV12FunCP = aP4_FunCP;
			this.AV13FunDepto = aP5_FunDepto;
			this.AV14FunDomici1 = aP6_FunDomici1;
			this.AV15FunDomici2 = aP7_FunDomici2;
			this.AV16FunEmail = aP8_FunEmail;
			this.AV17FunLocalidad = aP9_FunLocalidad;
			this.AV18FunNroCalle = aP10_FunNroCalle;
			this.AV19FunNroDepto = aP11_FunNroDepto;
			this.AV20FunTelef = aP12_FunTelef;
			this.AV21SDTMantDatPersAdicionales = aP13_SDTMantDatPersAdicionales;
			// initialize runs after the inputs are copied and touches none of them; it only
			// empties FunActEgr and opens a new data store provider for this call.
			initialize();
			executePrivate();
			aP3_FunCelular=this.AV11FunCelular;
			aP4_FunCP=this.AV12FunCP;
			aP5_FunDepto=this.AV13FunDepto;
			aP6_FunDomici1=this.AV14FunDomici1;
			aP7_FunDomici2=this.AV15FunDomici2;
			aP8_FunEmail=this.AV16FunEmail;
			aP9_FunLocalidad=this.AV17FunLocalidad;
			aP10_FunNroCalle=this.AV18FunNroCalle;
			aP11_FunNroDepto=this.AV19FunNroDepto;
			aP12_FunTelef=this.AV20FunTelef;
			aP13_SDTMantDatPersAdicionales=this.AV21SDTMantDatPersAdicionales;
			aP14_FunActEgr=this.AV22FunActEgr;
		}

		void executePrivate( )
		{
			// Rebuilt on every call. In any mode but "G" it stays empty, so each item read back
			// gets Funavalorant equal to Funavalor.
			AV23ValorAnt = new Dictionary<int, string>();
			// The mode match is exact and case-sensitive: "G" saves before reading, while "L", "g"
			// or any other text only reads.
			if ( StringUtil.StrCmp(AV8Modo, "G") == 0 )
			{
				// @p0 to @p11 bind in the order of the arguments that follow, ending with the id
				// used in the WHERE clause. An id with no row updates nothing, and nothing here
				// reports it.
				pr_default.Execute( "UPDATE funcionario SET funcelular = @p0, funcp = @p1, fundepto = @p2, fundomici1 = @p3, fundomici2 = @p4, funemail = @p5, funlocalidad = @p6, funnrocalle = @p7, funnrodepto = @p8, funtelef = @p9, funfecultactdatpers = @p10 WHERE funid = @p11",
					AV11FunCelular, AV12FunCP, AV13FunDepto, AV14FunDomici1, AV15FunDomici2, AV16FunEmail, AV17FunLocalidad, AV18FunNroCalle, AV19FunNroDepto, AV20FunTelef, AV10FunFecUltActDatPers, AV9FunId);
				foreach ( SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem item in AV21SDTMantDatPersAdicionales )
				{
					// ON CONFLICT is PostgreSQL syntax and needs a unique constraint or index on
					// (funid, funaid). Each item is written whether or not its value changed.
					pr_default.Execute( "INSERT INTO funatributovalor (funid, funaid, funavalor) VALUES (@p0, @p1, @p2) ON CONFLICT (funid, funaid) DO UPDATE SET funavalor = EXCLUDED.funavalor",
						AV9FunId, item.gxTpr_Funaid, item.gxTpr_Funavalor);
					// The pre-save value is kept by attribute id. If two items share an id, the
					// later one wins both in the upsert and here.
					AV23ValorAnt[item.gxTpr_Funaid] = item.gxTpr_Funavalorant;
				}
			}
			// If the id matches no row, the loop body never runs and the fields keep the values
			// passed in.
			foreach ( object[] row in pr_default.Select( "SELECT funcelular, funcp, fundepto, fundomici1, fundomici2, funemail, funlocalidad, funnrocalle, funnrodepto, funtelef, funactegr FROM funcionario WHERE funid = @p0", AV9FunId) )
			{
				AV11FunCelular = (string)row[0];
				// funcp arrives boxed as decimal, so it is unboxed as decimal first. The cast to
				// int drops any fraction and throws OverflowException for a value outside int's
				// range.
				AV12FunCP = (int)(decimal)row[1];
				AV13FunDepto = (string)row[2];
				AV14FunDomici1 = (string)row[3];
				AV15FunDomici2 = (string)row[4];
				AV16FunEmail = (string)row[5];
				AV17FunLocalidad = (string)row[6];
				AV18FunNroCalle = (string)row[7];
				AV19FunNroDepto = (string)row[8];
				AV20FunTelef = (string)row[9];
				AV22FunActEgr = (string)row[10];
			}
			// Clearing the caller's collection discards the posted items; from here on their old
			// values survive only in AV23ValorAnt.
			AV21SDTMantDatPersAdicionales.Clear();
			// The left join gives one item for each attribute definition, including those with no
			// stored value for this employee. Those get the initial value through COALESCE. Items
			// come back ordered by funaid.
			foreach ( object[] row in pr_default.Select( "SELECT a.funaid, a.funadescripcion, COALESCE(v.funavalor, a.funavalinicializacion), a.funavalidacion, a.funatipo, a.funalongitud, a.funadecimales, a.funaayuda, a.funamayusculas, a.funatabla, a.funaobligatorio, a.funavalinicializacion FROM funatributo a LEFT JOIN funatributovalor v ON v.funaid = a.funaid AND v.funid = @p0 ORDER BY a.funaid", AV9FunId) )
			{
				SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem item = new SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem(context);
				item.gxTpr_Funaid = (int)row[0];
				item.gxTpr_Funadescripcion = (string)row[1];
				item.gxTpr_Funavalor = (string)row[2];
				// Example: an item posted with Funavalorant "A" and Funavalor "B" is saved as "B"
				// and reads back with Funavalor "B" and Funavalorant "A". An attribute that was
				// not in the posted collection gets its stored or initial value in both fields.
				item.gxTpr_Funavalorant = AV23ValorAnt.ContainsKey( item.gxTpr_Funaid) ? AV23ValorAnt[item.gxTpr_Funaid] : item.gxTpr_Funavalor;
				item.gxTpr_Funavalidacion = (string)row[3];
				item.gxTpr_Funatipo = (string)row[4];
				// Unboxing needs the exact boxed type, so funaid must come back as int and
				// funalongitud and funadecimales as short (smallint); otherwise these casts throw
				// InvalidCastException.
				item.gxTpr_Funalongitud = (short)row[5];
				item.gxTpr_Funadecimales = (short)row[6];
				item.gxTpr_Funaayuda = (string)row[7];
				item.gxTpr_Funamayusculas = (string)row[8];
				item.gxTpr_Funatabla = (string)row[9];
				item.gxTpr_Funaobligatorio = (string)row[10];
				item.gxTpr_Funavalinicializacion = (string)row[11];
				AV21SDTMantDatPersAdicionales.Add(item);
			}
			cleanup();
		}

		public override void initialize( )
		{
			AV22FunActEgr = "";
			pr_default = new DataStoreProvider(context);
			context.Gx_err = 0;
		}

		private string AV8Modo ;
		private int AV9FunId ;
		private DateTime AV10FunFecUltActDatPers ;
		private string AV11FunCelular ;
		private int AV12FunCP ;
		private string AV13FunDepto ;
		private string AV14FunDomici1 ;
		private string AV15FunDomici2 ;
		private string AV16FunEmail ;
		private string AV17FunLocalidad ;
		private string AV18FunNroCalle ;
		private string AV19FunNroDepto ;
		private string AV20FunTelef ;
		private GXBaseCollection<SdtSDTMantDatPersAdicionales_SDTMantDatPersAdicionalesItem> AV21SDTMantDatPersAdicionales ;
		private string AV22FunActEgr ;
		private Dictionary<int, string> AV23ValorAnt ;
		private IDataStoreProvider pr_default ;
	}

}
