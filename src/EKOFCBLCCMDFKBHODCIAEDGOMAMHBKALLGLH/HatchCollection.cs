/*
 * Holds the hatches of a geometry in one list, created at construction and never replaced from
 * outside. AddHatch is the only factory here: it appends a new hatch and returns it for the caller
 * to fill in.
 */
using System.Collections.Generic;

namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    public class HatchCollection : IHatchCollection
    {
        #region Fields

        private List<IHatchEntity> _hatches;

        #endregion Fields

        #region Properties

        public List<IHatchEntity> Hatches
        {
            get { return _hatches; }
            private set { _hatches = value; }
        }

        #endregion Properties

        #region Constructors

        public HatchCollection() : base()
        {
            Hatches = new List<IHatchEntity>();
        }

        #endregion Constructors

        #region Functions

        /// <summary>
        /// The returned hatch is the same object stored in the list, so later changes to it show up
        /// through Hatches. Each call adds a separate entry.
        /// </summary>
        public IHatchEntity AddHatch()
        {
            var hatch = new HatchEntity();

            Hatches.Add(hatch);

            return hatch;
        }

        #endregion Functions
    }
}
