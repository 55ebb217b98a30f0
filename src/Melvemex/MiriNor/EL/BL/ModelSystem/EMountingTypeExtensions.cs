using System.Collections.Generic;
using System.Linq;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;

namespace Melvemex.MiriNor.EL.BL.ModelSystem
{
    /// <summary>
    /// Helpers for the mounting flags.
    /// </summary>
    public static class EMountingTypeExtensions
    {
        /// <summary>
        /// All flags combined into one value; Unknown for none.
        /// </summary>
        public static EMountingType BitwiseOr(IEnumerable<EMountingType> mountingTypes) => mountingTypes.Aggregate(EMountingType.Unknown, (result, item) => result | item);
    }
}
