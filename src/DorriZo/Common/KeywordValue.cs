/*
 * Holds one shared marker value whose text is a fixed keyword; it matches either itself or a
 * string equal to that keyword under ordinal comparison.
 */
using System;
using DorriZo.Common;

namespace DorriZo.Common;

public class KeywordValue : SpecialValue, IEquatable<KeywordValue>, IEquatable<string>
{
	private static KeywordValue instance;

	private string keyword;

	public static KeywordValue Instance
	{
		get
		{
			return instance;
		}
		private set
		{
			instance = value;
		}
	}

	static KeywordValue()
	{
		Instance = new KeywordValue();
	}

	private KeywordValue()
	{
		keyword = EncodedStrings.Decode(1095500422);
	}

	public override bool Equals(object obj)
	{
		return Equals(obj as KeywordValue);
	}

	public bool Equals(KeywordValue other)
	{
		// Only one instance can exist, so any non-null KeywordValue counts as equal.
		return other != null;
	}

	public bool Equals(string other)
	{
		return string.Equals(other, keyword, StringComparison.Ordinal);
	}

	public override int GetHashCode()
	{
		return keyword.GetHashCode();
	}

	public override string ToString()
	{
		return keyword;
	}

	/// <summary>
	/// Unlike Equals(object), which rejects strings, this also accepts the keyword string.
	/// </summary>
	public bool Matches(object value)
	{
		if (!(value is KeywordValue) && !(value is string text && string.Equals(text, keyword, StringComparison.Ordinal)))
		{
			return false;
		}
		return true;
	}
}
