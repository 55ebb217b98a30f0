using System;
using System.IO;

namespace JHMGDDPNINMDPHEOPJJJMAHLHLCIMCAKFJIA
{
   /// <summary>
   /// Checks values that become parts of a path or address: each must be given and hold no
   /// character a file name may not hold.
   /// </summary>
   public static class PathPartChecks
   {
      public static void CheckLocalization(string localization) => CheckPathPart(localization, nameof(localization));

      public static void CheckLanguage(string language) => CheckPathPart(language, nameof(language));

      public static void CheckRevitVersion(string revitVersion) => CheckPathPart(revitVersion, nameof(revitVersion));

      /// <summary>
      /// The localizations the add-in offers (its application info); a family file holds nested
      /// families for each of them.
      /// </summary>
      public static System.Collections.Generic.List<string> Localizations => new System.Collections.Generic.List<string>(ServiceLocation.ServiceLocator.Instance.Resolve<global::AppSettings.ApplicationInfo>(StringTable.Get(2206)).Localizations.Keys);

      private static void CheckPathPart(string value, string name)
      {
         if (string.IsNullOrWhiteSpace(value))
         {
            throw new ArgumentNullException(name);
         }
         if (value.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
         {
            throw new ArgumentException(value, name);
         }
      }
   }
}
