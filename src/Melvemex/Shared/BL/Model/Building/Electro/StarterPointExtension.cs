using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.Shared.General.TransferLayer;

namespace Melvemex.Shared.BL.Model.Building.Electro
{
    /// <summary>
    /// The feed data of a starter point record: its panel and circuit, and whether and from which
    /// panel it cascades. Hands on to GenericDtoExtensions.
    /// </summary>
    public static class StarterPointExtension
    {
        public static string GetPanel(GenericDTO starterPoint) => starterPoint.GetProperty198826();

        public static string GetCircuit(GenericDTO starterPoint) => starterPoint.GetProperty198840();

        public static bool GetHasCascading(GenericDTO starterPoint) => starterPoint.HasFlag204996();

        public static bool GetCascading(GenericDTO starterPoint) => starterPoint.GetFlag204996();

        public static bool GetHasCascadingPanel(GenericDTO starterPoint) => starterPoint.HasProperty205018();

        public static string GetCascadingPanel(GenericDTO starterPoint) => starterPoint.GetProperty205018();
    }
}
