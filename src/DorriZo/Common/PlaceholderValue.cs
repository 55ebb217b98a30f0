/*
 * Singleton marker value with no data of its own; any two PlaceholderValue references compare
 * equal, and its text is its type name framed by two resource strings.
 */
using System;
using DorriZo.Common;

namespace DorriZo.Common;

public class PlaceholderValue : SpecialValue, IEquatable<PlaceholderValue>
{
	private static PlaceholderValue instance;

	public static PlaceholderValue Instance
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

	static PlaceholderValue()
	{
		Instance = new PlaceholderValue();
	}

	private PlaceholderValue()
	{
	}

	public override bool Equals(object obj)
	{
		return Equals(obj as PlaceholderValue);
	}

	public bool Equals(PlaceholderValue other)
	{
		return other != null;
	}

	public override int GetHashCode()
	{
		// Uses the default object hash; since only one instance exists, equal values always share
		// it.
		return base.GetHashCode();
	}

	public override string ToString()
	{
		return TextResources.Get(8226) + GetType().Name + TextResources.Get(8232);
	}
}
