/*
 * Fills analytics entities with context before they are sent, and supplies two enum helpers and a
 * JSON property filter. Enrich gives each event a new id, then adds host, client, platform,
 * language and localization to records, client and platform to sessions, and a source IP to any
 * other entity. Host data is built once per process from a registry value under the 64-bit
 * local-machine hive and the current Windows user's SID.
 */
using Melvemex.DataAnalytics.Transmitter.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Principal;

namespace DorriZo.Transmitter
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Finds the enum field named by ToString and returns its EnumMember value, or null when
        /// the field has no such attribute or no single field matches, as with a combined flags
        /// value like "A, B".
        /// </summary>
        public static string GetEnumMemberValue<TEnum>(this TEnum value) where TEnum : Enum => (typeof(TEnum).GetMember(value.ToString()).FirstOrDefault()?.GetCustomAttributes(false).OfType<EnumMemberAttribute>().FirstOrDefault())?.Value;
        /// <summary>
        /// Throws InvalidEnumArgumentException for any value without a named member, so combined
        /// flags values are rejected too; the message is formatted with the value and the enum
        /// type.
        /// </summary>
        public static void EnsureDefined<TEnum>(this TEnum value) where TEnum : Enum { 
            if (!Enum.IsDefined(typeof(TEnum), value)){
                throw new InvalidEnumArgumentException(string.Format(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(288304), value, typeof(TEnum)));
            }
        }
    }
}
namespace DorriZo.Transmitter
{
    internal class MemoryContext : SQLiteContext
    {
        private readonly Client _client;
        private readonly Melvemex.DataAnalytics.Transmitter.Models.Platform _platform;
        /// <summary>
        /// The three providers are called on every Enrich, so each entity gets the values current
        /// at that moment.
        /// </summary>
        private readonly Func<string> _ipProvider;
        private readonly Func<string> _languageProvider;
        private readonly Func<string> _localizationProvider;

        public MemoryContext(Client client, Melvemex.DataAnalytics.Transmitter.Models.Platform platform, Func<string> ipProvider, Func<string> languageProvider, Func<string> localizationProvider)
        { 
            _client = client;
            _platform = platform;
            _ipProvider = ipProvider;
            _languageProvider = languageProvider;
            _localizationProvider = localizationProvider;
        }

        public void Enrich(EntityModel entity)
        {
            var e = entity.Event;
            // The id is overwritten each time, so enriching the same entity twice gives it a new
            // id.
            e.Id = Guid.NewGuid().ToString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(58304));
            switch (entity)
            {
                case Record record:
                    record.Host = HostInfo.Value;
                    record.Client = _client;
                    record.Platform = _platform;
                    // Unlike the IP provider, these are invoked without a null check.
                    record.Language = _languageProvider();
                    record.Localization = _localizationProvider();
                    break;
                case Session session:
                    session.Client = _client;
                    session.Platform = _platform;
                    break;
                // Records and sessions never reach this branch, so only other entity types get a
                // Source and IP.
                default:
                    if (entity.Source == null)
                        entity.Source = new Source();
                    entity.Source.Ip = _ipProvider?.Invoke();
                    break;
            }
        }

        /// <summary>
        /// Returns null when the subkey or value is missing; the 64-bit view makes a 32-bit process
        /// read the same hive.
        /// </summary>
        internal static string GetMachineGuid()
        {
            using (var baseKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64))
            {
                using (var subKey = baseKey.OpenSubKey(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(288376), Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree))
                {
                    return subKey?.GetValue(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(288442))?.ToString();
                }
            }
        }

        /// <summary>
        /// Built on first access and shared by every record; Lazy's default mode caches a thrown
        /// exception as well.
        /// </summary>
        private static readonly System.Lazy<Host> HostInfo = new System.Lazy<Host>(() => new Host
        {
            OperatingSystem = new OperatingSystemInfo
            {
                MachineGuid = GetMachineGuid()
            },
            User = new User
            {
                Sid = WindowsIdentity.GetCurrent().User?.Value
            }
        });
    }
}
namespace DorriZo.Transmitter
{
    internal class ModelPropertyFilterContractResolver : Newtonsoft.Json.Serialization.DefaultContractResolver
    {
        private static readonly string ModelsNamespace = typeof(Melvemex.DataAnalytics.Transmitter.Models.EntityModel).Namespace;

        /// <summary>
        /// Keeps only properties whose declaring type's namespace does not start with the models
        /// namespace; a null namespace yields null, which is not false, so those are dropped too.
        /// </summary>
        protected override IList<Newtonsoft.Json.Serialization.JsonProperty> CreateProperties(Type a, Newtonsoft.Json.MemberSerialization b) => base.CreateProperties(a, b)
                                            .Where(property => property.DeclaringType.Namespace?.StartsWith(ModelsNamespace) == false)
                                            .ToList();
    }
}
