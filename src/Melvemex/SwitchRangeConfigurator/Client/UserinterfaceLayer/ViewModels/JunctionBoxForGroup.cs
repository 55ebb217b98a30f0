/*
 * Wraps a junction box transfer object with its position inside the box and inside the frame, and
 * derives display values from them.
 */
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using System;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    public class JunctionBoxForGroup
    {
        public JunctionBoxForGroup(DTOJunctionBox junctionBox, int positionInJunctionBox, int positionInFrame)
        {
            DTO = junctionBox;
            PositionInJunctionBox = positionInJunctionBox;
            PositionInFrame = positionInFrame;
        }

        public DTOJunctionBox DTO { get; }
        public int ElementNumberIntegralPart => (int)Math.Truncate(DTO.ElementNumber);

        /// <summary>
        /// Only position 0 in a connectable box, away from frame position 0: positions (0, 2) give
        /// true, (0, 0) false.
        /// </summary>
        public bool HasConnector => DTO.IsConnectable && PositionInJunctionBox == 0 && PositionInFrame != 0;

        public int PositionInFrame { get; }
        public int PositionInJunctionBox { get; }
    }
}
