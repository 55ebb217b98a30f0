using System.Collections.Generic;
using Autodesk.Revit.DB;
using Melvemex.Shared.General.Exceptions;

namespace Melvemex.MiriNor.EL.BL.FamilyUtilities.NameSolver
{
    /// <summary>
    /// The candidate family and type names of a symbol, in the order they are tried.
    /// </summary>
    public interface IFamilySymbolNameSolver
    {
        List<string> LstFamilyNames { get; }

        List<string> LstFamilySymbolNames { get; }

        List<BuiltInCategory> LstFamilyCategories { get; }

        List<string> LstFamilyNamesWithExtension { get; }

        EStabiException GetFamilyNotFoundException();
    }
}
