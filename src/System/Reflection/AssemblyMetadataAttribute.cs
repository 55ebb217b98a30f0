/*
 * Declares an assembly-level attribute that may be applied several times; its constructor accepts
 * a key and a value but stores neither.
 */
namespace System.Reflection
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class AssemblyMetadataAttribute : Attribute
    {
        public AssemblyMetadataAttribute(string key, string value)
        {
            ModuleGuard.Runtime.Initialize();
        }
    }
}
