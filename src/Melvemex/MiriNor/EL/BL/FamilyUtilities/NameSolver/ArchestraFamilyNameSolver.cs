using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Melvemex.Shared.General.Exceptions;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using DefinitionCacheManager = Melvemex.Revit.Utilities.Cache.SessionCache;
using FamilyFileProvider = ContentManagement.FamilyPathManager;

namespace Melvemex.MiriNor.EL.BL.FamilyUtilities.NameSolver
{
    /// <summary>
    /// Returns the correct <see cref = "DTOELSymbol" /> if found with the
    ///  <see cref = "DataModel" /> and <see cref = "FamilyName" /> of the <see cref = "DTOELSymbol" />.
    /// </summary>
    public abstract class ArchestraFamilyNameSolver : IFamilySymbolNameSolver
    {
        /// <summary>
        /// Returns all family names used in this method.
        /// </summary>
        public abstract List<string> LstFamilyNames { get; }

        /// <summary>
        /// Returns all family symbol names used in this method.
        /// </summary>
        public abstract List<string> LstFamilySymbolNames { get; }

        #region Subscriptions

        /// <summary>
        /// Returns all family categories used in this method.
        /// </summary>
        public virtual List<BuiltInCategory> LstFamilyCategories => new List<BuiltInCategory>();

        /// <summary>
        /// Returns all family names but with added extension '.rfa'
        /// </summary>
        public List<string> LstFamilyNamesWithExtension
            => LstFamilyNames.Select(item => item + ".rfa")
                             .ToList();

        #endregion

        /// <summary>
        /// Returns the <see cref = "DTOELSymbol.FaceBasedFamily" /> or
        /// <see cref = "DTOELSymbol.NotHostedFamily" />.
        /// </summary>
        /// <param name = "symbolName">The name of the family symbol.</param>
        /// <param name = "hostingType">The hosting type of the family.</param>
        /// <returns>
        /// The name of the <see cref="DTOELSymbol.FaceBasedFamily" /> OR <see cref="DTOELSymbol.NotHostedFamily" />.
        /// </returns>
        protected string GetSymbolFamilyName(string symbolName, Melvemex.MiriNor.EL.Revit.BL.Shared.HostingTypes hostingType)
        {
            // Find may return null for an unknown symbol; the null-conditional access below then
            // yields null instead of throwing.
            var lstFamilyDef = DefinitionCacheManager.Instance.SymbolDefinitionCache
                                                     .GetByName(
                                                          symbolName);

            // Only FaceBased selects the face-based family; every other hosting type, including
            // Free, gets the not-hosted family.
            if (hostingType == Melvemex.MiriNor.EL.Revit.BL.Shared.HostingTypes.FaceBased)
            {
                return lstFamilyDef?.FaceBasedFamily;
            }

            return lstFamilyDef?.NotHostedFamily;
        }

        /// <summary>
        /// Returns the <see cref = "DTOELSymbol.NotHostedFamily" /> of the protection definition.
        /// </summary>
        /// <param name = "protectionName">The name of the protection definition.</param>
        /// <returns>The name of the <see cref="DTOELSymbol.NotHostedFamily" />.</returns>
        protected string GetProtectionFamilyName(string protectionName)
        {
            // Null when the protection name is not in the cache or has no not-hosted family.
            return DefinitionCacheManager.Instance.ProtectionDefinitionCache
                                         .GetProtectionSymbol(protectionName)?.NotHostedFamily;
        }

        /// <summary>
        /// Returns the path of the folder containing families, depending on the given <paramref name = "hostingType" />.
        /// </summary>
        /// <param name = "hostingType">The type of mounting for the family, used to determine where this family is located.</param>
        protected string GetFolderName(Melvemex.MiriNor.EL.Revit.BL.Shared.HostingTypes hostingType)
        {
            // Detail maps to the "NotHosted" folder and Free to "Origin"; any other value gives an
            // empty string, so the candidate names carry no folder part.
            return hostingType switch
                   {
                       Melvemex.MiriNor.EL.Revit.BL.Shared.HostingTypes.FaceBased => "FaceBased",
                       Melvemex.MiriNor.EL.Revit.BL.Shared.HostingTypes.Detail    => "NotHosted",
                       Melvemex.MiriNor.EL.Revit.BL.Shared.HostingTypes.Free      => "Origin",
                       _                                    => string.Empty
                   };
        }

        /// <summary>
        /// Returns the <see cref = "EStabiException" />, telling the user that the Electrical Family could not be located.
        /// </summary>
        public virtual EStabiException GetFamilyNotFoundException()
            => FamilyFileProvider.Instance
                                 .CreateFamilyNotFoundException(
                                      LstFamilyNamesWithExtension
                                            .FirstOrDefault() ??
                                      string.Empty);
    }
}
