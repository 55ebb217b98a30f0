/*
 * Resolves a family file for the candidate names of the wrapped symbol name solver, preferring
 * custom family files over the standard ones. Every read of FileInfo repeats the whole search.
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
    public class FaceBasedSingleFamilyNameSolver : FamilyNameSolver
    {
        public override FileInfo FileInfo
        {
            get
            {
                // Names are tried in list order with .rfa appended and the first hit wins; because
                // the query is lazy, the standard lookup runs only when no candidate yields a
                // custom file.
                var fileInfo = IFamilySymbolNameSolver.LstFamilyNamesWithExtension
                                                      .Select(GetFileInfo)
                                                      .FirstOrDefault(item => item != null) ??
                               IFamilySymbolNameSolver.LstFamilyNamesWithExtension
                                                      .Select(GetFallbackFileInfo)
                                                      .FirstOrDefault(item => item != null);

                // A file that was found but does not exist counts as not found; the wrapped solver
                // chooses the exception, so a device solver can report an undefined symbol instead
                // of a missing file.
                if (fileInfo == null || !fileInfo.Exists)
                {
                    throw IFamilySymbolNameSolver.GetFamilyNotFoundException();
                }

                return fileInfo;
            }
        }

        public FaceBasedSingleFamilyNameSolver(IFamilySymbolNameSolver             familySymbolNameSolver,
                                               Melvemex.MiriNor.EL.Revit.BL.Shared.RefreshFileCache refreshFileCache) : base(familySymbolNameSolver, refreshFileCache) { }

        private FileInfo GetFileInfo(string familyName)
            => FamilyFileProvider.Instance
                                 .FindCustomFamilyFile(
                                      familyName,
                                      RefreshFileCache);

        private FileInfo GetFallbackFileInfo(string familyName)
            => FamilyFileProvider.Instance
                                 .FindFamilyFile(
                                      familyName,
                                      RefreshFileCache);
    }
}
