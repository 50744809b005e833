/*
 * Stand-in for the runtime library's text, number and date helpers: a small working replacement
 * written from its callers. Positions are 1-based.
 */
using System;
using System.Globalization;
using GeneXus.Application;
using GeneXus.Data.NTier;
namespace GeneXus.Utils
{
	public static class StringUtil
	{
		public static string Substring( string text, int from, int length )
		{
			text = text ?? "";
			if ( from < 1 )
				from = 1;
			if ( from > text.Length || length <= 0 )
				return "";
			return text.Substring( from - 1, Math.Min( length, text.Length - from + 1 ) );
		}

		public static int StringSearch( string text, string search, int from )
		{
			text = text ?? "";
			if ( String.IsNullOrEmpty( search ) || from > text.Length )
				return 0;
			return text.IndexOf( search, Math.Max( from, 1 ) - 1, StringComparison.Ordinal ) + 1;
		}

		public static string StringReplace( string text, string search, string replacement )
		{
			return String.IsNullOrEmpty( text ) || String.IsNullOrEmpty( search ) ? text ?? "" : text.Replace( search, replacement );
		}

		/// <summary>Trailing blanks don't count.</summary>
		public static int StrCmp( string left, string right )
		{
			return String.CompareOrdinal( RTrim( left ), RTrim( right ) );
		}

		public static string Upper( string text ) { return ( text ?? "" ).ToUpperInvariant( ); }
		public static string Trim( string text ) { return ( text ?? "" ).Trim( ' ' ); }
		public static string RTrim( string text ) { return ( text ?? "" ).TrimEnd( ' ' ); }
		public static string LTrim( string text ) { return ( text ?? "" ).TrimStart( ' ' ); }
		public static int Len( string text ) { return ( text ?? "" ).Length; }
		public static string Space( int count ) { return new string( ' ', Math.Max( count, 0 ) ); }
		public static string PadL( string text, int length, string fill ) { return ( text ?? "" ).PadLeft( length, fill[0] ); }

		/// <summary>The number with that many decimals, right-aligned in length characters.</summary>
		public static string Str( decimal value, int length, int decimals )
		{
			return NToC( value, length, decimals, ".", "" );
		}

		public static string LTrimStr( decimal value, int length, int decimals )
		{
			return LTrim( Str( value, length, decimals ) );
		}

		public static string NToC( decimal value, int length, int decimals, string decimalSeparator, string thousandSeparator )
		{
			NumberFormatInfo format = new NumberFormatInfo { NumberDecimalSeparator = decimalSeparator, NumberGroupSeparator = thousandSeparator };
			string text = Math.Round( value, decimals, MidpointRounding.AwayFromZero ).ToString( ( thousandSeparator == "" ? "F" : "N" ) + decimals, format );
			return text.PadLeft( length );
		}
	}

	public static class NumberUtil
	{
		/// <summary>The number that the text starts with, or 0.</summary>
		public static decimal Val( string text, string decimalSeparator )
		{
			text = StringUtil.Trim( text ).Replace( decimalSeparator, "." );
			int end = 0;
			while ( end < text.Length && ( Char.IsDigit( text[end] ) || ( text[end] == '.' && text.IndexOf( '.' ) == end ) || ( end == 0 && ( text[0] == '-' || text[0] == '+' ) ) ) )
				end++;
			decimal value;
			return Decimal.TryParse( text.Substring( 0, end ), NumberStyles.Number, CultureInfo.InvariantCulture, out value ) ? value : 0;
		}
	}

	public static class DateTimeUtil
	{
		/// <summary>Today's date on the database server.</summary>
		public static DateTime ServerDate( IGxContext context, IDataStoreProvider dataStore )
		{
			return (DateTime)dataStore.Select( "SELECT CURRENT_DATE" )[0][0];
		}
	}

	public class LocalUtil
	{
		static readonly string[] dateFormats = { "dd/MM/yy", "d/M/yy", "dd/MM/yyyy", "d/M/yyyy" };

		/// <summary>Text to number; a text that is no number gives 0.</summary>
		public decimal CToN( string text, string decimalSeparator, string thousandSeparator )
		{
			text = StringUtil.Trim( text ).Replace( thousandSeparator, "" ).Replace( decimalSeparator, "." );
			decimal value;
			return Decimal.TryParse( text, NumberStyles.Number, CultureInfo.InvariantCulture, out value ) ? value : 0;
		}

		/// <summary>Day, month, year text to a date; a text that is no date gives DateTime.MinValue.</summary>
		public DateTime CToD( string text, int dateFormat )
		{
			DateTime date;
			return DateTime.TryParseExact( StringUtil.Trim( text ), dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date ) ? date : DateTime.MinValue;
		}

		public string Format( DateTime date, string picture )
		{
			return date == DateTime.MinValue ? "  /  /  " : date.ToString( "dd/MM/yy", CultureInfo.InvariantCulture );
		}

		/// <summary>A picture of Z and 9 gives the whole number right-aligned in its width.</summary>
		public string Format( decimal value, string picture )
		{
			return StringUtil.Str( value, picture.Length, 0 );
		}

		public string Format( string text, string picture )
		{
			return text ?? "";
		}
	}
}
