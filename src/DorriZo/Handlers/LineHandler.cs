/*
 * Adjusts the foreground fill of filled region types through an implementor loaded for the
 * document's application: one method makes the foreground pattern solid, the other syncs the
 * foreground colour.
 */
namespace DorriZo.Handlers
{
    using System.Linq;
    using Autodesk.Revit.DB;
    using Melvemex.MiriNor.Shared.Revit.BL.General;
    using Melvemex.MiriNor.Shared.Revit.BL.Platform;

    /// <summary>
    /// Provides methods for filled region line and text symbols
    /// </summary>
    public static class LineHandler
    {
		/// <summary>
		/// Returns true when the symbol is a filled region type whose foreground pattern already is
		/// a solid fill or has just been set to one; false for any other symbol or when the
		/// document has no solid fill pattern.
		/// </summary>
		public static bool HasSelectedFillPattern(this LineAndTextAttrSymbol symbol, Document document,
    NewTransaction transaction)
        {
            var region = symbol as FilledRegionType;
            bool result = false;
            if (region != null)
            {
                var fills = document.GetElements<FillPatternElement>().Where(item =>
                    item.GetFillPattern() != null && item.GetFillPattern().IsSolidFill);

                // Where and Select are lazy, so each Contains, Any and First below runs the
                // solid-fill filter over the document's fill patterns again.
                var fillIds = fills.Select(item => item.Id);

                var filledRegionAPI =
                    PlatformClassLoader<IFilledRegionType>.LoadImplementor(document.Application);

                if (!fillIds.Contains(filledRegionAPI.ForegroundPatternId(region)))
                {
                    if (fillIds.Any())
                    {
                        // Only this pattern change edits the document, using the first solid
                        // pattern found.
                        TransactionHelper.Do(document, transaction, () =>
                        {
                            filledRegionAPI.SetForegroundPatternId(
                                region, fillIds.First());
                        }); 
                        result = true;
                    }
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

		public static void UpdateRegionColor(this LineAndTextAttrSymbol symbol, Color color)
        {
            var region = symbol as FilledRegionType;
            var regionApi =
                      PlatformClassLoader<IFilledRegionType>.LoadImplementor(region.Document.Application);

            var colorOfDoc = regionApi.ForegroundPatternColor(region);

            // Colours are compared channel by channel, so a matching colour causes no write.
            if (colorOfDoc.Red != color.Red ||
                colorOfDoc.Green != color.Green ||
                colorOfDoc.Blue != color.Blue)
            {
                regionApi.SetForegroundPatternColor(
                    region, color);
            }

        }
    }
}
