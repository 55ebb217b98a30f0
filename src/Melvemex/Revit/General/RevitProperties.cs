/*
 * Two sealed classes expose process-wide containers through static properties, with private
 * constructors so they are never instantiated. RevitProperties holds one PropertyDictionary seeded
 * with the host name. RevitStacks holds a PropertyStore and a StackStore built on top of it.
 */
using Melvemex.Shared.General.Containers;

namespace Melvemex.Revit.General
{
    /// <summary>
    /// Это класс-контейнер для простых переменных, которые нужны при взаимодействии плагинов.
    /// </summary>
    public sealed class RevitProperties
    {
        private static readonly PropertyDictionary _properties;

        private RevitProperties()
        {
        }

        static RevitProperties()
        {
            _properties = new PropertyDictionary();
            // The indexer goes through the Properties getter, which works here because _properties
            // was assigned on the line above.
            Properties["HOST_NAME_KEY_PLACEHOLDER"] = HostEnvironment.HostName;
        }

        public static PropertyDictionary Properties
        {
            get
            {
                return _properties;
            }
        }
    }
}

namespace Melvemex.Revit.General
{
    /// <summary>
    /// Это класс-контейнер для сложных объектов, которые нужны при взаимодействии плагинов.
    /// </summary>
    public sealed class RevitStacks
    {
        private static readonly PropertyStore _properties;
        private static readonly StackStore _stacks;

        private RevitStacks()
        {
        }

        public static PropertyStore Properties
        {
            get
            {
                return _properties;
            }
        }

        public static StackStore Stacks
        {
            get
            {
                return _stacks;
            }
        }

        static RevitStacks()
        {
            _properties = new PropertyStore();
            // The order matters: StackStore receives _properties, so creating it first would hand
            // it a null store.
            _stacks = new StackStore(_properties);
        }
    }
}
