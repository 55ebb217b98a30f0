/*
 * Connects a starter point held as a GenericDTO to a CascadingPanelSolver. On the first read of
 * StrPanel, StrCircuit or CircuitNameTypeOut, it builds the solver input from the starter point,
 * then builds the solver, and caches both. Later reads return the same result without reading the
 * starter point or searching the document again. The three public properties only forward to the
 * cached solver.
 */
using Autodesk.Revit.DB;
using Melvemex.Shared.BL.Model.Building.Electro;
using Melvemex.Shared.BL.Model.Electro;
using Melvemex.Shared.General.Handler;
using Melvemex.Shared.General.TransferLayer;

namespace Melvemex.MiriNor.EL.Revit.BL.Shared
{
    public class StarterCascadingPanelCircuitSolver
    {
        private readonly Document _doc;
        private readonly GenericDTO _starterPoint;

        private CascadingPanelSolverInput _cascadingPanelSolverInput;
        private CascadingPanelSolver _cascadingPanelSolver;
        private readonly CircuitNameType _circuitnameType;

        private CascadingPanelSolverInput CascadingPanelSolverInput
        {
            get
            {
                if (_cascadingPanelSolverInput == null)
                {
                    // Cascading is passed as null when the starter point has no cascading flag,
                    // and the cascading panel as null when it has no cascading panel. As a result,
                    // GetCascading and GetCascadingPanel are read only when their flag is set.
                    _cascadingPanelSolverInput = new CascadingPanelSolverInput(
                        StarterPointExtension.GetPanel(_starterPoint),
                        StarterPointExtension.GetCircuit(_starterPoint),
                        StarterPointExtension.GetHasCascading(_starterPoint),
                        StarterPointExtension.GetHasCascadingPanel(_starterPoint),
                        StarterPointExtension.GetHasCascading(_starterPoint) ? (bool?)StarterPointExtension.GetCascading(_starterPoint) : null,
                        StarterPointExtension.GetHasCascadingPanel(_starterPoint) ? StarterPointExtension.GetCascadingPanel(_starterPoint) : null
                        );
                }

                return _cascadingPanelSolverInput;
            }
        }

        private CascadingPanelSolver CascadingPanelSolver
        {
            get
            {
                if (_cascadingPanelSolver == null)
                {
                    // Reading CascadingPanelSolverInput here also builds the input, so the starter
                    // point's values are read at this moment.
                    _cascadingPanelSolver = new CascadingPanelSolver(_doc, CascadingPanelSolverInput, _circuitnameType);
                }

                return _cascadingPanelSolver;
            }
        }

        public string StrPanel
        {
            get
            {
                return CascadingPanelSolver.StrPanel;
            }
        }

        public string StrCircuit
        {
            get
            {
                return CascadingPanelSolver.StrCircuit;
            }
        }

        public CircuitNameType CircuitNameTypeOut
        {
            get
            {
                return CascadingPanelSolver.CircuitNameTypeOut;
            }
        }

        /// <summary>
        /// Constructor for the starter point cascading panel circuit solver
        /// </summary>
        public StarterCascadingPanelCircuitSolver(Document doc, GenericDTO starterPoint, CircuitNameType circuitnametype)
        {
            doc.ThrowIfNull(NrWarnings.ParameterContentNull);
            starterPoint.ThrowIfNull(NrWarnings.ParameterContentNull);

            _circuitnameType = CircuitNameType.CircuitNumber;

            _doc = doc;
            _starterPoint = starterPoint;
            // The name type is handed to the solver, which returns it as the result type unless a
            // matching cascading fixture is found.
            _circuitnameType = circuitnametype;
        }

    }
}
