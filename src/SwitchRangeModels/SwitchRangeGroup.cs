using System.Collections.Generic;
using Autodesk.Revit.DB;
using GLOBALAPI.ELECTRODOMAIN.BL;

namespace SwitchRangeModels
{
    /// <summary>
    /// A placed switch range: its group in the model and its parts by kind.
    /// </summary>
    public class SwitchRangeGroup
    {
        public SwitchRangeGroup(Group group)
        {
            Group = group;
        }

        public Group Group { get; }

        public FamilyInstanceModel FrameFamilyInstance { get; set; }

        public List<FamilyInstanceModel> CoverFamilyInstances { get; } = new List<FamilyInstanceModel>();

        public List<FamilyInstanceModel> InsertFamilyInstances { get; } = new List<FamilyInstanceModel>();

        public List<FamilyInstanceModel> MountingPlateFamilyInstances { get; } = new List<FamilyInstanceModel>();

        public List<JunctionBoxInstance> JunctionBoxFamilyInstances { get; } = new List<JunctionBoxInstance>();

        public List<FamilyInstanceModel> FloorProbeFamilyInstances { get; } = new List<FamilyInstanceModel>();
    }

    /// <summary>
    /// A placed junction box and the spouts placed with it.
    /// </summary>
    public class JunctionBoxInstance : FamilyInstanceModel
    {
        public JunctionBoxInstance(FamilyInstance familyInstance) : base(familyInstance)
        {
        }

        public List<FamilyInstanceModel> SpoutFamilyInstances { get; } = new List<FamilyInstanceModel>();
    }
}
