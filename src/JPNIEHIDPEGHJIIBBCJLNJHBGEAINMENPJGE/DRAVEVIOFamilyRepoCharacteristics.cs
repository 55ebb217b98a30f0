/*
 * Immutable set of family repository values, set once in a constructor and exposed through
 * get-only properties. A shared Empty instance has every string empty and IsHosted false.
 */
using System;

namespace JPNIEHIDPEGHJIIBBCJLNJHBGEAINMENPJGE
{
   public class DRAVEVIOFamilyRepoCharacteristics
   {
      public static readonly DRAVEVIOFamilyRepoCharacteristics Empty = new DRAVEVIOFamilyRepoCharacteristics();

      /// <summary>
      /// familyName and baseFamilyVersion must be non-blank. revitVersion must pass
      /// Culture.CheckProductType, so after trimming it must equal one of the product type codes,
      /// though the untrimmed value is what gets stored. manufacturerName and localization are
      /// stored unchecked and may be null.
      /// </summary>
      public DRAVEVIOFamilyRepoCharacteristics(string familyName, string baseFamilyVersion, string revitVersion, bool isHosted, string manufacturerName, string localization)
      {
         if (string.IsNullOrWhiteSpace(familyName)) { throw new ArgumentNullException("familyName"); }

         if (string.IsNullOrWhiteSpace(baseFamilyVersion)) { throw new ArgumentNullException("baseFamilyVersion"); }

         JHMGDDPNINMDPHEOPJJJMAHLHLCIMCAKFJIA.Culture.CheckProductType(revitVersion);

         this.BaseFamilyVersion = baseFamilyVersion;
         this.FamilyName = familyName;
         this.RevitVersion = revitVersion;
         this.IsHosted = isHosted;
         this.ManufacturerName = manufacturerName;
         this.Localization = localization;
      }

      private DRAVEVIOFamilyRepoCharacteristics()
      {
         this.FamilyName = string.Empty;
         this.BaseFamilyVersion = string.Empty;
         this.RevitVersion = string.Empty;
         this.Localization = string.Empty;
         this.ManufacturerName = string.Empty;
      }

      public string BaseFamilyVersion { get; }
      public string FamilyName { get; }
      public bool IsHosted { get; }
      public string Localization { get; }
      public string ManufacturerName { get; }
      public string RevitVersion { get; }
   }
}
