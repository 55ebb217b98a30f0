/*
 * Wraps a placed insert family instance and computes its distance from a reference SwitchFrame
 * once, at construction, so that inserts can be compared. When the frame's instance hosts the
 * insert, the distance comes from PartGeometryHelper.GetGangNumber using a position. Otherwise it
 * is the GetOffset between both instances' locations in millimetres, with the caller's factor
 * passed along. One constructor reads that position from the instance's numbering parameter
 * through PositionCondition; the other takes it as an argument. IsValid accepts the part by
 * classifier kind or by a shared parameter on its type, and Matches adds a distance tolerance to
 * the base comparison.
 */
using System;
using System.Windows.Media;
using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF {
  public class SwitchInsert : SwitchPart {
    private readonly double distance;

    /// <summary>
    /// Stored as passed by the caller; it plays no part in IsValid or Matches.
    /// </summary>
    private readonly double elementNumber;

    private readonly SwitchInsertSymbol insertFamilySymbol;

    /// <summary>
    /// Uses PositionCondition as the position, which works here because the base constructor has
    /// already stored the instance that it reads.
    /// </summary>
    public SwitchInsert(FamilyInstance instance, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.ISwitchRangeLinkReader classifier,
      SwitchFrame reference, double number, double factor)
      : base(instance, classifier) {
      PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
      if (reference == null) {
        throw new ArgumentNullException(
          CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(
            233968));
      }
      insertFamilySymbol = new SwitchInsertSymbol(instance.Symbol);
      elementNumber = number;
      SwitchInsertSymbol symbol =
        new SwitchInsertSymbol(instance.Symbol);
      // Hosted inserts are measured against the frame through GetGangNumber; unhosted ones fall
      // back to an offset between the two locations.
      if (BGCHKBECMEEPHEMDHAEJHPOMHNEILDFMGOPA.PartGeometryHelper.IsHostOf(
            reference.FamilyInstance, instance)) {
        distance = BGCHKBECMEEPHEMDHAEJHPOMHNEILDFMGOPA.PartGeometryHelper
        .GetGangNumber(reference, instance, (Positions) PositionCondition,
          new System.Windows.Media.Color {
            G = 79, B = 79, R = 79
          }, symbol
          .JPKDDLGFMLOFNOJGBPOLBCOPAIPOEDHIBEEK(), symbol
          .DPFPCAAGKGECLKLBCJPCOIIMHIHEFCCFPCHA());
      } else {
        // Both locations are read in millimetres; the 1.0 and factor arguments go to GetOffset
        // unchanged.
        distance = BGCHKBECMEEPHEMDHAEJHPOMHNEILDFMGOPA.PartGeometryHelper.GetOffset(
          MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.GetLocationInMillimeters(
            reference.FamilyInstance),
          MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.GetLocationInMillimeters(
            instance), 1.0, factor);
      }
    }

    /// <summary>
    /// Same steps as the constructor above, except that the caller's position replaces
    /// PositionCondition in the hosted case; in the unhosted case the position is not used.
    /// </summary>
    public SwitchInsert(FamilyInstance instance, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.ISwitchRangeLinkReader classifier,
      SwitchFrame reference, double number, double factor, Positions position)
      : base(instance, classifier) {
      PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
      if (reference == null) {
        throw new ArgumentNullException(
          CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(
            233968));
      }
      insertFamilySymbol = new SwitchInsertSymbol(instance.Symbol);
      elementNumber = number;
      SwitchInsertSymbol symbol =
        new SwitchInsertSymbol(instance.Symbol);
      if (BGCHKBECMEEPHEMDHAEJHPOMHNEILDFMGOPA.PartGeometryHelper.IsHostOf(
            reference.FamilyInstance, instance)) {
        distance = BGCHKBECMEEPHEMDHAEJHPOMHNEILDFMGOPA.PartGeometryHelper
        .GetGangNumber(reference, instance, position,
          new System.Windows.Media.Color {
            G = 79, B = 79, R = 79
          }, symbol
          .JPKDDLGFMLOFNOJGBPOLBCOPAIPOEDHIBEEK(), symbol
          .DPFPCAAGKGECLKLBCJPCOIIMHIHEFCCFPCHA());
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

    private SwitchInsertSymbol InsertFamilySymbol => insertFamilySymbol;

    /// <summary>
    /// Ordinal compare, so the kind must match with case included; an insert whose type carries the
    /// insert shared parameter is valid even if the kind differs.
    /// </summary>
    public override bool IsValid {
      get {
        return Classifier.ReadPartKind(FamilyInstance)
               .Equals(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(
                234086), StringComparison.Ordinal) ||
               InsertFamilySymbol.HasInsertParameter();
      }
    }

    /// <summary>
    /// Reads the instance's numbering parameter as an integer; a missing parameter and a value of 0
    /// both become 8, so 0 is never returned (missing gives 8, 0 gives 8, 3 gives 3).
    /// SwitchPart.SetElementNumber writes this same parameter.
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

    public override bool Matches(SwitchPart other) {
      bool result;
      try {
        SwitchInsert otherInsert = other as SwitchInsert;
        // Same pattern as the floor probe: a null or non-insert argument ends in the catch with
        // false.
        result = base.Matches(otherInsert);
        // Distances within 0.01 count as equal: 45.000 and 45.009 match, while 45.00 and 45.02 do
        // not.
        result &= Math.Abs(Distance - otherInsert.Distance) < 0.01;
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
  }

  /// <summary>
  /// Type-level wrapper for an insert's FamilySymbol that can also report whether the type carries
  /// the insert shared parameter.
  /// </summary>
  public class SwitchInsertSymbol : SwitchPartSymbol {
    /// <summary>The configurator's models read the same type through their own reader.</summary>
    public static implicit operator Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Handling.FamilyConfiguration.FamilyInsert(SwitchInsertSymbol symbol) => new Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Handling.FamilyConfiguration.FamilyInsert(symbol.FamilySymbol);

    public SwitchInsertSymbol(FamilySymbol symbol)
      : base(symbol) {
      PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
    }

    public bool HasInsertParameter() {
      return GetInsertParameter() != null;
    }

    /// <summary>
    /// Looks the parameter up by the shared parameter's Guid; Revit returns null when the type has
    /// no such parameter, which HasInsertParameter turns into false.
    /// </summary>
    private Parameter GetInsertParameter() {
      return FamilySymbol.get_Parameter(FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL.SwitchRangeSharedParameters
      .NBFECKBPENLNIJPLPNBCFIDIFBOJILJDKKHA.Guid);
    }
  }
}
