/*
 * Builds the ordered candidate family names for one electrical symbol and hosting type, and picks
 * which error to raise when none of them resolves. Both inputs are fixed in the constructor, so
 * the lazily built name list stays valid for the object's lifetime.
 */
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using FamilyFileProvider = ContentManagement.FamilyPathManager;

namespace Melvemex.MiriNor.EL.BL.FamilyUtilities.NameSolver
{
    /// <summary>
    /// Returns the correct <see cref = "DTOELSymbol" />.
    /// </summary>
    public class DevicesSingleFamilyNameSolver : ArchestraFamilyNameSolver
    {
        #region Properties;

        protected string                                          symbolName;
        private   Melvemex.MiriNor.EL.Revit.BL.Shared.HostingTypes hostingType;

        private System.Collections.Generic.List<string> lstFamilyNames;

        public override System.Collections.Generic.List<string> LstFamilyNames
        {
            get
            {
                if (lstFamilyNames == null)
                {
                    lstFamilyNames = new System.Collections.Generic.List<string>();

                    var folder         = GetFolderName(hostingType);
                    // Null or empty when the definition cache lacks the symbol or has no family
                    // for this hosting type; the cached name is then skipped and only the built
                    // paths remain.
                    var SymbolName = GetSymbolFamilyName(symbolName, hostingType);

                    if (!string.IsNullOrEmpty(SymbolName))
                    {
                        lstFamilyNames.Add(SymbolName);
                    }

                    // For symbol "Socket" with FaceBased hosting the suffix is "FaceBased", giving
                    // Electrical\SocketFaceBased_Generic_ and Electrical\SocketFaceBased; an
                    // unmapped hosting type leaves the suffix empty.
                    lstFamilyNames.AddRange(new System.Collections.Generic.List<string> {
                        @"Electrical\" + symbolName + folder + "_Generic_",
                        @"Electrical\" + symbolName + folder + "_Generic_",
                        @"Electrical\" + symbolName + folder
                    });
                }

                return lstFamilyNames;
            }
        }

        /// <summary>
        /// A new empty list on every read: this solver names no family types.
        /// </summary>
        public override System.Collections.Generic.List<string> LstFamilySymbolNames =>
            new System.Collections.Generic.List<string>();

        #endregion

        #region Subscription;

        public override Melvemex.Shared.General.Exceptions.EStabiException GetFamilyNotFoundException()
        {
            // A symbol with no family defined for this hosting type gets the symbol-not-defined
            // error; otherwise the base reports the first candidate, here the cached family name
            // plus .rfa.
            if (string.IsNullOrEmpty(GetSymbolFamilyName(symbolName, hostingType)))
            {
                return FamilyFileProvider.Instance.CreateSymbolNotDefinedException(symbolName);
            }

            return base.GetFamilyNotFoundException();
        }

        #endregion

        public DevicesSingleFamilyNameSolver(string                                                     symbolName,
                                             Melvemex.MiriNor.EL.Revit.BL.Shared.HostingTypes hostingType)
        {
            this.symbolName  = symbolName;
            this.hostingType = hostingType;
        }
    }
}
