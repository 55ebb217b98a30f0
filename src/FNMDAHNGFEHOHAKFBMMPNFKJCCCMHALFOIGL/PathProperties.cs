/*
 * Defines one shared NamedParameterKey, built once in the static constructor from a looked-up
 * string.
 */
namespace FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL
{
	public static class PathProperties
	{
		public static readonly NamedParameterKey Property1;

		static PathProperties()
		{
			Property1 = new NamedParameterKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(238296));
		}
	}
}
