/*
 * Finds or creates a Revit family type (FamilySymbol) in a given family whose name matches one
 * supplied by a subclass, then fills in its parameters. LoadSymbol first searches the family's
 * existing symbols, which are read once and cached, for a name match that ignores case. If none is
 * found, a template symbol is duplicated in its own transaction, the subclass writes its
 * properties, and the result goes to the SCAD converter. A converter exception is tagged with the
 * family name and passed to the policy handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
namespace JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB
{
    public abstract class FamilyTypeUpdater : ISymbolProvider
    {
        private readonly HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter scadElConverter;
        /// <summary>
        /// Filled on first access through LstExistingFamilySymbols and kept for the rest of this
        /// instance's life.
        /// </summary>
        private IEnumerable<Autodesk.Revit.DB.FamilySymbol> existingFamilySymbols;
        private readonly Autodesk.Revit.DB.Family family;

        /// <summary>
        /// Subclasses supply this name; IsSupported matches it ignoring case, and
        /// CreateFamilySymbol gives it to the new duplicate.
        /// </summary>
        protected abstract string FamilySymbolName { get; }
        public abstract void ApplyProperties(Autodesk.Revit.DB.FamilySymbol familySymbol);

        protected FamilyTypeUpdater(Autodesk.Revit.DB.Family family, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter converter)
        {
            this.family = family ?? throw new ArgumentNullException("BHGPCGAFNNJMIKOKINB");
            this.scadElConverter = converter ?? throw new ArgumentNullException("BJHCELAHJJEDLCDPMOA");
        }

        protected Autodesk.Revit.DB.Family Family => this.family;

        private IEnumerable<Autodesk.Revit.DB.FamilySymbol> LstExistingFamilySymbols =>
            this.existingFamilySymbols ??
            (this.existingFamilySymbols = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyExtensions.GetSymbols(this.Family));

        public bool IsSupported(Autodesk.Revit.DB.FamilySymbol familySymbol)
        {
            if (familySymbol == null)
            {
                throw new ArgumentNullException("HNEKPONFNIOCKMMCCJJFCCDJAJPJJKPALFNG");
            }

            // Ordinal case-insensitive comparison, so a symbol named "BOX" matches a
            // FamilySymbolName of "box".
            return String.Equals(familySymbol.Name, this.FamilySymbolName, StringComparison.OrdinalIgnoreCase);
        }

        public Autodesk.Revit.DB.FamilySymbol GetDefaultSymbol()
        {
            // Returns null when no symbol matches; SingleOrDefault throws
            // InvalidOperationException when two or more existing symbols match ignoring case.
            return this.LstExistingFamilySymbols.SingleOrDefault(this.IsSupported);
        }

        public Autodesk.Revit.DB.FamilySymbol LoadSymbol()
        {
            var familySymbol = this.GetDefaultSymbol();
            if (familySymbol == null)
            {
                familySymbol = this.CreateFamilySymbol();
            }

            return familySymbol;
        }

        private Autodesk.Revit.DB.FamilySymbol CreateFamilySymbol()
        {
            // The template is the symbol with the fixed name if there is exactly one; otherwise it
            // is the symbol with the lowest element id. For example, ids 12 and 40 give id 12. Two
            // symbols with the fixed name make SingleOrDefault throw.
            var templateSymbol = this.LstExistingFamilySymbols.SingleOrDefault(
                item => String.Equals(item.Name, "tlbGenericSwd80", StringComparison.OrdinalIgnoreCase)) ??
                    this.LstExistingFamilySymbols.OrderBy(item => item.Id.IntegerValue).FirstOrDefault();

            var transactionName = "IDDLCNGGMFKBIHGBEELCDKCBHNKIEAIBFOAK";
            // Duplicate runs inside the wrapped transaction. The "as" cast yields null if the
            // duplicate is not a FamilySymbol.
            var familySymbol = MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap<Autodesk.Revit.DB.FamilySymbol>(
                this.Family.Document,
                transactionName,
                BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None,
                () => templateSymbol.Duplicate(FamilySymbolName) as Autodesk.Revit.DB.FamilySymbol,
                null,
                null);

            // Runs after the duplication transaction. The subclasses shown open a separate
            // transaction for their parameter writes.
            this.ApplyProperties(familySymbol);

            try
            {
                // Passed by ref, so the converter can replace the symbol; the method returns
                // whatever value it leaves.
                this.scadElConverter.ConvertToScadEL(ref familySymbol);
            }
            catch (Exception exc)
            {
                // Checked because the ref call may have left the symbol null.
                if (familySymbol != null)
                {
                    exc.Data.Add("MNDCIDFHBKHABOHHMCBNLFMDHDLLFGCJHLPE", familySymbol.Family.Name);
                }

                MOFJNFEONOPJEELMJLAENBNKEJMLHLADLHFF.PolicyExceptionHandler.Handle("HFONIJIGBPCKIBHNIPGLJPEGPGCEDDFPJLBP", exc);
            }

            return familySymbol;
        }
    }
}
