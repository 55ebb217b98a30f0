using Melvemex.SwitchRangeConfigurator.Shared.Constants;

namespace Melvemex.SwitchRangeConfigurator.Revit.Definitions
{
    /// <summary>
    /// The switch family type's parameters that the configurator reads and sets, by name id.
    /// </summary>
    public static class UpdatableParameters
    {
        public static readonly StringId Description = new StringId("DescriptionParameterName");
        public static readonly StringId Devicecode = new StringId("DevicecodeParameterName");
        public static readonly StringId DrawingUnit = new StringId("DrawingUnitParameterName");
        public static readonly StringId DrawingUnitFactor = new StringId("DrawingUnitFactorParameterName");
        public static readonly StringId ElectroIRPackage = new StringId("ElectroIRPackageParameterName");
        public static readonly StringId GreatnessType = new StringId("GreatnessTypeParameterName");
        public static readonly StringId Length = new StringId("LengthParameterName");
        public static readonly StringId ManufacturedAccordingDIN = new StringId("ManufacturedAccordingDINParameterName");
        public static readonly StringId Material = new StringId("MaterialParameterName");
        public static readonly StringId NetworkModel = new StringId("NetworkModelParameterName");
        public static readonly StringId Offset = new StringId("OffsetParameterName");
        public static readonly StringId OrderNumber = new StringId("OrderNumberParameterName");
        public static readonly StringId Rotation = new StringId("RotationParameterName");
        public static readonly StringId RotationOffsetX = new StringId("RotationOffsetXParameterName");
        public static readonly StringId RotationOffsetY = new StringId("RotationOffsetYParameterName");
        public static readonly StringId SwitchGear = new StringId("SwitchGearParameterName");
        public static readonly StringId Trade = new StringId("TradeParameterName");
    }

    /// <summary>
    /// Parameters read through the symbol lookup.
    /// </summary>
    public static class SymbolParameters
    {
        public static readonly StringId RotationOffsetZ = new StringId("RotationOffsetZParameterName");
    }
}
