/*
 * COM-visible contract with a fixed GUID for getting and setting an IErrorDetails record.
 */
using System.Runtime.InteropServices;

namespace JKMIHECPPGALCBPJICCNPNFFCJKEENFLNBEN
{
	[Guid("EFEC6076-B297-4946-BA62-39F250F44F42")]
	[ComVisible(true)]
	public interface IErrorContainer
	{
		IErrorDetails GetErrorInfo();

		void SetErrorInfo(IErrorDetails errorInfo);
	}
}
