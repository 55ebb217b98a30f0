using RuntimeSupport;
using StringProtection;
using System;
using System.IO;
using System.IO.Packaging;
using System.Reflection;

namespace Imprimatur
{
    /// <summary>
    /// Wrapper of wrapper (StorageInfo) of RVT family.
    /// </summary>
    internal class FamilyStorageRoot : IDisposable
    {
        /// <summary>
        /// This is set by a non-public factory method that is reached through reflection.
        /// </summary>
        private readonly StorageInfo storageRoot;

        /// <summary>
        /// Initialize StorageInfo from StandardFileStream.
        /// </summary>
        /// <param name="inputStream">StandardFileStream of family.</param>
        public FamilyStorageRoot(Stream inputStream)
        {
            ModuleGuard.Initialize();
            try
            {
                // Any reflection or open failure, including a TargetInvocationException, is
                // wrapped so that callers see only ImprimaturException.
                storageRoot = (StorageInfo)InvokeStorageRootMethod(null,
                                    StringVault.Get(221348), new object[] { inputStream });
            }
            catch (Exception ex)
            {
                throw new ImprimaturException(StringVault.Get(221380), ex);
            }
        }

        /// <summary>
        /// Initialize StorageInfo from path to family.
        /// </summary>
        /// <param name="filePath">Absolute entry path to family.</param>
        public FamilyStorageRoot(string filePath)
        {
            ModuleGuard.Initialize();
            try
            {
                // The file is opened read-only with shared read, so other readers are not locked
                // out.
                storageRoot = (StorageInfo)InvokeStorageRootMethod(null,
                        StringVault.Get(221448), new object[] { filePath, FileMode.Open,
                                            FileAccess.Read, FileShare.Read });
            }
            catch (Exception ex)
            {
                throw new ImprimaturException(StringVault.Get(221380), ex);
            }
        }

        
        /// <summary>
        /// Underlying root object. Actual root node of RVT-family.
        /// </summary>
        public StorageInfo BaseRoot =>  storageRoot;


        /// <summary>
        /// Dispose BaseRoot.
        /// </summary>
        public void Dispose()
        {
            CloseRoot();
        }


        /// <summary>
        /// Actual implementation of Dispose.
        /// </summary>
        private void CloseRoot()
        {
            // The root is closed through a non-public method. Calling this after the constructor
            // threw cannot happen, because no instance exists then.
            InvokeStorageRootMethod(BaseRoot,
                        StringVault.Get(221460), new object[0]);
        }

        
        /// <summary>
        /// Access to internals of StorageInfo type.
        /// </summary>
        /// <param name="target">StorageInfo object.</param>
        /// <param name="methodName">Name of method to be invoked.</param>
        /// <param name="methodArgs">Invoked method parameters.</param>
        /// <returns>Result of method.</returns>
        private static object InvokeStorageRootMethod(StorageInfo target, string methodName, params object[] methodArgs)
        {
            // The type is looked up with throwOnError true, so a framework without that internal
            // type fails at once.
            return typeof(StorageInfo).Assembly.GetType(StringVault.Get(221474), true)
                                .InvokeMember(methodName, BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public,
                                                        null, target, methodArgs);
        }
    }
}
