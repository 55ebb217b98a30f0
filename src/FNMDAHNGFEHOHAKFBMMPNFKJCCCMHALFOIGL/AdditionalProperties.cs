/*
 * Defines four shared NamedParameterKey values. The static constructor builds each one once, from
 * a string returned by a lookup call that takes a numeric argument.
 */
using System.Windows;

namespace FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL
{
	public static class AdditionalProperties
	{
		public static readonly NamedParameterKey Property1;

		public static readonly NamedParameterKey Property2;

		public static readonly NamedParameterKey Property3;

		public static readonly NamedParameterKey Property4;

		/// <summary>
		/// The runtime runs this once, before the class is first used, so all four keys exist
		/// before any caller reads them. Each key gets its own numeric argument, so the keys are
		/// distinct.
		/// </summary>
		static AdditionalProperties()
		{
			Property1 = new NamedParameterKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(238182));
			Property2 = new NamedParameterKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(238206));
			Property3 = new NamedParameterKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(238232));
			Property4 = new NamedParameterKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(238262));
		}
	}
}
