using System.Collections.Generic;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF
{
    /// <summary>
    /// The range under the name its callers use: the frame with its parts, held by
    /// AlgorithmSwitchMountingRange.
    /// </summary>
    public class SwitchRangeSubComponents : Melvemex.DesignTool.Plugin.Tasks.AlgorithmSwitchMountingRange
    {
        public SwitchRangeSubComponents(SwitchFrame frame) : base(frame) { }

        public List<SwitchCover> IDFKMODKMLJNINDBOLHOBHCCLILJJGODEOAC(double distance) => GetCoverFamilyInstanceByDistance(distance);

        public SwitchCover GPNJFCLCNOOHLJDANJEKJDJKAGGOKACLFAMN(double distance, Positions condition) => GetCoverFamilyInstanceByDistanceAndPosition(distance, condition);

        public List<SwitchInsert> ACAHNLKDAIPEFPOPCIHFNDABBBGNGFPAPCOF(double distance) => GetInsertFamilyInstanceByDistance(distance);

        public SwitchInsert BJHAFNIFBFLCEFHHECIKKLENEPIDFBMDHGFO(double distance, Positions condition) => GetInsertFamilyInstanceByDistanceAndPosition(distance, condition);

        public SwitchJunctionBox ICICFHCNOCFMDPCOCJIHCDPCFIHCCKBIOFNB(double distance) => GetJunctionBoxFamilyInstanceByDistance(distance);

        public SwitchMountingPlate JCFMGFODEFBMBJKJHIGHCHLDADLCJKEMDLIP(double distance) => GetMountingPlateFamilyInstanceByDistanceAndPosition(distance);

        public SwitchFloorProbe KMIDMAKPKFHCAFMBIFIIOMGEPNPLIELALHOD(double distance) => GetFloorProbeFamilyInstanceByDistanceAndPosition(distance);
    }
}
