/*
 * Disconnects the power circuits tied to a set of family instances and then rebuilds one circuit
 * per connector, all inside a single Revit transaction group. Per-phase load data is read back
 * from each new circuit. RecreateCircuits runs the teardown in one transaction and passes the
 * affected connectors to CreateElectricalSystems, which creates the circuits in a second
 * transaction and calls CollectLoadData for each one. Failures caught by the failure preprocessors
 * go into the caller's failure list, and connectors whose owners failed are not rebuilt. The group
 * is assimilated on success, or rolled back if an exception leaves it open.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using PCJEIPCCDCELGMPEBIOENEHDMPGMAMHDMANI;
using Melvemex.EL.InterfaceLayer;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;
using Melvemex.Shared.General.UserinterfaceLayer.General;
using System;
using System.Collections.Generic;
using System.Linq;
using CNGMHBAAHJBGOFCABBNLMHIGHMPLFPLAAHOI = ReloadFailureHandling.ReloadFailuresPreprocessor;
using PIMNBFPDEAMMCBDIPACIJJPBAKAJKIKHJDIP = ProgressMonitoring.IProgressMonitor;
using RevitObjectId = Melvemex.DaltavoCAD.Shared.Revit.BL.Platform.RevitObjectId;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// Holds one document, error list and optional progress monitor for every rebuild it runs; its
    /// methods share no other state between calls.
    /// </summary>
    public class CircuitRebuilder : IMembershipDetector
    {
        private Document _document;
        private ICOMErrorAndWarningList _errorAndWarningList;
        /// <summary>
        /// May be null; every use goes through the null-conditional operator.
        /// </summary>
        private readonly PIMNBFPDEAMMCBDIPACIJJPBAKAJKIKHJDIP _progressMonitor;

        public CircuitRebuilder(Document document, ICOMErrorAndWarningList errorAndWarningList, PIMNBFPDEAMMCBDIPACIJJPBAKAJKIKHJDIP progressMonitor)
        {
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(document, "181500");

            _document = document;
            _errorAndWarningList = errorAndWarningList;
            _progressMonitor = progressMonitor;
        }

        /// <summary>
        /// Returns null if an exception escapes, since the exception is rethrown before result is
        /// set. Otherwise it returns one entry per rebuilt circuit whose load data could be read.
        /// The failures list is created fresh here and ends up holding failures from both
        /// transactions.
        /// </summary>
        public List<DAJNANDKEDANAPFLONFOBCIFDPMFIAAFHGPN> RecreateCircuits(List<FamilyInstance> familyInstances, out List<KEKOMIFGCGHKIAAJNJCJCIEIGDPNGBGLPGJC> failures)
        {
            List<DAJNANDKEDANAPFLONFOBCIFDPMFIAAFHGPN> result = null;
            
            failures = new List<KEKOMIFGCGHKIAAJNJCJCIEIGDPNGBGLPGJC>();

            // A circuit returned for several instances appears once per instance here.
            List<ElectricalSystem> powerCircuits = familyInstances.SelectMany(item => FamilyInstanceTools.GetSuppliedElectricalSystems(item, ElectricalSystemType.PowerCircuit)).ToList();
            _progressMonitor?.Start("Removing circuits sharing electria", powerCircuits.Count, true);

            // Accumulates the model of every end connector detached, so that power connectors
            // found later are not rebuilt twice.
            List<ConnectorModel> removedConnectors = new List<ConnectorModel>();

            try
            {
                using (TransactionGroup tg = new TransactionGroup(_document, "Remove circuits sharing electrica"))
                {
                    try
                    {
                        tg.Start();

                        // Catches the "all elements removed from circuit" failure that
                        // disconnecting can raise, so that failures on elements owned by others
                        // can be collected rather than ending the transaction.
                        var preproc = new CNGMHBAAHJBGOFCABBNLMHIGHMPLFPLAAHOI(new FailureDefinitionId[] { BuiltInFailures.ConnectorFailures.AllElementsRemovedFromCircuitGroup });
                        TransactionHelper.Do_WithClearAfterRollback(_document, NewTransaction.Required, preproc, () => 
                        {
                            foreach (var electricalSystem in powerCircuits)
                            {
                                // Each connector of the system is mapped to the single connector
                                // it references. Single throws if there are zero or several
                                // references. Only End connectors are kept, which excludes
                                // connectors of other types.
                                List<ConnectorModel> outputConnectors = electricalSystem
                                    .ConnectorManager.Connectors.Cast<Connector>()
                                    .Select(item => item.AllRefs.Cast<Connector>().Single())
                                    .Where(item => item.ConnectorType == ConnectorType.End)
                                    .Select(item => new ConnectorModel(item))
                                    .ToList();

                                if (outputConnectors.Any())
                                {
                                    // Detaches the connectors' owners from the circuit before
                                    // their own connections are cleared.
                                    CircuitHelper.RemoveFromDirectDistribution(electricalSystem, outputConnectors.Select(item => item.Owner).ToList(), NewTransaction.NotRequired);
                                }

                                DisconnectConnectors(outputConnectors);

                                // A circuit with no base equipment has no panel to disconnect, so
                                // the call is skipped.
                                if (electricalSystem.BaseEquipment != null)
                                {
                                    electricalSystem.DisconnectPanel();
                                }

                                removedConnectors.AddRange(outputConnectors);

                                _progressMonitor?.PerformStep(false);
                            }
                        });

                        _progressMonitor?.SetItemStatus("Removing circuits sharing electria", Melvemex.Shared.General.UserinterfaceLayer.General.ProgressMonitor.EStatusType.eSucceed, true);

                        // Only failures on elements owned by others are kept; their element ids
                        // decide which connectors are skipped below.
                        failures.AddRange(preproc.LstFailureDataOwnedByOther);

                        List<ElementId> failedElementIds = failures.SelectMany(item => item.ElemendIds).ToList();

                        // Adds the instances' power connectors that were not part of any torn-down
                        // circuit, using ConnectorModel.Equals to detect ones already listed, so
                        // every power connector gets a new circuit.
                        List<ConnectorModel> remainingConnectors = familyInstances.SelectMany(item => FamilyInstanceTools.GetPowerConnectors(item)).Select(item => new ConnectorModel(item)).Where(item => !removedConnectors.Any(item2 => item2.Equals(item))).ToList();
                        removedConnectors.AddRange(remainingConnectors);
                        // The type test drops models whose Connector is null or not a Connector.
                        // Connectors whose owner appears in a failure are also dropped, so no
                        // circuit is rebuilt for them.
                        removedConnectors = removedConnectors.Where(item => item.Connector is Connector && !failedElementIds.Any(id => id == item.Connector.Owner.Id)).ToList();

                        result = CreateElectricalSystems(removedConnectors, failures);

                        foreach (var failure in failures)
                        {
                            // Ids that do not resolve to a FamilyInstance are removed from each
                            // failure, so only family instances are reported back to the caller.
                            SequenceHelpers.ForEach(failure.ElemendIds.Where(item => !(_document.GetElement(item) is FamilyInstance)).ToList(), item => failure.ElemendIds.Remove(item));
                        }

                        // Merges the teardown and creation transactions into a single undo step.
                        tg.Assimilate();

                        Logger.write_comment("Finished JPMGMOKOMKNCMHGFEDBGNGIPNFNNNJBIEMPI()");
                    }
                    catch (Exception ex)
                    {
                        Logger.write_comment("ex in ECLPHPPCLCPGHIBNPPGHOBINAFJLMHLLGKNO()");
                        Logger.LogException(ex);
                        throw;
                    }
                    finally
                    {
                        // The group is still Started only if an exception skipped Assimilate, so
                        // this rolls back everything made so far.
                        if (tg.GetStatus() == TransactionStatus.Started) 
                        {
                            tg.RollBack();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one already logged by the inner catch, is logged here
                // and rethrown.
                Logger.LogException(ex);
                throw;
            }

            return result;
        }

        /// <summary>
        /// For each connector owner, it disconnects the panel of every circuit that owner supplies
        /// and removes the owner from every circuit it is connected to. Each query is materialized
        /// before the loop body changes the systems.
        /// </summary>
        private void DisconnectConnectors(List<ConnectorModel> connectors)
        {
            foreach (var item in connectors)
            {
                foreach (var eps in FamilyInstanceTools.GetSuppliedElectricalSystems(item.Owner).ToList())
                {
                    eps.DisconnectPanel();
                }

                foreach (var conn2 in FamilyInstanceTools.GetConnectedElectricalSystems(item.Owner).ToList())
                {
                    CircuitHelper.RemoveFromDirectDistribution(conn2, item.Owner, NewTransaction.NotRequired);//remove exact this "consumer" from system, but only from system
                }
            }
        }

        /// <summary>
        /// Pairs the connector a circuit was built from with the circuit created for it, so load
        /// data can be read after the transaction ends.
        /// </summary>
        private class TemporarySystem
        {
            private ConnectorModel _connectorIdentification;
            private ElectricalSystem _temporaryElectricalSystem;
            
            public ConnectorModel ConnectorIdentification { get => _connectorIdentification; set => _connectorIdentification = value; }
            
            public ElectricalSystem TemporaryElectricalSystem { get => _temporaryElectricalSystem; set => _temporaryElectricalSystem = value; }
        }

        /// <summary>
        /// Returns an empty list if the overload preprocessor captured failures on elements owned
        /// by others. Those failures are appended to the caller's list instead.
        /// </summary>
        private List<DAJNANDKEDANAPFLONFOBCIFDPMFIAAFHGPN> CreateElectricalSystems(List<ConnectorModel> connectors, List<KEKOMIFGCGHKIAAJNJCJCIEIGDPNGBGLPGJC> failures)
        {
            List<DAJNANDKEDANAPFLONFOBCIFDPMFIAAFHGPN> result = new List<DAJNANDKEDANAPFLONFOBCIFDPMFIAAFHGPN>();

            _progressMonitor?.Start("Create new electrical systems", connectors.Count, true);

            // Catches circuit-overload failures raised while the new circuits are created.
            var preprocessor = new CNGMHBAAHJBGOFCABBNLMHIGHMPLFPLAAHOI(new FailureDefinitionId[] { BuiltInFailures.ElectricalFailures.CircuitOverload });

            // Creates one power circuit per connector in one transaction and returns the created
            // pairs together with the transaction status.
            var creationResult = TransactionHelper.Do_WithClearAfterRollbackReturnStatus(_document, NewTransaction.Required, preprocessor, () =>
            {
                    List<TemporarySystem> createdSystems = new List<TemporarySystem>();
                    //create the circuits (form in a transaction with rollback), save the systems
                    foreach (var item in connectors)//fertigstellen die Systeme, Stecker einstecken
                {
                    var electricalSystem = PlatformProvider.Instance.IElectricalSystem.Create(_document, item.Connector, ElectricalSystemType.PowerCircuit);
                    createdSystems.Add(new TemporarySystem { ConnectorIdentification = item, TemporaryElectricalSystem = electricalSystem });

                    _progressMonitor?.PerformStep(false);
                }

                return createdSystems;
            });

            List<TemporarySystem> temporarySystems = creationResult.Item1;

            // Captured failures take priority: if any exist, no load data is read, even if the
            // transaction committed.
            if (preprocessor.LstFailureDataOwnedByOther.Any())
            {
                failures.AddRange(preprocessor.LstFailureDataOwnedByOther);
            }
            else
            {
                // Without captured failures, a non-committed status throws an exception that lists
                // the messages of every failure seen.
                if (creationResult.Item2 != TransactionStatus.Committed)
                {
                    throw new Exception("Unknown error!" + Environment.NewLine + string.Join(Environment.NewLine, preprocessor.LstAllFailures.Select(f => f.Message)));
                }

                foreach (var temporarySystem in temporarySystems)
                {
                    MJLHDBDMIGHAFFOHPMLFIHMMKMCPEMEOBEEA loadData = CollectLoadData(temporarySystem.ConnectorIdentification, temporarySystem.TemporaryElectricalSystem);
                    // Circuits whose load data could not be read are left out of the result;
                    // CollectLoadData has already reported them.
                    if (loadData != null)
                    {
                        DAJNANDKEDANAPFLONFOBCIFDPMFIAAFHGPN entry = new DAJNANDKEDANAPFLONFOBCIFDPMFIAAFHGPN(temporarySystem.ConnectorIdentification, loadData);
                        result.Add(entry);
                    }
                }
            }

            _progressMonitor?.SetItemStatus("Create new electrical systems", Melvemex.Shared.General.UserinterfaceLayer.General.ProgressMonitor.EStatusType.eSucceed, true);

            return result;
        }

        private MJLHDBDMIGHAFFOHPMLFIHMMKMCPEMEOBEEA CollectLoadData(ConnectorModel connector, ElectricalSystem electricalSystem)
        {
            // Value throws if GetPowerFactor returns no value.
            double powerFactor = ElementParameters.GetPowerFactor(electricalSystem).Value;

            int systemNumber = CircuitHelper.GetStartCircuitNumberValue(electricalSystem);

            List<string> systemKeys = CircuitHelper.GetLoadClassifications(electricalSystem).ToList();

            var firstPhaseTable = new DoubleKeyDictionary<EPhases, string>();
            var secondPhaseTable = new DoubleKeyDictionary<EPhases, string>();

            var keyCounts = new Dictionary<string, int>();

            // Only a circuit with exactly one load classification produces data. For that key,
            // both tables get one value per phase for L1, L2 and L3, and its count is set to 1.
            if (SequenceHelpers.HasSingleItem(systemKeys))
            {
                foreach (var phase in new[] { EPhases.L1, EPhases.L2, EPhases.L3 })
                {
                    firstPhaseTable.Set(phase, systemKeys.Single(), CircuitHelper.GetEndCircuitNumberValueInSquareMeters(electricalSystem, phase));
                    secondPhaseTable.Set(phase, systemKeys.Single(), CircuitHelper.GetStartCircuitNumberBase0ValueInSquareMeters(electricalSystem, phase));
                }
                keyCounts.Add(systemKeys.Single(), 1);
            }
            else
            {
                // Zero or several classifications both reach this branch; the count is logged with
                // the owner id.
                Logger.write_error("ERROR IN JPMGMOKOMKNCMHGFEDBGNGIPNFNNNJBIEMPI + EFOHMOBFJDNHKPFOADLOEGJHINMIJFNPINMD.Owner.Id=" + connector.OwnerId.IntegerValue + ", PKCCHPPLDJCIEPHGEPBNNJFFEKNFJABDBDC.Count=" + systemKeys.Count + ")");

                ICOMErrorAndWarning errorAndWarning = null;

                string message = $"An electrical failure occured at {connector.OwnerId.IntegerValue}. More than one electrical system was found ({systemKeys.Count}).";
                _errorAndWarningList.AddErrorAndWarning(EErrorAndWarningType.eError, ESolvableType.eNoDialog, message,
                            null, connector.Owner.Symbol.Family.Name, true, ref errorAndWarning);

                // Relies on AddErrorAndWarning filling errorAndWarning through the ref argument,
                // then links the entry to the owner element in this document.
                errorAndWarning.AddObjectId(_document.PathName, new RevitObjectId(connector.OwnerId));
                return null;
            }

            // Built only in the single-classification case, from the power factor, the start
            // number, both phase tables and the key counts.
            return new MJLHDBDMIGHAFFOHPMLFIHMMKMCPEMEOBEEA(powerFactor, systemNumber, firstPhaseTable, secondPhaseTable, keyCounts);
        }
    }
}
