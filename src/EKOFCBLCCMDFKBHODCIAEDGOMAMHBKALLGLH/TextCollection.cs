/*
 * Keeps text items in one list, created at construction and exposed without a public setter.
 * AddText is the factory that fills it.
 */
using System.Collections.Generic;

namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    public class TextCollection : ITextCollection
    {
        #region Fields

        private List<IIAFHLOAPMFJJBGAOGNFLCCCMBBPMPEGIHDJ> _texts;

        #endregion Fields

        #region Properties

        public List<IIAFHLOAPMFJJBGAOGNFLCCCMBBPMPEGIHDJ> Texts
        {
            get { return _texts; }
            private set { _texts = value; }
        }

        #endregion Properties

        #region Constructors

        public TextCollection() : base()
        {
            Texts = new List<IIAFHLOAPMFJJBGAOGNFLCCCMBBPMPEGIHDJ>();
        }

        #endregion Constructors

        #region Functions

        /// <summary>
        /// Creates a TextEntity, stores it and returns the same object typed as the interface, so
        /// the caller sets its text, height and length afterwards. Repeated calls add separate
        /// entries, with no merging.
        /// </summary>
        public IIAFHLOAPMFJJBGAOGNFLCCCMBBPMPEGIHDJ AddText()
        {
            var text = new TextEntity();

            Texts.Add(text);

            return text;
        }

        #endregion Functions
    }
}
