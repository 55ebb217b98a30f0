/*
 * Gathers the four kinds of content a symbol's geometry holds: solids, curves, texts and hatches.
 * Each kind has its own collection, created in the constructor. The setters are private, so
 * callers add content through each collection rather than replacing it, and no property is null
 * after construction.
 */
namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    public class SymbolGeometry : ISymbolGeometry
    {
        #region Fields

        private ICurveCollection _curves;
        private IHatchCollection _hatches;
        /// <summary>
        /// These are the symbol's top-level solids; voids nested inside a solid live in that
        /// solid's own Voids.
        /// </summary>
        private ISolidCollection _solids;
        private ITextCollection _texts;

        #endregion Fields

        #region Properties

        public ICurveCollection Curves
        {
            get { return _curves; }
            private set { _curves = value; }
        }

        public IHatchCollection Hatches
        {
            get { return _hatches; }
            private set { _hatches = value; }
        }

        public ISolidCollection Solids
        {
            get { return _solids; }
            private set { _solids = value; }
        }

        public ITextCollection Texts
        {
            get { return _texts; }
            private set { _texts = value; }
        }

        #endregion Properties

        #region Constructors

        public SymbolGeometry() : base()
        {
            Solids = new SolidCollection();
            Curves = new CurveCollection();
            Texts = new TextCollection();
            Hatches = new HatchCollection();
        }

        #endregion Constructors
    }
}
