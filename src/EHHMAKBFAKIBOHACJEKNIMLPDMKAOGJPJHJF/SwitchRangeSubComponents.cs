namespace EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF
{
    /// <summary>
    /// The switch range: the frame with its parts and their lookups by distance, held by
    /// AlgorithmSwitchMountingRange.
    /// </summary>
    public class SwitchRangeSubComponents : Melvemex.DesignTool.Plugin.Tasks.AlgorithmSwitchMountingRange
    {
        public SwitchRangeSubComponents(SwitchFrame frame) : base(frame) { }
    }
}
