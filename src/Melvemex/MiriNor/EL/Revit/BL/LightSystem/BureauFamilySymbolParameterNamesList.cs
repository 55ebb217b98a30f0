using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;

namespace Melvemex.MiriNor.EL.Revit.BL.LightSystem
{
    /// <summary>
    /// The parameters that give an office (bureau) light fixture type its size: the add-in's
    /// shared HEIGHT and WIDTH parameters.
    /// </summary>
    public class BureauFamilySymbolParameterNamesList
    {
        public static BureauFamilySymbolParameterNamesList Instance { get; } = new BureauFamilySymbolParameterNamesList();

        public SharedParameter Height => SharedParameterList.HEIGHT;

        public SharedParameter FixtureWidth => SharedParameterList.WIDTH;
    }
}
