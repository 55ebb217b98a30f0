using System.Collections.Generic;
using System.Linq;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;

namespace Melvemex.MiriNor.EL.BL.ModelSystem
{
    public static class EMountingTypeExtensions
    {
        /// <summary>
        /// All the mounting types in one value; Unknown for none.
        /// </summary>
        public static EMountingType BitwiseOr(IEnumerable<EMountingType> mountingTypes)
        {
            return mountingTypes.Aggregate(EMountingType.Unknown, (result, item) => result | item);
        }
    }
}
