/*
 * Keeps a process-wide registry of service objects, grouped by application name and then by
 * service type. Register adds or replaces an entry, Resolve<T> reads one back by its exact type
 * argument, and Clear drops one application's entries or all of them. A single
 * ReaderWriterLockSlim guards the nested dictionaries: Register and Clear take the write lock, and
 * Resolve takes the read lock so lookups can run at the same time.
 */
#pragma warning disable CS1591

namespace Services
{
    public class ServiceRegistry
    {
        #region Fields
        private static ServiceRegistry instanceField;
        private readonly System.Collections.Generic.IDictionary<string, System.Collections.Generic.IDictionary<System.Type, object>> services;
        private readonly System.Threading.ReaderWriterLockSlim servicesLock;
        #endregion

        #region Properties
        public static ServiceRegistry Instance
        {
            get
            {
                // The static constructor already sets the field, so this normally returns that
                // instance. A new one is made only if the field is null.
                var instance = instanceField ?? new ServiceRegistry();
                instanceField = instance;
                return instance;
            }
            private set
            {
                instanceField = value;
            }
        }
        #endregion

        #region Constructors
        static ServiceRegistry()
        {
            Obfuscation.Runtime.Initialize();
            instanceField = new ServiceRegistry();
        }

        private ServiceRegistry()
        {
            Obfuscation.Runtime.Initialize();
            services = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IDictionary<System.Type, object>>();
            servicesLock = new System.Threading.ReaderWriterLockSlim();
        }
        #endregion

        #region Methods
        public void Register(string appName, System.Type serviceType, object service)
        {
            if (string.IsNullOrWhiteSpace(appName))
                throw new System.ArgumentNullException(Obfuscation.StringTable.Get(246118));
            if (null == serviceType)
                throw new System.ArgumentNullException(Obfuscation.StringTable.Get(7610));
            if (service == null)
                throw new System.ArgumentNullException(Obfuscation.StringTable.Get(7620));

            servicesLock.EnterWriteLock();
            try
            {
                // An application's inner dictionary is created on its first registration, and
                // later registrations for that name reuse it.
                if (!services.ContainsKey(appName))
                {
                    services[appName] = new System.Collections.Generic.Dictionary<System.Type, object>();
                }

                // Assigning through the indexer replaces any earlier service of the same type for
                // this application instead of throwing. The object is not checked against
                // serviceType.
                services[appName][serviceType] = service;
            }
            finally
            {
                servicesLock.ExitWriteLock();
            }
        }

        public T Resolve<T>(string appName)
        {
            if (string.IsNullOrWhiteSpace(appName))
                throw new System.ArgumentNullException(Obfuscation.StringTable.Get(246118));

            servicesLock.EnterReadLock();
            try
            {
                if (!services.TryGetValue(appName, out var appServices))
                {
                    throw new System.Collections.Generic.KeyNotFoundException(Obfuscation.StringTable.Get(253006) + appName + Obfuscation.StringTable.Get(7324));
                }

                var serviceType = typeof(T);
                // The lookup uses typeof(T) exactly. A service registered under an interface must
                // be resolved with that interface, not with its concrete class or a base type.
                if (!appServices.TryGetValue(serviceType, out var service))
                {
                    throw new System.Collections.Generic.KeyNotFoundException(Obfuscation.StringTable.Get(253082) + serviceType.Name + Obfuscation.StringTable.Get(7324));
                }

                // If the stored object is not a T, this cast throws InvalidCastException, and the
                // finally block still releases the read lock.
                return (T)service;
            }
            finally
            {
                servicesLock.ExitReadLock();
            }
        }

        public void Clear(string appName = null)
        {
            servicesLock.EnterWriteLock();
            try
            {
                // A null name empties the whole registry. Any other name, even an empty or unknown
                // one, removes at most that one entry and does not throw.
                if (appName != null)
                {
                    services.Remove(appName);
                }
                else
                {
                    services.Clear();
                }
            }
            finally
            {
                servicesLock.ExitWriteLock();
            }
        }
        #endregion
    }
}
