using System;

namespace Melvemex.Revit.Worksharing
{
	/// <summary>
	/// A failure while comparing the local model with the central model.
	/// </summary>
	[Serializable]
	public class CentralModelException : Exception
	{
		public CentralModelException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
