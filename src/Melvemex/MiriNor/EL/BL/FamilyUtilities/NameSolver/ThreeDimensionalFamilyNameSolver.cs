/*
 * Looks up a model family file for the wrapped solver's candidate names, in order, through the
 * model-family lookup of the family path manager.
 */
using System.IO;
using System.Linq;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using FamilyFileProvider = ContentManagement.FamilyPathManager;
using FamilyNameSolver = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.FamilyNameSolver;

namespace Melvemex.MiriNor.EL.BL.FamilyUtilities.NameSolver
{
    /// <summary>
    /// Returns the <see cref = "FileInfo" /> for the family of the given name solver.
    /// </summary>
    public class ThreeDimensionalFamilyNameSolver : FamilyNameSolver
    {
        /// <summary>
        /// Unlike the other solvers this one neither checks that the file exists nor throws: it
        /// returns the first non-null lookup result, or null when no candidate resolves, so callers
        /// have to handle null.
        /// </summary>
        public override FileInfo FileInfo => IFamilySymbolNameSolver.LstFamilyNamesWithExtension
                                                                    .Select(GetFileInfo)
                                                                    .FirstOrDefault(item => item != null);

        public ThreeDimensionalFamilyNameSolver(IFamilySymbolNameSolver             familySymbolNameSolver,
                                                Melvemex.MiriNor.EL.Revit.BL.Shared.RefreshFileCache refreshFileCache) : base(familySymbolNameSolver, refreshFileCache) { }

        private FileInfo GetFileInfo(string familyName)
            => FamilyFileProvider.Instance
                                 .FindModelFamilyFile(
                                      familyName,
                                      RefreshFileCache);
    }
}
