/*
 * Resolves a Revit family and one of its types for a configured definition, preferring a family
 * already in the document and otherwise loading the file that the name solver factory finds in the
 * folder. The Family and FamilySymbol getters cache non-null results in fields, so later reads
 * reuse them instead of searching again. When no configured type name matches, the mounting-type
 * conversion is tried and then the tag-text-height conversion, each replacing the cached family. A
 * newly resolved type is activated, then placed in a rolled-back transaction to check whether it
 * needs an upgrade.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Melvemex.Shared.General.Exceptions;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.MiriNor.Shared.Revit.BL.FamilySystem;
using CIKNDBKMIPBLOLLLDJLAOJKADOBBMCLLNKIB = Melvemex.MiriNor.EL.BL.FamilyUtilities.NameSolver.IFamilyNameSolver;
using DJDFKCHNAMIJJFCEHLBBBPHOMCPELOIFINJJ = Melvemex.MiriNor.EL.BL.FamilyUtilities.NameSolver.IFamilySymbolNameSolver;
using GEIJGHAMMMKNECFLBMMNPEINLBMONKGLABDD = Melvemex.MiriNor.EL.BL.FamilyUtilities.NameSolver.FamilyNameSolverFactory;
using FamilyLoadOptionsOverwrite = RevitSharedLibrary.CoreLogic.FamilySystem.OverwriteFamilyLoadOptions;
using FamilyLoadOptionsOverwriteType = Melvemex.Revit.Utils.FamilyLoadOptions.FamilyLoadOptionsOverwriteType;
using AllreadyRevitAddInConfiguration.FamilyHandling;
using ILACDNBCCDKPEFNHKHMBBMKIKEHGJCPALEOD = ContentManagement.FamilyPathManager;
using JLCOJAOLHFEJDPKMIADMGLDDCIJBMHJNDNIG = Melvemex.MiriNor.EL.Revit.BL.Bureau.FamilySymbolBureauExtensions;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class FamilySymbolLoader
    {
        private Document document;

        private DJDFKCHNAMIJJFCEHLBBBPHOMCPELOIFINJJ familyDefinition;

        private GEIJGHAMMMKNECFLBMMNPEINLBMONKGLABDD.FamilyFolder familyFolder;

        private RefreshFileCache refreshFileCache;

        /// <summary>
        /// Set only after a family file loads without throwing; CheckFamilyS4RVersion uses it to
        /// decide which error to raise.
        /// </summary>
        private bool familyLoadedFromFile;

        private Family cachedFamily;

        private FamilySymbol cachedFamilySymbol;

        public Family Family
        {
            get
            {
                if (cachedFamily == null)
                {
                    // The document is searched before the folder. A null result is not cached, so
                    // the next read searches, and may try loading, again.
                    cachedFamily = FindLoadedFamily();
                    if (cachedFamily == null)
                    {
                        cachedFamily = LoadFamilyFromFolder();
                    }
                }

                return cachedFamily;
            }
            set
            {
                cachedFamily = value;
            }
        }

        public FamilySymbol FamilySymbol
        {
            get
            {
                // Reading Family here can load the family from disk; if no family is found the
                // getter returns null instead of throwing.
                if (cachedFamilySymbol == null && Family != null)
                {
                    cachedFamilySymbol = GetFamilySymbol();
                    if (cachedFamilySymbol == null)
                    {
                        // A family exists but none of its types matched, even after the
                        // conversions in GetFamilySymbol.
                        throw new EStabiException(1381368437, Family.Name);
                    }

                    // Activation and the version check run only when the type is first resolved,
                    // since later reads return the cached value.
                    JLCOJAOLHFEJDPKMIADMGLDDCIJBMHJNDNIG.ActivateIfNotActive(cachedFamilySymbol, NewTransaction.StartTransaction);
                    CheckFamilyS4RVersion(cachedFamilySymbol);
                }

                return cachedFamilySymbol;
            }
        }

        public bool IsFamilyLoaded
        {
            get
            {
                // Unlike Family, this never loads from disk, but a family it finds is cached and
                // reused by Family.
                if (cachedFamily == null)
                {
                    cachedFamily = FindLoadedFamily();
                }

                return cachedFamily != null;
            }
        }

        public FamilySymbolLoader(Document document, DJDFKCHNAMIJJFCEHLBBBPHOMCPELOIFINJJ familyDefinition, GEIJGHAMMMKNECFLBMMNPEINLBMONKGLABDD.FamilyFolder familyFolder, RefreshFileCache refreshFileCache)
        {
            this.refreshFileCache = RefreshFileCache.Yes;
            this.document = document;
            this.familyDefinition = familyDefinition;
            this.familyFolder = familyFolder;
            this.refreshFileCache = refreshFileCache;
        }

        /// <summary>
        /// Get Family loaded in Model
        /// </summary>
        /// <returns>Family</returns>
        private Family FindLoadedFamily()
        {
            IEnumerable<Family> families = document.GetElements<Family>();
            // An empty category list lets families of any category match.
            if (familyDefinition.LstFamilyCategories.Any())
            {
                families = families.Where((Family item) => familyDefinition.LstFamilyCategories.Contains(Melvemex.MiriNor.Shared.Revit.BL.General.CategoryExtensions.GetBuiltInCategory(item.FamilyCategory)));
            }

            // The order of LstFamilyNames sets priority: with names [A, B] and both families
            // present, A is returned whatever the document order; names compare ignoring case.
            return familyDefinition.LstFamilyNames.Select((string name) => families.FirstOrDefault((Family family) => string.Equals(family.Name, name, StringComparison.OrdinalIgnoreCase))).FirstOrDefault((Family item) => item != null);
        }

        /// <summary>
        /// Get Family from input folder and load inside Model
        /// </summary>
        /// <returns>Family</returns>
        /// <exception cref="EStabiException">The family file could not be loaded</exception>
        private Family LoadFamilyFromFolder()
        {
            Family loadedFamily = null;
            // When the solver finds no file, FileInfo is null and null is returned, leaving Family
            // null.
            CIKNDBKMIPBLOLLLDJLAOJKADOBBMCLLNKIB familyFile = GEIJGHAMMMKNECFLBMMNPEINLBMONKGLABDD.Instance.Create(familyFolder, familyDefinition, refreshFileCache);
            if (familyFile.FileInfo != null)
            {
                // The load runs in its own transaction; a false return from LoadFamily throws out
                // of the delegate with the file path.
                document.Do(NewTransaction.StartTransaction, delegate
                {
                    if (!document.LoadFamily(familyFile.FileInfo.FullName, new FamilyLoadOptionsOverwrite(FamilyLoadOptionsOverwriteType.DoNotOverwriteAndUpdateParameters), out loadedFamily))
                    {
                        throw new EStabiException(1381368438, familyFile.FileInfo.FullName);
                    }
                });
                // Reached only when the load did not throw.
                familyLoadedFromFile = true;
            }

            return loadedFamily;
        }

        /// <summary>
        /// Find the first symbol of the family that matches the configured symbol names
        /// </summary>
        /// <param name="family">Family to search in</param>
        /// <returns>Matching symbol, or null</returns>
        private FamilySymbol FindFamilySymbol(Family family)
        {
            // For a null family the symbols are null, every lookup yields null and the method
            // returns null.
            IEnumerable<FamilySymbol> familySymbols = family?.GetFamilySymbols();
            // Symbol names are tried in configured order. A name equal to the fixed string
            // (ordinal comparison) matches the family's first symbol; other names compare with
            // symbol names ignoring case.
            return familyDefinition.LstFamilySymbolNames.Select((string name) => familySymbols?.FirstOrDefault((FamilySymbol familySymbol) => string.Equals(name, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(56282), StringComparison.Ordinal) || string.Equals(name, familySymbol.Name, StringComparison.OrdinalIgnoreCase))).FirstOrDefault((FamilySymbol item) => item != null);
        }

        /// <summary>
        /// To get the symbol inside the model or the import families
        /// </summary>
        /// <returns></returns>
        private FamilySymbol GetFamilySymbol()
        {
            FamilySymbol result = null;
            // Reading Family may itself trigger the load from the folder.
            result = FindFamilySymbol(Family);
            // The conversions run only when no matching type was found.
            if (result == null)
            {
                MountingTypesConversion primaryConversion = new MountingTypesConversion(Family);
                // The tag-text-height conversion is tried only when this one reports false. After
                // either succeeds, the Family setter replaces the cached family and the search
                // repeats on it.
                if (primaryConversion.Convert())
                {
                    Family = primaryConversion.Family;
                    result = FindFamilySymbol(Family);
                }
                else
                {
                    TagTextHeightTypesConversion secondaryConversion = new TagTextHeightTypesConversion(Family);
                    if (secondaryConversion.Convert())
                    {
                        Family = secondaryConversion.Family;
                        result = FindFamilySymbol(Family);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Check if the families version is not over the max model version
        /// </summary>
        /// <param name="familySymbol">Symbol to check</param>
        /// <exception cref="EStabiException">The loaded family version is not supported</exception>
        private void CheckFamilyS4RVersion(FamilySymbol familySymbol)
        {
            // In a family document no test instance is placed and no check runs.
            if (document.IsFamilyDocument)
            {
                return;
            }

            using (Transaction transaction = new Transaction(document))
            {
                try
                {
                    transaction.Start(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204222));
                    // A temporary instance at the origin gives the upgrade check something to
                    // inspect; the rollback in finally removes it.
                    FamilyInstance instance = document.Create.NewFamilyInstance(XYZ.Zero, familySymbol, StructuralType.NonStructural);
                    try
                    {
                        ConversionManager.Instance.IsUpgradeNeeded(instance);
                    }
                    catch (EStabiException e)
                    {
                        // Only a family loaded from disk that fails with this code is reported as
                        // a different error, carrying its name and the cache directory; every
                        // other failure propagates unchanged.
                        if (familyLoadedFromFile && e.ErrorCode == 1381368431)
                        {
                            throw new EStabiException(1381368469, familySymbol.Family.Name, ILACDNBCCDKPEFNHKHMBBMKIKEHGJCPALEOD.Instance.DirectoryInfoCacheFamilies.DirectoryInfo);
                        }

                        throw;
                    }
                }
                finally
                {
                    // The transaction is never committed, so the test instance does not stay in
                    // the model, whether the check passes or throws.
                    if (transaction.GetStatus() == TransactionStatus.Started)
                    {
                        transaction.RollBack();
                    }
                }
            }
        }
    }
}
