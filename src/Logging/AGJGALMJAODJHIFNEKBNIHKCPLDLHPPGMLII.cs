/*
 * Provides static holders for logging context. GlobalContext keeps one shared property collection.
 * ThreadContext pairs a property collection with stacks built on it. The private constructors
 * allow use only through the static members, which the static constructors create once.
 */
#pragma warning disable CS1591

namespace Logging
{
    public sealed class GlobalContext
    {
        private static readonly Logging.Util.GlobalContextProperties properties;

        private GlobalContext()
        {
            Obfuscation.Runtime.Initialize();
        }

        static GlobalContext()
        {
            Obfuscation.Runtime.Initialize();
            properties = new Logging.Util.GlobalContextProperties();
            // When the class is first used, the host name reported by the system information
            // helper is stored under a fixed key in the global properties.
            Properties[Obfuscation.StringTable.Get(21020)] = Logging.Util.SystemInfo.HostName;
        }

        public static Logging.Util.GlobalContextProperties Properties => properties;
    }

    public sealed class ThreadContext
    {
        private static readonly Logging.Util.ThreadContextProperties properties;
        private static readonly Logging.Util.ThreadContextStacks stacks;

        private ThreadContext()
        {
            Obfuscation.Runtime.Initialize();
        }

        public static Logging.Util.ThreadContextProperties Properties => properties;
        public static Logging.Util.ThreadContextStacks Stacks => stacks;

        static ThreadContext()
        {
            Obfuscation.Runtime.Initialize();
            properties = new Logging.Util.ThreadContextProperties();
            // The stacks receive the properties instance just created, so they work over that same
            // collection. Properties must therefore be assigned first.
            stacks = new Logging.Util.ThreadContextStacks(properties);
        }
    }
}
