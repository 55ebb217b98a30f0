/*
 * Bundles the cover, insert, junction box, mounting plate and floor probe properties of one
 * function group with its gang number and its row and column position and span.
 */
using System;
using System.Windows.Markup;
using System.Xml.Serialization;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models
{
    public class FunctionGroupProperties
    {
        #region Fields
        /// <summary>
        /// Value -1 that the parameterless constructor stores in GangNumber.
        /// </summary>
        public const Int32 INVALID_GANG_NUMBER = -1;
        #endregion

        #region Constructor

        internal FunctionGroupProperties()
            : base()
        {
            this.GangNumber = INVALID_GANG_NUMBER;
        }
        /// <summary>
        /// Stores the five component objects as given, nulls included; it chains to base() rather
        /// than this(), so GangNumber stays 0 instead of INVALID_GANG_NUMBER, and positions and
        /// spans stay 0.
        /// </summary>
        public FunctionGroupProperties(CoverProperties coverProperties, InsertProperties insertProperties, JunctionBoxProperties junctionBoxProperties, MountingPlateProperties mountingPlateProperties, FloorProbeProperties floorProbeProperties)
            : base()
        {
            this.CoverProperties = coverProperties;
            this.InsertProperties = insertProperties;
            this.JunctionBoxProperties = junctionBoxProperties;
            this.MountingPlateProperties = mountingPlateProperties;
            this.FloorProbeProperties = floorProbeProperties;
        }
        #endregion

        #region Properties

        public int ColumnPosition { get; set; }
        public int ColumnSpan { get; set; }

        public CoverProperties CoverProperties { get; set; }

        public int GangNumber { get; set; }

        public InsertProperties InsertProperties { get; set; }

        public JunctionBoxProperties JunctionBoxProperties { get; set; }

        public MountingPlateProperties MountingPlateProperties { get; set; }
        public FloorProbeProperties FloorProbeProperties { get; set; }

        public int RowPosition { get; set; }
        public int RowSpan { get; set; }

        #endregion
    }
}
