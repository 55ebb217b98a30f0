/*
 * Holds fixed lookup lists of file extensions, category names and product types, a culture for
 * number formatting, and three validation methods that throw when a name is blank or not in the
 * matching list. Each Check method normalizes its argument and then tests it with List.Contains.
 * That comparison is exact and case-sensitive, so the lists must hold their entries in the
 * normalized form. The methods only validate: they return nothing and do not change the lists.
 */
using System.Collections.Generic;
using System.Globalization;

namespace JHMGDDPNINMDPHEOPJJJMAHLHLCIMCAKFJIA
{
   /// <summary>
   /// Contains definitions of valid file extensions, default number decimal separator
   /// and other data which are coupled with application culture.
   /// </summary>
   public static class Culture
   {
      /// <summary>
      /// Extensions are stored upper case with a leading dot, for example ".RVT". readonly fixes
      /// only the list reference; the list contents can still be changed through IList.
      /// </summary>
      public static readonly IList<string> FamilyExtensions = new List<string>()
                                                                {
                                                                    ".RFA",
                                                                    ".RTE",
                                                                    ".RVT",
                                                                    ".RFT",
                                                                    ".RPCF"
                                                                };

      /// <summary>
      /// Entries are upper case so they match the value CheckFamilyCategoryName produces after
      /// upper-casing its input.
      /// </summary>
      public static readonly IList<string> FamilyCategoryNames = new List<string>()
                                                                {
                                                                    "CABLETRAYS",
                                                                    "CABLETRAYFITTINGS",
                                                                    "CONDUITS",
                                                                    "CONDUITFITTINGS",
                                                                    "ELECTRICALCIRCUITS",
                                                                    "ELECTRICALFIXTURES",
                                                                    "ELECTRICALEQUIPMENT"
                                                                };

      /// <summary>
      /// Upper case entries matched by CheckProductCategoryName in the same way.
      /// </summary>
      public static readonly IList<string> ProductCategoryNames = new List<string>()
                                                                {
                                                                    "DRAVEVIO_REC_SW_ECO",
                                                                    "DRAVEVIO_REC_SW_DISION_RELE",
                                                                    "DRAVEVIO_REC_SW_DISION_USTRO",
                                                                    "DRAVEVIO_REC_SW_DISION_IST",
                                                                    "DRAVEVIO_REC_SW_DISION_LTE",
                                                                    "DRAVEVIO_REC_SW_EB612",
                                                                    "DRAVEVIO_REC_SW_BATEC"
                                                                };

      /// <summary>
      /// Matched by CheckProductType, which trims its input but keeps its case, so callers must
      /// already pass these exact upper case codes.
      /// </summary>
      public static readonly IList<string> ProductTypes = new List<string>()
                                                                {
                                                                    "PREDLOZKA",
                                                                    "PODAVAC",
                                                                    "VODIC_GG",
                                                                    "VODIC_J"
                                                                };

      /// <summary>
      /// Each read builds a new CultureInfo from the invariant culture with "." as the decimal
      /// separator, so a caller that alters the returned object does not affect later reads.
      /// </summary>
      public static CultureInfo ApplicationCulture
      {
         get
         {
            var culture = new CultureInfo(CultureInfo.InvariantCulture.Name)
                           {
                              NumberFormat =
                              {
                                 NumberDecimalSeparator = "."
                              }
                           };

            return culture;
         }
      }

      /// <summary>
      /// Blank or whitespace-only input throws ArgumentNullException even when it is not null.
      /// Otherwise the value is upper-cased with the current culture and trimmed before the lookup,
      /// so " conduits " becomes "CONDUITS" and passes, while "CONDUIT" throws
      /// ArgumentOutOfRangeException.
      /// </summary>
      public static void CheckFamilyCategoryName(string familyCategoryName)
      {
         if (string.IsNullOrWhiteSpace(familyCategoryName)) { throw new System.ArgumentNullException("familyCategoryName"); }

         familyCategoryName = familyCategoryName.ToUpper().Trim();

         if (!Culture.FamilyCategoryNames.Contains(familyCategoryName)) { throw new System.ArgumentOutOfRangeException("familyCategoryName"); }
      }

      /// <summary>
      /// Same rules as CheckFamilyCategoryName, checked against ProductCategoryNames: "
      /// dravevio_rec_sw_eco" passes after upper-casing and trimming.
      /// </summary>
      public static void CheckProductCategoryName(string productCategoryName)
      {
         if (string.IsNullOrWhiteSpace(productCategoryName)) { throw new System.ArgumentNullException("productCategoryName"); }

         productCategoryName = productCategoryName.ToUpper().Trim();

         if (!Culture.ProductCategoryNames.Contains(productCategoryName)) { throw new System.ArgumentOutOfRangeException("productCategoryName"); }
      }

      /// <summary>
      /// Unlike the two category checks, only whitespace is trimmed and case is kept, so " VODIC_J
      /// " passes but "vodic_j" fails. A miss throws ALInvalidOptionException rather than
      /// ArgumentOutOfRangeException; blank input still throws ArgumentNullException.
      /// </summary>
      public static void CheckProductType(string productType)
      {
         if (string.IsNullOrWhiteSpace(productType)) { throw new System.ArgumentNullException("productType"); }

         productType = productType.Trim();

         if (!Culture.ProductTypes.Contains(productType)) { throw new AL.ALUL.APIWrapper.ALInvalidOptionException("productType"); }
      }
   }
}
