/*
 * Resolves the electrical tag family file for the wrapped solver's candidate names through the tag
 * lookup of the family path manager, and raises a tag-specific error when nothing usable is found.
 * Each read of FileInfo runs the search again.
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
    public class TagFamilyNameSolver : FamilyNameSolver
    {
        public override FileInfo FileInfo
        {
            get
            {
                // Each candidate name is tried with .rfa appended, in list order, and the search
                // stops at the first non-null result, so later names are never looked up.
                var fileInfo = IFamilySymbolNameSolver.LstFamilyNamesWithExtension
                                                      .Select(GetFileInfo)
                                                      .FirstOrDefault(item => item != null);

                // A null result and a file that does not exist both lead to the error, which names
                // the first candidate, or an empty string when the candidate list is empty.
                if (fileInfo == null || !fileInfo.Exists)
                {
                    throw FamilyFileProvider.Instance
                                            .CreateElTagNotFoundException(
                                                 IFamilySymbolNameSolver.LstFamilyNamesWithExtension
                                                                        .FirstOrDefault() ??
                                                 string.Empty);
                }

                return fileInfo;
            }
        }

        public TagFamilyNameSolver(IFamilySymbolNameSolver             familySymbolNameSolver,
                                   Melvemex.MiriNor.EL.Revit.BL.Shared.RefreshFileCache refreshFileCache) : base(familySymbolNameSolver, refreshFileCache) { }

        private FileInfo GetFileInfo(string familyName)
            => FamilyFileProvider.Instance
                                 .FindElTagFile(
                                      familyName,
                                      RefreshFileCache);
    }
}
