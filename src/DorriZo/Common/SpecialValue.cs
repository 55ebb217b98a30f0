/*
 * Empty base type from which KeywordValue and PlaceholderValue derive.
 */
using DorriZo.Common;

namespace DorriZo.Common;

public class SpecialValue
{
	public SpecialValue()
	{
	}
}
