/*
 * Wraps a placed floor probe family instance and measures its distance from a given SwitchFrame
 * once, at construction, so that two probes can be compared. The constructor first checks the
 * frame and wraps the instance's type in SwitchFloorProbeSymbol. It then passes the frame, the
 * instance, Positions.Full, a fixed colour and two values read from that symbol to
 * PartGeometryHelper.GetGangNumber. IsValid and Matches then use the stored distance and the
 * classifier held by the base SwitchPart.
 */
using System;
using System.Windows.Media;
using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF {
  public class SwitchFloorProbe : SwitchPart {
    private readonly double distance;

    private readonly SwitchFloorProbeSymbol floorProbeFamilySymbol;

    public SwitchFloorProbe(FamilyInstance instance, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.ISwitchRangeLinkReader classifier,
      SwitchFrame reference)
      : base(instance, classifier) {
      PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
      // The base constructor has already rejected a null instance or classifier; the frame is
      // checked here because the distance below needs it.
      if (reference == null) {
        throw new ArgumentNullException(
          CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(
            233968));
      }
      floorProbeFamilySymbol = new SwitchFloorProbeSymbol(instance.Symbol);
      distance = BGCHKBECMEEPHEMDHAEJHPOMHNEILDFMGOPA.PartGeometryHelper.GetGangNumber(reference,
        instance, Positions.Full,
        new System.Windows.Media.Color {
          G = 79, B = 79, R = 79
        }, FloorProbeFamilySymbol.JPKDDLGFMLOFNOJGBPOLBCOPAIPOEDHIBEEK(),
        FloorProbeFamilySymbol.DPFPCAAGKGECLKLBCJPCOIIMHIHEFCCFPCHA());
    }

    /// <summary>
    /// Fixed at construction, so later moves of the instance are not reflected here.
    /// </summary>
    public double Distance => distance;

    private SwitchFloorProbeSymbol FloorProbeFamilySymbol => floorProbeFamilySymbol;

    /// <summary>
    /// A probe is valid only when the classifier's part kind equals the expected string exactly,
    /// case included, since the compare is ordinal.
    /// </summary>
    public override bool IsValid {
      get {
        return Classifier.ReadPartKind(FamilyInstance)
        .Equals(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234010),
          StringComparison.Ordinal);
      }
    }

    public override bool Matches(SwitchPart other) {
      bool result;
      try {
        SwitchFloorProbe otherProbe = other as SwitchFloorProbe;
        // base.Matches returns false for a null argument; a null or non-probe argument then throws
        // on the Distance read below, and the catch returns false.
        result = base.Matches(otherProbe);
        // Distances within 0.01 count as equal: 120.004 and 120.012 differ by 0.008 and match,
        // while 120.00 and 120.02 do not.
        result &= Math.Abs(Distance - otherProbe.Distance) < 0.01;
      } catch (Exception ex) {
        ex.Data.Add(
          CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(
            234038), ex.Message);
        MOFJNFEONOPJEELMJLAENBNKEJMLHLADLHFF.PolicyExceptionHandler.Handle(
          CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(
            2766), ex);
        result = false;
      }
      return result;
    }
  }

  /// <summary>
  /// Type-level wrapper for a probe's FamilySymbol; its constructor adds no state beyond the base
  /// SwitchPartSymbol.
  /// </summary>
  public class SwitchFloorProbeSymbol : SwitchPartSymbol {
    /// <summary>The configurator's models read the same type through their own reader.</summary>
    public static implicit operator GLOBALAPI.ELECTRODOMAIN.BL.FloorProbe(SwitchFloorProbeSymbol symbol) => new GLOBALAPI.ELECTRODOMAIN.BL.FloorProbe(symbol.FamilySymbol);

    public SwitchFloorProbeSymbol(FamilySymbol symbol)
      : base(symbol) {
      PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
    }
  }
}
