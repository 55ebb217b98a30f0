using System.IO;

namespace Melvemex.MiriNor.EL.BL.FamilyUtilities.NameSolver
{
    /// <summary>
    /// The family file to load.
    /// </summary>
    public interface IFamilyNameSolver
    {
        FileInfo FileInfo { get; }
    }
}
