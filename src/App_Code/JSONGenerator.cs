/*
 * Serializes an object graph to JSON text by recursion: scalars become literals, enumerables
 * become arrays, and other objects become objects of their public properties and fields.
 * OnlyMarkedFields.On keeps only the fields carrying MarkedAttribute.
 */
using System;
using System.Collections;

namespace JSON
{
	public enum OnlyMarkedFields { On, Off }
	public enum Compressed { On, Off }

	public class MarkedAttribute : Attribute
	{
	}

	public static class JSONGenerator
	{
		public static string GetJSONRepresentation ( object Value, OnlyMarkedFields Marked, Compressed Compress )
		{
			if ( Value == null )
				return "null" ;
			// DateTime is rewritten to its sortable "s" string so that the string branch below
			// quotes it.
			if ( Value is DateTime )
				Value = ( ( DateTime ) Value ) . ToString ( "s" ) ;
			// Checked before IConvertible, since string also implements it and would otherwise be
			// emitted unquoted.
			if ( Value is string )
				return "\"" + ( ( string ) Value ) . Replace ( "\\", "\\\\" ) . Replace ( "\"", "\\\"" ) + "\"" ;
			if ( Value is IConvertible )
				return Convert . ToString ( Value, System . Globalization . CultureInfo . InvariantCulture ) ;
			ArrayList	Items	= new ArrayList ( ) ;
			if ( Value is IEnumerable )
				foreach ( object Item in ( IEnumerable ) Value )
					Items . Add ( GetJSONRepresentation ( Item, Marked, Compress ) ) ;
			else
			{
				foreach ( var Property in Value . GetType ( ) . GetProperties ( ) )
					Items . Add ( "\"" + Property . Name + "\":" + GetJSONRepresentation ( Property . GetValue ( Value ), Marked, Compress ) ) ;
				foreach ( var Field in Value . GetType ( ) . GetFields ( ) )
					if ( Marked == OnlyMarkedFields . Off || Field . IsDefined ( typeof ( MarkedAttribute ), false ) )
						Items . Add ( "\"" + Field . Name + "\":" + GetJSONRepresentation ( Field . GetValue ( Value ), Marked, Compress ) ) ;
			}
			// Enumerables get brackets and other objects braces; Compressed.On joins items with
			// "," instead of ", ".
			return String . Format ( Value is IEnumerable ? "[{0}]" : "{{{0}}}", String . Join ( Compress == Compressed . On ? "," : ", ", Items . ToArray ( ) ) ) ;
		}
	}
}
