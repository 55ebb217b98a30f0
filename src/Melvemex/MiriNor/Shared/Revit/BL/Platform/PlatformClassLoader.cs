/*
 * Creates an instance of the Revit-version-specific implementation of T, found by the class name
 * <this namespace>.<implementation version>.<T's name>. It first looks for that class in the
 * executing assembly and otherwise loads the version's implementation assembly, built by
 * PlatformImplementationHelper, caching it in a static field. Because the field lives in a generic
 * class, each closed T has its own cache.
 */
using System;
using System.Reflection;
using Autodesk.Revit.ApplicationServices;


namespace Melvemex.MiriNor.Shared.Revit.BL.Platform
{
	public static class PlatformClassLoader<T> where T : class
	{
		#region Private Fields

		/// <summary>
		/// Once set, later calls for this T skip the executing-assembly lookup and create from this
		/// assembly whatever version string they pass.
		/// </summary>
		private static Assembly _dll;

		#endregion Private Fields

		#region Public Methods

		public static T LoadImplementor(Autodesk.Revit.ApplicationServices.Application application)
		{
			ArgumentChecker.ThrowIfNullArgument(application, "application");

			// Both public overloads reject a null argument and reduce to the private overload with
			// the host's VersionNumber.
			return LoadImplementor(application.VersionNumber);
		}

		public static T LoadImplementor(ControlledApplication controlledApplication)
		{
			ArgumentChecker.ThrowIfNullArgument(controlledApplication, "controlledApplication");

			return LoadImplementor(controlledApplication.VersionNumber);
		}

		#endregion Public Methods

		#region Private Methods

		private static T LoadImplementor(string strRevitVersion)
		{
			ArgumentChecker.ThrowIfNullArgument(strRevitVersion, "strRevitVersion");

			if (_dll == null)
			{
				//try to load the platform class from the executing assembly
				var type = GetClassType(strRevitVersion, typeof(T).Name);
				if (type != null)
				{
					return Activator.CreateInstance(type) as T;
				}

				//otherwise, load the implementation assembly of the application version
				_dll = Assembly.LoadFrom(PlatformImplementationHelper.GetPlatformImplementationAssemblyPath(strRevitVersion));
			}

			Type platformClassType = typeof(T);
			string classTypeName = GetFullClassName(strRevitVersion, platformClassType.Name);
			// For T named IFoo and version "2015" the name is
			// "Melvemex.MiriNor.Shared.Revit.BL.Platform.2016.IFoo". CreateInstance with no
			// arguments uses the parameterless constructor and returns null when the type is
			// absent; the as-cast also gives null when the type does not implement T.
			return _dll.CreateInstance(classTypeName, false, BindingFlags.ExactBinding, null, null, null, null) as T;
		}

		private static Type GetClassType(string strRevitVersion, string strClassTypeName)
		{
			Type type = null;
			string strPlatformImplementationInterfaceAssrmbly = PlatformImplementationHelper.GetPlatformImplementationInterfaceAssembly();
			// The executing assembly is searched only when its name differs, case-insensitively,
			// from the interface assembly name; otherwise the method returns null and the
			// implementation assembly is loaded.
			if (!string.Equals(Assembly.GetExecutingAssembly().GetName().Name,
				strPlatformImplementationInterfaceAssrmbly, StringComparison.OrdinalIgnoreCase))
			{
				string classTypeName = GetFullClassName(strRevitVersion, strClassTypeName);
				type = Assembly.GetExecutingAssembly().GetType(classTypeName) as Type;
			}
			return type;
		}

		private static string GetFullClassName(string strRevitVersion, string strClassTypeName)
		{
			// Type.Delimiter is '.', so the parts join as namespace.version.ClassName.
			return string.Format(@"{0}{1}{2}", GetNameSpaceOfImplementation(strRevitVersion),
						Type.Delimiter, strClassTypeName);
		}

		private static string GetNameSpaceOfImplementation(string strRevitVersion)
		{
			string strRevitImplemMajorVersion = PlatformImplementationHelper.GetPlatformImplementationVersion(strRevitVersion);
			string strNameSpace = (typeof(PlatformClassLoader<T>)).Namespace;
			return string.Format(@"{0}{1}{2}", strNameSpace, Type.Delimiter,
							 strRevitImplemMajorVersion);
		}

		#endregion Private Methods
	}
}
