/*
 * Holds one text item: its string, its height, its length and an insertion point.
 */
using Melvemex.Shared.General.GeometrySystem;

namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    public class TextEntity : IIAFHLOAPMFJJBGAOGNFLCCCMBBPMPEGIHDJ
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor and exposed only through the point interface.
        /// </summary>
        private readonly GePoint3d _textPosition;
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _text;
        private double _textHeight;
        /// <summary>
        /// Set independently and not computed from Text or TextHeight, so it stays zero unless a
        /// caller assigns it.
        /// </summary>
        private double _textLength;

        #endregion Fields

        #region Properties

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public double TextHeight
        {
            get { return _textHeight; }
            set { _textHeight = value; }
        }

        public double TextLength
        {
            get { return _textLength; }
            set { _textLength = value; }
        }

        public IPoint3D TextPosition => _textPosition;

        #endregion Properties

        #region Constructors

        public TextEntity() : base()
        {
            _textPosition = new GePoint3d();
        }

        #endregion Constructors
    }
}
