using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Threading;
namespace GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP
{
    /// <summary>
    /// Process-wide registry holding at most one service object per type; reads share the lock,
    /// registration takes it exclusively.
    /// </summary>
    public class ServiceLocator
    {
        private static ServiceLocator instance;
        private readonly ReaderWriterLockSlim serviceLock;
        private readonly IDictionary<Type, object> services;
        static ServiceLocator()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            instance = new ServiceLocator();
        }
        private ServiceLocator()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            serviceLock = new ReaderWriterLockSlim();
            services = new Dictionary<Type, object>();
        }
        public static ServiceLocator Instance
        {
            get
            {
                // The static constructor normally sets the instance already; the fallback only
                // runs if it was cleared, and the check-then-set is not locked.
                ServiceLocator locator = ServiceLocator.instance ?? new ServiceLocator();
                ServiceLocator.instance = locator;
                return locator;
            }
            private set => ServiceLocator.instance = value;
        }
        public void Register(Type serviceType, object service)
        {
            if (serviceType == null)
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7610));
            if (service == null)
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7620));
            this.serviceLock.EnterWriteLock();
            try
            {
                // Indexer assignment replaces an earlier registration for the same type instead of
                // throwing on a duplicate key.
                this.services[serviceType] = service;
            }
            finally
            {
                this.serviceLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException when T was never registered; the cast fails if the stored
        /// object is not a T.
        /// </summary>
        public T Resolve<T>()
        {
            this.serviceLock.EnterReadLock();
            try
            {
                Type serviceType = typeof(T);
                // Lookup is by exact type, so a service registered under a derived or interface
                // type is not found through another type.
                if (!this.services.ContainsKey(serviceType))
                    throw new KeyNotFoundException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7638));
                return (T)this.services[serviceType];
            }
            finally
            {
                this.serviceLock.ExitReadLock();
            }
        }
    }
}
