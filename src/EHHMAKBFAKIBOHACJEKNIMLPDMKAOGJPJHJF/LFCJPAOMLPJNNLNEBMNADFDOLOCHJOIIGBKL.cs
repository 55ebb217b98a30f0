using System.Collections.Generic;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF
{
    /// <summary>
    /// The range under the name its callers use: the frame with its parts, held by
    /// AlgorithmSwitchMountingRange.
    /// </summary>
    public class LFCJPAOMLPJNNLNEBMNADFDOLOCHJOIIGBKL : Melvemex.DesignTool.Plugin.Tasks.AlgorithmSwitchMountingRange
    {
        public LFCJPAOMLPJNNLNEBMNADFDOLOCHJOIIGBKL(SwitchFrame frame) : base(frame) { }

        public List<FJNGAAAHJHDJLININAEOLHMKENAFEFAMFJPO> IDFKMODKMLJNINDBOLHOBHCCLILJJGODEOAC(double distance) => GetCoverFamilyInstanceByDistance(distance);

        public FJNGAAAHJHDJLININAEOLHMKENAFEFAMFJPO GPNJFCLCNOOHLJDANJEKJDJKAGGOKACLFAMN(double distance, Positions condition) => GetCoverFamilyInstanceByDistanceAndPosition(distance, condition);

        public List<KFLKCHOBBLFLGNIBLOOPNIPBALHKLKAIMOGC> ACAHNLKDAIPEFPOPCIHFNDABBBGNGFPAPCOF(double distance) => GetInsertFamilyInstanceByDistance(distance);

        public KFLKCHOBBLFLGNIBLOOPNIPBALHKLKAIMOGC BJHAFNIFBFLCEFHHECIKKLENEPIDFBMDHGFO(double distance, Positions condition) => GetInsertFamilyInstanceByDistanceAndPosition(distance, condition);

        public PCKAEKBEGEBDHLDGKBIHIJJEPBKDNFLCPAML ICICFHCNOCFMDPCOCJIHCDPCFIHCCKBIOFNB(double distance) => GetJunctionBoxFamilyInstanceByDistance(distance);

        public SwitchMountingPlate JCFMGFODEFBMBJKJHIGHCHLDADLCJKEMDLIP(double distance) => GetMountingPlateFamilyInstanceByDistanceAndPosition(distance);

        public GANKKBLDPKGOHBIOEBNIKGLHBAFDHAGIKBJK KMIDMAKPKFHCAFMBIFIIOMGEPNPLIELALHOD(double distance) => GetFloorProbeFamilyInstanceByDistanceAndPosition(distance);
    }
}
