/*
 * Defines seven shared NamedParameterKey values, including Width, Height and Offset. The static
 * constructor creates each one once, from a string returned by the same lookup call that other key
 * classes use. Callers only read these fields, so the same key instance is reused wherever it is
 * passed.
 */
using System.Windows;

namespace FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL
{
	public static class SizeProperties
	{
		public static readonly NamedParameterKey Width;

		public static readonly NamedParameterKey Height;

		public static readonly NamedParameterKey Property3;

		public static readonly NamedParameterKey Property4;

		public static readonly NamedParameterKey Offset;

		public static readonly NamedParameterKey Property6;

		public static readonly NamedParameterKey Property7;

		/// <summary>
		/// All seven keys are assigned here before any static field can be read. Each uses a
		/// different numeric argument, so no two keys share a looked-up name.
		/// </summary>
		static SizeProperties()
		{
			Width = new NamedParameterKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(238012));
			Height = new NamedParameterKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(238026));
			Property3 = new NamedParameterKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(238042));
			Property4 = new NamedParameterKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(238056));
			Offset = new NamedParameterKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(238090));
			Property6 = new NamedParameterKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(238106));
			Property7 = new NamedParameterKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(238146));
		}
	}
}
