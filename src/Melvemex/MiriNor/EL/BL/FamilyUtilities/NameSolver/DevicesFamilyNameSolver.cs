/*
 * Extends the single-device solver with a list of type names taken from the mounting types given
 * to the constructor, and reports the electrical categories as its family categories. Candidate
 * family file names still come from the base solver; only the symbol-name list and the category
 * list differ.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.MiriNor.EL.BL.SymbolUtilities;
using CategoryUtilities = ElectricalPhaseColoring.ElectricalCategoryExtensions;

namespace Melvemex.MiriNor.EL.BL.FamilyUtilities.NameSolver
{
    /// <summary>
    /// Returns the correct <see cref = "DTOELSymbol" />.
    /// </summary>
    public class DevicesFamilyNameSolver : DevicesSingleFamilyNameSolver
    {
        /// <summary>
        /// Kept by reference as passed to the constructor and read only on the first access of
        /// LstFamilySymbolNames.
        /// </summary>
        private List<MountingType> lstMountingTypes;
        private List<string>              lstFamilySymbolNames;

        #region Subscriptions

        public override List<BuiltInCategory> LstFamilyCategories => CategoryUtilities.LstElectricalCategories;

        public override List<string> LstFamilySymbolNames
        {
            get
            {
                if (lstFamilySymbolNames == null)
                {
                    // Built once on first read, from each mounting type's AsTypeName in the same
                    // order; later reads return this same list even if the mounting types change
                    // afterwards.
                    lstFamilySymbolNames = lstMountingTypes.Select(item => item.AsTypeName)
                                                           .ToList();
                }

                return lstFamilySymbolNames;
            }
        }

        #endregion

        public DevicesFamilyNameSolver(string             symbolName,
                                       HostingTypes       hostingType,
                                       List<MountingType> mountingTypes) : base(symbolName, hostingType)
        {
            // Detail hosting is rejected, since the base would map it to the NotHosted folder and
            // the NotHostedFamily definition.
            Check.That.False(hostingType == HostingTypes.Detail);

            lstMountingTypes = mountingTypes;
        }
    }
}
