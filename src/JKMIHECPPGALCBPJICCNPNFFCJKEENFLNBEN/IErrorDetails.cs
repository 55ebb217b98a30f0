/*
 * COM-visible error record with severity, error code, stack trace text, a technical flag, indexed
 * parameters and nested sub-errors reached by index.
 */
using System.Runtime.InteropServices;

namespace JKMIHECPPGALCBPJICCNPNFFCJKEENFLNBEN
{
	[Guid("2A778A88-7783-4a3f-9FD1-EEC303FB83B6")]
	[ComVisible(true)]
	public interface IErrorDetails
	{
		int Severity { get; }

		string TopOfStackTrace { get; }

		string StackTrace { get; }

		int ParameterCount { get; }

		int SubErrorInfoCount { get; }

		int ErrorCode { get; }

		/// <summary>
		/// The getter's bool is marshalled as a one-byte unsigned value across COM.
		/// </summary>
		bool IsTechnical { [return: MarshalAs(UnmanagedType.U1)] get; }

		IErrorDetails SubErrorInfo(int index);

		object Parameter(int index);
	}
}
