/*
 * Stand-in for the runtime library's structured types and their collections: a small working
 * replacement written from its callers. A type's XML has one element per gxTpr_ property.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using GeneXus.Application;
namespace GeneXus.Utils
{
	public abstract class GxUserType
	{
		public IGxContext context;

		protected GxUserType( IGxContext context )
		{
			this.context = context;
		}

		IEnumerable<PropertyInfo> Properties( )
		{
			return GetType( ).GetProperties( ).Where( p => p.Name.StartsWith( "gxTpr_" ) );
		}

		public XElement ToElement( string name )
		{
			return new XElement( name, Properties( ).Select( p => new XElement( p.Name.Substring( 6 ), Convert.ToString( p.GetValue( this ), CultureInfo.InvariantCulture ) ) ) );
		}

		public void FromElement( XElement element )
		{
			foreach ( PropertyInfo p in Properties( ) )
			{
				XElement value = element.Element( p.Name.Substring( 6 ) );
				if ( value != null )
					p.SetValue( this, Convert.ChangeType( value.Value, p.PropertyType, CultureInfo.InvariantCulture ) );
			}
		}

		public string ToXml( bool includeHeader, bool includeState, string name, string nameSpace )
		{
			return ToElement( String.IsNullOrEmpty( name ) ? GetType( ).Name : name ).ToString( SaveOptions.DisableFormatting );
		}

		/// <summary>A blank or broken text leaves the values as they are and gives false.</summary>
		public bool FromXml( string xml, object messages, string name, string nameSpace )
		{
			try
			{
				FromElement( XElement.Parse( xml ) );
				return true;
			}
			catch ( System.Xml.XmlException )
			{
				return false;
			}
		}
	}

	/// <summary>A collection whose Item is 1-based.</summary>
	public class GXBaseCollection<T> : List<T> where T : GxUserType
	{
		public object CurrentItem;
		readonly IGxContext context;

		public GXBaseCollection( IGxContext context )
		{
			this.context = context;
		}

		public T Item( int index )
		{
			return this[index - 1];
		}

		public string ToXml( bool includeHeader, bool includeState, string name, string nameSpace )
		{
			return new XElement( "Collection", this.Select( i => i.ToElement( "Item" ) ) ).ToString( SaveOptions.DisableFormatting );
		}

		/// <summary>Replaces the items with those of the text; a blank or broken text leaves them as they are.</summary>
		public bool FromXml( string xml, object messages, string name, string nameSpace )
		{
			XElement root;
			try
			{
				root = XElement.Parse( xml );
			}
			catch ( System.Xml.XmlException )
			{
				return false;
			}
			Clear( );
			foreach ( XElement element in root.Elements( "Item" ) )
			{
				T item = (T)Activator.CreateInstance( typeof( T ), context );
				item.FromElement( element );
				Add( item );
			}
			return true;
		}
	}
}
