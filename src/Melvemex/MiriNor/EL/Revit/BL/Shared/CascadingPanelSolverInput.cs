/*
 * Carries the values a CascadingPanelSolver starts from: the fallback panel and circuit, the flags
 * that gate the cascading lookup, and the cascading panel name to search for. All of them are set
 * once in the constructor and have only private setters.
 */
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.Shared.BL.Model.Electro;
using Melvemex.Shared.General.Handler;

namespace Melvemex.MiriNor.EL.Revit.BL.Shared
{
    public class CascadingPanelSolverInput
    {
        public string Panel { get; private set; }
        public string Circuit { get; private set; }
        public bool HasCascading { get; private set; }
        public bool HasCascadingPanel { get; private set; }
        /// <summary>
        /// Nullable; the solver treats null the same as false.
        /// </summary>
        public bool? Cascading { get; private set; }
        public string CascadingPanel { get; private set; }

        /// <summary>
        /// Constructor for the cascading panel solver input class
        /// </summary>
        public CascadingPanelSolverInput(string panel, string circuit, bool hasCascading, bool hasCascadingPanel, bool? cascading, string cascadingPanel)
        {
            Panel = panel;
            Circuit = circuit;
            HasCascading = hasCascading;
            HasCascadingPanel = hasCascadingPanel;
            Cascading = cascading;
            CascadingPanel = cascadingPanel;
        }
    }
}
