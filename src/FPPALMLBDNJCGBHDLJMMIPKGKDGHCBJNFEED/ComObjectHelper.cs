/*
 * Gets a COM reference count by taking an interface pointer for type T and releasing it at once.
 * Release returns the count left afterwards, so the added reference is balanced.
 */
namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
	public static class ComObjectHelper
	{
		public static int GetComReferenceCount<T>(T comObject) where T : class
		{
			int result = -1;
			System.IntPtr comInterfaceForObjectInContext = System.Runtime.InteropServices.Marshal.GetComInterfaceForObjectInContext(comObject, typeof(T));
			result = System.Runtime.InteropServices.Marshal.Release(comInterfaceForObjectInContext);
			return result;
		}
	}
}
