using System;

namespace ElectricalPhaseColoring;

/// <summary>
/// Text helpers for names built from enum identifiers.
/// </summary>
public static class StringHelper {
	/// <summary>
	/// Removes every occurrence of text.
	/// </summary>
	public static string RemoveText( string value, string text, StringComparison comparison ) {
		int index;
		while ( ( index = value.IndexOf( text, comparison ) ) >= 0 ) value = value.Remove( index, text.Length );
		return value;
	}

	/// <summary>
	/// Drops the leading "OST_" of a category identifier and turns underscores into spaces.
	/// </summary>
	public static string Clean( string value ) {
		return RemoveText( value, "OST_", StringComparison.Ordinal ).Replace( '_', ' ' ).Trim();
	}
}
