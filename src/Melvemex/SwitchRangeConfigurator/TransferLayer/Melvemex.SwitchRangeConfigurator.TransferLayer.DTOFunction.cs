/*
 * Describes a switch function: its category, Functions enum value, key name, localized strings,
 * symbol, and StabiCAD category and code. Empty returns one shared instance, created lazily.
 * Localizations is not initialised here and starts as null.
 */
namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    using Melvemex.SwitchRangeConfigurator.Shared.Enums;
    using System.Collections.Generic;

    public class DTOFunction : DTO
    {
        private static DTOFunction _empty;
        public static DTOFunction Empty
        {
            get
            {
                if (_empty == null)
                {
                    _empty = new DTOFunction();
                }
                return _empty;
            }
        }

        public DTOCategory Category { get; set; }

        public string EMCSInfo { get; set; }

        public Functions Function { get; set; }

        public string KeyName { get; set; }

        public List<string> Localizations { get; set; }

        public string StabiCADCategory { get; set; }

        public string StabiCADFunctionCode { get; set; }

        public string Symbol { get; set; }
    }
}
