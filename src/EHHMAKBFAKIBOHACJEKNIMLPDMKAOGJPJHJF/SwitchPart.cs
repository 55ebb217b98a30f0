/*
 * Abstract base for placed switch-range parts: it holds the FamilyInstance and the link reader
 * used as classifier, and supplies the shared comparison and numbering logic. Subclasses define
 * IsValid and extend Matches with their own checks on top of the symbol or name comparison made
 * here. SetElementNumber and GetNumberingParameter act on one numbering parameter, which
 * SwitchInsert also reads to get its position.
 */
using System;
using Autodesk.Revit.DB;

namespace EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF
{
  public abstract class SwitchPart {
    protected readonly HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.ISwitchRangeLinkReader Classifier;

    private readonly FamilyInstance familyInstance;

    /// <summary>
    /// Both arguments are required; if either is null, ArgumentNullException is thrown before any
    /// field is set.
    /// </summary>
    protected SwitchPart(FamilyInstance instance, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.ISwitchRangeLinkReader classifier) {
      PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
      if (instance == null) {
        throw new ArgumentNullException(
          CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(
            203352));
      }

      if (classifier == null) {
        throw new ArgumentNullException(
          CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(
            233872));
      }

      Classifier = classifier;
      familyInstance = instance;
    }

    /// <summary>The configurator's models read the placed part through their own model.</summary>
    public static implicit operator GLOBALAPI.ELECTRODOMAIN.BL.FamilyInstanceModel(SwitchPart part) => new GLOBALAPI.ELECTRODOMAIN.BL.FamilyInstanceModel(part.FamilyInstance);

    public abstract bool IsValid { get; }

    public FamilyInstance FamilyInstance => familyInstance;

    public virtual bool Matches(SwitchPart other) {
      bool result = false;
      // Both parts must be valid and other must be non-null; otherwise the result stays false.
      if (IsValid && other != null && other.IsValid) {
        SwitchPartSymbol ownSymbol = new SwitchPartSymbol(FamilyInstance.Symbol);
        SwitchPartSymbol otherSymbol = new SwitchPartSymbol(other.FamilyInstance.Symbol);
        // Only when neither type has a code are the parts compared by instance name and family
        // name, both case-insensitive, so 'Frame A' and 'frame a' match; if at least one type has
        // a code, SwitchPartSymbol.Matches decides.
        if (string.IsNullOrWhiteSpace(ownSymbol.GetCode()) && string.IsNullOrWhiteSpace(otherSymbol.GetCode())) {
          result = string.Equals(FamilyInstance.Name, other.FamilyInstance.Name, StringComparison.OrdinalIgnoreCase);
          result &= string.Equals(FamilyInstance.Symbol.FamilyName, other.FamilyInstance.Symbol.FamilyName, StringComparison.OrdinalIgnoreCase);
        } else {
          result = ownSymbol.Matches(otherSymbol);
        }
      }
      return result;
    }

    public void SetElementNumber(int elementNumber) {
      string text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(
        233914);
      Parameter numberParameter = GetNumberingParameter(FamilyInstance);
      // A missing or read-only parameter is skipped without notice, leaving the number unchanged.
      if (numberParameter != null && !numberParameter.IsReadOnly) {
        // The Set runs in the delegate given to the wrapper for the instance's document, together
        // with a FailuresPreprocessor built from the DuplicateInstances failure id.
        MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(FamilyInstance.Document, text,
          new BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor(new FailureDefinitionId[] {
            BuiltInFailures.OverlapFailures.DuplicateInstances
          }), delegate()
          {
            numberParameter.Set(elementNumber);
          }, null, null);
      }
    }

    /// <summary>
    /// Can return null; SetElementNumber and SwitchInsert.PositionCondition both handle that case.
    /// </summary>
    protected Parameter GetNumberingParameter(FamilyInstance instance) {
      return GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG.ElementParameters.GetParameter(instance,
        FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL.PartNumberingKeys
          .DHDOJEMNGEBDMOGBMPPJDAMAFPCGLKDONOCC);
    }
  }
}
