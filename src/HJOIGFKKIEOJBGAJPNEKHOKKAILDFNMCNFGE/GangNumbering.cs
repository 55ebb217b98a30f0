namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    using Melvemex.SwitchRangeConfigurator.Shared.Enums;

    /// <summary>
    /// Where a frame's gang numbering starts for its orientation.
    /// </summary>
    public static class GangNumbering
    {
        /// <summary>
        /// The gang faces are read per orientation (RangeBoxGeometry.GetOrientationSuffix), each
        /// numbered from 0, so in either orientation a level is its gang's own number.
        /// </summary>
        public static int GetFirstGangNumber(ElementOrientations orientation) => 0;
    }
}
