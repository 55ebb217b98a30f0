/*
 * Connects a group of fixture instances to the panel and circuit named in a DTO, doing each change
 * inside a Revit transaction. The constructor checks and stores the inputs. LinkToCircuit resolves
 * the panel and circuit names and looks up a matching panel. It then joins an existing circuit on
 * that panel, reuses the one power circuit the fixtures already share, or creates a new circuit,
 * and finally writes the panel and circuit name. When no usable panel is found, ClearCircuits
 * detaches the fixtures from their power circuits and blanks their circuit name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

using Melvemex.EL.UserinterfaceLayer;

using Melvemex.Shared.General.TransferLayer;

using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE;
using MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED {
    public class FixtureGroupCircuitLinker {
        private Autodesk.Revit.DB.Document document;
        private GenericDTO genericDto;
        private List<FamilyInstance> familyInstances;
        /// <summary>
        /// Built lazily from the stored document on first access, so code paths that never look up
        /// a panel never create it.
        /// </summary>
        private ScElDocumentContext ScElDocument
        {
            get {
                if (scElDocument == null) {
                    scElDocument = new ScElDocumentContext(document);
                }
                return scElDocument;
            }
        }
        private ScElDocumentContext scElDocument;
        /// <summary>
        /// Requires a non-null document, a DTO with both a panel and a circuit, and at least one
        /// instance. All instances must compare equal under PolesAndVoltageComparer, so one
        /// instance's poles and voltage stand for the whole group.
        /// </summary>
        public FixtureGroupCircuitLinker(Document doc, GenericDTO dto, List<FamilyInstance> instances)
		{
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(doc, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181500));
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.True(GenericDtoHelper.HasPanel(dto));
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.True(GenericDtoHelper.HasCircuit(dto));
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotEmpty(instances);
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.True(instances.Distinct(new PolesAndVoltageComparer()).Count() == 1);
            document = doc;
            genericDto = dto;
            familyInstances = instances;
		}
		public void LinkToCircuit()
		{
            var circuitName = new PanelAndCircuitName(document, genericDto, CircuitNameType.CircuitName);
            string strPanel = circuitName.StrPanel;
            string strCircuit = circuitName.StrCircuit;
			// Reading only the first instance is valid because of the constructor's equality
			// check. If either value is missing, the method changes nothing.
			int? poleCount = FamilyInstanceTools.GetNumberOfPoles(familyInstances.First());
			double? voltage = FamilyInstanceTools.GetVoltage(familyInstances.First());
			if (poleCount.HasValue && voltage.HasValue)
			{
				FamilyInstance fiPanel = null;
				if (!string.IsNullOrEmpty(strPanel))
				{
					fiPanel = TransactionHelper.Do<FamilyInstance>(document, NewTransaction.SuccessOrClear, () => ScElDocument.FindPanel(strPanel, voltage.Value, poleCount.Value, NewTransaction.NoAction));
					// A panel that is itself one of the fixtures is discarded, which sends control
					// to the clearing branch below.
					if (fiPanel != null && familyInstances.Any((FamilyInstance f) => Equals(f.Id, fiPanel.Id)))
					{
						fiPanel = null;
					}
				}
				if (fiPanel != null)
				{
					var panelCircuits = new ScElPanel(fiPanel);
					ElectricalSystem es = panelCircuits.FindElectricalSystem(strCircuit, poleCount.Value, voltage.Value);
					// Only the first output of the split is kept; it is the name written to
					// fixtures and circuits.
					UserFriendlyCircuitValueComposer.SplitCircuit(strCircuit, out var strCircuitPanel, out var _);
					// Lets transactions proceed when a circuit group loses all of its elements.
					var failureOptions = new FailuresPreprocessor(new[] { BuiltInFailures.ConnectorFailures.AllElementsRemovedFromCircuitGroup });
					if (es != null)
					{
						TransactionHelper.Do(document, NewTransaction.SuccessOrClear, () => familyInstances.ForEach(item => FamilyInstanceTools.SetElectricalSystemName(item, strCircuitPanel, NewTransaction.NoAction)));
						// Fixtures already on the circuit are skipped; if every fixture is already
						// connected, no add transaction runs.
						ElementSet neu = ElementSetFactory.Create<FamilyInstance>(familyInstances.Where(f => !FamilyInstanceTools.IsConnectedTo(f, es)));
						if (neu.Size > 0)
						{
							TransactionHelper.Do(document, NewTransaction.SuccessOrClear, failureOptions, () => { es.AddToCircuit(neu); });
						}
					}

					if (es == null)
					{
						// Groups fixtures by their current power circuit's id; fixtures with no
						// power circuit take no part in the grouping.
						var models = familyInstances.Select(item => new Tuple<FamilyInstance, ElectricalSystem>(item, FamilyInstanceTools.GetPowerCircuit(item))).
											Where(item => item.Item2 != null).ToList().
											GroupBy(item => item.Item2.Id).ToList();
						
						foreach (var model in models)
						{
							ElectricalSystem circuit = model.First().Item2;
							List<FamilyInstance> modelItems = model.Select(item => item.Item1).ToList();
							var otherMembers = CircuitHelper.GetFamilyInstancesFromDirectDistributionSystem(circuit).ToList()
												.Where(item => !modelItems.Any(item2 => FamilyInstanceEqualityComparer.Instance.Equals(item, item2))).ToList();

							// A current circuit is reused only when it is the sole group and holds
							// no other members. Example: three fixtures on circuit A and one on B
							// give two groups, so both are detached and a new circuit is created
							// below.
							if (models.Count > 1 || otherMembers.Any() || es != null)
							{
								CircuitHelper.RemoveFromDirectDistribution(circuit, modelItems, NewTransaction.SuccessOrClear);
							}
							else
							{
								es = circuit;
							}
						}
						if (es == null)
						{
							// Creates one power circuit from all fixtures; an invalid result is
							// treated as no circuit, and nothing further is written.
							es = TransactionHelper.Do<ElectricalSystem>(document, NewTransaction.SuccessOrClear, failureOptions, () => DocumentLookups.CreateElectricalSystem(document, familyInstances.Cast<Element>().ToList(), ElectricalSystemType.PowerCircuit));
							if (!es.IsValidObject) es = null;
						}
						if (es != null)
						{
							// Assigns the panel and writes the circuit name to the circuit and to
							// every fixture in a single transaction.
							TransactionHelper.Do(document, NewTransaction.SuccessOrClear, () =>
							{
								CircuitHelper.SelectPanels(es, fiPanel);
								CircuitHelper.SetCircuitNameSharedValue(es, strCircuitPanel, NewTransaction.NoAction);
								familyInstances.ForEach(item => FamilyInstanceTools.SetElectricalSystemName(item, strCircuitPanel, NewTransaction.NoAction));
							});
							return;
						}
					}
				}
				else
				{
					ClearCircuits();
				}
			}
		}
		private void ClearCircuits()
		{
			// Keys are the circuit objects as returned, so fixtures share an entry only when the
			// same object is returned for each of them.
			Dictionary<ElectricalSystem, List<FamilyInstance>> dic = new Dictionary<ElectricalSystem, List<FamilyInstance>>();
			foreach (var f in familyInstances)
			{
				var es = FamilyInstanceTools.GetPowerCircuit(f);
				if (es != null)
				{
					if (dic.ContainsKey(es)) dic[es].Add(f);
					else dic.Add(es, new List<FamilyInstance> { f });
				}
			}

			foreach(var es in dic.Keys.ToList())
			{
				if (es != null)
				{
					var failureOptions = new FailuresPreprocessor(new[] { BuiltInFailures.ConnectorFailures.AllElementsRemovedFromCircuitGroup });
					// Each circuit gets its own transaction, which removes its fixtures and sets
					// their circuit name to an empty string.
					TransactionHelper.Do(document, NewTransaction.SuccessOrClear, failureOptions, () =>
					{
						CircuitHelper.RemoveFromDirectDistribution(es, dic[es], NewTransaction.NoAction);
						SequenceHelpers.ForEach<FamilyInstance>(dic[es], item => FamilyInstanceTools.SetElectricalSystemName(item, string.Empty, NewTransaction.NoAction));
					});
				}
			}
		}
	}
}
