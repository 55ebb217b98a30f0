using System;

namespace AL.ALUL.APIWrapper
{
	/// <summary>
	/// A value that is not one of the allowed options; carries the name of the offending argument.
	/// </summary>
	public class ALInvalidOptionException : ArgumentException
	{
		public ALInvalidOptionException(string paramName) : base(paramName, paramName)
		{
		}
	}
}
