/*
 * Works out a panel name, a circuit text and a circuit naming type from a
 * CascadingPanelSolverInput and the Revit document. The three public properties share one lazy
 * computation. The first read of any of them runs EnsureInitialized, which calls
 * CascadingPanelSolverLogic once and fills all three backing fields together. The logic starts
 * from the input's panel and circuit with the caller's name type. It replaces them from a matching
 * electrical fixture only when cascading is switched on and a cascading panel name is given.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using System;
using System.Linq;
using Melvemex.Shared.BL.Model.Electro;
using Melvemex.Shared.General.Handler;

namespace Melvemex.MiriNor.EL.Revit.BL.Shared
{
    public class CascadingPanelSolver
    {
        private readonly Document _doc;

        private readonly CascadingPanelSolverInput _input;

        private readonly CircuitNameType _circuitnameType;

        /// <summary>
        /// Null until resolved, and never null afterwards, so a null check on it means the result
        /// has not been computed yet.
        /// </summary>
        private string _panel;

        private string _circuit;

        /// <summary>
        /// Nullable so that having no value marks the result as not yet computed.
        /// </summary>
        private CircuitNameType? _circuitNameTypeOut;

        public string StrPanel
        {
            get
            {
                if (_panel == null)
                {
                    EnsureInitialized();
                }

                return _panel;
            }
        }

        public string StrCircuit
        {
            get
            {
                if (_circuit == null)
                {
                    EnsureInitialized();
                }

                return _circuit;
            }
        }

        public CircuitNameType CircuitNameTypeOut
        {
            get
            {
                if (_circuitNameTypeOut == null)
                {
                    EnsureInitialized();
                }

                // EnsureInitialized always assigns this field, so it holds a value by this point.
                return _circuitNameTypeOut.Value;
            }
        }

        /// <summary>
        /// Constructor for the CascadingPanelSolver
        /// </summary>
        public CascadingPanelSolver(Document doc, CascadingPanelSolverInput input, CircuitNameType circuitnametype)
        {
            doc.ThrowIfNull(NrWarnings.ParameterContentNull);
            input.ThrowIfNull(NrWarnings.ParameterContentNull);

            _circuitnameType = CircuitNameType.CircuitNumber;

            _doc = doc;
            _input = input;

            _circuitnameType = circuitnametype;
        }

        private void EnsureInitialized()
        {
            (CircuitNameType, string, string) obj = CascadingPanelSolverLogic(
                _doc,
                _circuitnameType: _circuitnameType,
                _startPanel: _input.Panel,
                _startCircuit: _input.Circuit);

            _circuitNameTypeOut = obj.Item1;
            _panel = obj.Item2;
            _circuit = obj.Item3;

            // Coalescing to empty stops the null checks in StrPanel and StrCircuit from running
            // the document search again when a resolved value was null.
            _panel = _panel ?? string.Empty;
            _circuit = _circuit ?? string.Empty;
        }

        private (CircuitNameType, string, string) CascadingPanelSolverLogic(Document doc, CircuitNameType _circuitnameType, string _startPanel, string _startCircuit)
        {
            (CircuitNameType, string, string) _data = (_circuitnameType, _startPanel, _startCircuit);

            // HasCascadingPanel, HasCascading and Cascading must all be true, with a null
            // Cascading counting as false, and the panel name must be non-empty. Otherwise the
            // input panel, the input circuit and the caller's name type are returned unchanged.
            if (_input.HasCascadingPanel == true)
            {
                string cascadingPanel = _input.CascadingPanel;

                if (_input.HasCascading == true && _input.Cascading == true && string.IsNullOrEmpty(cascadingPanel) == false)
                {
                    // Scans the document's electrical fixtures and takes the first one whose
                    // PanelName parameter equals the cascading panel name, using case-sensitive
                    // ordinal comparison.
                    FamilyInstance familyInstance = (from item in ElectricalHelpers.GetAllElectricalFixtures(doc)
                                                     where cascadingPanel.Equals((item).GetParameterString(SharedParameterDatasource.PanelName))
                                                     select item).FirstOrDefault();

                    if (familyInstance != null)
                    {
                        _data.Item2 = ElectricalHelpers.GetStartPanel(familyInstance);

                        ElectricalSystem systemElement = ElectricalHelpers.GetElectricalSystem(familyInstance);

                        // If the fixture has no electrical system, the circuit keeps its input
                        // value while the panel and name type still change.
                        if (systemElement != null)
                        {
                            _data.Item3 = ElectricalHelpers.GetBaseEquipmentNameAndCircuitNumber(systemElement);
                        }

                        // The type switches to CircuitName whenever a fixture is found, even when
                        // the circuit text was not replaced.
                        _data.Item1 = CircuitNameType.CircuitName;
                    }
                }
            }

            return _data;
        }
    }
}
