/*
 * Fills the placeholder words in one template line with values, keeping the width of each field.
 * executePrivate first limits the scan to the text between optional start and end markers. It then
 * alternates between Buscar, which finds the next word, and Aniadir, which looks the word up in the
 * word list and calls Inicio or Final to write the matching value left-aligned or right-aligned.
 * These routines share state through fields: the current word, its position and width, and the
 * list index. The filled line returns through aP0_linea.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace GeneXus.Programs
{
	public class psusticlaves : GXProcedure
	{
		public psusticlaves( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");
		}

		/// <summary>
		/// Shares the caller's context, and IsMain false keeps cleanup from closing the caller's
		/// connections.
		/// </summary>
		public psusticlaves( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public void execute( ref string aP0_linea ,
							 ref string[] aP1_pal ,
							 ref string[] aP2_val ,
							 ref string[] aP3_id )
		{
			this.AV9linea = aP0_linea;
			this.AV19pal = aP1_pal;
			this.AV21val = aP2_val;
			this.AV20id = aP3_id;
			initialize();
			executePrivate();
			aP0_linea=this.AV9linea;
			aP1_pal=this.AV19pal;
			aP2_val=this.AV21val;
			aP3_id=this.AV20id;
		}

		public string[] executeUdp( ref string aP0_linea ,
									ref string[] aP1_pal ,
									ref string[] aP2_val )
		{
			execute(ref aP0_linea, ref aP1_pal, ref aP2_val, ref aP3_id);
			return AV20id ;
		}

		/// <summary>
		/// Queues a new instance with its own context on the thread pool and returns without
		/// waiting for it.
		/// </summary>
		public void executeSubmit( ref string aP0_linea ,
								   ref string[] aP1_pal ,
								   ref string[] aP2_val ,
								   ref string[] aP3_id )
		{
			psusticlaves objpsusticlaves;
			objpsusticlaves = new psusticlaves();
			objpsusticlaves.AV9linea = aP0_linea;
			objpsusticlaves.AV19pal = aP1_pal;
			objpsusticlaves.AV21val = aP2_val;
			objpsusticlaves.AV20id = aP3_id;
			objpsusticlaves.context.SetSubmitInitialConfig(context);
			objpsusticlaves.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objpsusticlaves);
			aP0_linea=this.AV9linea;
			aP1_pal=this.AV19pal;
			aP2_val=this.AV21val;
			aP3_id=this.AV20id;
		}

		/// <summary>
		/// Any failure of the queued run is written to the event log under "Design" and then
		/// rethrown.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((psusticlaves)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Positions are 1-based throughout, so with no start marker the scan begins at the
			// first character.
			AV8com = 1;
			AV22inicio = StringUtil.StringSearch( AV9linea, "/COMIENZOPLANTILLA", 1);
			if ( AV22inicio > 0 )
			{
				AV8com = AV22inicio;
				// The marker is overwritten by 18 spaces for its 18 characters, so every later
				// position in the line stays valid.
				AV9linea = StringUtil.StringReplace( AV9linea, "/COMIENZOPLANTILLA", "                  ");
			}
			AV24final = StringUtil.Len( AV9linea);
			AV23fin = StringUtil.StringSearch( AV9linea, "/FINPLANTILLA", 1);
			if ( AV23fin > 0 )
			{
				AV24final = AV23fin;
				// The 13-character end marker becomes 13 spaces, and its position becomes the last
				// position the scan may read.
				AV9linea = StringUtil.StringReplace( AV9linea, "/FINPLANTILLA", "             ");
			}
			Buscar ();
			if ( returnInSub )
			{
				cleanup();
				return;
			}
			// Each pass resumes right after the current field. For example, a word at 10 with
			// width 6 resumes the scan at 16, whether or not it matched.
			while ( StringUtil.StrCmp(AV10palabra, "") != 0 )
			{
				Aniadir ();
				if ( returnInSub )
				{
					cleanup();
					return;
				}
				AV8com = AV11pos+AV13largo;
				Buscar ();
				if ( returnInSub )
				{
					cleanup();
					return;
				}
			}
			cleanup();
		}

		/// <summary>
		/// Finds the next field between AV8com and AV24final. Word characters are digits, ASCII
		/// letters, the listed accented letters, '+', ':' and '&amp;'. A character directly after a
		/// dot cannot join a word. Dots after a word widen the field but are not added to the word,
		/// so "NOMBRE..." gives the word NOMBRE with width 9.
		/// </summary>
		protected void Buscar( )
		{
			/* 'BUSCAR' Routine */
			returnInSub = false;
			AV10palabra = "";
			AV11pos = 0;
			AV13largo = 0;
			AV12c = "";
			AV14j = AV8com;
			// If the end bound is reached in the middle of a word, that word is returned whatever
			// its length.
			while ( AV14j <= AV24final )
			{
				AV26ca = AV12c;
				AV12c = StringUtil.Substring( AV9linea, AV14j, 1);
				if ( ( ( ( StringUtil.StrCmp(AV12c, "0") >= 0 ) && ( StringUtil.StrCmp(AV12c, "9") <= 0 ) ) || ( ( StringUtil.StrCmp(AV12c, "A") >= 0 ) && ( StringUtil.StrCmp(AV12c, "Z") <= 0 ) ) || ( ( StringUtil.StrCmp(AV12c, "a") >= 0 ) && ( StringUtil.StrCmp(AV12c, "z") <= 0 ) ) || ( StringUtil.StringSearch( "ÑñÁáÉéÍíÓóÚú+:&", AV12c, 1) != 0 ) ) && ( StringUtil.StrCmp(AV26ca, ".") != 0 ) )
				{
					if ( StringUtil.StrCmp(AV10palabra, "") == 0 )
					{
						AV11pos = AV14j;
						AV13largo = 0;
					}
					AV10palabra += AV12c;
					AV13largo = AV13largo+1;
				}
				else
				{
					// A dot after a started word adds one to the field width only.
					if ( ( StringUtil.StrCmp(AV12c, ".") == 0 ) && ( StringUtil.StrCmp(AV10palabra, "") != 0 ) )
					{
						AV13largo = AV13largo+1;
					}
					else
					{
						// Any other character ends the run: two or more characters end the search
						// with that word, and a single character is discarded so the scan goes on.
						if ( StringUtil.Len( AV10palabra) >= 2 )
						{
							break;
						}
						else
						{
							AV10palabra = "";
							AV11pos = 0;
							AV13largo = 0;
						}
					}
				}
				AV14j = AV14j+1;
			}
		}

		/// <summary>
		/// Compares the word with AV19pal in order and acts on the first match only. An id of "I"
		/// selects Inicio and any other id selects Final. The scan stops at the first empty entry, so
		/// the list must end with one. AV18i is left on the match so the called routine reads the
		/// value at the same index.
		/// </summary>
		protected void Aniadir( )
		{
			/* 'AÑADIR' Routine */
			returnInSub = false;
			AV18i = 1;
			while ( StringUtil.StrCmp(AV19pal[AV18i-1], "") != 0 )
			{
				if ( StringUtil.StrCmp(AV19pal[AV18i-1], AV10palabra) == 0 )
				{
					if ( StringUtil.StrCmp(AV20id[AV18i-1], "I") == 0 )
					{
						Inicio ();
						if (returnInSub) return;
					}
					else
					{
						Final ();
						if (returnInSub) return;
					}
					break;
				}
				AV18i = (short)(AV18i+1);
			}
		}

		/// <summary>
		/// Writes the value left-aligned. A longer value keeps its first largo characters and a
		/// shorter one gets trailing spaces, so the line length is unchanged. For example, with
		/// width 8, "Ana" becomes "Ana" plus 5 spaces. "&amp;nbsp;" is written exactly as given.
		/// </summary>
		protected void Inicio( )
		{
			/* 'INICIO' Routine */
			returnInSub = false;
			AV15valor = AV21val[AV18i-1];
			if ( StringUtil.StrCmp(AV15valor, "&nbsp;") != 0 )
			{
				if ( StringUtil.Len( AV15valor) > AV13largo )
				{
					AV15valor = StringUtil.Substring( AV15valor, 1, AV13largo);
				}
				else
				{
					if ( StringUtil.Len( AV15valor) < AV13largo )
					{
						AV16pos1 = AV13largo-StringUtil.Len( AV15valor);
						AV15valor += StringUtil.Space( (short)AV16pos1);
					}
				}
			}
			AV16pos1 = AV11pos-1;
			AV17pos2 = AV11pos+AV13largo;
			// For pos 5 and width 8 this keeps characters 1 to 4, then the value, then everything
			// from position 13 on.
			AV9linea = StringUtil.Substring( AV9linea, 1, AV16pos1) + AV15valor + StringUtil.Substring( AV9linea, AV17pos2, 999999);
			if ( StringUtil.StrCmp(AV15valor, "&nbsp;") == 0 )
			{
				// "&nbsp;" has six characters, so width 5 makes the next scan start at its ';' and
				// its letters are not read as a new word.
				AV13largo = 5;
			}
		}

		/// <summary>
		/// Writes the value right-aligned. A longer value keeps its last largo characters: with
		/// width 8, "123456789012" starts at 12-8+1=5 and gives "56789012". A shorter value gets
		/// leading spaces.
		/// </summary>
		protected void Final( )
		{
			/* 'FINAL' Routine */
			returnInSub = false;
			AV15valor = AV21val[AV18i-1];
			if ( StringUtil.StrCmp(AV15valor, "&nbsp;") != 0 )
			{
				if ( StringUtil.Len( AV15valor) > AV13largo )
				{
					AV16pos1 = StringUtil.Len( AV15valor)-AV13largo+1;
					AV15valor = StringUtil.Substring( AV15valor, AV16pos1, AV13largo);
				}
				else
				{
					if ( StringUtil.Len( AV15valor) < AV13largo )
					{
						AV16pos1 = AV13largo-StringUtil.Len( AV15valor);
						AV15valor = StringUtil.Space( (short)AV16pos1) + AV15valor;
					}
				}
			}
			AV16pos1 = AV11pos-1;
			AV17pos2 = AV11pos+AV13largo;
			AV9linea = StringUtil.Substring( AV9linea, 1, AV16pos1) + AV15valor + StringUtil.Substring( AV9linea, AV17pos2, 999999);
			if ( StringUtil.StrCmp(AV15valor, "&nbsp;") == 0 )
			{
				AV13largo = 5;
			}
		}

		public override void initialize( )
		{
			AV10palabra = "";
			AV12c = "";
			AV26ca = "";
			AV15valor = "";
			/*GeneXus formulas. */
			context.Gx_err = 0;
		}

		/// <summary>
		/// AV18i is the 1-based index of the matched word, and AV11pos and AV13largo are the start
		/// and width of the current field.
		/// </summary>
		private short AV18i ;
		private int AV8com ;
		private int AV22inicio ;
		private int AV24final ;
		private int AV23fin ;
		private int AV11pos ;
		private int AV13largo ;
		private int AV14j ;
		private int AV16pos1 ;
		private int AV17pos2 ;
		private string AV9linea ;
		private string[] AV19pal ;
		private string[] AV21val ;
		private string[] AV20id ;
		private string AV10palabra ;
		private string AV12c ;
		private string AV26ca ;
		private string AV15valor ;
		private bool returnInSub ;
		private string aP0_linea ;
		private string[] aP1_pal ;
		private string[] aP2_val ;
		private string[] aP3_id ;
	}

}
