/*
 * A hatch pairs a fill type with a boundary list. The list is created with the entity and has a
 * private setter, so callers fill it in place instead of swapping it.
 */
using Melvemex.Shared.General.GeometrySystem;

namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    public class HatchEntity : IHatchEntity
    {
        #region Fields

        private IHatchBoundaryList _boundaryList;
        /// <summary>
        /// Holds the enum's zero value until a caller sets it.
        /// </summary>
        private EHatchType _hatchType;

        #endregion Fields

        #region Properties

        public IHatchBoundaryList BoundaryList
        {
            get { return _boundaryList; }
            private set { _boundaryList = value; }
        }

        public EHatchType HatchType
        {
            get { return _hatchType; }
            set { _hatchType = value; }
        }

        #endregion Properties

        #region Constructors

        public HatchEntity() : base()
        {
            BoundaryList = new HatchBoundaryList();
        }

        #endregion Constructors
    }
}
