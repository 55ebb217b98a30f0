/*
 * Reads configuration values from process environment variables behind ISettingsStore, and exposes
 * the class to COM. One shared object is created lazily by Instance, and GetInstance hands that
 * same object back through the interface. GetStringList builds on GetString by splitting one
 * variable's text into a list.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using Validation;

namespace DorriZo.Configuration
{
    /// <summary>
    /// The fixed GUID identifies the class to COM clients, and AutoDual generates a class interface
    /// that callers can bind to early or late.
    /// </summary>
    [Guid("1692E7F4-D679-42ca-82D4-E6E8112688B2")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class EnvironmentSettings : ISettingsStore
    {
        /// <summary>
        /// Created on the first call to Instance and reused for every later call; nothing resets
        /// it.
        /// </summary>
        private static EnvironmentSettings instance;

        public virtual ISettingsStore GetInstance()
        {
            return Instance();
        }

        public virtual string GetString(string name, string defaultValue)
        {
            Guard.NotNull(name);
            Guard.NotEmpty(name);
            // GetEnvironmentVariable returns null only when the variable is not defined, and that
            // is the one case that falls back to defaultValue.
            string text = Environment.GetEnvironmentVariable(name);
            if (text == null)
            {
                text = defaultValue;
            }
            return text;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetBool(string name, [MarshalAs(UnmanagedType.U1)] bool defaultValue)
        {
            return false;
        }

        public virtual int GetInt(string name, int defaultValue)
        {
            return -1;
        }

        public virtual double GetDouble(string name, double defaultValue)
        {
            return -1.0;
        }

        public virtual StringCollection GetStringList(string name, string separators)
        {
            Guard.NotNull(name);
            Guard.NotEmpty(name);
            Guard.NotNull(separators);
            Guard.NotEmpty(separators);
            StringCollection stringCollection = new StringCollection();
            // Passing null as the default lets an undefined variable be told apart, so it yields
            // an empty collection instead of a single empty entry.
            string text = this.GetString(name, null);
            if (text != null)
            {
                char[] separator = separators.ToCharArray();
                // Each character of separators splits on its own, and empty pieces are kept, so
                // "a;;b" with separators ";," gives "a", "", "b".
                IEnumerator enumerator = text.Split(separator).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    stringCollection.Add((string)enumerator.Current);
                }
            }
            return stringCollection;
        }

        public virtual void SetString(string name, string value)
        {
        }

        public virtual void SetBool(string name, [MarshalAs(UnmanagedType.U1)] bool value)
        {
        }

        public virtual void SetInt(string name, int value)
        {
        }

        public virtual void SetDouble(string name, double value)
        {
        }

        public virtual void SetStringList(string name, StringCollection value)
        {
        }

        public EnvironmentSettings()
        {
        }

        static EnvironmentSettings()
        {
        }

        public static EnvironmentSettings Instance()
        {
            if (instance == null)
            {
                instance = new EnvironmentSettings();
            }
            return instance;
        }
    }
}
