/*
 * Wraps Revit electrical circuits and distribution-board instances so that other code can match
 * circuits and panels by name, voltage and pole count, and find a panel's circuit from a circuit
 * string. ScElPanel lists the systems a board supplies and wraps each one as an
 * ScElElectricalSystem. When a circuit has base equipment, ScElElectricalSystem builds an
 * ScElPanel from it to check that equipment. Both classes compute their values lazily on first
 * access and keep them in fields. Both share one ScElDocumentContext, which is created on demand
 * from the element's document if none is passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using DevExpress.Data.Helpers;
using RVSCBLGeneral;
using RVSCBLFamilySystem;
using Melvemex.EL.UserinterfaceLayer;
using MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using JLCOJAOLHFEJDPKMIADMGLDDCIJBMHJNDNIG = Melvemex.MiriNor.EL.Revit.BL.Bureau.FamilySymbolBureauExtensions;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
	public class ScElElectricalSystem
	{
		private ElectricalSystem electricalSystem;

		/// <summary>
		/// Passed to wrappers created by this instance so they share one context. It stays null
		/// until ScElDocument is first read, unless a constructor supplies it.
		/// </summary>
		private ScElDocumentContext scElDocument;

		/// <summary>
		/// May be null (the two shorter constructors pass null). It is handed unchanged to every
		/// connected-instance wrapper.
		/// </summary>
		private DocumentCaches instanceContext;

		private string circuitName;

		private IEnumerable<AOGGPAFGFAKELLJAFHDBBFGDNOBEJJOEKHMC> connectedFamilyInstances;

		public ElectricalSystem ElectricalSystem
		{
			get
			{
				return electricalSystem;
			}
		}

		private Document Document
		{
			get
			{
				return ElectricalSystem.Document;
			}
		}

		private ScElDocumentContext ScElDocument
		{
			get
			{
				if (scElDocument == null)
				{
					scElDocument = new ScElDocumentContext(Document);
				}
				return scElDocument;
			}
		}

		public string CircuitName
		{
			get
			{
				if (circuitName == null)
				{
					circuitName = CircuitHelper.GetCircuitNameValue(ElectricalSystem);
				}
				return circuitName;
			}
		}

		public IEnumerable<AOGGPAFGFAKELLJAFHDBBFGDNOBEJJOEKHMC> ConnectedFamilyInstances
		{
			get
			{
				// The cached value is a deferred LINQ query, not a list. Each enumeration reruns
				// the symbol filter and builds new wrapper objects. Instances whose symbol fails
				// IsSymbolIdParameterAvailable are dropped before wrapping.
				if (connectedFamilyInstances == null)
				{
					connectedFamilyInstances = CircuitHelper.GetFamilyInstancesFromDirectDistributionSystem(electricalSystem).Where((Func<FamilyInstance, bool>)delegate (FamilyInstance item)
					{
						return JLCOJAOLHFEJDPKMIADMGLDDCIJBMHJNDNIG.IsSymbolIdParameterAvailable(item.Symbol);
					}).Select(CreateConnectedFamilyInstance);
				}
				return connectedFamilyInstances;
			}
		}

		public ScElElectricalSystem(ElectricalSystem electricalSystem)
			: this(electricalSystem, (DocumentCaches)null, (ScElDocumentContext)null)
		{
		}

		public ScElElectricalSystem(ElectricalSystem electricalSystem, ScElDocumentContext scElDocument)
			: this(electricalSystem, (DocumentCaches)null, scElDocument)
		{
		}

		/// <summary>
		/// Any null argument is kept as null. The document context is then built lazily from the
		/// circuit's own document.
		/// </summary>
		public ScElElectricalSystem(ElectricalSystem electricalSystem, DocumentCaches instanceContext, ScElDocumentContext scElDocument)
		{
			this.electricalSystem = electricalSystem;
			this.instanceContext = instanceContext;
			this.scElDocument = scElDocument;
		}

		/// <summary>
		/// Compares names ignoring case, so "L1" matches "l1". A null name matches only when
		/// CircuitName is also null.
		/// </summary>
		public bool HasCircuitName(string name)
		{
			return string.Equals(CircuitName, name, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// A circuit with no base equipment counts as connected only when no panel name is asked
		/// for (null or empty). Otherwise the base equipment is wrapped in an ScElPanel, which
		/// applies that class's distribution-board requirement, and its name, voltage and poles are
		/// checked there.
		/// </summary>
		private bool IsConnectedToPanel(string panelName, double? voltage, int? polesNumber)
		{
			if ((ElectricalSystem.BaseEquipment == null && string.IsNullOrEmpty(panelName)) || (ElectricalSystem.BaseEquipment != null && new ScElPanel(ElectricalSystem.BaseEquipment).Matches(panelName, voltage, polesNumber)))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Every supplied condition must hold: a case-insensitive circuit name, the pole count if
		/// one is given, and the panel connection. A null voltage or pole count skips that check
		/// here but is still passed on to the panel match.
		/// </summary>
		public bool Matches(string name, string panelName, double? voltage, int? polesNumber)
		{
			if (HasCircuitName(name) && (!voltage.HasValue || !ElementParameters.GetPowerFactor(ElectricalSystem).HasValue) && (!polesNumber.HasValue || ElectricalSystem.PolesNumber == polesNumber.Value) && IsConnectedToPanel(panelName, voltage, polesNumber))
			{
				return true;
			}
			return false;
		}

		public bool Matches(string name, string panelName)
		{
			return Matches(name, panelName, null, null);
		}

		private AOGGPAFGFAKELLJAFHDBBFGDNOBEJJOEKHMC CreateConnectedFamilyInstance(FamilyInstance familyInstance)
		{
			return new AOGGPAFGFAKELLJAFHDBBFGDNOBEJJOEKHMC(familyInstance, instanceContext, ScElDocument);
		}
	}
	public class ScElPanel
	{
		private FamilyInstance familyInstancePanel;

		private ScElDocumentContext scElDocument;

		/// <summary>
		/// Looked up on first read. If the board has no distribution system, this stays null and
		/// the lookup runs again on each access.
		/// </summary>
		private DistributionSysType distributionSysType;

		private IEnumerable<ScElElectricalSystem> scElElectricalSystems;

		private bool? hasDistributionSystem;

		private IEnumerable<ElectricalSystem> electricalSystemsWithSpacesAndSpares;

		private IEnumerable<ElectricalSystem> electricalSystemsWithoutSpacesAndSpares;

		public FamilyInstance FamilyInstancePanel
		{
			get
			{
				return familyInstancePanel;
			}
		}

		private Document Document
		{
			get
			{
				return FamilyInstancePanel.Document;
			}
		}

		private ScElDocumentContext ScElDocument
		{
			get
			{
				if (scElDocument == null)
				{
					scElDocument = new ScElDocumentContext(Document);
				}
				return scElDocument;
			}
		}

		public DistributionSysType DistributionSysType
		{
			get
			{
				if (distributionSysType == null)
				{
					ElementId elementId = FamilyInstanceTools.GetDistributionSystemId(FamilyInstancePanel);
					if (!elementId.Equals(ElementId.InvalidElementId))
					{
						distributionSysType = Document.GetElement(elementId) as DistributionSysType;
					}
				}
				return distributionSysType;
			}
		}

		public IEnumerable<ScElElectricalSystem> ScElElectricalSystems
		{
			get
			{
				if (scElElectricalSystems == null)
				{
					// Wraps every supplied system, including spaces and spares. Each wrapper is
					// given this panel's document context. Like the other lazy sequences here, it
					// is deferred and rebuilt on each enumeration.
					scElElectricalSystems = LstElectricalSystemsWithSpacesAndSpares.Select(CreateScElElectricalSystem);
				}
				return scElElectricalSystems;
			}
		}

		public bool HasDistributionSystem
		{
			get
			{
				if (!hasDistributionSystem.HasValue)
				{
					hasDistributionSystem = FamilyInstanceTools.HasDistributionSystem(FamilyInstancePanel);
				}
				return hasDistributionSystem.Value;
			}
		}

		public ScElPanel(FamilyInstance familyInstance)
		{
			// The constructor demands a distribution board, so only board instances can be
			// wrapped.
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.True(FamilyInstanceTools.IsDistributionBoard(familyInstance));
			familyInstancePanel = familyInstance;
		}

		public IEnumerable<ElectricalSystem> LstElectricalSystemsWithSpacesAndSpares
		{
			get
			{
				if (electricalSystemsWithSpacesAndSpares == null)
				{
					electricalSystemsWithSpacesAndSpares = FamilyInstanceTools.GetSuppliedElectricalSystems(FamilyInstancePanel, (ElectricalSystemType)6);
				}
				return electricalSystemsWithSpacesAndSpares;
			}
		}

		public IEnumerable<ElectricalSystem> LstElectricalSystemsWithoutSpacesAndSpares
		{
			get
			{
				if (electricalSystemsWithoutSpacesAndSpares == null)
				{
					// Keeps only systems whose CircuitType is Circuit, removing spaces and spares
					// from the full supplied list.
					electricalSystemsWithoutSpacesAndSpares = LstElectricalSystemsWithSpacesAndSpares.Where((Func<ElectricalSystem, bool>)((ElectricalSystem item) => item.CircuitType == CircuitType.Circuit));
				}
				return electricalSystemsWithoutSpacesAndSpares;
			}
		}

		public bool HasPanelName(string panelName)
		{
			return string.Equals(FamilyInstanceTools.GetPanelName(FamilyInstancePanel), panelName, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// The voltage and pole check runs only when both values are given. With either one null,
		/// only the case-insensitive panel name decides the result.
		/// </summary>
		public bool Matches(string panelName, double? voltage, int? polesNumber)
		{
			return HasPanelName(panelName) && (!voltage.HasValue || !polesNumber.HasValue || SupportsVoltageAndPoles(voltage.Value, polesNumber.Value));
		}

		/// <summary>
		/// Returns null when the board cannot serve this voltage and pole count, or when no circuit
		/// matches. Lookups are tried in order: full name-and-number, then name alone, then number
		/// alone. Each stage also requires an equal pole count, and a later stage runs only if the
		/// earlier ones found nothing.
		/// </summary>
		public ElectricalSystem FindElectricalSystem(string circuit, int polesNumber, double voltage)
		{
			ElectricalSystem result = null;
			if (SupportsVoltageAndPoles(voltage, polesNumber))
			{
				string circuitName;
				string circuitNumber;
				UserFriendlyCircuitValueComposer.SplitCircuit(circuit, out circuitName, out circuitNumber);
				// SingleOrDefault throws InvalidOperationException if two circuits share the same
				// full value and pole count. The number-only stage below behaves the same way.
				result = LstElectricalSystemsWithoutSpacesAndSpares.SingleOrDefault((Func<ElectricalSystem, bool>)delegate (ElectricalSystem item)
				{
					return string.Equals(CircuitHelper.ComputeValueToCircuitParameter(item, CircuitNameType.CircuitNameAndNumber), circuit, StringComparison.OrdinalIgnoreCase) && item.PolesNumber == polesNumber;
				});
				if (result == null && !string.IsNullOrEmpty(circuitName))
				{
					// The name-only stage uses FirstOrDefault, so when several circuits share a
					// name, the first in supplied order wins without an exception.
					result = LstElectricalSystemsWithoutSpacesAndSpares.FirstOrDefault((Func<ElectricalSystem, bool>)delegate (ElectricalSystem item)
					{
						return string.Equals(CircuitHelper.ComputeValueToCircuitParameter(item, CircuitNameType.CircuitName), circuitName, StringComparison.OrdinalIgnoreCase) && item.PolesNumber == polesNumber;
					});
				}
				if (result == null && !string.IsNullOrEmpty(circuitNumber))
				{
					result = LstElectricalSystemsWithoutSpacesAndSpares.SingleOrDefault((Func<ElectricalSystem, bool>)delegate (ElectricalSystem item)
					{
						return string.Equals(CircuitHelper.ComputeValueToCircuitParameter(item, CircuitNameType.CircuitNumber), circuitNumber, StringComparison.OrdinalIgnoreCase) && item.PolesNumber == polesNumber;
					});
				}
			}
			return result;
		}

		/// <summary>
		/// A null distribution system type always gives false.
		/// </summary>
		public bool SupportsVoltageAndPoles(double voltage, int polesNumber)
		{
			bool result = false;
			if (DistributionSysType != null)
			{
				// Single-phase systems accept only 1 pole. Three-phase systems accept any count
				// except 0. Any other phase value is rejected.
				if ((DistributionSysType.ElectricalPhase == ElectricalPhase.SinglePhase) ? (polesNumber != 1) : (DistributionSysType.ElectricalPhase != ElectricalPhase.ThreePhase || polesNumber == 0))
				{
					return false;
				}
				bool? flag = null;
				// Multi-pole circuits are checked against the line-to-line range, single-pole ones
				// against line-to-ground. Example: three-phase with 3 poles, voltage 400 and a
				// line-to-line range of 380–415 gives true. A range that is not defined leaves its
				// flag null, which counts as not satisfied.
				if (DistributionSysType.VoltageLineToLine != null && polesNumber > 1)
				{
					flag = DistributionSysType.VoltageLineToLine.MinValue <= voltage && DistributionSysType.VoltageLineToLine.MaxValue >= voltage;
				}
				bool? flag2 = null;
				if (DistributionSysType.VoltageLineToGround != null && polesNumber == 1)
				{
					flag2 = DistributionSysType.VoltageLineToGround.MinValue <= voltage && DistributionSysType.VoltageLineToGround.MaxValue >= voltage;
				}
				result = ((flag.HasValue && flag.Value) || (flag2.HasValue && flag2.Value));
				// Fallback: in a metric document, a distribution type whose name equals this fixed
				// string (ignoring case, current culture) is accepted even when the voltage range
				// check failed.
				if (!result && DocumentLookups.IsMetric(Document) && string.Equals(DistributionSysType.Name, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198356), StringComparison.CurrentCultureIgnoreCase))
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns defaultValue when the instance is null or lacks voltage or poles. It is false
		/// outright when the panel sits in a design option that differs from the instance's.
		/// Otherwise the result comes from SupportsVoltageAndPoles.
		/// </summary>
		public bool IsCompatible(FamilyInstance familyInstance, bool defaultValue)
		{
			bool result = defaultValue;
			if (familyInstance != null)
			{
				if (FamilyInstancePanel.DesignOption != null && !new Melvemex.MiriNor.Shared.Revit.BL.General.ElementEqualityComparer<Autodesk.Revit.DB.DesignOption>().Equals(FamilyInstancePanel.DesignOption, familyInstance.DesignOption))
				{
					return false;
				}
				double? voltage = FamilyInstanceTools.GetVoltage(familyInstance);
				int? polesNumber = FamilyInstanceTools.GetNumberOfPoles(familyInstance);
				if (voltage.HasValue && polesNumber.HasValue)
				{
					result = SupportsVoltageAndPoles(voltage.Value, polesNumber.Value);
				}
			}
			return result;
		}

		/// <summary>
		/// Same rules as the FamilyInstance overload, but voltage and poles come from the wrapper's
		/// electrical data instead of the instance parameters.
		/// </summary>
		public bool IsCompatible(AOGGPAFGFAKELLJAFHDBBFGDNOBEJJOEKHMC connectedInstance, bool defaultValue)
		{
			bool result = defaultValue;
			if (connectedInstance != null)
			{
				if (FamilyInstancePanel.DesignOption != null && !new Melvemex.MiriNor.Shared.Revit.BL.General.ElementEqualityComparer<Autodesk.Revit.DB.DesignOption>().Equals(FamilyInstancePanel.DesignOption, connectedInstance.FamilyInstance.DesignOption))
				{
					return false;
				}
				double? voltageFromElectricalData = connectedInstance.VoltageFromElectricalData;
				int? numberOfPolesFromElectricalData = connectedInstance.NumberOfPolesFromElectricalData;
				if (voltageFromElectricalData.HasValue && numberOfPolesFromElectricalData.HasValue)
				{
					result = SupportsVoltageAndPoles(voltageFromElectricalData.Value, numberOfPolesFromElectricalData.Value);
				}
			}
			return result;
		}

		/// <summary>
		/// Passing the panel's context makes every circuit wrapper reuse it rather than building
		/// its own.
		/// </summary>
		private ScElElectricalSystem CreateScElElectricalSystem(ElectricalSystem electricalSystem)
		{
			return new ScElElectricalSystem(electricalSystem, ScElDocument);
		}
	}
}
