// Stands in for Revit's API: Autodesk.Revit.DB.SpecTypeId.
namespace Autodesk.Revit.DB;

public static class SpecTypeId
{
    public static ForgeTypeId Acceleration { get; } = new ForgeTypeId("autodesk.spec.aec:Acceleration");
    public static ForgeTypeId AirFlow { get; } = new ForgeTypeId("autodesk.spec.aec:AirFlow");
    public static ForgeTypeId AirFlowDensity { get; } = new ForgeTypeId("autodesk.spec.aec:AirFlowDensity");
    public static ForgeTypeId AirFlowDividedByCoolingLoad { get; } = new ForgeTypeId("autodesk.spec.aec:AirFlowDividedByCoolingLoad");
    public static ForgeTypeId AirFlowDividedByVolume { get; } = new ForgeTypeId("autodesk.spec.aec:AirFlowDividedByVolume");
    public static ForgeTypeId Angle { get; } = new ForgeTypeId("autodesk.spec.aec:Angle");
    public static ForgeTypeId ApparentPower { get; } = new ForgeTypeId("autodesk.spec.aec:ApparentPower");
    public static ForgeTypeId Area { get; } = new ForgeTypeId("autodesk.spec.aec:Area");
    public static ForgeTypeId AreaDividedByCoolingLoad { get; } = new ForgeTypeId("autodesk.spec.aec:AreaDividedByCoolingLoad");
    public static ForgeTypeId AreaDividedByHeatingLoad { get; } = new ForgeTypeId("autodesk.spec.aec:AreaDividedByHeatingLoad");
    public static ForgeTypeId AreaForce { get; } = new ForgeTypeId("autodesk.spec.aec:AreaForce");
    public static ForgeTypeId AreaForceScale { get; } = new ForgeTypeId("autodesk.spec.aec:AreaForceScale");
    public static ForgeTypeId AreaSpringCoefficient { get; } = new ForgeTypeId("autodesk.spec.aec:AreaSpringCoefficient");
    public static ForgeTypeId BarDiameter { get; } = new ForgeTypeId("autodesk.spec.aec:BarDiameter");
    public static ForgeTypeId CableTraySize { get; } = new ForgeTypeId("autodesk.spec.aec:CableTraySize");
    public static ForgeTypeId ColorTemperature { get; } = new ForgeTypeId("autodesk.spec.aec:ColorTemperature");
    public static ForgeTypeId ConduitSize { get; } = new ForgeTypeId("autodesk.spec.aec:ConduitSize");
    public static ForgeTypeId CoolingLoad { get; } = new ForgeTypeId("autodesk.spec.aec:CoolingLoad");
    public static ForgeTypeId CoolingLoadDividedByArea { get; } = new ForgeTypeId("autodesk.spec.aec:CoolingLoadDividedByArea");
    public static ForgeTypeId CoolingLoadDividedByVolume { get; } = new ForgeTypeId("autodesk.spec.aec:CoolingLoadDividedByVolume");
    public static ForgeTypeId CrackWidth { get; } = new ForgeTypeId("autodesk.spec.aec:CrackWidth");
    public static ForgeTypeId CrossSection { get; } = new ForgeTypeId("autodesk.spec.aec:CrossSection");
    public static ForgeTypeId Currency { get; } = new ForgeTypeId("autodesk.spec.aec:Currency");
    public static ForgeTypeId Current { get; } = new ForgeTypeId("autodesk.spec.aec:Current");
    public static ForgeTypeId Custom { get; } = new ForgeTypeId("autodesk.spec.aec:Custom");
    public static ForgeTypeId DecimalSheetLength { get; } = new ForgeTypeId("autodesk.spec.aec:DecimalSheetLength");
    public static ForgeTypeId DemandFactor { get; } = new ForgeTypeId("autodesk.spec.aec:DemandFactor");
    public static ForgeTypeId Displacement { get; } = new ForgeTypeId("autodesk.spec.aec:Displacement");
    public static ForgeTypeId DuctInsulationThickness { get; } = new ForgeTypeId("autodesk.spec.aec:DuctInsulationThickness");
    public static ForgeTypeId DuctLiningThickness { get; } = new ForgeTypeId("autodesk.spec.aec:DuctLiningThickness");
    public static ForgeTypeId DuctSize { get; } = new ForgeTypeId("autodesk.spec.aec:DuctSize");
    public static ForgeTypeId Efficacy { get; } = new ForgeTypeId("autodesk.spec.aec:Efficacy");
    public static ForgeTypeId ElectricalFrequency { get; } = new ForgeTypeId("autodesk.spec.aec:ElectricalFrequency");
    public static ForgeTypeId ElectricalPotential { get; } = new ForgeTypeId("autodesk.spec.aec:ElectricalPotential");
    public static ForgeTypeId ElectricalPower { get; } = new ForgeTypeId("autodesk.spec.aec:ElectricalPower");
    public static ForgeTypeId ElectricalPowerDensity { get; } = new ForgeTypeId("autodesk.spec.aec:ElectricalPowerDensity");
    public static ForgeTypeId ElectricalResistivity { get; } = new ForgeTypeId("autodesk.spec.aec:ElectricalResistivity");
    public static ForgeTypeId ElectricalTemperature { get; } = new ForgeTypeId("autodesk.spec.aec:ElectricalTemperature");
    public static ForgeTypeId ElectricalTemperatureDifference { get; } = new ForgeTypeId("autodesk.spec.aec:ElectricalTemperatureDifference");
    public static ForgeTypeId Energy { get; } = new ForgeTypeId("autodesk.spec.aec:Energy");
    public static ForgeTypeId Factor { get; } = new ForgeTypeId("autodesk.spec.aec:Factor");
    public static ForgeTypeId Flow { get; } = new ForgeTypeId("autodesk.spec.aec:Flow");
    public static ForgeTypeId Force { get; } = new ForgeTypeId("autodesk.spec.aec:Force");
    public static ForgeTypeId ForceScale { get; } = new ForgeTypeId("autodesk.spec.aec:ForceScale");
    public static ForgeTypeId HeatGain { get; } = new ForgeTypeId("autodesk.spec.aec:HeatGain");
    public static ForgeTypeId HeatTransferCoefficient { get; } = new ForgeTypeId("autodesk.spec.aec:HeatTransferCoefficient");
    public static ForgeTypeId HeatingLoad { get; } = new ForgeTypeId("autodesk.spec.aec:HeatingLoad");
    public static ForgeTypeId HeatingLoadDividedByArea { get; } = new ForgeTypeId("autodesk.spec.aec:HeatingLoadDividedByArea");
    public static ForgeTypeId HeatingLoadDividedByVolume { get; } = new ForgeTypeId("autodesk.spec.aec:HeatingLoadDividedByVolume");
    public static ForgeTypeId HvacDensity { get; } = new ForgeTypeId("autodesk.spec.aec:HvacDensity");
    public static ForgeTypeId HvacEnergy { get; } = new ForgeTypeId("autodesk.spec.aec:HvacEnergy");
    public static ForgeTypeId HvacFriction { get; } = new ForgeTypeId("autodesk.spec.aec:HvacFriction");
    public static ForgeTypeId HvacPower { get; } = new ForgeTypeId("autodesk.spec.aec:HvacPower");
    public static ForgeTypeId HvacPowerDensity { get; } = new ForgeTypeId("autodesk.spec.aec:HvacPowerDensity");
    public static ForgeTypeId HvacPressure { get; } = new ForgeTypeId("autodesk.spec.aec:HvacPressure");
    public static ForgeTypeId HvacRoughness { get; } = new ForgeTypeId("autodesk.spec.aec:HvacRoughness");
    public static ForgeTypeId HvacSlope { get; } = new ForgeTypeId("autodesk.spec.aec:HvacSlope");
    public static ForgeTypeId HvacTemperature { get; } = new ForgeTypeId("autodesk.spec.aec:HvacTemperature");
    public static ForgeTypeId HvacTemperatureDifference { get; } = new ForgeTypeId("autodesk.spec.aec:HvacTemperatureDifference");
    public static ForgeTypeId HvacVelocity { get; } = new ForgeTypeId("autodesk.spec.aec:HvacVelocity");
    public static ForgeTypeId HvacViscosity { get; } = new ForgeTypeId("autodesk.spec.aec:HvacViscosity");
    public static ForgeTypeId Illuminance { get; } = new ForgeTypeId("autodesk.spec.aec:Illuminance");
    public static ForgeTypeId Length { get; } = new ForgeTypeId("autodesk.spec.aec:Length");
    public static ForgeTypeId LineSpringCoefficient { get; } = new ForgeTypeId("autodesk.spec.aec:LineSpringCoefficient");
    public static ForgeTypeId LinearForce { get; } = new ForgeTypeId("autodesk.spec.aec:LinearForce");
    public static ForgeTypeId LinearForceScale { get; } = new ForgeTypeId("autodesk.spec.aec:LinearForceScale");
    public static ForgeTypeId LinearMoment { get; } = new ForgeTypeId("autodesk.spec.aec:LinearMoment");
    public static ForgeTypeId LinearMomentScale { get; } = new ForgeTypeId("autodesk.spec.aec:LinearMomentScale");
    public static ForgeTypeId Luminance { get; } = new ForgeTypeId("autodesk.spec.aec:Luminance");
    public static ForgeTypeId LuminousFlux { get; } = new ForgeTypeId("autodesk.spec.aec:LuminousFlux");
    public static ForgeTypeId LuminousIntensity { get; } = new ForgeTypeId("autodesk.spec.aec:LuminousIntensity");
    public static ForgeTypeId Mass { get; } = new ForgeTypeId("autodesk.spec.aec:Mass");
    public static ForgeTypeId MassDensity { get; } = new ForgeTypeId("autodesk.spec.aec:MassDensity");
    public static ForgeTypeId MassPerUnitArea { get; } = new ForgeTypeId("autodesk.spec.aec:MassPerUnitArea");
    public static ForgeTypeId MassPerUnitLength { get; } = new ForgeTypeId("autodesk.spec.aec:MassPerUnitLength");
    public static ForgeTypeId Moment { get; } = new ForgeTypeId("autodesk.spec.aec:Moment");
    public static ForgeTypeId MomentOfInertia { get; } = new ForgeTypeId("autodesk.spec.aec:MomentOfInertia");
    public static ForgeTypeId MomentScale { get; } = new ForgeTypeId("autodesk.spec.aec:MomentScale");
    public static ForgeTypeId Number { get; } = new ForgeTypeId("autodesk.spec.aec:Number");
    public static ForgeTypeId Period { get; } = new ForgeTypeId("autodesk.spec.aec:Period");
    public static ForgeTypeId Permeability { get; } = new ForgeTypeId("autodesk.spec.aec:Permeability");
    public static ForgeTypeId PipeDimension { get; } = new ForgeTypeId("autodesk.spec.aec:PipeDimension");
    public static ForgeTypeId PipeInsulationThickness { get; } = new ForgeTypeId("autodesk.spec.aec:PipeInsulationThickness");
    public static ForgeTypeId PipeMassPerUnitLength { get; } = new ForgeTypeId("autodesk.spec.aec:PipeMassPerUnitLength");
    public static ForgeTypeId PipeSize { get; } = new ForgeTypeId("autodesk.spec.aec:PipeSize");
    public static ForgeTypeId PipingDensity { get; } = new ForgeTypeId("autodesk.spec.aec:PipingDensity");
    public static ForgeTypeId PipingFriction { get; } = new ForgeTypeId("autodesk.spec.aec:PipingFriction");
    public static ForgeTypeId PipingMass { get; } = new ForgeTypeId("autodesk.spec.aec:PipingMass");
    public static ForgeTypeId PipingPressure { get; } = new ForgeTypeId("autodesk.spec.aec:PipingPressure");
    public static ForgeTypeId PipingRoughness { get; } = new ForgeTypeId("autodesk.spec.aec:PipingRoughness");
    public static ForgeTypeId PipingSlope { get; } = new ForgeTypeId("autodesk.spec.aec:PipingSlope");
    public static ForgeTypeId PipingTemperature { get; } = new ForgeTypeId("autodesk.spec.aec:PipingTemperature");
    public static ForgeTypeId PipingTemperatureDifference { get; } = new ForgeTypeId("autodesk.spec.aec:PipingTemperatureDifference");
    public static ForgeTypeId PipingVelocity { get; } = new ForgeTypeId("autodesk.spec.aec:PipingVelocity");
    public static ForgeTypeId PipingViscosity { get; } = new ForgeTypeId("autodesk.spec.aec:PipingViscosity");
    public static ForgeTypeId PipingVolume { get; } = new ForgeTypeId("autodesk.spec.aec:PipingVolume");
    public static ForgeTypeId PointSpringCoefficient { get; } = new ForgeTypeId("autodesk.spec.aec:PointSpringCoefficient");
    public static ForgeTypeId Pulsation { get; } = new ForgeTypeId("autodesk.spec.aec:Pulsation");
    public static ForgeTypeId ReinforcementArea { get; } = new ForgeTypeId("autodesk.spec.aec:ReinforcementArea");
    public static ForgeTypeId ReinforcementAreaPerUnitLength { get; } = new ForgeTypeId("autodesk.spec.aec:ReinforcementAreaPerUnitLength");
    public static ForgeTypeId ReinforcementCover { get; } = new ForgeTypeId("autodesk.spec.aec:ReinforcementCover");
    public static ForgeTypeId ReinforcementLength { get; } = new ForgeTypeId("autodesk.spec.aec:ReinforcementLength");
    public static ForgeTypeId ReinforcementSpacing { get; } = new ForgeTypeId("autodesk.spec.aec:ReinforcementSpacing");
    public static ForgeTypeId ReinforcementVolume { get; } = new ForgeTypeId("autodesk.spec.aec:ReinforcementVolume");
    public static ForgeTypeId Rotation { get; } = new ForgeTypeId("autodesk.spec.aec:Rotation");
    public static ForgeTypeId RotationalLineSpringCoefficient { get; } = new ForgeTypeId("autodesk.spec.aec:RotationalLineSpringCoefficient");
    public static ForgeTypeId RotationalPointSpringCoefficient { get; } = new ForgeTypeId("autodesk.spec.aec:RotationalPointSpringCoefficient");
    public static ForgeTypeId SectionArea { get; } = new ForgeTypeId("autodesk.spec.aec:SectionArea");
    public static ForgeTypeId SectionDimension { get; } = new ForgeTypeId("autodesk.spec.aec:SectionDimension");
    public static ForgeTypeId SectionModulus { get; } = new ForgeTypeId("autodesk.spec.aec:SectionModulus");
    public static ForgeTypeId SectionProperty { get; } = new ForgeTypeId("autodesk.spec.aec:SectionProperty");
    public static ForgeTypeId SheetLength { get; } = new ForgeTypeId("autodesk.spec.aec:SheetLength");
    public static ForgeTypeId SiteAngle { get; } = new ForgeTypeId("autodesk.spec.aec:SiteAngle");
    public static ForgeTypeId Slope { get; } = new ForgeTypeId("autodesk.spec.aec:Slope");
    public static ForgeTypeId SpecificHeat { get; } = new ForgeTypeId("autodesk.spec.aec:SpecificHeat");
    public static ForgeTypeId SpecificHeatOfVaporization { get; } = new ForgeTypeId("autodesk.spec.aec:SpecificHeatOfVaporization");
    public static ForgeTypeId Speed { get; } = new ForgeTypeId("autodesk.spec.aec:Speed");
    public static ForgeTypeId Stationing { get; } = new ForgeTypeId("autodesk.spec.aec:Stationing");
    public static ForgeTypeId Stress { get; } = new ForgeTypeId("autodesk.spec.aec:Stress");
    public static ForgeTypeId StructuralFrequency { get; } = new ForgeTypeId("autodesk.spec.aec:StructuralFrequency");
    public static ForgeTypeId StructuralVelocity { get; } = new ForgeTypeId("autodesk.spec.aec:StructuralVelocity");
    public static ForgeTypeId SurfaceAreaPerUnitLength { get; } = new ForgeTypeId("autodesk.spec.aec:SurfaceAreaPerUnitLength");
    public static ForgeTypeId ThermalConductivity { get; } = new ForgeTypeId("autodesk.spec.aec:ThermalConductivity");
    public static ForgeTypeId ThermalExpansionCoefficient { get; } = new ForgeTypeId("autodesk.spec.aec:ThermalExpansionCoefficient");
    public static ForgeTypeId ThermalMass { get; } = new ForgeTypeId("autodesk.spec.aec:ThermalMass");
    public static ForgeTypeId ThermalResistance { get; } = new ForgeTypeId("autodesk.spec.aec:ThermalResistance");
    public static ForgeTypeId Time { get; } = new ForgeTypeId("autodesk.spec.aec:Time");
    public static ForgeTypeId UnitWeight { get; } = new ForgeTypeId("autodesk.spec.aec:UnitWeight");
    public static ForgeTypeId Volume { get; } = new ForgeTypeId("autodesk.spec.aec:Volume");
    public static ForgeTypeId WarpingConstant { get; } = new ForgeTypeId("autodesk.spec.aec:WarpingConstant");
    public static ForgeTypeId Wattage { get; } = new ForgeTypeId("autodesk.spec.aec:Wattage");
    public static ForgeTypeId Weight { get; } = new ForgeTypeId("autodesk.spec.aec:Weight");
    public static ForgeTypeId WeightPerUnitLength { get; } = new ForgeTypeId("autodesk.spec.aec:WeightPerUnitLength");
    public static ForgeTypeId WireDiameter { get; } = new ForgeTypeId("autodesk.spec.aec:WireDiameter");

    public static class Boolean
    {
        public static ForgeTypeId YesNo { get; } = new ForgeTypeId("autodesk.spec.aec:Boolean.YesNo");
    }

    public static class Int
    {
        public static ForgeTypeId Integer { get; } = new ForgeTypeId("autodesk.spec.aec:Int.Integer");
        public static ForgeTypeId NumberOfPoles { get; } = new ForgeTypeId("autodesk.spec.aec:Int.NumberOfPoles");
    }

    public static class Reference
    {
        public static ForgeTypeId Image { get; } = new ForgeTypeId("autodesk.spec.aec:Reference.Image");
        public static ForgeTypeId LoadClassification { get; } = new ForgeTypeId("autodesk.spec.aec:Reference.LoadClassification");
        public static ForgeTypeId Material { get; } = new ForgeTypeId("autodesk.spec.aec:Reference.Material");
    }

    public static class String
    {
        public static ForgeTypeId MultilineText { get; } = new ForgeTypeId("autodesk.spec.aec:String.MultilineText");
        public static ForgeTypeId Text { get; } = new ForgeTypeId("autodesk.spec.aec:String.Text");
        public static ForgeTypeId Url { get; } = new ForgeTypeId("autodesk.spec.aec:String.Url");
    }
}
