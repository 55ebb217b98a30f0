/*
 * Internal contract with a single parameterless Install operation.
 */
namespace KFEDFDOCDLHKFEBLGLMMCKNHGKGLMOPEBCPE
{
	internal interface IUpdateInstaller
	{
		void Install();
	}
}
