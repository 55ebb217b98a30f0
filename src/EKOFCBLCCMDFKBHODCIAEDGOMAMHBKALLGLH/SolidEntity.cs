/*
 * Base for solid shapes. Each solid owns a collection of void solids, which is created in the
 * constructor and cannot be replaced from outside.
 */
namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    public class SolidEntity : ISolidEntity
    {
        #region Fields

        private ISolidCollection _voids;

        #endregion Fields

        #region Properties
        public ISolidCollection Voids
        {
            get { return _voids; }
            private set { _voids = value; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Derived cylinder and sphere constructors chain here, so Voids is never null on them.
        /// </summary>
        public SolidEntity() : base()
        {
            Voids = new SolidCollection();
        }

        #endregion Constructors
    }
}
