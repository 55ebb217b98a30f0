using System;
using Autodesk.Revit.DB;
using FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF {
  /// <summary>
  /// Cover fitting. Like the insert it carries an element number, its cover class and a distance
  /// to the frame, computed once in the constructor; its position is read from the numbering
  /// parameter unless the caller gives it.
  /// </summary>
  public class SwitchCover : SwitchPart {
    private static readonly NamedParameterKey AnnotationKey = new NamedParameterKey(nameof(Annotation));

    private readonly double distance;

    private readonly double elementNumber;

    private readonly CoverClassType coverClass;

    public SwitchCover(FamilyInstance instance, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.ISwitchRangeLinkReader classifier,
      SwitchFrame reference, double number, CoverClassType coverClass, double factor, Positions? position = null)
      : base(instance, classifier) {
      PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
      if (reference == null) {
        throw new ArgumentNullException(
          CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(
            233968));
      }
      elementNumber = number;
      this.coverClass = coverClass;
      SwitchCoverSymbol symbol = new SwitchCoverSymbol(instance.Symbol);
      // Measured like the insert: with the position and symbol dimensions when the frame hosts
      // the cover, otherwise from the two locations.
      if (BGCHKBECMEEPHEMDHAEJHPOMHNEILDFMGOPA.PartGeometryHelper.IsHostOf(
            reference.FamilyInstance, instance)) {
        distance = BGCHKBECMEEPHEMDHAEJHPOMHNEILDFMGOPA.PartGeometryHelper
        .GetGangNumber(reference, instance, position ?? (Positions) PositionCondition,
          new System.Windows.Media.Color {
            G = 79, B = 79, R = 79
          }, symbol.JPKDDLGFMLOFNOJGBPOLBCOPAIPOEDHIBEEK(), symbol.DPFPCAAGKGECLKLBCJPCOIIMHIHEFCCFPCHA());
      } else {
        distance = BGCHKBECMEEPHEMDHAEJHPOMHNEILDFMGOPA.PartGeometryHelper.GetOffset(
          MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.GetLocationInMillimeters(
            reference.FamilyInstance),
          MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.GetLocationInMillimeters(
            instance), 1.0, factor);
      }
    }

    public double Distance => distance;

    public double ElementNumber => elementNumber;

    public CoverClassType CoverClass => coverClass;

    /// <summary>
    /// Valid only when the classifier returns the cover's type tag.
    /// </summary>
    public override bool IsValid {
      get {
        return Classifier.ReadPartKind(FamilyInstance)
               .Equals(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(
                235616), StringComparison.Ordinal);
      }
    }

    /// <summary>
    /// Read from the numbering parameter as for the insert; absent or 0 gives 8.
    /// </summary>
    public int PositionCondition {
      get {
        int position = GetNumberingParameter(FamilyInstance)?.AsInteger() ?? 0;
        if (position == 0) {
          position = 8;
        }
        return position;
      }
    }

    public bool HasAnnotationParameter => GetAnnotationParameter() != null;

    public int Annotation => GetAnnotationParameter()?.AsInteger() ?? 0;

    public override bool Matches(SwitchPart other) {
      bool result;
      try {
        SwitchCover otherCover = other as SwitchCover;
        result = base.Matches(otherCover);
        result &= Math.Abs(Distance - otherCover.Distance) < 0.01;
      } catch (Exception ex) {
        ex.Data.Add(
          CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(
            234102), ex.Message);
        MOFJNFEONOPJEELMJLAENBNKEJMLHLADLHFF.PolicyExceptionHandler.Handle(
          CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(
            2766), ex);
        result = false;
      }
      return result;
    }

    /// <summary>
    /// The cover's data setters below each write the instance parameter named after the setter,
    /// where the cover has it and it is writable.
    /// </summary>
    public void NOGIDOCLHCLLOIDNGIHEKNLLCALABAGBDCCA(double power) => SetValue(nameof(NOGIDOCLHCLLOIDNGIHEKNLLCALABAGBDCCA), power);

    public void EINPHAPHMBAAJCBIHHGIKJDFHPDDMPJEFFAA(int functionId) => SetValue(nameof(EINPHAPHMBAAJCBIHHGIKJDFHPDDMPJEFFAA), functionId);

    public void OJJIMDBHLMNBILCBMADBEBLNNJGEKLLGKFPC(string functionCode) => SetValue(nameof(OJJIMDBHLMNBILCBMADBEBLNNJGEKLLGKFPC), functionCode);

    public void KNIBMHHMHFBKDMCDIKDLJLCJPFDMFJNFLBJJ(double value) => SetValue(nameof(KNIBMHHMHFBKDMCDIKDLJLCJPFDMFJNFLBJJ), value);

    public void AAKGMMMHJOPDHFCELGPPPFNNAOBDBFAOOIMJ(double value) => SetValue(nameof(AAKGMMMHJOPDHFCELGPPPFNNAOBDBFAOOIMJ), value);

    public void OLGOPFMHEEFKIDOFKHAPNGOJGPGPKHHMKHGJ(int value) => SetValue(nameof(OLGOPFMHEEFKIDOFKHAPNGOJGPGPKHHMKHGJ), value);

    public void LKJDFLHMDBGEFBFHPIHGDGFAKPBLNBIEHOHG(double value) => SetValue(nameof(LKJDFLHMDBGEFBFHPIHGDGFAKPBLNBIEHOHG), value);

    public void HJCNPAIFJEPJPJGIGMCJEOHFDCBPMCLHBNLD(double value) => SetValue(nameof(HJCNPAIFJEPJPJGIGMCJEOHFDCBPMCLHBNLD), value);

    private void SetValue(string name, object value) {
      Parameter parameter = GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG.ElementParameters.GetParameter(FamilyInstance, new NamedParameterKey(name));
      if (parameter == null || parameter.IsReadOnly) {
        return;
      }
      AllreadyRevitAddInConfiguration.FamilyHandling.FamilyElementExtensions.SetValue(parameter, value);
    }

    private Parameter GetAnnotationParameter() {
      return GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG.ElementParameters.GetParameter(FamilyInstance, AnnotationKey);
    }
  }

  public class SwitchCoverSymbol : SwitchPartSymbol {
    /// <summary>The configurator's models read the same type through their own reader.</summary>
    public static implicit operator Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Handling.FamilyConfiguration.CoverFamilySymbol(SwitchCoverSymbol symbol) => new Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Handling.FamilyConfiguration.CoverFamilySymbol(symbol.FamilySymbol);

    public SwitchCoverSymbol(FamilySymbol symbol)
      : base(symbol) {
    }
  }
}
