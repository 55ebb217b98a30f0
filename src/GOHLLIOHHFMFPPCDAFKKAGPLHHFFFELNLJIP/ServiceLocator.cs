/*
 * Keeps a process-wide registry of service objects in two forms: one looked up by Type, and one
 * looked up by a string key and then by Type. A single ReaderWriterLockSlim guards both
 * dictionaries. Register calls take it exclusively, while Resolve calls can read at the same time.
 * Lookups need the exact Type the object was registered under. Register does not check that the
 * object is of that type, so a mismatch only shows up as an InvalidCastException in Resolve.
 */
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
    public class ServiceLocator
    {
        private static ServiceLocator instance;
        /// <summary>
        /// One lock covers both services and keyedServices, so a keyed write also blocks unkeyed
        /// reads.
        /// </summary>
        private readonly ReaderWriterLockSlim serviceLock;
        private readonly IDictionary<Type, object> services;
        /// <summary>
        /// The outer key is the string key. Each inner dictionary holds one object per Type for
        /// that key and is created the first time the key is registered.
        /// </summary>
        private readonly IDictionary<string, IDictionary<Type, object>> keyedServices;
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
            keyedServices = new Dictionary<string, IDictionary<Type, object>>();
        }
        public static ServiceLocator Instance
        {
            get
            {
                // The static constructor has already set instance. If the field were null, a new
                // locator is built and stored, so later reads get that same object.
                ServiceLocator locator = ServiceLocator.instance ?? new ServiceLocator();
                ServiceLocator.instance = locator;
                return locator;
            }
            private set => ServiceLocator.instance = value;
        }
        public void Register(Type serviceType, object service)
        {
            // Both arguments are checked before the lock is taken, so a null argument throws
            // without touching the lock.
            if (serviceType == null)
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7610));
            if (service == null)
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7620));
            this.serviceLock.EnterWriteLock();
            try
            {
                // The indexer replaces any earlier entry. Registering two objects for the same
                // Type keeps only the second.
                this.services[serviceType] = service;
            }
            finally
            {
                this.serviceLock.ExitWriteLock();
            }
        }

        public T Resolve<T>()
        {
            // Several Resolve calls can run at once. A pending or active Register makes them wait.
            this.serviceLock.EnterReadLock();
            try
            {
                Type serviceType = typeof(T);
                // The key is exactly typeof(T). An object registered under a derived type is not
                // found when you resolve its base type or an interface.
                if (!this.services.ContainsKey(serviceType))
                    throw new KeyNotFoundException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7638));
                return (T)this.services[serviceType];
            }
            finally
            {
                // Runs even when KeyNotFoundException or InvalidCastException is thrown, so the
                // read lock is never left held.
                this.serviceLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Registers a service under a key and a type; a later registration for the same key and
        /// type replaces the earlier one.
        /// </summary>
        public void Register(string key, Type serviceType, object service)
        {
            if (serviceType == null)
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7610));
            if (service == null)
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7620));
            this.serviceLock.EnterWriteLock();
            try
            {
                // The key itself is not null-checked. A null key makes the Dictionary throw
                // ArgumentNullException while the write lock is held, and the finally block still
                // releases it.
                if (!this.keyedServices.TryGetValue(key, out IDictionary<Type, object> byType))
                    this.keyedServices[key] = byType = new Dictionary<Type, object>();
                byType[serviceType] = service;
            }
            finally
            {
                this.serviceLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// RegisterInstance and the method below it both forward to the keyed Register and have the
        /// same replace-on-repeat behaviour.
        /// </summary>
        public void RegisterInstance(string key, Type serviceType, object service) => Register(key, serviceType, service);

        public void RegisterComponents(string key, Type serviceType, object service) => Register(key, serviceType, service);

        /// <summary>
        /// Throws KeyNotFoundException when nothing was registered under the key for T (exact type,
        /// as in Resolve&lt;T&gt;()).
        /// </summary>
        public T Resolve<T>(string key)
        {
            this.serviceLock.EnterReadLock();
            try
            {
                // The check short-circuits, so an unknown key and a known key without type T both
                // end in the same exception.
                if (!this.keyedServices.TryGetValue(key, out IDictionary<Type, object> byType) || !byType.ContainsKey(typeof(T)))
                    throw new KeyNotFoundException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7638));
                return (T)byType[typeof(T)];
            }
            finally
            {
                this.serviceLock.ExitReadLock();
            }
        }
    }
}
