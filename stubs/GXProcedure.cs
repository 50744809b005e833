/*
 * Stand-in for the runtime library's procedure base and its helpers: a small working replacement
 * written from its callers.
 */
using System;
using System.Globalization;
using System.Threading;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;
namespace GeneXus.Procedure
{
	public abstract class GXProcedure
	{
		public IGxContext context;
		protected bool IsMain;

		public msglist GX_msglist { get { return context.GX_msglist; } }

		public abstract void initialize( );

		public virtual void cleanup( )
		{
		}

		protected void ExitApp( )
		{
		}

		/// <summary>Runs the callback with the culture of the thread that queued it.</summary>
		protected WaitCallback PropagateCulture( WaitCallback callback )
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			return state => { Thread.CurrentThread.CurrentCulture = culture; callback( state ); };
		}

		protected string Encrypt64( string text, string key )
		{
			return Crypto.Encrypt64( text, key );
		}

		protected string Decrypt64( string text, string key )
		{
			return Crypto.Decrypt64( text, key );
		}
	}
}
namespace GeneXus.Utils
{
	public interface IGxSession
	{
		string Get( string key );
		void Set( string key, string value );
	}

	public class msglist : System.Collections.Generic.List<string>
	{
		public int DisplayMode;

		public void addItem( string text )
		{
			Add( text );
		}

		public void addItem( string text, int type, string control )
		{
			Add( text );
		}
	}

	public static class GXUtil
	{
		public static void SaveToEventLog( string source, Exception e )
		{
			Console.Error.WriteLine( source + ": " + e );
		}
	}
}
