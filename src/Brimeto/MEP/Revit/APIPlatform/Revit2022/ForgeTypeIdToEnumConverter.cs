/*
 * Converts in both directions between the program's adapted enums (unit types, display units, unit
 * symbols, unit groups and parameter types) and the ForgeTypeId identifiers of the Revit API. Five
 * readonly forward dictionaries, filled by their initializers, serve the GetForgeTypeId overloads
 * with one lookup each, and a miss throws ArgumentException. The five reverse methods first ask a
 * Revit utility whether the id belongs to the expected family. If it does, they build the matching
 * reverse dictionary on first use by inverting the forward one, then look the id up. On a failed
 * check or a miss they return a fallback member instead of throwing. Parameter groups skip the
 * dictionaries and go through a converter and ParameterUtils.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using RVSCBLFamilySystem;
using RVSCBLGeneral;

// ReSharper disable once CheckNamespace
namespace Brimeto.MEP.Revit.APIPlatform.Revit2022
{
    /// <summary>
    /// The only shared state is static: five readonly forward dictionaries and five reverse
    /// dictionaries that stay null until a reverse lookup first needs them. Nothing in this class
    /// changes a forward dictionary after its initializer, so each reverse dictionary can be
    /// derived once and kept for the life of the process. To add an enum member, add one pair to
    /// the matching forward dictionary and its reverse entry follows. A pair whose id equals one
    /// already listed will take that id over, or lose it, in reverse lookups depending on
    /// enumeration order.
    /// </summary>
    internal static class ForgeTypeIdToEnumConverter
    {
        // Mapping from ForgeTypeId to AdaptedUnitType enum
        private static Dictionary<ForgeTypeId, AdaptedUnitType> autGetMap = null;

        // Mapping from enum type to ForgeTypeId
        private static readonly Dictionary<AdaptedUnitType, ForgeTypeId> utForgeTypeIdMap = new Dictionary<AdaptedUnitType, ForgeTypeId>
        {
            // Length
            { AdaptedUnitType.UT_Length,              SpecTypeId.Length },
            { AdaptedUnitType.UT_Area,                SpecTypeId.Area },
            { AdaptedUnitType.UT_Volume,              SpecTypeId.Volume },
            { AdaptedUnitType.UT_Angle,               SpecTypeId.Angle },
            { AdaptedUnitType.UT_Number,              SpecTypeId.Number },

            { AdaptedUnitType.UT_SheetLength,         SpecTypeId.SheetLength },
            { AdaptedUnitType.UT_SiteAngle,           SpecTypeId.SiteAngle },

            // HVAC
            { AdaptedUnitType.UT_HVAC_Density,         SpecTypeId.HvacDensity },
            { AdaptedUnitType.UT_HVAC_Energy,          SpecTypeId.HvacEnergy },
            { AdaptedUnitType.UT_HVAC_Friction,        SpecTypeId.HvacFriction },
            { AdaptedUnitType.UT_HVAC_Power,           SpecTypeId.HvacPower },
            { AdaptedUnitType.UT_HVAC_Power_Density,   SpecTypeId.HvacPowerDensity },
            { AdaptedUnitType.UT_HVAC_Pressure,        SpecTypeId.HvacPressure },
            { AdaptedUnitType.UT_HVAC_Temperature,     SpecTypeId.HvacTemperature },
            { AdaptedUnitType.UT_HVAC_Velocity,        SpecTypeId.HvacVelocity },
            { AdaptedUnitType.UT_HVAC_Airflow,         SpecTypeId.AirFlow },
            { AdaptedUnitType.UT_HVAC_DuctSize,        SpecTypeId.DuctSize },
            { AdaptedUnitType.UT_HVAC_CrossSection,    SpecTypeId.CrossSection },
            { AdaptedUnitType.UT_HVAC_HeatGain,        SpecTypeId.HeatGain },

            // Electricity
            { AdaptedUnitType.UT_Electrical_Current,       SpecTypeId.Current },
            { AdaptedUnitType.UT_Electrical_Potential,     SpecTypeId.ElectricalPotential },
            { AdaptedUnitType.UT_Electrical_Frequency,     SpecTypeId.ElectricalFrequency },
            { AdaptedUnitType.UT_Electrical_Illuminance,   SpecTypeId.Illuminance },
            { AdaptedUnitType.UT_Electrical_Luminous_Flux, SpecTypeId.LuminousFlux },
            { AdaptedUnitType.UT_Electrical_Power,         SpecTypeId.ElectricalPower },

            // HVAC
            { AdaptedUnitType.UT_HVAC_Roughness,           SpecTypeId.HvacRoughness },

            { AdaptedUnitType.UT_Force,                    SpecTypeId.Force },
            { AdaptedUnitType.UT_LinearForce,              SpecTypeId.LinearForce },
            { AdaptedUnitType.UT_AreaForce,                SpecTypeId.AreaForce },
            { AdaptedUnitType.UT_Moment,                   SpecTypeId.Moment },
            { AdaptedUnitType.UT_ForceScale,               SpecTypeId.ForceScale },
            { AdaptedUnitType.UT_LinearForceScale,         SpecTypeId.LinearForceScale },
            { AdaptedUnitType.UT_AreaForceScale,           SpecTypeId.AreaForceScale },
            { AdaptedUnitType.UT_MomentScale,              SpecTypeId.MomentScale },

            { AdaptedUnitType.UT_Electrical_Apparent_Power,      SpecTypeId.ApparentPower },
            { AdaptedUnitType.UT_Electrical_Power_Density,       SpecTypeId.ElectricalPowerDensity },
            { AdaptedUnitType.UT_Piping_Density,                 SpecTypeId.PipingDensity },
            { AdaptedUnitType.UT_Piping_Flow,                    SpecTypeId.Flow },
            { AdaptedUnitType.UT_Piping_Friction,                SpecTypeId.PipingFriction },
            { AdaptedUnitType.UT_Piping_Pressure,                SpecTypeId.PipingPressure },
            { AdaptedUnitType.UT_Piping_Temperature,             SpecTypeId.PipingTemperature },
            { AdaptedUnitType.UT_Piping_Velocity,                SpecTypeId.PipingVelocity },
            { AdaptedUnitType.UT_Piping_Viscosity,               SpecTypeId.PipingViscosity },
            { AdaptedUnitType.UT_PipeSize,                       SpecTypeId.PipeSize },
            { AdaptedUnitType.UT_Piping_Roughness,               SpecTypeId.PipingRoughness },
            { AdaptedUnitType.UT_Stress,                         SpecTypeId.Stress},
            { AdaptedUnitType.UT_UnitWeight,                     SpecTypeId.UnitWeight },
            { AdaptedUnitType.UT_ThermalExpansion,               SpecTypeId.ThermalExpansionCoefficient },
            { AdaptedUnitType.UT_LinearMoment,                   SpecTypeId.LinearMoment },
            { AdaptedUnitType.UT_LinearMomentScale,              SpecTypeId.LinearMomentScale },
            { AdaptedUnitType.UT_ForcePerLength,                 SpecTypeId.PointSpringCoefficient },
            { AdaptedUnitType.UT_ForceLengthPerAngle,            SpecTypeId.RotationalPointSpringCoefficient },
            { AdaptedUnitType.UT_LinearForcePerLength,           SpecTypeId.LineSpringCoefficient },
            { AdaptedUnitType.UT_LinearForceLengthPerAngle,      SpecTypeId.RotationalLineSpringCoefficient },
            { AdaptedUnitType.UT_AreaForcePerLength,             SpecTypeId.AreaSpringCoefficient },
            { AdaptedUnitType.UT_Piping_Volume,                  SpecTypeId.PipingVolume },
            { AdaptedUnitType.UT_HVAC_Viscosity,                 SpecTypeId.HvacViscosity },
            { AdaptedUnitType.UT_HVAC_CoefficientOfHeatTransfer, SpecTypeId.HeatTransferCoefficient },
            { AdaptedUnitType.UT_HVAC_Airflow_Density,           SpecTypeId.AirFlowDensity },
            { AdaptedUnitType.UT_Slope,                          SpecTypeId.Slope },
            { AdaptedUnitType.UT_HVAC_Cooling_Load,              SpecTypeId.CoolingLoad },
            { AdaptedUnitType.UT_HVAC_Cooling_Load_Divided_By_Area,   SpecTypeId.CoolingLoadDividedByArea },
            { AdaptedUnitType.UT_HVAC_Cooling_Load_Divided_By_Volume, SpecTypeId.CoolingLoadDividedByVolume },
            { AdaptedUnitType.UT_HVAC_Heating_Load,                   SpecTypeId.HeatingLoad },
            { AdaptedUnitType.UT_HVAC_Heating_Load_Divided_By_Area,   SpecTypeId.HeatingLoadDividedByArea },
            { AdaptedUnitType.UT_HVAC_Heating_Load_Divided_By_Volume, SpecTypeId.HeatingLoadDividedByVolume },
            { AdaptedUnitType.UT_HVAC_Airflow_Divided_By_Volume,      SpecTypeId.AirFlowDividedByVolume },
            { AdaptedUnitType.UT_HVAC_Airflow_Divided_By_Cooling_Load, SpecTypeId.AirFlowDividedByCoolingLoad },
            { AdaptedUnitType.UT_HVAC_Area_Divided_By_Cooling_Load,   SpecTypeId.AreaDividedByCoolingLoad },
            { AdaptedUnitType.UT_WireSize,                            SpecTypeId.WireDiameter },
            { AdaptedUnitType.UT_HVAC_Slope,                          SpecTypeId.HvacSlope },
            { AdaptedUnitType.UT_Piping_Slope,                        SpecTypeId.PipingSlope },

            // Backported
            { AdaptedUnitType.UT_Currency,                       SpecTypeId.Currency },
            { AdaptedUnitType.UT_Electrical_Efficacy,            SpecTypeId.Efficacy },
            { AdaptedUnitType.UT_Electrical_Wattage,             SpecTypeId.Wattage },
            { AdaptedUnitType.UT_Color_Temperature,              SpecTypeId.ColorTemperature },
            { AdaptedUnitType.UT_DecSheetLength,                 SpecTypeId.DecimalSheetLength },
            { AdaptedUnitType.UT_Electrical_Luminous_Intensity,  SpecTypeId.LuminousIntensity },
            { AdaptedUnitType.UT_Electrical_Luminance,           SpecTypeId.Luminance },
            { AdaptedUnitType.UT_HVAC_Area_Divided_By_Heating_Load, SpecTypeId.AreaDividedByHeatingLoad },
            { AdaptedUnitType.UT_HVAC_Factor,                    SpecTypeId.Factor },
            { AdaptedUnitType.UT_Electrical_Temperature,         SpecTypeId.ElectricalTemperature },
            { AdaptedUnitType.UT_Electrical_CableTraySize,       SpecTypeId.CableTraySize },
            { AdaptedUnitType.UT_Electrical_ConduitSize,         SpecTypeId.ConduitSize },
            { AdaptedUnitType.UT_Reinforcement_Volume,           SpecTypeId.ReinforcementVolume },
            { AdaptedUnitType.UT_Reinforcement_Length,           SpecTypeId.ReinforcementLength },
            { AdaptedUnitType.UT_Electrical_Demand_Factor,       SpecTypeId.DemandFactor },
            { AdaptedUnitType.UT_HVAC_DuctInsulationThickness,   SpecTypeId.DuctInsulationThickness },
            { AdaptedUnitType.UT_HVAC_DuctLiningThickness,       SpecTypeId.DuctLiningThickness },
            { AdaptedUnitType.UT_PipeInsulationThickness,        SpecTypeId.PipeInsulationThickness },
            { AdaptedUnitType.UT_HVAC_ThermalResistance,         SpecTypeId.ThermalResistance },
            { AdaptedUnitType.UT_HVAC_ThermalMass,               SpecTypeId.ThermalMass },
            { AdaptedUnitType.UT_Acceleration,                   SpecTypeId.Acceleration },
            { AdaptedUnitType.UT_Bar_Diameter,                   SpecTypeId.BarDiameter },
            { AdaptedUnitType.UT_Crack_Width,                    SpecTypeId.CrackWidth },
            { AdaptedUnitType.UT_Displacement_Deflection,        SpecTypeId.Displacement },
            { AdaptedUnitType.UT_Energy,                         SpecTypeId.Energy },
            { AdaptedUnitType.UT_Structural_Frequency,           SpecTypeId.StructuralFrequency },
            { AdaptedUnitType.UT_Mass,                           SpecTypeId.Mass },
            { AdaptedUnitType.UT_Mass_per_Unit_Length,           SpecTypeId.MassPerUnitLength },
            { AdaptedUnitType.UT_Moment_of_Inertia,              SpecTypeId.MomentOfInertia },
            { AdaptedUnitType.UT_Surface_Area,                   SpecTypeId.SurfaceAreaPerUnitLength },
            { AdaptedUnitType.UT_Period,                         SpecTypeId.Period },
            { AdaptedUnitType.UT_Pulsation,                      SpecTypeId.Pulsation },
            { AdaptedUnitType.UT_Reinforcement_Area,             SpecTypeId.ReinforcementArea },
            { AdaptedUnitType.UT_Reinforcement_Area_per_Unit_Length, SpecTypeId.ReinforcementAreaPerUnitLength },
            { AdaptedUnitType.UT_Reinforcement_Cover,            SpecTypeId.ReinforcementCover },
            { AdaptedUnitType.UT_Reinforcement_Spacing,          SpecTypeId.ReinforcementSpacing },
            { AdaptedUnitType.UT_Rotation,                       SpecTypeId.Rotation },
            { AdaptedUnitType.UT_Section_Area,                   SpecTypeId.SectionArea },
            { AdaptedUnitType.UT_Section_Dimension,              SpecTypeId.SectionDimension },
            { AdaptedUnitType.UT_Section_Modulus,                SpecTypeId.SectionModulus },
            { AdaptedUnitType.UT_Section_Property,               SpecTypeId.SectionProperty },
            { AdaptedUnitType.UT_Structural_Velocity,            SpecTypeId.StructuralVelocity },
            { AdaptedUnitType.UT_Warping_Constant,               SpecTypeId.WarpingConstant },
            { AdaptedUnitType.UT_Weight,                         SpecTypeId.Weight },
            { AdaptedUnitType.UT_Weight_per_Unit_Length,         SpecTypeId.WeightPerUnitLength },
            { AdaptedUnitType.UT_HVAC_ThermalConductivity,       SpecTypeId.ThermalConductivity },
            { AdaptedUnitType.UT_HVAC_SpecificHeat,              SpecTypeId.SpecificHeat },
            { AdaptedUnitType.UT_HVAC_SpecificHeatOfVaporization, SpecTypeId.SpecificHeatOfVaporization },
            { AdaptedUnitType.UT_HVAC_Permeability,              SpecTypeId.Permeability },
            { AdaptedUnitType.UT_Electrical_Resistivity,         SpecTypeId.ElectricalResistivity },
            { AdaptedUnitType.UT_MassDensity,                    SpecTypeId.MassDensity },
            { AdaptedUnitType.UT_MassPerUnitArea,                SpecTypeId.MassPerUnitArea },
            { AdaptedUnitType.UT_Pipe_Dimension,                 SpecTypeId.PipeDimension },
            { AdaptedUnitType.UT_PipeMass,                       SpecTypeId.PipingMass },
            { AdaptedUnitType.UT_PipeMassPerUnitLength,          SpecTypeId.PipeMassPerUnitLength },
            { AdaptedUnitType.UT_HVAC_TemperatureDifference,     SpecTypeId.HvacTemperatureDifference },
            { AdaptedUnitType.UT_Piping_TemperatureDifference,   SpecTypeId.PipingTemperatureDifference },
            { AdaptedUnitType.UT_Electrical_TemperatureDifference, SpecTypeId.ElectricalTemperatureDifference },
            { AdaptedUnitType.UT_TimeInterval,                   SpecTypeId.Time },
            { AdaptedUnitType.UT_Speed,                          SpecTypeId.Speed },
            { AdaptedUnitType.UT_Stationing,                     SpecTypeId.Stationing },

            { AdaptedUnitType.UT_Undefined,                      new ForgeTypeId() },
            { AdaptedUnitType.UT_Custom,                         SpecTypeId.Custom }
        };

        // Mapping from ForgeTypeId to AdaptedDisplayUnitType enum
        private static Dictionary<ForgeTypeId, AdaptedDisplayUnitType> dutGetMap = null;

        // Mapping from AdaptedDisplayUnitType enum to ForgeTypeId
        private static readonly Dictionary<AdaptedDisplayUnitType, ForgeTypeId> dutForgeTypeIdMap = new Dictionary<AdaptedDisplayUnitType, ForgeTypeId>
        {
            // Length display
            { AdaptedDisplayUnitType.DUT_METERS,               UnitTypeId.Meters },
            { AdaptedDisplayUnitType.DUT_CENTIMETERS,          UnitTypeId.Centimeters },
            { AdaptedDisplayUnitType.DUT_MILLIMETERS,          UnitTypeId.Millimeters },
            { AdaptedDisplayUnitType.DUT_DECIMAL_FEET,         UnitTypeId.Feet },
            { AdaptedDisplayUnitType.DUT_FEET_FRACTIONAL_INCHES, UnitTypeId.FeetFractionalInches },
            { AdaptedDisplayUnitType.DUT_FRACTIONAL_INCHES,    UnitTypeId.FractionalInches },
            { AdaptedDisplayUnitType.DUT_DECIMAL_INCHES,       UnitTypeId.Inches },

            // Area display
            { AdaptedDisplayUnitType.DUT_ACRES,                UnitTypeId.Acres },
            { AdaptedDisplayUnitType.DUT_HECTARES,             UnitTypeId.Hectares },

            // Volume display
            { AdaptedDisplayUnitType.DUT_METERS_CENTIMETERS,   UnitTypeId.MetersCentimeters },
            { AdaptedDisplayUnitType.DUT_CUBIC_YARDS,          UnitTypeId.CubicYards },

            // Common display
            { AdaptedDisplayUnitType.DUT_SQUARE_FEET,          UnitTypeId.SquareFeet },
            { AdaptedDisplayUnitType.DUT_SQUARE_METERS,        UnitTypeId.SquareMeters },
            { AdaptedDisplayUnitType.DUT_CUBIC_FEET,           UnitTypeId.CubicFeet },
            { AdaptedDisplayUnitType.DUT_CUBIC_METERS,         UnitTypeId.CubicMeters },
            { AdaptedDisplayUnitType.DUT_DECIMAL_DEGREES,      UnitTypeId.Degrees },
            { AdaptedDisplayUnitType.DUT_DEGREES_AND_MINUTES,  UnitTypeId.DegreesMinutes },
            { AdaptedDisplayUnitType.DUT_GENERAL,              UnitTypeId.General },
            { AdaptedDisplayUnitType.DUT_FIXED,                UnitTypeId.Fixed },
            { AdaptedDisplayUnitType.DUT_PERCENTAGE,           UnitTypeId.Percentage },
            { AdaptedDisplayUnitType.DUT_SQUARE_INCHES,        UnitTypeId.SquareInches },
            { AdaptedDisplayUnitType.DUT_SQUARE_CENTIMETERS,   UnitTypeId.SquareCentimeters },
            { AdaptedDisplayUnitType.DUT_SQUARE_MILLIMETERS,   UnitTypeId.SquareMillimeters },
            { AdaptedDisplayUnitType.DUT_CUBIC_INCHES,         UnitTypeId.CubicInches },
            { AdaptedDisplayUnitType.DUT_CUBIC_CENTIMETERS,    UnitTypeId.CubicCentimeters },
            { AdaptedDisplayUnitType.DUT_CUBIC_MILLIMETERS,    UnitTypeId.CubicMillimeters },
            { AdaptedDisplayUnitType.DUT_LITERS,               UnitTypeId.Liters },
            { AdaptedDisplayUnitType.DUT_GALLONS_US,           UnitTypeId.UsGallons },
            { AdaptedDisplayUnitType.DUT_KILOGRAMS_PER_CUBIC_METER,  UnitTypeId.KilogramsPerCubicMeter },
            { AdaptedDisplayUnitType.DUT_POUNDS_MASS_PER_CUBIC_FOOT, UnitTypeId.PoundsMassPerCubicFoot },
            { AdaptedDisplayUnitType.DUT_POUNDS_MASS_PER_CUBIC_INCH, UnitTypeId.PoundsMassPerCubicInch },
            { AdaptedDisplayUnitType.DUT_BRITISH_THERMAL_UNITS,      UnitTypeId.BritishThermalUnits },
            { AdaptedDisplayUnitType.DUT_CALORIES,             UnitTypeId.Calories },
            { AdaptedDisplayUnitType.DUT_KILOCALORIES,         UnitTypeId.Kilocalories },
            { AdaptedDisplayUnitType.DUT_JOULES,               UnitTypeId.Joules },
            { AdaptedDisplayUnitType.DUT_KILOWATT_HOURS,       UnitTypeId.KilowattHours },
            { AdaptedDisplayUnitType.DUT_THERMS,               UnitTypeId.Therms },
            { AdaptedDisplayUnitType.DUT_INCHES_OF_WATER_PER_100FT, UnitTypeId.InchesOfWater60DegreesFahrenheitPer100Feet },
            { AdaptedDisplayUnitType.DUT_PASCALS_PER_METER,    UnitTypeId.PascalsPerMeter },
            { AdaptedDisplayUnitType.DUT_WATTS,                UnitTypeId.Watts },
            { AdaptedDisplayUnitType.DUT_KILOWATTS,            UnitTypeId.Kilowatts },
            { AdaptedDisplayUnitType.DUT_BRITISH_THERMAL_UNITS_PER_SECOND, UnitTypeId.BritishThermalUnitsPerSecond },
            { AdaptedDisplayUnitType.DUT_BRITISH_THERMAL_UNITS_PER_HOUR,   UnitTypeId.BritishThermalUnitsPerHour },
            { AdaptedDisplayUnitType.DUT_CALORIES_PER_SECOND,  UnitTypeId.CaloriesPerSecond },
            { AdaptedDisplayUnitType.DUT_KILOCALORIES_PER_SECOND, UnitTypeId.KilocaloriesPerSecond },
            { AdaptedDisplayUnitType.DUT_WATTS_PER_SQUARE_FOOT,   UnitTypeId.WattsPerSquareFoot },
            { AdaptedDisplayUnitType.DUT_WATTS_PER_SQUARE_METER,  UnitTypeId.WattsPerSquareMeter },
            { AdaptedDisplayUnitType.DUT_INCHES_OF_WATER,      UnitTypeId.InchesOfWater60DegreesFahrenheit },
            { AdaptedDisplayUnitType.DUT_PASCALS,              UnitTypeId.Pascals },
            { AdaptedDisplayUnitType.DUT_KILOPASCALS,          UnitTypeId.Kilopascals },
            { AdaptedDisplayUnitType.DUT_MEGAPASCALS,          UnitTypeId.Megapascals },
            { AdaptedDisplayUnitType.DUT_POUNDS_FORCE_PER_SQUARE_INCH, UnitTypeId.PoundsForcePerSquareInch },
            { AdaptedDisplayUnitType.DUT_INCHES_OF_MERCURY,    UnitTypeId.InchesOfMercury32DegreesFahrenheit },
            { AdaptedDisplayUnitType.DUT_MILLIMETERS_OF_MERCURY, UnitTypeId.MillimetersOfMercury },
            { AdaptedDisplayUnitType.DUT_ATMOSPHERES,          UnitTypeId.Atmospheres },
            { AdaptedDisplayUnitType.DUT_BARS,                 UnitTypeId.Bars },
            { AdaptedDisplayUnitType.DUT_FAHRENHEIT,           UnitTypeId.Fahrenheit },
            { AdaptedDisplayUnitType.DUT_CELSIUS,              UnitTypeId.Celsius },
            { AdaptedDisplayUnitType.DUT_KELVIN,               UnitTypeId.Kelvin },
            { AdaptedDisplayUnitType.DUT_RANKINE,              UnitTypeId.Rankine },
            { AdaptedDisplayUnitType.DUT_FEET_PER_MINUTE,      UnitTypeId.FeetPerMinute },
            { AdaptedDisplayUnitType.DUT_METERS_PER_SECOND,    UnitTypeId.MetersPerSecond },
            { AdaptedDisplayUnitType.DUT_CENTIMETERS_PER_MINUTE, UnitTypeId.CentimetersPerMinute },
            { AdaptedDisplayUnitType.DUT_CUBIC_FEET_PER_MINUTE, UnitTypeId.CubicFeetPerMinute },
            { AdaptedDisplayUnitType.DUT_LITERS_PER_SECOND,    UnitTypeId.LitersPerSecond },
            { AdaptedDisplayUnitType.DUT_CUBIC_METERS_PER_SECOND, UnitTypeId.CubicMetersPerSecond },
            { AdaptedDisplayUnitType.DUT_CUBIC_METERS_PER_HOUR,UnitTypeId.CubicMetersPerHour },
            { AdaptedDisplayUnitType.DUT_GALLONS_US_PER_MINUTE,UnitTypeId.UsGallonsPerMinute },
            { AdaptedDisplayUnitType.DUT_GALLONS_US_PER_HOUR,  UnitTypeId.UsGallonsPerHour },
            { AdaptedDisplayUnitType.DUT_AMPERES,              UnitTypeId.Amperes },
            { AdaptedDisplayUnitType.DUT_KILOAMPERES,          UnitTypeId.Kiloamperes },
            { AdaptedDisplayUnitType.DUT_MILLIAMPERES,         UnitTypeId.Milliamperes },
            { AdaptedDisplayUnitType.DUT_VOLTS,                UnitTypeId.Volts },
            { AdaptedDisplayUnitType.DUT_KILOVOLTS,            UnitTypeId.Kilovolts },
            { AdaptedDisplayUnitType.DUT_MILLIVOLTS,           UnitTypeId.Millivolts },
            { AdaptedDisplayUnitType.DUT_HERTZ,                UnitTypeId.Hertz },
            { AdaptedDisplayUnitType.DUT_CYCLES_PER_SECOND,    UnitTypeId.CyclesPerSecond },
            { AdaptedDisplayUnitType.DUT_LUX,                  UnitTypeId.Lux },
            { AdaptedDisplayUnitType.DUT_FOOTCANDLES,          UnitTypeId.Footcandles },
            { AdaptedDisplayUnitType.DUT_FOOTLAMBERTS,         UnitTypeId.Footlamberts },
            { AdaptedDisplayUnitType.DUT_CANDELAS_PER_SQUARE_METER, UnitTypeId.CandelasPerSquareMeter },
            { AdaptedDisplayUnitType.DUT_CANDELAS,             UnitTypeId.Candelas },
            { AdaptedDisplayUnitType.DUT_CANDLEPOWER,          new ForgeTypeId() },
            { AdaptedDisplayUnitType.DUT_LUMENS,               UnitTypeId.Lumens },
            { AdaptedDisplayUnitType.DUT_VOLT_AMPERES,         UnitTypeId.VoltAmperes },
            { AdaptedDisplayUnitType.DUT_KILOVOLT_AMPERES,     UnitTypeId.KilovoltAmperes },
            { AdaptedDisplayUnitType.DUT_HORSEPOWER,           UnitTypeId.Horsepower },
            { AdaptedDisplayUnitType.DUT_NEWTONS,              UnitTypeId.Newtons },
            { AdaptedDisplayUnitType.DUT_DECANEWTONS,          UnitTypeId.Dekanewtons },
            { AdaptedDisplayUnitType.DUT_KILONEWTONS,          UnitTypeId.Kilonewtons },
            { AdaptedDisplayUnitType.DUT_MEGANEWTONS,          UnitTypeId.Meganewtons },
            { AdaptedDisplayUnitType.DUT_KIPS,                 UnitTypeId.Kips },
            { AdaptedDisplayUnitType.DUT_KILOGRAMS_FORCE,      UnitTypeId.KilogramsForce },
            { AdaptedDisplayUnitType.DUT_TONNES_FORCE,         UnitTypeId.TonnesForce },
            { AdaptedDisplayUnitType.DUT_POUNDS_FORCE,         UnitTypeId.PoundsForce },
            { AdaptedDisplayUnitType.DUT_NEWTONS_PER_METER,    UnitTypeId.NewtonsPerMeter },
            { AdaptedDisplayUnitType.DUT_DECANEWTONS_PER_METER, UnitTypeId.DekanewtonsPerMeter },
            { AdaptedDisplayUnitType.DUT_KILONEWTONS_PER_METER, UnitTypeId.KilonewtonsPerMeter },
            { AdaptedDisplayUnitType.DUT_MEGANEWTONS_PER_METER, UnitTypeId.MeganewtonsPerMeter },
            { AdaptedDisplayUnitType.DUT_KIPS_PER_FOOT,        UnitTypeId.KipsPerFoot },
            { AdaptedDisplayUnitType.DUT_KILOGRAMS_FORCE_PER_METER, UnitTypeId.KilogramsForcePerMeter },
            { AdaptedDisplayUnitType.DUT_TONNES_FORCE_PER_METER,    UnitTypeId.TonnesForcePerMeter },
            { AdaptedDisplayUnitType.DUT_POUNDS_FORCE_PER_FOOT,     UnitTypeId.PoundsForcePerFoot },
            { AdaptedDisplayUnitType.DUT_NEWTONS_PER_SQUARE_METER,  UnitTypeId.NewtonsPerSquareMeter },
            { AdaptedDisplayUnitType.DUT_DECANEWTONS_PER_SQUARE_METER, UnitTypeId.DekanewtonsPerSquareMeter },
            { AdaptedDisplayUnitType.DUT_KILONEWTONS_PER_SQUARE_METER, UnitTypeId.KilonewtonsPerSquareMeter },
            { AdaptedDisplayUnitType.DUT_MEGANEWTONS_PER_SQUARE_METER, UnitTypeId.MeganewtonsPerSquareMeter },
            { AdaptedDisplayUnitType.DUT_KIPS_PER_SQUARE_FOOT,       UnitTypeId.KipsPerSquareFoot },
            { AdaptedDisplayUnitType.DUT_KILOGRAMS_FORCE_PER_SQUARE_METER, UnitTypeId.KilogramsForcePerSquareMeter },
            { AdaptedDisplayUnitType.DUT_TONNES_FORCE_PER_SQUARE_METER,    UnitTypeId.TonnesForcePerSquareMeter },
            { AdaptedDisplayUnitType.DUT_POUNDS_FORCE_PER_SQUARE_FOOT,     UnitTypeId.PoundsForcePerSquareFoot },
            { AdaptedDisplayUnitType.DUT_NEWTON_METERS,        UnitTypeId.NewtonMeters },
            { AdaptedDisplayUnitType.DUT_DECANEWTON_METERS,    UnitTypeId.DekanewtonMeters },
            { AdaptedDisplayUnitType.DUT_KILONEWTON_METERS,    UnitTypeId.KilonewtonMeters },
            { AdaptedDisplayUnitType.DUT_MEGANEWTON_METERS,    UnitTypeId.MeganewtonMeters },
            { AdaptedDisplayUnitType.DUT_KIP_FEET,             UnitTypeId.KipFeet },
            { AdaptedDisplayUnitType.DUT_KILOGRAM_FORCE_METERS, UnitTypeId.KilogramForceMeters },
            { AdaptedDisplayUnitType.DUT_TONNE_FORCE_METERS,   UnitTypeId.TonneForceMeters },
            { AdaptedDisplayUnitType.DUT_POUND_FORCE_FEET,     UnitTypeId.PoundForceFeet },
            { AdaptedDisplayUnitType.DUT_METERS_PER_KILONEWTON, UnitTypeId.MetersPerKilonewton },
            { AdaptedDisplayUnitType.DUT_FEET_PER_KIP,         UnitTypeId.FeetPerKip },
            { AdaptedDisplayUnitType.DUT_SQUARE_METERS_PER_KILONEWTON, UnitTypeId.SquareMetersPerKilonewton },
            { AdaptedDisplayUnitType.DUT_SQUARE_FEET_PER_KIP,  UnitTypeId.SquareFeetPerKip },
            { AdaptedDisplayUnitType.DUT_CUBIC_METERS_PER_KILONEWTON, UnitTypeId.CubicMetersPerKilonewton },
            { AdaptedDisplayUnitType.DUT_CUBIC_FEET_PER_KIP,   UnitTypeId.CubicFeetPerKip },
            { AdaptedDisplayUnitType.DUT_INV_KILONEWTONS,      UnitTypeId.InverseKilonewtons },
            { AdaptedDisplayUnitType.DUT_INV_KIPS,             UnitTypeId.InverseKips },
            { AdaptedDisplayUnitType.DUT_FEET_OF_WATER_PER_100FT,    UnitTypeId.FeetOfWater39_2DegreesFahrenheitPer100Feet },
            { AdaptedDisplayUnitType.DUT_FEET_OF_WATER,        UnitTypeId.FeetOfWater39_2DegreesFahrenheit },
            { AdaptedDisplayUnitType.DUT_PASCAL_SECONDS,       UnitTypeId.PascalSeconds },
            { AdaptedDisplayUnitType.DUT_POUNDS_MASS_PER_FOOT_SECOND,  UnitTypeId.PoundsMassPerFootSecond },
            { AdaptedDisplayUnitType.DUT_CENTIPOISES,          UnitTypeId.Centipoises },
            { AdaptedDisplayUnitType.DUT_FEET_PER_SECOND,      UnitTypeId.FeetPerSecond },
            { AdaptedDisplayUnitType.DUT_KIPS_PER_SQUARE_INCH, UnitTypeId.KipsPerSquareInch },
            { AdaptedDisplayUnitType.DUT_KILONEWTONS_PER_CUBIC_METER, UnitTypeId.KilonewtonsPerCubicMeter },
            { AdaptedDisplayUnitType.DUT_POUNDS_FORCE_PER_CUBIC_FOOT, UnitTypeId.PoundsForcePerCubicFoot },
            { AdaptedDisplayUnitType.DUT_KIPS_PER_CUBIC_INCH,  UnitTypeId.KipsPerCubicInch },
            { AdaptedDisplayUnitType.DUT_INV_FAHRENHEIT,       UnitTypeId.InverseDegreesFahrenheit },
            { AdaptedDisplayUnitType.DUT_INV_CELSIUS,          UnitTypeId.InverseDegreesCelsius },
            { AdaptedDisplayUnitType.DUT_NEWTON_METERS_PER_METER,    UnitTypeId.NewtonMetersPerMeter },
            { AdaptedDisplayUnitType.DUT_DECANEWTON_METERS_PER_METER,UnitTypeId.DekanewtonMetersPerMeter },
            { AdaptedDisplayUnitType.DUT_KILONEWTON_METERS_PER_METER,UnitTypeId.KilonewtonMetersPerMeter },
            { AdaptedDisplayUnitType.DUT_MEGANEWTON_METERS_PER_METER,UnitTypeId.MeganewtonMetersPerMeter },
            { AdaptedDisplayUnitType.DUT_KIP_FEET_PER_FOOT,          UnitTypeId.KipFeetPerFoot },
            { AdaptedDisplayUnitType.DUT_KILOGRAM_FORCE_METERS_PER_METER, UnitTypeId.KilogramForceMetersPerMeter },
            { AdaptedDisplayUnitType.DUT_TONNE_FORCE_METERS_PER_METER,    UnitTypeId.TonneForceMetersPerMeter },
            { AdaptedDisplayUnitType.DUT_POUND_FORCE_FEET_PER_FOOT,       UnitTypeId.PoundForceFeetPerFoot },
            { AdaptedDisplayUnitType.DUT_POUNDS_MASS_PER_FOOT_HOUR,       UnitTypeId.PoundsMassPerFootHour },
            { AdaptedDisplayUnitType.DUT_KIPS_PER_INCH,                   UnitTypeId.KipsPerInch },
            { AdaptedDisplayUnitType.DUT_KIPS_PER_CUBIC_FOOT,             UnitTypeId.KipsPerCubicFoot },
            { AdaptedDisplayUnitType.DUT_KIP_FEET_PER_DEGREE,             UnitTypeId.KipFeetPerDegree },
            { AdaptedDisplayUnitType.DUT_KILONEWTON_METERS_PER_DEGREE,    UnitTypeId.KilonewtonMetersPerDegree },
            { AdaptedDisplayUnitType.DUT_KIP_FEET_PER_DEGREE_PER_FOOT,    UnitTypeId.KipFeetPerDegreePerFoot },
            { AdaptedDisplayUnitType.DUT_KILONEWTON_METERS_PER_DEGREE_PER_METER, UnitTypeId.KilonewtonMetersPerDegreePerMeter },
            { AdaptedDisplayUnitType.DUT_WATTS_PER_SQUARE_METER_KELVIN,            UnitTypeId.WattsPerSquareMeterKelvin },
            { AdaptedDisplayUnitType.DUT_BRITISH_THERMAL_UNITS_PER_HOUR_SQUARE_FOOT_FAHRENHEIT,    UnitTypeId.BritishThermalUnitsPerHourSquareFootDegreeFahrenheit },
            { AdaptedDisplayUnitType.DUT_CUBIC_FEET_PER_MINUTE_SQUARE_FOOT,                        UnitTypeId.CubicFeetPerMinuteSquareFoot },
            { AdaptedDisplayUnitType.DUT_LITERS_PER_SECOND_SQUARE_METER,                           UnitTypeId.LitersPerSecondSquareMeter },
            { AdaptedDisplayUnitType.DUT_RATIO_10,                                                 UnitTypeId.RatioTo10 },
            { AdaptedDisplayUnitType.DUT_RATIO_12,                                                 UnitTypeId.RatioTo12 },
            { AdaptedDisplayUnitType.DUT_SLOPE_DEGREES,                                            UnitTypeId.SlopeDegrees },
            { AdaptedDisplayUnitType.DUT_RISE_OVER_INCHES,                                         UnitTypeId.RiseDividedBy12Inches },
            { AdaptedDisplayUnitType.DUT_RISE_OVER_FOOT,                                           UnitTypeId.RiseDividedBy1Foot },
            { AdaptedDisplayUnitType.DUT_RISE_OVER_MMS,                                            UnitTypeId.RiseDividedBy1000Millimeters },
            { AdaptedDisplayUnitType.DUT_WATTS_PER_CUBIC_FOOT,                                     UnitTypeId.WattsPerCubicFoot },
            { AdaptedDisplayUnitType.DUT_WATTS_PER_CUBIC_METER,                                    UnitTypeId.WattsPerCubicMeter },
            { AdaptedDisplayUnitType.DUT_BRITISH_THERMAL_UNITS_PER_HOUR_SQUARE_FOOT, UnitTypeId.BritishThermalUnitsPerHourSquareFoot },
            { AdaptedDisplayUnitType.DUT_BRITISH_THERMAL_UNITS_PER_HOUR_CUBIC_FOOT, UnitTypeId.BritishThermalUnitsPerHourCubicFoot },
            { AdaptedDisplayUnitType.DUT_TON_OF_REFRIGERATION,                      UnitTypeId.TonsOfRefrigeration },
            { AdaptedDisplayUnitType.DUT_CUBIC_FEET_PER_MINUTE_CUBIC_FOOT,          UnitTypeId.CubicFeetPerMinuteCubicFoot },
            { AdaptedDisplayUnitType.DUT_LITERS_PER_SECOND_CUBIC_METER,             UnitTypeId.LitersPerSecondCubicMeter },
            { AdaptedDisplayUnitType.DUT_CUBIC_FEET_PER_MINUTE_TON_OF_REFRIGERATION, UnitTypeId.CubicFeetPerMinuteTonOfRefrigeration },
            { AdaptedDisplayUnitType.DUT_LITERS_PER_SECOND_KILOWATTS,               UnitTypeId.LitersPerSecondKilowatt },
            { AdaptedDisplayUnitType.DUT_SQUARE_FEET_PER_TON_OF_REFRIGERATION,  UnitTypeId.SquareFeetPerTonOfRefrigeration },
            { AdaptedDisplayUnitType.DUT_SQUARE_METERS_PER_KILOWATTS,           UnitTypeId.SquareMetersPerKilowatt },
            { AdaptedDisplayUnitType.DUT_CURRENCY,                              UnitTypeId.Currency },
            { AdaptedDisplayUnitType.DUT_LUMENS_PER_WATT,                       UnitTypeId.LumensPerWatt },
            { AdaptedDisplayUnitType.DUT_SQUARE_FEET_PER_THOUSAND_BRITISH_THERMAL_UNITS_PER_HOUR, UnitTypeId.SquareFeetPer1000BritishThermalUnitsPerHour },
            { AdaptedDisplayUnitType.DUT_KILONEWTONS_PER_SQUARE_CENTIMETER,     UnitTypeId.KilonewtonsPerSquareCentimeter },
            { AdaptedDisplayUnitType.DUT_NEWTONS_PER_SQUARE_MILLIMETER,         UnitTypeId.NewtonsPerSquareMillimeter },
            { AdaptedDisplayUnitType.DUT_KILONEWTONS_PER_SQUARE_MILLIMETER,     UnitTypeId.KilonewtonsPerSquareMillimeter },
            { AdaptedDisplayUnitType.DUT_RISE_OVER_120_INCHES,                  UnitTypeId.RiseDividedBy120Inches },
            { AdaptedDisplayUnitType.DUT_1_RATIO,                               UnitTypeId.OneToRatio },
            { AdaptedDisplayUnitType.DUT_RISE_OVER_10_FEET,                     UnitTypeId.RiseDividedBy10Feet },
            { AdaptedDisplayUnitType.DUT_HOUR_SQUARE_FOOT_FAHRENHEIT_PER_BRITISH_THERMAL_UNIT,  UnitTypeId.HourSquareFootDegreesFahrenheitPerBritishThermalUnit },
            { AdaptedDisplayUnitType.DUT_SQUARE_METER_KELVIN_PER_WATT,          UnitTypeId.SquareMeterKelvinsPerWatt },
            { AdaptedDisplayUnitType.DUT_BRITISH_THERMAL_UNIT_PER_FAHRENHEIT,   UnitTypeId.BritishThermalUnitsPerDegreeFahrenheit },
            { AdaptedDisplayUnitType.DUT_JOULES_PER_KELVIN,                     UnitTypeId.JoulesPerKelvin },
            { AdaptedDisplayUnitType.DUT_KILOJOULES_PER_KELVIN,                 UnitTypeId.KilojoulesPerKelvin },
            { AdaptedDisplayUnitType.DUT_KILOGRAMS_MASS,                        UnitTypeId.Kilograms },
            { AdaptedDisplayUnitType.DUT_TONNES_MASS,                           UnitTypeId.Tonnes },
            { AdaptedDisplayUnitType.DUT_POUNDS_MASS,                           UnitTypeId.PoundsMass },
            { AdaptedDisplayUnitType.DUT_METERS_PER_SECOND_SQUARED,             UnitTypeId.MetersPerSecondSquared },
            { AdaptedDisplayUnitType.DUT_KILOMETERS_PER_SECOND_SQUARED,         UnitTypeId.KilometersPerSecondSquared },
            { AdaptedDisplayUnitType.DUT_INCHES_PER_SECOND_SQUARED,             UnitTypeId.InchesPerSecondSquared },
            { AdaptedDisplayUnitType.DUT_FEET_PER_SECOND_SQUARED,               UnitTypeId.FeetPerSecondSquared },
            { AdaptedDisplayUnitType.DUT_MILES_PER_SECOND_SQUARED,              UnitTypeId.MilesPerSecondSquared },
            { AdaptedDisplayUnitType.DUT_FEET_TO_THE_FOURTH_POWER,              UnitTypeId.FeetToTheFourthPower },
            { AdaptedDisplayUnitType.DUT_INCHES_TO_THE_FOURTH_POWER,            UnitTypeId.InchesToTheFourthPower },
            { AdaptedDisplayUnitType.DUT_MILLIMETERS_TO_THE_FOURTH_POWER,       UnitTypeId.MillimetersToTheFourthPower },
            { AdaptedDisplayUnitType.DUT_CENTIMETERS_TO_THE_FOURTH_POWER,       UnitTypeId.CentimetersToTheFourthPower },
            { AdaptedDisplayUnitType.DUT_METERS_TO_THE_FOURTH_POWER,            UnitTypeId.MetersToTheFourthPower },
            { AdaptedDisplayUnitType.DUT_FEET_TO_THE_SIXTH_POWER,               UnitTypeId.FeetToTheSixthPower },
            { AdaptedDisplayUnitType.DUT_INCHES_TO_THE_SIXTH_POWER,             UnitTypeId.InchesToTheSixthPower },
            { AdaptedDisplayUnitType.DUT_MILLIMETERS_TO_THE_SIXTH_POWER,        UnitTypeId.MillimetersToTheSixthPower },
            { AdaptedDisplayUnitType.DUT_CENTIMETERS_TO_THE_SIXTH_POWER,        UnitTypeId.CentimetersToTheSixthPower },
            { AdaptedDisplayUnitType.DUT_METERS_TO_THE_SIXTH_POWER,             UnitTypeId.MetersToTheSixthPower },

            { AdaptedDisplayUnitType.DUT_SQUARE_FEET_PER_FOOT,             UnitTypeId.SquareFeetPerFoot },
            { AdaptedDisplayUnitType.DUT_SQUARE_INCHES_PER_FOOT,           UnitTypeId.SquareInchesPerFoot },
            { AdaptedDisplayUnitType.DUT_SQUARE_MILLIMETERS_PER_METER,     UnitTypeId.SquareMillimetersPerMeter },
            { AdaptedDisplayUnitType.DUT_SQUARE_CENTIMETERS_PER_METER,     UnitTypeId.SquareCentimetersPerMeter },
            { AdaptedDisplayUnitType.DUT_SQUARE_METERS_PER_METER,          UnitTypeId.SquareMetersPerMeter },
            { AdaptedDisplayUnitType.DUT_KILOGRAMS_MASS_PER_METER,         UnitTypeId.KilogramsPerMeter },
            { AdaptedDisplayUnitType.DUT_POUNDS_MASS_PER_FOOT,             UnitTypeId.PoundsMassPerFoot },
            { AdaptedDisplayUnitType.DUT_RADIANS,                          UnitTypeId.Radians },
            { AdaptedDisplayUnitType.DUT_GRADS,                            UnitTypeId.Gradians },
            { AdaptedDisplayUnitType.DUT_RADIANS_PER_SECOND,               UnitTypeId.RadiansPerSecond },
            { AdaptedDisplayUnitType.DUT_MILISECONDS,                      UnitTypeId.Milliseconds },
            { AdaptedDisplayUnitType.DUT_SECONDS,                          UnitTypeId.Seconds },
            { AdaptedDisplayUnitType.DUT_MINUTES,                          UnitTypeId.Minutes },
            { AdaptedDisplayUnitType.DUT_HOURS,                            UnitTypeId.Hours },
            { AdaptedDisplayUnitType.DUT_KILOMETERS_PER_HOUR,              UnitTypeId.KilometersPerHour },
            { AdaptedDisplayUnitType.DUT_MILES_PER_HOUR,                   UnitTypeId.MilesPerHour },
            { AdaptedDisplayUnitType.DUT_KILOJOULES,                       UnitTypeId.Kilojoules },
            { AdaptedDisplayUnitType.DUT_KILOGRAMS_MASS_PER_SQUARE_METER,  UnitTypeId.KilogramsPerSquareMeter },
            { AdaptedDisplayUnitType.DUT_POUNDS_MASS_PER_SQUARE_FOOT,      UnitTypeId.PoundsMassPerSquareFoot },
            { AdaptedDisplayUnitType.DUT_WATTS_PER_METER_KELVIN,                               UnitTypeId.WattsPerMeterKelvin },
            { AdaptedDisplayUnitType.DUT_JOULES_PER_GRAM_CELSIUS,                              UnitTypeId.JoulesPerGramDegreeCelsius },
            { AdaptedDisplayUnitType.DUT_JOULES_PER_GRAM,                                      UnitTypeId.JoulesPerGram },
            { AdaptedDisplayUnitType.DUT_NANOGRAMS_PER_PASCAL_SECOND_SQUARE_METER,             UnitTypeId.NanogramsPerPascalSecondSquareMeter },
            { AdaptedDisplayUnitType.DUT_OHM_METERS,                                           UnitTypeId.OhmMeters },
            { AdaptedDisplayUnitType.DUT_BRITISH_THERMAL_UNITS_PER_HOUR_FOOT_FAHRENHEIT,       UnitTypeId.BritishThermalUnitsPerHourFootDegreeFahrenheit },
            { AdaptedDisplayUnitType.DUT_BRITISH_THERMAL_UNITS_PER_POUND_FAHRENHEIT,           UnitTypeId.BritishThermalUnitsPerPoundDegreeFahrenheit },
            { AdaptedDisplayUnitType.DUT_BRITISH_THERMAL_UNITS_PER_POUND,                      UnitTypeId.BritishThermalUnitsPerPound },
            { AdaptedDisplayUnitType.DUT_GRAINS_PER_HOUR_SQUARE_FOOT_INCH_MERCURY,             UnitTypeId.GrainsPerHourSquareFootInchMercury },
            { AdaptedDisplayUnitType.DUT_PER_MILLE,                                            UnitTypeId.PerMille },
            { AdaptedDisplayUnitType.DUT_DECIMETERS,                                           UnitTypeId.Decimeters },
            { AdaptedDisplayUnitType.DUT_JOULES_PER_KILOGRAM_CELSIUS,                          UnitTypeId.JoulesPerKilogramDegreeCelsius },
            { AdaptedDisplayUnitType.DUT_MICROMETERS_PER_METER_CELSIUS,                        UnitTypeId.MicrometersPerMeterDegreeCelsius },
            { AdaptedDisplayUnitType.DUT_MICROINCHES_PER_INCH_FAHRENHEIT,                      UnitTypeId.MicroinchesPerInchDegreeFahrenheit },
            { AdaptedDisplayUnitType.DUT_USTONNES_MASS,                  UnitTypeId.UsTonnesMass},
            { AdaptedDisplayUnitType.DUT_USTONNES_FORCE,                 UnitTypeId.UsTonnesForce },
            { AdaptedDisplayUnitType.DUT_LITERS_PER_MINUTE,              UnitTypeId.LitersPerMinute},
            { AdaptedDisplayUnitType.DUT_FAHRENHEIT_DIFFERENCE,          UnitTypeId.FahrenheitInterval},
            { AdaptedDisplayUnitType.DUT_CELSIUS_DIFFERENCE,             UnitTypeId.CelsiusInterval},
            { AdaptedDisplayUnitType.DUT_KELVIN_DIFFERENCE,              UnitTypeId.KelvinInterval},
            { AdaptedDisplayUnitType.DUT_RANKINE_DIFFERENCE,             UnitTypeId.RankineInterval},
            { AdaptedDisplayUnitType.DUT_STATIONING_METERS,              UnitTypeId.StationingMeters},
            { AdaptedDisplayUnitType.DUT_STATIONING_FEET,                UnitTypeId.StationingFeet},
            { AdaptedDisplayUnitType.DUT_CUBIC_FEET_PER_HOUR,            new ForgeTypeId("autodesk.unit.unit:cubicFeetPerHour-1.0.1")},
            { AdaptedDisplayUnitType.DUT_LITERS_PER_HOUR,                new ForgeTypeId("autodesk.unit.unit:literPerHour-1.0.1") },
            { AdaptedDisplayUnitType.DUT_RATIO_TO_1,                     new ForgeTypeId("autodesk.unit.unit:to1-2.0.0")},
            { AdaptedDisplayUnitType.DUT_DECIMAL_US_SURVEY_FEET,         UnitTypeId.UsSurveyFeet},

            { AdaptedDisplayUnitType.DUT_UNDEFINED,                      new ForgeTypeId() },
            { AdaptedDisplayUnitType.DUT_CUSTOM,                         UnitTypeId.Custom }
        };


        // Mapping from ForgeTypeId to AdaptedUnitGroup enum
        private static Dictionary<ForgeTypeId, AdaptedUnitGroup> utgGetMap = null;

        // Mapping from AdaptedUnitGroup enum to ForgeTypeId
        private static readonly Dictionary<AdaptedUnitGroup, ForgeTypeId> utgForgeTypeIdMap = new Dictionary<AdaptedUnitGroup, ForgeTypeId>
        {
            { AdaptedUnitGroup.Common,         DisciplineTypeId.Common },
            { AdaptedUnitGroup.Structural,     DisciplineTypeId.Structural },
            { AdaptedUnitGroup.HVAC,           DisciplineTypeId.Hvac },
            { AdaptedUnitGroup.Electrical,     DisciplineTypeId.Electrical },
            { AdaptedUnitGroup.Piping,         DisciplineTypeId.Piping },
            { AdaptedUnitGroup.Energy,         DisciplineTypeId.Energy },
            { AdaptedUnitGroup.Infrastructure, DisciplineTypeId.Infrastructure },
            { AdaptedUnitGroup.Architecture, DisciplineTypeId.Architecture },
        };

        /// <summary>
        /// Reverse of adtForgeTypeIdMap, keyed by spec id. It stays null until AsParameterDataType
        /// first gets past its validity check. Once built, it holds every forward pair except
        /// FixtureUnit, so SpecTypeId.Number always reads back as AdaptedParameterType.Number and
        /// never as FixtureUnit.
        /// </summary>
        private static Dictionary<ForgeTypeId, AdaptedParameterType> adtGetMap = null;

        // Mapping from AdaptedParameterType enum to ForgeTypeId
        private static readonly Dictionary<AdaptedParameterType, ForgeTypeId> adtForgeTypeIdMap = new Dictionary<AdaptedParameterType, ForgeTypeId>
        {
            { AdaptedParameterType.Invalid,                new ForgeTypeId("") },
            { AdaptedParameterType.Text,                   SpecTypeId.String.Text },
            { AdaptedParameterType.Integer,                SpecTypeId.Int.Integer },
            { AdaptedParameterType.Number,                 SpecTypeId.Number },
            { AdaptedParameterType.Length,                 SpecTypeId.Length },
            { AdaptedParameterType.Area,                   SpecTypeId.Area },
            { AdaptedParameterType.Volume,                 SpecTypeId.Volume },
            { AdaptedParameterType.Angle,                  SpecTypeId.Angle },
            { AdaptedParameterType.URL,                    SpecTypeId.String.Url },
            { AdaptedParameterType.Material,               SpecTypeId.Reference.Material },
            { AdaptedParameterType.YesNo,                  SpecTypeId.Boolean.YesNo },

            { AdaptedParameterType.Force,                  SpecTypeId.Force },
            { AdaptedParameterType.LinearForce,            SpecTypeId.LinearForce },
            { AdaptedParameterType.AreaForce,              SpecTypeId.AreaForce },
            { AdaptedParameterType.Moment,                 SpecTypeId.Moment },
            { AdaptedParameterType.NumberOfPoles,          SpecTypeId.Int.NumberOfPoles },
            { AdaptedParameterType.FixtureUnit,            SpecTypeId.Number },
            { AdaptedParameterType.LoadClassification,     SpecTypeId.Reference.LoadClassification },
            { AdaptedParameterType.Image,                  SpecTypeId.Reference.Image },
            { AdaptedParameterType.MultilineText,          SpecTypeId.String.MultilineText },

            { AdaptedParameterType.HVACDensity,            SpecTypeId.HvacDensity },
            { AdaptedParameterType.HVACEnergy,             SpecTypeId.HvacEnergy },
            { AdaptedParameterType.HVACFriction,           SpecTypeId.HvacFriction },
            { AdaptedParameterType.HVACPower,              SpecTypeId.HvacPower },
            { AdaptedParameterType.HVACPowerDensity,       SpecTypeId.HvacPowerDensity },
            { AdaptedParameterType.HVACPressure,           SpecTypeId.HvacPressure },
            { AdaptedParameterType.HVACTemperature,        SpecTypeId.HvacTemperature },
            { AdaptedParameterType.HVACVelocity,           SpecTypeId.HvacVelocity },
            { AdaptedParameterType.HVACAirflow,            SpecTypeId.AirFlow },
            { AdaptedParameterType.HVACDuctSize,           SpecTypeId.DuctSize },
            { AdaptedParameterType.HVACCrossSection,       SpecTypeId.CrossSection },
            { AdaptedParameterType.HVACHeatGain,           SpecTypeId.HeatGain },

            { AdaptedParameterType.ElectricalCurrent,      SpecTypeId.Current },
            { AdaptedParameterType.ElectricalPotential,    SpecTypeId.ElectricalPotential },
            { AdaptedParameterType.ElectricalFrequency,    SpecTypeId.ElectricalFrequency },
            { AdaptedParameterType.ElectricalIlluminance,  SpecTypeId.Illuminance },
            { AdaptedParameterType.ElectricalLuminousFlux, SpecTypeId.LuminousFlux },
            { AdaptedParameterType.ElectricalPower,        SpecTypeId.ElectricalPower },

            { AdaptedParameterType.HVACRoughness,          SpecTypeId.HvacRoughness },

            { AdaptedParameterType.ElectricalApparentPower,   SpecTypeId.ApparentPower },
            { AdaptedParameterType.ElectricalPowerDensity,    SpecTypeId.ElectricalPowerDensity },
            { AdaptedParameterType.PipingDensity,             SpecTypeId.PipingDensity },
            { AdaptedParameterType.PipingFlow,                SpecTypeId.Flow },
            { AdaptedParameterType.PipingFriction,            SpecTypeId.PipingFriction },
            { AdaptedParameterType.PipingPressure,            SpecTypeId.PipingPressure },
            { AdaptedParameterType.PipingTemperature,         SpecTypeId.PipingTemperature },
            { AdaptedParameterType.PipingVelocity,            SpecTypeId.PipingVelocity },
            { AdaptedParameterType.PipingViscosity,           SpecTypeId.PipingViscosity },
            { AdaptedParameterType.PipeSize,                  SpecTypeId.PipeSize },
            { AdaptedParameterType.PipingRoughness,           SpecTypeId.PipingRoughness },
            { AdaptedParameterType.Stress,                    SpecTypeId.Stress },
            { AdaptedParameterType.UnitWeight,                SpecTypeId.UnitWeight },
            { AdaptedParameterType.ThermalExpansion,          SpecTypeId.ThermalExpansionCoefficient },
            { AdaptedParameterType.LinearMoment,              SpecTypeId.LinearMoment },
            { AdaptedParameterType.ForcePerLength,            SpecTypeId.PointSpringCoefficient },
            { AdaptedParameterType.ForceLengthPerAngle,       SpecTypeId.RotationalPointSpringCoefficient },
            { AdaptedParameterType.LinearForcePerLength,      SpecTypeId.LineSpringCoefficient },
            { AdaptedParameterType.LinearForceLengthPerAngle, SpecTypeId.RotationalLineSpringCoefficient },
            { AdaptedParameterType.AreaForcePerLength,        SpecTypeId.AreaSpringCoefficient },
            { AdaptedParameterType.PipingVolume,              SpecTypeId.PipingVolume },
            { AdaptedParameterType.HVACViscosity,             SpecTypeId.HvacViscosity },
            { AdaptedParameterType.HVACCoefficientOfHeatTransfer,     SpecTypeId.HeatTransferCoefficient },
            { AdaptedParameterType.HVACAirflowDensity,                SpecTypeId.AirFlowDensity },
            { AdaptedParameterType.Slope,                             SpecTypeId.Slope },
            { AdaptedParameterType.HVACCoolingLoad,                   SpecTypeId.CoolingLoad },
            { AdaptedParameterType.HVACCoolingLoadDividedByArea,      SpecTypeId.CoolingLoadDividedByArea },
            { AdaptedParameterType.HVACCoolingLoadDividedByVolume,    SpecTypeId.CoolingLoadDividedByVolume },
            { AdaptedParameterType.HVACHeatingLoad,                   SpecTypeId.HeatingLoad },
            { AdaptedParameterType.HVACHeatingLoadDividedByArea,      SpecTypeId.HeatingLoadDividedByArea },
            { AdaptedParameterType.HVACHeatingLoadDividedByVolume,    SpecTypeId.HeatingLoadDividedByVolume },
            { AdaptedParameterType.HVACAirflowDividedByVolume,        SpecTypeId.AirFlowDividedByVolume },
            { AdaptedParameterType.HVACAirflowDividedByCoolingLoad,   SpecTypeId.AirFlowDividedByCoolingLoad },
            { AdaptedParameterType.HVACAreaDividedByCoolingLoad,      SpecTypeId.AreaDividedByCoolingLoad },
            { AdaptedParameterType.WireSize,                          SpecTypeId.WireDiameter },
            { AdaptedParameterType.HVACSlope,                         SpecTypeId.HvacSlope },
            { AdaptedParameterType.PipingSlope,                       SpecTypeId.PipingSlope },

            // Backported
            { AdaptedParameterType.Currency,                       SpecTypeId.Currency },
            { AdaptedParameterType.ElectricalEfficacy,             SpecTypeId.Efficacy },
            { AdaptedParameterType.ElectricalWattage,              SpecTypeId.Wattage },
            { AdaptedParameterType.ColorTemperature,               SpecTypeId.ColorTemperature },
            { AdaptedParameterType.ElectricalLuminousIntensity,    SpecTypeId.LuminousIntensity },
            { AdaptedParameterType.ElectricalLuminance,            SpecTypeId.Luminance },
            { AdaptedParameterType.HVACAreaDividedByHeatingLoad,   SpecTypeId.AreaDividedByHeatingLoad },
            { AdaptedParameterType.HVACFactor,                     SpecTypeId.Factor },
            { AdaptedParameterType.ElectricalTemperature,          SpecTypeId.ElectricalTemperature },
            { AdaptedParameterType.ElectricalCableTraySize,        SpecTypeId.CableTraySize },
            { AdaptedParameterType.ElectricalConduitSize,          SpecTypeId.ConduitSize },
            { AdaptedParameterType.ReinforcementVolume,            SpecTypeId.ReinforcementVolume },
            { AdaptedParameterType.ReinforcementLength,            SpecTypeId.ReinforcementLength },
            { AdaptedParameterType.ElectricalDemandFactor,         SpecTypeId.DemandFactor },
            { AdaptedParameterType.HVACDuctInsulationThickness,    SpecTypeId.DuctInsulationThickness },
            { AdaptedParameterType.HVACDuctLiningThickness,        SpecTypeId.DuctLiningThickness },
            { AdaptedParameterType.PipeInsulationThickness,        SpecTypeId.PipeInsulationThickness },
            { AdaptedParameterType.HVACThermalResistance,          SpecTypeId.ThermalResistance },
            { AdaptedParameterType.HVACThermalMass,                SpecTypeId.ThermalMass },
            { AdaptedParameterType.Acceleration,                   SpecTypeId.Acceleration },
            { AdaptedParameterType.BarDiameter,                    SpecTypeId.BarDiameter },
            { AdaptedParameterType.CrackWidth,                     SpecTypeId.CrackWidth },
            { AdaptedParameterType.DisplacementDeflection,         SpecTypeId.Displacement },
            { AdaptedParameterType.Energy,                         SpecTypeId.Energy },
            { AdaptedParameterType.StructuralFrequency,            SpecTypeId.StructuralFrequency },
            { AdaptedParameterType.Mass,                           SpecTypeId.Mass },
            { AdaptedParameterType.MassPerUnitLength,              SpecTypeId.MassPerUnitLength },
            { AdaptedParameterType.MomentOfInertia,                SpecTypeId.MomentOfInertia },
            { AdaptedParameterType.SurfaceArea,                    SpecTypeId.SurfaceAreaPerUnitLength },
            { AdaptedParameterType.Period,                         SpecTypeId.Period },
            { AdaptedParameterType.Pulsation,                      SpecTypeId.Pulsation },
            { AdaptedParameterType.ReinforcementArea,              SpecTypeId.ReinforcementArea },
            { AdaptedParameterType.ReinforcementAreaPerUnitLength, SpecTypeId.ReinforcementAreaPerUnitLength },
            { AdaptedParameterType.ReinforcementCover,             SpecTypeId.ReinforcementCover },
            { AdaptedParameterType.ReinforcementSpacing,           SpecTypeId.ReinforcementSpacing },
            { AdaptedParameterType.Rotation,                       SpecTypeId.Rotation },
            { AdaptedParameterType.SectionArea,                    SpecTypeId.SectionArea },
            { AdaptedParameterType.SectionDimension,               SpecTypeId.SectionDimension },
            { AdaptedParameterType.SectionModulus,                 SpecTypeId.SectionModulus },
            { AdaptedParameterType.SectionProperty,                SpecTypeId.SectionProperty },
            { AdaptedParameterType.StructuralVelocity,             SpecTypeId.StructuralVelocity },
            { AdaptedParameterType.WarpingConstant,                SpecTypeId.WarpingConstant },
            { AdaptedParameterType.Weight,                         SpecTypeId.Weight },
            { AdaptedParameterType.WeightPerUnitLength,            SpecTypeId.WeightPerUnitLength },
            { AdaptedParameterType.HVACThermalConductivity,        SpecTypeId.ThermalConductivity },
            { AdaptedParameterType.HVACSpecificHeat,               SpecTypeId.SpecificHeat },
            { AdaptedParameterType.HVACSpecificHeatOfVaporization, SpecTypeId.SpecificHeatOfVaporization },
            { AdaptedParameterType.HVACPermeability,               SpecTypeId.Permeability },
            { AdaptedParameterType.ElectricalResistivity,          SpecTypeId.ElectricalResistivity },
            { AdaptedParameterType.MassDensity,                    SpecTypeId.MassDensity },
            { AdaptedParameterType.MassPerUnitArea,                SpecTypeId.MassPerUnitArea },
            { AdaptedParameterType.PipeDimension,                  SpecTypeId.PipeDimension },
            { AdaptedParameterType.PipeMass,                       SpecTypeId.PipingMass },
            { AdaptedParameterType.PipeMassPerUnitLength,          SpecTypeId.PipeMassPerUnitLength },
            { AdaptedParameterType.HVACTemperatureDifference,      SpecTypeId.HvacTemperatureDifference },
            { AdaptedParameterType.PipingTemperatureDifference,    SpecTypeId.PipingTemperatureDifference },
            { AdaptedParameterType.ElectricalTemperatureDifference, SpecTypeId.ElectricalTemperatureDifference },
            { AdaptedParameterType.TimeInterval,                   SpecTypeId.Time },
            { AdaptedParameterType.Speed,                          SpecTypeId.Speed },
            { AdaptedParameterType.Stationing,                     SpecTypeId.Stationing }
        };

        // Mapping from ForgeTypeId to AdaptedUnitSymbolType enum
        private static Dictionary<ForgeTypeId, AdaptedUnitSymbolType> ustGetMap = null;

        // Mapping from AdaptedUnitSymbolType enum to ForgeTypeId
        private static readonly Dictionary<AdaptedUnitSymbolType, ForgeTypeId> ustForgeTypeIdMap = new Dictionary<AdaptedUnitSymbolType, ForgeTypeId>
        {
            { AdaptedUnitSymbolType.UST_NONE,               new ForgeTypeId() },
            { AdaptedUnitSymbolType.UST_M,                  SymbolTypeId.Meter },
            { AdaptedUnitSymbolType.UST_CM,                 SymbolTypeId.Cm },
            { AdaptedUnitSymbolType.UST_MM,                 SymbolTypeId.Mm },
            { AdaptedUnitSymbolType.UST_LF,                 SymbolTypeId.Lf },
            { AdaptedUnitSymbolType.UST_FOOT_SINGLE_QUOTE,  SymbolTypeId.FootSingleQuote },
            { AdaptedUnitSymbolType.UST_FT,                 SymbolTypeId.Ft },
            { AdaptedUnitSymbolType.UST_INCH_DOUBLE_QUOTE,  SymbolTypeId.InchDoubleQuote },
            { AdaptedUnitSymbolType.UST_IN,                 SymbolTypeId.In },
            { AdaptedUnitSymbolType.UST_ACRES,              SymbolTypeId.Acres },
            { AdaptedUnitSymbolType.UST_HECTARES,           SymbolTypeId.Hectare },
            { AdaptedUnitSymbolType.UST_CY,                 SymbolTypeId.Cy },
            { AdaptedUnitSymbolType.UST_SF,                 SymbolTypeId.Sf },
            { AdaptedUnitSymbolType.UST_FT_SUP_2,           SymbolTypeId.FtSup2 },
            { AdaptedUnitSymbolType.UST_FT_CARET_2,         SymbolTypeId.FtCaret2 },
            { AdaptedUnitSymbolType.UST_M_SUP_2,            SymbolTypeId.MSup2 },
            { AdaptedUnitSymbolType.UST_M_CARET_2,          SymbolTypeId.MCaret2 },
            { AdaptedUnitSymbolType.UST_CF,                 SymbolTypeId.Cf },
            { AdaptedUnitSymbolType.UST_FT_SUP_3,           SymbolTypeId.FtSup3 },
            { AdaptedUnitSymbolType.UST_FT_CARET_3,         SymbolTypeId.FtCaret3 },
            { AdaptedUnitSymbolType.UST_M_SUP_3,            SymbolTypeId.MSup3 },
            { AdaptedUnitSymbolType.UST_M_CARET_3,          SymbolTypeId.MCaret3 },
            { AdaptedUnitSymbolType.UST_DEGREE_SYMBOL,      SymbolTypeId.Degree },
            { AdaptedUnitSymbolType.UST_PERCENT_SIGN,       SymbolTypeId.Percent },
            { AdaptedUnitSymbolType.UST_IN_SUP_2,           SymbolTypeId.InSup2 },
            { AdaptedUnitSymbolType.UST_IN_CARET_2,         SymbolTypeId.InCaret2 },
            { AdaptedUnitSymbolType.UST_CM_SUP_2,           SymbolTypeId.CmSup2 },
            { AdaptedUnitSymbolType.UST_CM_CARET_2,         SymbolTypeId.CmCaret2 },
            { AdaptedUnitSymbolType.UST_MM_SUP_2,           SymbolTypeId.MmSup2 },
            { AdaptedUnitSymbolType.UST_MM_CARET_2,         SymbolTypeId.MmCaret2 },
            { AdaptedUnitSymbolType.UST_IN_SUP_3,           SymbolTypeId.InSup3 },
            { AdaptedUnitSymbolType.UST_IN_CARET_3,         SymbolTypeId.InCaret3 },
            { AdaptedUnitSymbolType.UST_CM_SUP_3,           SymbolTypeId.CmSup3 },
            { AdaptedUnitSymbolType.UST_CM_CARET_3,         SymbolTypeId.CmCaret3 },
            { AdaptedUnitSymbolType.UST_MM_SUP_3,           SymbolTypeId.MmSup3 },
            { AdaptedUnitSymbolType.UST_MM_CARET_3,         SymbolTypeId.MmCaret3 },
            { AdaptedUnitSymbolType.UST_L,                  SymbolTypeId.Liter },
            { AdaptedUnitSymbolType.UST_GAL,                SymbolTypeId.Gal },
            { AdaptedUnitSymbolType.UST_KG_PER_CU_M,        SymbolTypeId.KgPerMSup3 },
            { AdaptedUnitSymbolType.UST_LB_MASS_PER_CU_FT,  SymbolTypeId.LbMassPerFtSup3 },
            { AdaptedUnitSymbolType.UST_LBM_PER_CU_FT,      SymbolTypeId.LbmPerFtSup3 },
            { AdaptedUnitSymbolType.UST_LB_MASS_PER_CU_IN,  SymbolTypeId.LbMassPerInSup3 },
            { AdaptedUnitSymbolType.UST_LBM_PER_CU_IN,      SymbolTypeId.LbmPerInSup3 },
            { AdaptedUnitSymbolType.UST_BTU,                SymbolTypeId.Btu },
            { AdaptedUnitSymbolType.UST_CAL,                SymbolTypeId.Cal },
            { AdaptedUnitSymbolType.UST_KCAL,               SymbolTypeId.Kcal },
            { AdaptedUnitSymbolType.UST_JOULE,              SymbolTypeId.Joule },
            { AdaptedUnitSymbolType.UST_KWH,                SymbolTypeId.KWh },
            { AdaptedUnitSymbolType.UST_THERM,              SymbolTypeId.Therm },
            { AdaptedUnitSymbolType.UST_IN_WG_PER_100FT,    SymbolTypeId.InDashWgPer100ft },
            { AdaptedUnitSymbolType.UST_PASCAL_PER_M,       SymbolTypeId.PaPerM },
            { AdaptedUnitSymbolType.UST_WATT,               SymbolTypeId.Watt },
            { AdaptedUnitSymbolType.UST_KILOWATT,           SymbolTypeId.KW },
            { AdaptedUnitSymbolType.UST_BTU_PER_S,          SymbolTypeId.BtuPerS },
            { AdaptedUnitSymbolType.UST_BTU_PER_H,          SymbolTypeId.BtuPerH },
            { AdaptedUnitSymbolType.UST_CAL_PER_S,          SymbolTypeId.CalPerS },
            { AdaptedUnitSymbolType.UST_KCAL_PER_S,         SymbolTypeId.KcalPerS },
            { AdaptedUnitSymbolType.UST_WATT_PER_SQ_FT,     SymbolTypeId.WPerFtSup2 },
            { AdaptedUnitSymbolType.UST_WATT_PER_SQ_M,      SymbolTypeId.WPerMSup2 },
            { AdaptedUnitSymbolType.UST_IN_WG,              SymbolTypeId.InDashWg },
            { AdaptedUnitSymbolType.UST_PASCAL,             SymbolTypeId.Pa },
            { AdaptedUnitSymbolType.UST_KILOPASCAL,         SymbolTypeId.KPa },
            { AdaptedUnitSymbolType.UST_MEGAPASCAL,         SymbolTypeId.MPa },
            { AdaptedUnitSymbolType.UST_PSI,                SymbolTypeId.Psi },
            { AdaptedUnitSymbolType.UST_LB_FORCE_PER_SQ_IN, SymbolTypeId.LbForcePerInSup2 },
            { AdaptedUnitSymbolType.UST_PSIG,               SymbolTypeId.Psig },
            { AdaptedUnitSymbolType.UST_PSIA,               SymbolTypeId.Psia },
            { AdaptedUnitSymbolType.UST_LBF_PER_SQ_IN,      SymbolTypeId.LbfPerInSup2 },
            { AdaptedUnitSymbolType.UST_IN_HG,              SymbolTypeId.InHg },
            { AdaptedUnitSymbolType.UST_MM_HG,              SymbolTypeId.MmHg },
            { AdaptedUnitSymbolType.UST_ATM,                SymbolTypeId.Atm },
            { AdaptedUnitSymbolType.UST_BAR,                SymbolTypeId.Bar },
            { AdaptedUnitSymbolType.UST_DEGREE_F,           SymbolTypeId.DegreeF },
            { AdaptedUnitSymbolType.UST_DEGREE_C,           SymbolTypeId.DegreeC },
            { AdaptedUnitSymbolType.UST_KELVIN,             SymbolTypeId.Kelvin },
            { AdaptedUnitSymbolType.UST_DEGREE_R,           SymbolTypeId.DegreeR },
            { AdaptedUnitSymbolType.UST_FT_PER_MIN,         SymbolTypeId.FtPerMin },
            { AdaptedUnitSymbolType.UST_FPM,                SymbolTypeId.Fpm },
            { AdaptedUnitSymbolType.UST_M_PER_S,            SymbolTypeId.MPerS },
            { AdaptedUnitSymbolType.UST_CM_PER_MIN,         SymbolTypeId.CmPerMin },
            { AdaptedUnitSymbolType.UST_CU_FT_PER_MIN,      SymbolTypeId.FtSup3PerMin },
            { AdaptedUnitSymbolType.UST_CFM,                SymbolTypeId.Cfm },
            { AdaptedUnitSymbolType.UST_L_PER_S,            SymbolTypeId.LPerS },
            { AdaptedUnitSymbolType.UST_LPS,                SymbolTypeId.Lps },
            { AdaptedUnitSymbolType.UST_CU_M_PER_S,         SymbolTypeId.MSup3PerS },
            { AdaptedUnitSymbolType.UST_CMS,                SymbolTypeId.Cms },
            { AdaptedUnitSymbolType.UST_CU_M_PER_H,         SymbolTypeId.MSup3PerH },
            { AdaptedUnitSymbolType.UST_CMH,                SymbolTypeId.Cmh },
            { AdaptedUnitSymbolType.UST_GAL_PER_MIN,        SymbolTypeId.GalPerMin },
            { AdaptedUnitSymbolType.UST_GPM,                SymbolTypeId.Gpm },
            { AdaptedUnitSymbolType.UST_USGPM,              SymbolTypeId.Usgpm },
            { AdaptedUnitSymbolType.UST_GAL_PER_H,          SymbolTypeId.GalPerH },
            { AdaptedUnitSymbolType.UST_GPH,                SymbolTypeId.Gph },
            { AdaptedUnitSymbolType.UST_USGPH,              SymbolTypeId.Usgph },
            { AdaptedUnitSymbolType.UST_AMPERE,             SymbolTypeId.Ampere },
            { AdaptedUnitSymbolType.UST_KILOAMPERE,         SymbolTypeId.KA },
            { AdaptedUnitSymbolType.UST_MILLIAMPERE,        SymbolTypeId.MA },
            { AdaptedUnitSymbolType.UST_VOLT,               SymbolTypeId.Volt },
            { AdaptedUnitSymbolType.UST_KILOVOLT,           SymbolTypeId.KV },
            { AdaptedUnitSymbolType.UST_MILLIVOLT,          SymbolTypeId.MV },
            { AdaptedUnitSymbolType.UST_HZ,                 SymbolTypeId.Hz },
            { AdaptedUnitSymbolType.UST_CPS,                SymbolTypeId.Cps },
            { AdaptedUnitSymbolType.UST_LX,                 SymbolTypeId.Lx },
            { AdaptedUnitSymbolType.UST_FC,                 SymbolTypeId.Fc },
            { AdaptedUnitSymbolType.UST_FTC,                SymbolTypeId.Ftc },
            { AdaptedUnitSymbolType.UST_FL,                 SymbolTypeId.FL },
            { AdaptedUnitSymbolType.UST_FL_LOWERCASE,       SymbolTypeId.FlLowercase },
            { AdaptedUnitSymbolType.UST_FTL,                SymbolTypeId.FtL },
            { AdaptedUnitSymbolType.UST_CD_PER_SQ_M,        SymbolTypeId.CdPerMSup2 },
            { AdaptedUnitSymbolType.UST_CD,                 SymbolTypeId.Cd },
            { AdaptedUnitSymbolType.UST_LM,                 SymbolTypeId.Lm },
            { AdaptedUnitSymbolType.UST_VOLTAMPERE,         SymbolTypeId.VA },
            { AdaptedUnitSymbolType.UST_KILOVOLTAMPERE,     SymbolTypeId.KVA },
            { AdaptedUnitSymbolType.UST_HP,                 SymbolTypeId.Hp },
            { AdaptedUnitSymbolType.UST_N,                  SymbolTypeId.Newton },
            { AdaptedUnitSymbolType.UST_DA_N,               SymbolTypeId.DaN },
            { AdaptedUnitSymbolType.UST_K_N,                SymbolTypeId.KN },
            { AdaptedUnitSymbolType.UST_M_N,                SymbolTypeId.MN },
            { AdaptedUnitSymbolType.UST_KIP,                SymbolTypeId.Kip },
            { AdaptedUnitSymbolType.UST_KGF,                SymbolTypeId.Kgf },
            { AdaptedUnitSymbolType.UST_TF,                 SymbolTypeId.Tf },
            { AdaptedUnitSymbolType.UST_LB_FORCE,           SymbolTypeId.LbForce },
            { AdaptedUnitSymbolType.UST_LBF,                SymbolTypeId.Lbf },
            { AdaptedUnitSymbolType.UST_N_PER_M,            SymbolTypeId.NPerM },
            { AdaptedUnitSymbolType.UST_DA_N_PER_M,         SymbolTypeId.DaNPerM },
            { AdaptedUnitSymbolType.UST_K_N_PER_M,          SymbolTypeId.KNPerM },
            { AdaptedUnitSymbolType.UST_M_N_PER_M,          SymbolTypeId.MNPerM },
            { AdaptedUnitSymbolType.UST_KIP_PER_FT,         SymbolTypeId.KipPerFt },
            { AdaptedUnitSymbolType.UST_KGF_PER_M,          SymbolTypeId.KgfPerM },
            { AdaptedUnitSymbolType.UST_TF_PER_M,           SymbolTypeId.TfPerM },
            { AdaptedUnitSymbolType.UST_LB_FORCE_PER_FT,    SymbolTypeId.LbForcePerFt },
            { AdaptedUnitSymbolType.UST_LBF_PER_FT,         SymbolTypeId.LbfPerFt },
            { AdaptedUnitSymbolType.UST_N_PER_M_SUP_2,      SymbolTypeId.NPerMSup2 },
            { AdaptedUnitSymbolType.UST_DA_N_PER_M_SUP_2,   SymbolTypeId.DaNPerMSup2 },
            { AdaptedUnitSymbolType.UST_K_N_PER_M_SUP_2,    SymbolTypeId.KNPerMSup2 },
            { AdaptedUnitSymbolType.UST_M_N_PER_M_SUP_2,    SymbolTypeId.MNPerMSup2 },
            { AdaptedUnitSymbolType.UST_KSF,                SymbolTypeId.Ksf },
            { AdaptedUnitSymbolType.UST_KIP_PER_SQ_FT,      SymbolTypeId.KipPerFtSup2 },
            { AdaptedUnitSymbolType.UST_KGF_PER_M_SUP_2,    SymbolTypeId.KgfPerMSup2 },
            { AdaptedUnitSymbolType.UST_TF_PER_M_SUP_2,     SymbolTypeId.TfPerMSup2 },
            { AdaptedUnitSymbolType.UST_PSF,                SymbolTypeId.Psf },
            { AdaptedUnitSymbolType.UST_LB_FORCE_PER_SQ_FT, SymbolTypeId.LbForcePerFtSup2 },
            { AdaptedUnitSymbolType.UST_LBF_PER_SQ_FT,      SymbolTypeId.LbfPerFtSup2 },
            { AdaptedUnitSymbolType.UST_N_DASH_M,           SymbolTypeId.NDashM },
            { AdaptedUnitSymbolType.UST_DA_N_DASH_M,        SymbolTypeId.DaNDashM },
            { AdaptedUnitSymbolType.UST_K_N_DASH_M,         SymbolTypeId.KNDashM },
            { AdaptedUnitSymbolType.UST_M_N_DASH_M,         SymbolTypeId.MNDashM },
            { AdaptedUnitSymbolType.UST_KIP_DASH_FT,        SymbolTypeId.KipDashFt },
            { AdaptedUnitSymbolType.UST_KGF_DASH_M,         SymbolTypeId.KgfDashM },
            { AdaptedUnitSymbolType.UST_TF_DASH_M,          SymbolTypeId.TfDashM },
            { AdaptedUnitSymbolType.UST_LB_FORCE_DASH_FT,   SymbolTypeId.LbForceDashFt },
            { AdaptedUnitSymbolType.UST_LBF_DASH_FT,        SymbolTypeId.LbfDashFt },
            { AdaptedUnitSymbolType.UST_M_PER_K_N,          SymbolTypeId.MPerKN },
            { AdaptedUnitSymbolType.UST_FT_PER_KIP,         SymbolTypeId.FtPerKip },
            { AdaptedUnitSymbolType.UST_M_SUP_2_PER_K_N,    SymbolTypeId.MSup2PerKN },
            { AdaptedUnitSymbolType.UST_FT_SUP_2_PER_KIP,   SymbolTypeId.FtSup2PerKip },
            { AdaptedUnitSymbolType.UST_M_SUP_3_PER_K_N,    SymbolTypeId.MSup3PerKN },
            { AdaptedUnitSymbolType.UST_FT_SUP_3_PER_KIP,   SymbolTypeId.FtSup3PerKip },
            { AdaptedUnitSymbolType.UST_INV_K_N,            SymbolTypeId.InvKN },
            { AdaptedUnitSymbolType.UST_INV_KIP,            SymbolTypeId.InvKip },
            { AdaptedUnitSymbolType.UST_FTH2O_PER_100FT,    SymbolTypeId.FtH2OPer100ft },
            { AdaptedUnitSymbolType.UST_FT_OF_WATER_PER_100FT, SymbolTypeId.FtOfWaterPer100ft },
            { AdaptedUnitSymbolType.UST_FEET_OF_WATER_PER_100FT, SymbolTypeId.FeetOfWaterPer100ft },
            { AdaptedUnitSymbolType.UST_FTH2O,              SymbolTypeId.FtH2O },
            { AdaptedUnitSymbolType.UST_FT_OF_WATER,        SymbolTypeId.FtOfWater },
            { AdaptedUnitSymbolType.UST_FEET_OF_WATER,      SymbolTypeId.FeetOfWater },
            { AdaptedUnitSymbolType.UST_PA_S,               SymbolTypeId.PaDashS },
            { AdaptedUnitSymbolType.UST_LB_FORCE_PER_FT_S,  SymbolTypeId.LbMassPerFtDashS },
            { AdaptedUnitSymbolType.UST_LBM_PER_FT_S,       SymbolTypeId.LbmPerFtDashS },
            { AdaptedUnitSymbolType.UST_CP,                 SymbolTypeId.CP },
            { AdaptedUnitSymbolType.UST_FT_PER_S,           SymbolTypeId.FtPerS },
            { AdaptedUnitSymbolType.UST_FPS,                SymbolTypeId.Fps },
            { AdaptedUnitSymbolType.UST_KSI,                SymbolTypeId.Ksi },
            { AdaptedUnitSymbolType.UST_KIP_PER_SQ_IN,      SymbolTypeId.KipPerInSup2 },
            { AdaptedUnitSymbolType.UST_KN_PER_M_SUP_3,     SymbolTypeId.KNPerMSup3 },
            { AdaptedUnitSymbolType.UST_LB_FORCE_PER_CU_FT, SymbolTypeId.LbForcePerFtSup3 },
            { AdaptedUnitSymbolType.UST_LBF_PER_CU_FT,      SymbolTypeId.LbfPerFtSup3 },
            { AdaptedUnitSymbolType.UST_KIP_PER_IN_SUP_3,   SymbolTypeId.KipPerInSup3 },
            { AdaptedUnitSymbolType.UST_INV_DEGREE_F,       SymbolTypeId.InvDegreeF },
            { AdaptedUnitSymbolType.UST_INV_DEGREE_C,       SymbolTypeId.InvDegreeC },
            { AdaptedUnitSymbolType.UST_N_DASH_M_PER_M,     SymbolTypeId.NDashMPerM },
            { AdaptedUnitSymbolType.UST_DA_N_DASH_M_PER_M,  SymbolTypeId.DaNDashMPerM },
            { AdaptedUnitSymbolType.UST_K_N_DASH_M_PER_M,  SymbolTypeId.KNDashMPerM },
            { AdaptedUnitSymbolType.UST_M_N_DASH_M_PER_M,  SymbolTypeId.MNDashMPerM },
            { AdaptedUnitSymbolType.UST_KIP_DASH_FT_PER_FT,  SymbolTypeId.KipDashFtPerFt },
            { AdaptedUnitSymbolType.UST_KGF_DASH_M_PER_M,   SymbolTypeId.KgfDashMPerM },
            { AdaptedUnitSymbolType.UST_TF_DASH_M_PER_M,    SymbolTypeId.TfDashMPerM },
            { AdaptedUnitSymbolType.UST_LB_FORCE_DASH_FT_PER_FT, SymbolTypeId.LbForceDashFtPerFt },
            { AdaptedUnitSymbolType.UST_LBF_DASH_FT_PER_FT, SymbolTypeId.LbfDashFtPerFt },
            { AdaptedUnitSymbolType.UST_LB_FORCE_PER_FT_H,  SymbolTypeId.LbMassPerFtDashH },
            { AdaptedUnitSymbolType.UST_LBM_PER_FT_H,       SymbolTypeId.LbmPerFtDashH },
            { AdaptedUnitSymbolType.UST_KIPS_PER_IN,        SymbolTypeId.KipPerIn },
            { AdaptedUnitSymbolType.UST_KIPS_PER_CU_FT,     SymbolTypeId.KipPerFtSup3 },
            { AdaptedUnitSymbolType.UST_KIP_FT_PER_DEGREE,         SymbolTypeId.KipDashFtPerDegree },
            { AdaptedUnitSymbolType.UST_K_N_M_PER_DEGREE,          SymbolTypeId.KNDashMPerDegree },
            { AdaptedUnitSymbolType.UST_KIP_FT_PER_DEGREE_PER_FT,  SymbolTypeId.KipDashFtPerDegreePerFt },
            { AdaptedUnitSymbolType.UST_K_N_M_PER_DEGREE_PER_M,    SymbolTypeId.KNDashMPerDegreePerM },
            { AdaptedUnitSymbolType.UST_WATT_PER_SQ_M_K,                           SymbolTypeId.WPerMSup2K },
            { AdaptedUnitSymbolType.UST_BTU_PER_H_SQ_FT_DEGREE_F,                  SymbolTypeId.BtuPerHFtSup2DegreeF },
            { AdaptedUnitSymbolType.UST_CFM_PER_SQ_FT,                             SymbolTypeId.CfmPerFtSup2 },
            { AdaptedUnitSymbolType.UST_CFM_PER_SF,                                SymbolTypeId.CfmPerSf },
            { AdaptedUnitSymbolType.UST_LPS_PER_SQ_M,                              SymbolTypeId.LpsPerMSup2 },
            { AdaptedUnitSymbolType.UST_L_PER_S_SQ_M,                              SymbolTypeId.LPerSMSup2 },
            { AdaptedUnitSymbolType.UST_COLON_10,                                  SymbolTypeId.Colon10 },
            { AdaptedUnitSymbolType.UST_COLON_12,                                  SymbolTypeId.Colon12 },
            { AdaptedUnitSymbolType.UST_SLOPE_DEGREE_SYMBOL,                       SymbolTypeId.SlopeDegree },
            { AdaptedUnitSymbolType.UST_WATT_PER_CU_FT,                            SymbolTypeId.WPerFtSup3 },
            { AdaptedUnitSymbolType.UST_WATT_PER_CU_M,                             SymbolTypeId.WPerMSup3 },
            { AdaptedUnitSymbolType.UST_BTU_PER_H_SQ_FT,                           SymbolTypeId.BtuPerHFtSup2 },
            { AdaptedUnitSymbolType.UST_BTU_PER_H_CU_FT,                           SymbolTypeId.BtuPerHFtSup3 },
            { AdaptedUnitSymbolType.UST_TON,                                       SymbolTypeId.Ton },
            { AdaptedUnitSymbolType.UST_TON_OF_REFRIGERATION,                      SymbolTypeId.TonOfRefrigeration },
            { AdaptedUnitSymbolType.UST_CFM_PER_CU_FT,                             SymbolTypeId.CfmPerFtSup3 },
            { AdaptedUnitSymbolType.UST_CFM_PER_CF,                                SymbolTypeId.CfmPerCf },
            { AdaptedUnitSymbolType.UST_L_PER_S_CU_M,                              SymbolTypeId.LPerSMSup3 },
            { AdaptedUnitSymbolType.UST_CFM_PER_TON,                               SymbolTypeId.CfmPerTon },
            { AdaptedUnitSymbolType.UST_L_PER_S_KW,                                SymbolTypeId.LPerSKw },
            { AdaptedUnitSymbolType.UST_SQ_FT_PER_TON,                             SymbolTypeId.FtSup2PerTon },
            { AdaptedUnitSymbolType.UST_SF_PER_TON,                                SymbolTypeId.SfPerTon },
            { AdaptedUnitSymbolType.UST_SQ_M_PER_KW,                               SymbolTypeId.MSup2PerKw },
            { AdaptedUnitSymbolType.UST_DOLLAR,                                    SymbolTypeId.UsDollar },
            { AdaptedUnitSymbolType.UST_EURO_SUFFIX,                               SymbolTypeId.EuroSuffix },
            { AdaptedUnitSymbolType.UST_EURO_PREFIX,                               SymbolTypeId.EuroPrefix },
            { AdaptedUnitSymbolType.UST_POUND,                                     SymbolTypeId.UkPound },
            { AdaptedUnitSymbolType.UST_YEN,                                       SymbolTypeId.Yen },
            { AdaptedUnitSymbolType.UST_CHINESE_HONG_KONG_SAR,                     SymbolTypeId.ChineseHongKongDollar },
            { AdaptedUnitSymbolType.UST_WON,                                       SymbolTypeId.Won },
            { AdaptedUnitSymbolType.UST_SHEQEL,                                    SymbolTypeId.Shekel },
            { AdaptedUnitSymbolType.UST_DONG,                                      SymbolTypeId.Dong },
            { AdaptedUnitSymbolType.UST_BAHT,                                      SymbolTypeId.Baht },
            { AdaptedUnitSymbolType.UST_KRONER,                                    SymbolTypeId.Krone },
            { AdaptedUnitSymbolType.UST_LM_PER_W,                                  SymbolTypeId.LmPerW },
            { AdaptedUnitSymbolType.UST_SF_PER_MBH,                                SymbolTypeId.SfPerMbh },
            { AdaptedUnitSymbolType.UST_SF_PER_KBTU_PER_H,                         SymbolTypeId.SfHPerKbtu },
            { AdaptedUnitSymbolType.UST_SQ_FT_PER_MBH,                             SymbolTypeId.FtSup2PerMbh },
            { AdaptedUnitSymbolType.UST_SQ_FT_PER_KBTU_PER_H,                      SymbolTypeId.FtSup2HPerKbtu },
            { AdaptedUnitSymbolType.UST_K_N_PER_CM_SUP_2,                          SymbolTypeId.KNPerCmSup2 },
            { AdaptedUnitSymbolType.UST_N_PER_MM_SUP_2,                            SymbolTypeId.NPerMmSup2 },
            { AdaptedUnitSymbolType.UST_K_N_PER_MM_SUP_2,                          SymbolTypeId.KNPerMmSup2 },
            { AdaptedUnitSymbolType.UST_ONE_COLON,                                 SymbolTypeId.OneColon },
            { AdaptedUnitSymbolType.UST_H_SQ_FT_DEGREE_F_PER_BTU,                  SymbolTypeId.HFtSup2DegreeFPerBtu },
            { AdaptedUnitSymbolType.UST_SQ_M_K_PER_WATT,                           SymbolTypeId.MSup2KPerW },
            { AdaptedUnitSymbolType.UST_BTU_PER_F,                                 SymbolTypeId.BtuPerDegreeF },
            { AdaptedUnitSymbolType.UST_J_PER_KELVIN,                              SymbolTypeId.JPerK },
            { AdaptedUnitSymbolType.UST_KJ_PER_KELVIN,                             SymbolTypeId.KJPerK },
            { AdaptedUnitSymbolType.UST_KGM,                                       SymbolTypeId.Kg },
            { AdaptedUnitSymbolType.UST_TM,                                        SymbolTypeId.Tonne },
            { AdaptedUnitSymbolType.UST_LB_MASS,                                   SymbolTypeId.LbMass },
            { AdaptedUnitSymbolType.UST_LBM,                                       SymbolTypeId.Lbm },
            { AdaptedUnitSymbolType.UST_M_PER_SQ_S,                                SymbolTypeId.MPerSSup2 },
            { AdaptedUnitSymbolType.UST_KM_PER_SQ_S,                               SymbolTypeId.KmPerSSup2 },
            { AdaptedUnitSymbolType.UST_IN_PER_SQ_S,                               SymbolTypeId.InPerSSup2 },
            { AdaptedUnitSymbolType.UST_FT_PER_SQ_S,                               SymbolTypeId.FtPerSSup2 },
            { AdaptedUnitSymbolType.UST_MI_PER_SQ_S,                               SymbolTypeId.MiPerSSup2 },
            { AdaptedUnitSymbolType.UST_FT_SUP_4,                                  SymbolTypeId.FtSup4 },
            { AdaptedUnitSymbolType.UST_IN_SUP_4,                                  SymbolTypeId.InSup4 },
            { AdaptedUnitSymbolType.UST_MM_SUP_4,                                  SymbolTypeId.MmSup4 },
            { AdaptedUnitSymbolType.UST_CM_SUP_4,                                  SymbolTypeId.CmSup4 },
            { AdaptedUnitSymbolType.UST_M_SUP_4,                                   SymbolTypeId.MSup4 },
            { AdaptedUnitSymbolType.UST_FT_SUP_6,                                  SymbolTypeId.FtSup6 },
            { AdaptedUnitSymbolType.UST_IN_SUP_6,                                  SymbolTypeId.InSup6 },
            { AdaptedUnitSymbolType.UST_MM_SUP_6,                                  SymbolTypeId.MmSup6 },
            { AdaptedUnitSymbolType.UST_CM_SUP_6,                                  SymbolTypeId.CmSup6 },
            { AdaptedUnitSymbolType.UST_M_SUP_6,                                   SymbolTypeId.MSup6 },
            { AdaptedUnitSymbolType.UST_SQ_FT_PER_FT,                              SymbolTypeId.FtSup2PerFt },
            { AdaptedUnitSymbolType.UST_SQ_IN_PER_FT,                              SymbolTypeId.InSup2PerFt },
            { AdaptedUnitSymbolType.UST_SQ_MM_PER_M,                               SymbolTypeId.MmSup2PerM },
            { AdaptedUnitSymbolType.UST_SQ_CM_PER_M,                               SymbolTypeId.CmSup2PerM },
            { AdaptedUnitSymbolType.UST_SQ_M_PER_M,                                SymbolTypeId.MSup2PerM },
            { AdaptedUnitSymbolType.UST_KGM_PER_M,                                 SymbolTypeId.KgPerM },
            { AdaptedUnitSymbolType.UST_LB_MASS_PER_FT,                            SymbolTypeId.LbMassPerFt },
            { AdaptedUnitSymbolType.UST_LBM_PER_FT,                                SymbolTypeId.LbmPerFt },
            { AdaptedUnitSymbolType.UST_RAD,                                       SymbolTypeId.Rad },
            { AdaptedUnitSymbolType.UST_GRAD,                                      SymbolTypeId.Grad },
            { AdaptedUnitSymbolType.UST_RAD_PER_S,                                 SymbolTypeId.RadPerS },
            { AdaptedUnitSymbolType.UST_MS,                                        SymbolTypeId.Ms },
            { AdaptedUnitSymbolType.UST_S,                                         SymbolTypeId.Second },
            { AdaptedUnitSymbolType.UST_MIN,                                       SymbolTypeId.Min },
            { AdaptedUnitSymbolType.UST_H,                                         SymbolTypeId.Hour },
            { AdaptedUnitSymbolType.UST_KM_PER_H,                                  SymbolTypeId.KmPerH },
            { AdaptedUnitSymbolType.UST_MI_PER_H,                                  SymbolTypeId.Mph },
            { AdaptedUnitSymbolType.UST_KJ,                                        SymbolTypeId.KJ },
            { AdaptedUnitSymbolType.UST_KGM_PER_SQ_M,                              SymbolTypeId.KgPerMSup2 },
            { AdaptedUnitSymbolType.UST_LBM_PER_SQ_FT,                             SymbolTypeId.LbMassPerFtSup2 },
            { AdaptedUnitSymbolType.UST_WATTS_PER_METER_KELVIN,                                SymbolTypeId.WPerMK },
            { AdaptedUnitSymbolType.UST_J_PER_G_CELSIUS,                                       SymbolTypeId.JPerGDegreeC },
            { AdaptedUnitSymbolType.UST_J_PER_G,                                               SymbolTypeId.JPerG },
            { AdaptedUnitSymbolType.UST_NG_PER_PA_S_SQ_M,                                      SymbolTypeId.NgPerPaSMSup2 },
            { AdaptedUnitSymbolType.UST_OHM_M,                                                 SymbolTypeId.OhmM },
            { AdaptedUnitSymbolType.UST_BTU_PER_H_FT_DEGREE_F,                                 SymbolTypeId.BtuPerHFtDegreeF },
            { AdaptedUnitSymbolType.UST_BTU_PER_LB_DEGREE_F,                                   SymbolTypeId.BtuPerLbDegreeF },
            { AdaptedUnitSymbolType.UST_BTU_PER_LB,                                            SymbolTypeId.BtuPerLb },
            { AdaptedUnitSymbolType.UST_GR_PER_H_SQ_FT_IN_HG,                                  SymbolTypeId.GrPerHFtSup2InHg },
            { AdaptedUnitSymbolType.UST_PER_MILLE_SIGN,                                        SymbolTypeId.PerMille },
            { AdaptedUnitSymbolType.UST_DM,                                                    SymbolTypeId.Dm },
            { AdaptedUnitSymbolType.UST_J_PER_KG_CELSIUS,                                      SymbolTypeId.JPerKgDegreeC },
            { AdaptedUnitSymbolType.UST_UM_PER_M_C,                                            SymbolTypeId.UmPerMDegreeC },
            { AdaptedUnitSymbolType.UST_UIN_PER_IN_F,                                          SymbolTypeId.UinPerInDegreeF },
            { AdaptedUnitSymbolType.UST_USTONNES_MASS_TONS,         SymbolTypeId.UsTonnesMassTons },
            { AdaptedUnitSymbolType.UST_USTONNES_MASS_T,            SymbolTypeId.UsTonnesMassT },
            { AdaptedUnitSymbolType.UST_USTONNES_MASS_ST,           SymbolTypeId.UsTonnesMassSt },
            { AdaptedUnitSymbolType.UST_USTONNES_FORCE_TONSF,     SymbolTypeId.Tonsf },
            { AdaptedUnitSymbolType.UST_USTONNES_FORCE_STF,       SymbolTypeId.Stf },
            { AdaptedUnitSymbolType.UST_USTONNES_FORCE_AS_MASS_TONS,    SymbolTypeId.UsTonnesForceTons },
            { AdaptedUnitSymbolType.UST_USTONNES_FORCE_AS_MASS_T,       SymbolTypeId.UsTonnesForceT },
            { AdaptedUnitSymbolType.UST_USTONNES_FORCE_AS_MASS_ST,      SymbolTypeId.UsTonnesForceSt },
            { AdaptedUnitSymbolType.UST_L_PER_M,                        SymbolTypeId.LPerMin},
            { AdaptedUnitSymbolType.UST_LPM,                            SymbolTypeId.Lpm},
            { AdaptedUnitSymbolType.UST_DEGREE_F_DIFFERENCE,            SymbolTypeId.DegreeFInterval},
            { AdaptedUnitSymbolType.UST_DELTA_DEGREE_F,                 SymbolTypeId.DeltaDegreeF},
            { AdaptedUnitSymbolType.UST_DEGREE_C_DIFFERENCE,            SymbolTypeId.DegreeCInterval},
            { AdaptedUnitSymbolType.UST_DELTA_DEGREE_C,                 SymbolTypeId.DeltaDegreeC},
            { AdaptedUnitSymbolType.UST_KELVIN_DIFFERENCE,              SymbolTypeId.KelvinInterval},
            { AdaptedUnitSymbolType.UST_DELTA_KELVIN,                   SymbolTypeId.DeltaK},
            { AdaptedUnitSymbolType.UST_DEGREE_R_DIFFERENCE,            SymbolTypeId.DegreeRInterval},
            { AdaptedUnitSymbolType.UST_DELTA_DEGREE_R,                 SymbolTypeId.DeltaDegreeR},
            { AdaptedUnitSymbolType.UST_US_SURVEY_FT,                   SymbolTypeId.Usft},
            { AdaptedUnitSymbolType.UST_CUSTOM,                         SymbolTypeId.Custom }
        };

        /// <summary>
        /// Forward lookup for display units, checked only against the table itself. Most entries
        /// come from UnitTypeId properties. A few are ForgeTypeId instances constructed here from
        /// type-id strings, and DUT_CANDLEPOWER and DUT_UNDEFINED both hold a default-constructed
        /// id. So a normal return does not by itself mean the result is one of the UnitTypeId
        /// properties. Only an enum value with no entry throws, such as an integer cast to
        /// AdaptedDisplayUnitType that matches no listed member.
        /// </summary>
        public static ForgeTypeId GetForgeTypeId(AdaptedDisplayUnitType displayUnitType)
        {
            // TryGetValue settles hit and miss with one hash lookup. This lets the method raise an
            // ArgumentException naming its own parameter, instead of the KeyNotFoundException the
            // dictionary indexer would throw for a missing key.
            if (dutForgeTypeIdMap.TryGetValue(displayUnitType, out var forgeTypeId))
            {
                // This path also runs for DUT_UNDEFINED, which has a table entry, so this overload
                // never reports the undefined member as an error. A caller that wants to reject it
                // has to test for it before or after the call.
                return forgeTypeId;
            }
            // Reached only for enum values missing from dutForgeTypeIdMap. Interpolating the enum
            // calls its ToString, so a named member shows up by name and a value with no named
            // member shows up as its number. nameof sets ParamName to "displayUnitType", which
            // tells callers which overload rejected the value.
            throw new ArgumentException($"Unrecognized enum value: {displayUnitType}", nameof(displayUnitType));
        }

        /// <summary>
        /// Maps a Revit unit id back to the adapted display-unit enum and never throws for an
        /// unknown id: a non-unit id and an unlisted unit both give DUT_UNDEFINED. Example: for
        /// UnitTypeId.Millimeters the unit check passes, dutGetMap is built on the first such call,
        /// and the lookup finds the key inverted from DUT_MILLIMETERS, which is returned.
        /// DUT_UNDEFINED is also a table entry, so the result alone does not show whether the id
        /// was rejected, unlisted, or matched that entry.
        /// </summary>
        public static AdaptedDisplayUnitType AsAdaptedDisplayUnitType(ForgeTypeId forgeTypeId)
        {
            // The family check comes before the table. Ids that are not units, such as spec or
            // symbol ids passed by mistake, return the fallback without allocating or filling
            // dutGetMap. An id that passes still reaches the fallback at the end when the table
            // has no matching key, as for any unit that dutForgeTypeIdMap does not list.
            if (UnitUtils.IsUnit(forgeTypeId))
            {
                // Must run before the lookup below. On the first call dutGetMap is still null, and
                // calling TryGetValue on it would throw NullReferenceException. Later calls find
                // the field set and return from the initializer at once, so inversion is done only
                // once.
                InitializeDataUnitGet();
                // The reverse dictionary uses the default equality comparer for ForgeTypeId, so a
                // match depends on ForgeTypeId's own Equals and GetHashCode. If those compare by
                // type id, an id obtained elsewhere from the API finds the key built from the
                // matching UnitTypeId property.
                if (dutGetMap.TryGetValue(forgeTypeId, out var displayUnitType))
                {
                    // If two display-unit members were inverted onto ids that compare equal, only
                    // the one written last during inversion can be returned here. DUT_CANDLEPOWER
                    // and DUT_UNDEFINED both store a default-constructed id, so if those compare
                    // equal only one of them can ever come back from this method.
                    return displayUnitType;
                }
            }

            // Common exit for an id that fails IsUnit and for a unit with no entry. No exception
            // is raised, so callers can convert ids taken from arbitrary parameters without
            // guarding the call.
            return AdaptedDisplayUnitType.DUT_UNDEFINED;
        }

        /// <summary>
        /// Forward lookup for measurable spec types. UT_Undefined returns a default-constructed
        /// ForgeTypeId and UT_Custom returns SpecTypeId.Custom, so both are ordinary successes.
        /// Members grouped under the Backported comment, such as UT_Currency or UT_Stationing,
        /// resolve the same way as the rest. Only a value with no entry in utForgeTypeIdMap throws.
        /// </summary>
        public static ForgeTypeId GetForgeTypeId(AdaptedUnitType unitType)
        {
            // One lookup serves both outcomes. The out variable holds a meaningful value only when
            // the call returns true, which is why it is returned only inside the branch.
            if (utForgeTypeIdMap.TryGetValue(unitType, out var forgeTypeId))
            {
                // Several adapted names differ from the spec they map to. UT_ForcePerLength gives
                // SpecTypeId.PointSpringCoefficient, UT_Surface_Area gives
                // SpecTypeId.SurfaceAreaPerUnitLength, and UT_TimeInterval gives SpecTypeId.Time.
                // Use the table, not the enum name, to predict the result.
                return forgeTypeId;
            }
            // Same error shape as the display-unit overload: the enum's text in the message and
            // ParamName set to "unitType". Nothing is logged or remembered, so a repeated bad
            // value throws on every call.
            throw new ArgumentException($"Unrecognized enum value: {unitType}", nameof(unitType));
        }

        /// <summary>
        /// Maps a spec id back to AdaptedUnitType and returns UT_Undefined for ids that fail
        /// UnitUtils.IsMeasurableSpec or that the table does not list. Example: if the check
        /// accepts SpecTypeId.PointSpringCoefficient, it inverts to UT_ForcePerLength, so
        /// AsAdaptedUnitType(GetForgeTypeId(UT_ForcePerLength)) gives back UT_ForcePerLength. A
        /// spec for data that is not measurable gets UT_Undefined, not an exception.
        /// </summary>
        public static AdaptedUnitType AsAdaptedUnitType(ForgeTypeId unitTypeId)
        {
            // Filtering on IsMeasurableSpec keeps ids of other families, and any spec the check
            // rejects, away from autGetMap. Such calls return UT_Undefined without building the
            // reverse table at all.
            if (UnitUtils.IsMeasurableSpec(unitTypeId))
            {
                // Fills autGetMap from utForgeTypeIdMap on the first accepted id. It must run
                // before the lookup, because until then the field is null.
                InitializeUnitGet();
                // The lookup uses the default comparer for ForgeTypeId, so a hit depends on
                // ForgeTypeId's Equals and GetHashCode matching the key stored from the forward
                // table.
                if (autGetMap.TryGetValue(unitTypeId, out var unitType))
                {
                    // Returns the one member left for that id after inversion. Where forward
                    // entries share an id, the one enumerated last in InitializeUnitGet is the one
                    // returned here.
                    return unitType;
                }
            }

            // Shared exit for rejected and unlisted ids. UT_Undefined is also an ordinary table
            // entry, so the result alone does not show which of the three paths produced it.
            return AdaptedUnitType.UT_Undefined;
        }

        /// <summary>
        /// Forward lookup for unit symbols. UST_NONE returns a default-constructed id and
        /// UST_CUSTOM returns SymbolTypeId.Custom. The table keeps alternative spellings apart:
        /// UST_PSI, UST_LB_FORCE_PER_SQ_IN and UST_LBF_PER_SQ_IN map to three different
        /// SymbolTypeId members, so a symbol chosen through this overload keeps its spelling when
        /// read back. Values without an entry throw.
        /// </summary>
        public static ForgeTypeId GetForgeTypeId(AdaptedUnitSymbolType symbolType)
        {
            // One TryGetValue settles hit and miss. A miss goes to the throw below rather than
            // returning UST_NONE's id, so a bad enum value is never mistaken for the no-symbol
            // case.
            if (ustForgeTypeIdMap.TryGetValue(symbolType, out var forgeTypeId))
            {
                // Returns exactly the table value, including members whose name differs from the
                // enum name, for example UST_KGM gives SymbolTypeId.Kg, UST_TM gives
                // SymbolTypeId.Tonne and UST_MI_PER_H gives SymbolTypeId.Mph.
                return forgeTypeId;
            }
            // Thrown for any AdaptedUnitSymbolType value missing from ustForgeTypeIdMap, with
            // ParamName "symbolType". Nothing here catches it, so the caller receives the
            // exception unchanged.
            throw new ArgumentException($"Unrecognized enum value: {symbolType}", nameof(symbolType));
        }

        /// <summary>
        /// Maps a symbol id back to the adapted enum and returns UST_NONE for ids that fail
        /// UnitUtils.IsSymbol or are not listed. UST_NONE is also the member whose forward id is
        /// default-constructed, so it stands for the no-symbol case in both directions. Example:
        /// once the check accepts SymbolTypeId.Psig, the lookup finds the key inverted from
        /// UST_PSIG and returns UST_PSIG.
        /// </summary>
        public static AdaptedUnitSymbolType AsAdaptedUnitSymbolType(ForgeTypeId symbolId)
        {
            // The check runs first, so non-symbol ids, such as unit ids passed by mistake, never
            // cause ustGetMap to be built and simply produce UST_NONE.
            if (UnitUtils.IsSymbol(symbolId))
            {
                // The first accepted call fills ustGetMap from ustForgeTypeIdMap, and every later
                // call sees the field set and skips the loop. It must run before the lookup
                // because the field starts out null.
                InitializeUnitSymbolGet();
                // Keyed lookup through the default ForgeTypeId comparer. The stored keys are the
                // SymbolTypeId values from the forward table, so a match depends on ForgeTypeId's
                // Equals and GetHashCode.
                if (ustGetMap.TryGetValue(symbolId, out var symbolType))
                {
                    // A listed symbol returns the member whose forward entry produced it. If two
                    // members ever shared an id, the one written last in InitializeUnitSymbolGet
                    // would be returned for both.
                    return symbolType;
                }
            }

            // Same member for rejected and unlisted ids. A caller that needs to know whether the
            // symbol was recognised cannot tell from this value alone.
            return AdaptedUnitSymbolType.UST_NONE;
        }

        /// <summary>
        /// Forward lookup for disciplines. utgForgeTypeIdMap lists exactly eight members, Common
        /// through Architecture, each paired with a DisciplineTypeId property. Any other
        /// AdaptedUnitGroup value throws; unlike the reverse method, this one does not default to
        /// Common.
        /// </summary>
        public static ForgeTypeId GetForgeTypeId(AdaptedUnitGroup unitGroup)
        {
            // A single TryGetValue decides between returning and throwing. There is no fallback
            // here, unlike AsAdaptedUnitGroup, which returns Common for ids it cannot place.
            if (utgForgeTypeIdMap.TryGetValue(unitGroup, out var forgeTypeId))
            {
                // Example: AdaptedUnitGroup.HVAC returns DisciplineTypeId.Hvac. Passing that id to
                // AsAdaptedUnitGroup returns HVAC again once the discipline check accepts it.
                return forgeTypeId;
            }
            // Thrown for any member missing from the table, with ParamName "unitGroup" and the
            // enum's text in the message.
            throw new ArgumentException($"Unrecognized enum value: {unitGroup}", nameof(unitGroup));
        }

        /// <summary>
        /// Maps a discipline id back to AdaptedUnitGroup. The id is first tested for membership in
        /// UnitUtils.GetAllDisciplines, which is called again on every invocation, and only then is
        /// the lazily built utgGetMap consulted. Unknown disciplines and ids of other families both
        /// return Common.
        /// </summary>
        public static AdaptedUnitGroup AsAdaptedUnitGroup(ForgeTypeId unitGroupId)
        {
            // GetAllDisciplines is fetched on each call and searched with Contains, which compares
            // elements by equality. That is a scan of the list per call, while the later
            // dictionary lookup is a hash lookup. An id outside the list skips map construction
            // entirely.
            if (UnitUtils.GetAllDisciplines().Contains(unitGroupId))
            {
                // Builds utgGetMap from the eight forward pairs on the first accepted id. Without
                // it the lookup below would run against a null field.
                InitializeUnitGroupGet();
                // An id can be a known discipline yet missing from the eight pairs. In that case
                // this lookup fails and control drops to the Common fallback.
                if (utgGetMap.TryGetValue(unitGroupId, out var unitGroup))
                {
                    // Listed disciplines round-trip: the member returned is the one whose forward
                    // entry produced this id.
                    return unitGroup;
                }
            }

            // Common is also a real mapping, so a caller that gets Common back cannot tell
            // DisciplineTypeId.Common apart from an unlisted or non-discipline id.
            return AdaptedUnitGroup.Common; // We want to return common for unrecognized disciplines - APPMOB-24785
        }

        /// <summary>
        /// Forward lookup for parameter data types. AdaptedParameterType.Invalid has its own entry,
        /// so it returns normally rather than throwing. FixtureUnit and Number both return
        /// SpecTypeId.Number, so the mapping is many-to-one: GetForgeTypeId(FixtureUnit) followed
        /// by AsParameterDataType yields Number, not FixtureUnit. Text, URL, Material, YesNo and
        /// similar members map into nested SpecTypeId groups such as SpecTypeId.String and
        /// SpecTypeId.Reference.
        /// </summary>
        public static ForgeTypeId GetForgeTypeId(AdaptedParameterType parameterType)
        {
            // The lookup is by enum key, so the id shared by FixtureUnit and Number causes no
            // conflict in this direction; each key still has exactly one id.
            if (adtForgeTypeIdMap.TryGetValue(parameterType, out var forgeTypeId))
            {
                // Returned for every listed member, Invalid included, so a normal return does not
                // mean the parameter type is a usable one.
                return forgeTypeId;
            }
            // Thrown only for values missing from adtForgeTypeIdMap, with ParamName
            // "parameterType" and the enum's text in the message.
            throw new ArgumentException($"Unrecognized enum value: {parameterType}", nameof(parameterType));
        }

        /// <summary>
        /// Maps a spec id back to AdaptedParameterType and returns Invalid for ids that fail
        /// SpecUtils.IsValidDataType or have no entry. The reverse table leaves out FixtureUnit, so
        /// an accepted SpecTypeId.Number comes back as Number. Example: once the check accepts
        /// them, SpecTypeId.String.Url returns URL and SpecTypeId.PipingMass returns PipeMass.
        /// </summary>
        public static AdaptedParameterType AsParameterDataType(ForgeTypeId parameterTypeId)
        {
            // This table mixes measurable specs with text, integer, yes/no and reference specs,
            // and its gate is SpecUtils.IsValidDataType rather than the IsMeasurableSpec check
            // used for AdaptedUnitType. Ids that fail it return Invalid without building
            // adtGetMap.
            if (SpecUtils.IsValidDataType(parameterTypeId))
            {
                // Fills adtGetMap once, leaving out FixtureUnit. The lookup after it relies on the
                // field being non-null.
                InitializeParameterDataTypeGet();
                // Matches through the default ForgeTypeId comparer against keys taken from the
                // forward values, including the nested SpecTypeId.String, Int, Boolean and
                // Reference ids.
                if (adtGetMap.TryGetValue(parameterTypeId, out var parameterType))
                {
                    // For SpecTypeId.Number this returns Number, because FixtureUnit was never
                    // written into the reverse table. For any other id shared by two members, the
                    // one written last would be returned.
                    return parameterType;
                }
            }

            // Fallback for rejected and unlisted ids. Invalid is also a forward entry with its own
            // id, so this value alone does not say which case occurred.
            return AdaptedParameterType.Invalid;
        }

        /// <summary>
        /// Translates a parameter group in two steps. AdaptedBuiltInParameterGroupConverter.Convert
        /// turns the adapted member into the value ParameterUtils.GetParameterGroupTypeId takes,
        /// and that API call produces the ForgeTypeId. Unlike the other forward overloads, this one
        /// has no table and raises no ArgumentException of its own. What happens for a member that
        /// cannot be mapped depends on the converter and the API call.
        /// </summary>
        public static ForgeTypeId GetForgeTypeId(AdaptedBuiltInParameterGroup groupType)
        {
            // Group types are currently in the same form as ForgeTypeId. No need to maintain a map for now.
            return ParameterUtils.GetParameterGroupTypeId(AdaptedBuiltInParameterGroupConverter.Convert(groupType));
        }

        /// <summary>
        /// Inverse of the overload above, with the steps reversed.
        /// ParameterUtils.GetBuiltInParameterGroup turns the id into a built-in group, and the
        /// other Convert overload maps that to the adapted enum. There is no family check and no
        /// fallback member here, so any failure comes from those two calls rather than as a default
        /// value.
        /// </summary>
        public static AdaptedBuiltInParameterGroup AsBuiltInParameterGroup(ForgeTypeId groupTypeId)
        {
            // Group types are currently in the same form as ForgeTypeId. No need to maintain a map for now.
            return AdaptedBuiltInParameterGroupConverter.Convert(ParameterUtils.GetBuiltInParameterGroup(groupTypeId));
        }

        /// <summary>
        /// Inverts dutForgeTypeIdMap into dutGetMap, keyed by id. It is called from
        /// AsAdaptedDisplayUnitType only after IsUnit accepts the id, so a process that never
        /// converts a unit id back never allocates this table.
        /// </summary>
        private static void InitializeDataUnitGet()
        {
            // Null means the table has not been built yet. Once assigned, the field is never reset
            // or replaced, so every call after the first returns here without work.
            if (dutGetMap == null)
            {
                // The empty dictionary is assigned to the field before the loop fills it, so the
                // field becomes non-null at this point. The caller reads it only after this method
                // returns, by which time the loop has finished.
                dutGetMap = new Dictionary<ForgeTypeId, AdaptedDisplayUnitType>();

                // All mappings frm enum to ForgeTypeId are unique, thus we use reversed mapping as GT map
                foreach (var pair in dutForgeTypeIdMap)
                {
                    // The indexer is used rather than Add, because Add throws ArgumentException on
                    // a repeated key while the indexer overwrites it. DUT_CANDLEPOWER and
                    // DUT_UNDEFINED both hold a default-constructed id; if those ids compare
                    // equal, inversion still succeeds and the member enumerated later owns that
                    // key.
                    dutGetMap[pair.Value] = pair.Key;
                }
            }
        }

        /// <summary>
        /// Inverts utForgeTypeIdMap into autGetMap for AsAdaptedUnitType. Like the other
        /// initializers it is private and is reached only from its reverse method, after the family
        /// check passes.
        /// </summary>
        private static void InitializeUnitGet()
        {
            // Skips the whole build once autGetMap exists. The field is assigned only inside this
            // branch.
            if (autGetMap == null)
            {
                // Forward values become keys and forward keys become values. The dictionary starts
                // at default capacity and grows as pairs are added.
                autGetMap = new Dictionary<ForgeTypeId, AdaptedUnitType>();

                // All mappings frm enum to ForgeTypeId are unique, thus we use reversed mapping as GT map
                foreach (var pair in utForgeTypeIdMap)
                {
                    // Indexer assignment tolerates equal ids: a later pair replaces an earlier one
                    // instead of stopping the build. So a new forward entry that reuses an
                    // existing spec id would change which member AsAdaptedUnitType returns for it.
                    // UT_Undefined's default-constructed id is inverted like any other entry.
                    autGetMap[pair.Value] = pair.Key;
                }
            }
        }

        /// <summary>
        /// Inverts ustForgeTypeIdMap into ustGetMap for AsAdaptedUnitSymbolType. It is reached only
        /// after IsSymbol accepts the id.
        /// </summary>
        private static void InitializeUnitSymbolGet()
        {
            // First-use test. After the build, the method is just this null check and a return.
            if (ustGetMap == null)
            {
                // The new dictionary uses the default ForgeTypeId comparer, the same one the
                // lookup in AsAdaptedUnitSymbolType depends on.
                ustGetMap = new Dictionary<ForgeTypeId, AdaptedUnitSymbolType>();

                // All mappings frm enum to ForgeTypeId are unique, thus we use reversed mapping as GT map
                foreach (var pair in ustForgeTypeIdMap)
                {
                    // Each SymbolTypeId from the forward table becomes a key pointing back to its
                    // member, UST_NONE's default-constructed id included. A repeated id would be
                    // overwritten by the later pair rather than raising an error.
                    ustGetMap[pair.Value] = pair.Key;
                }
            }
        }
        /// <summary>
        /// Inverts the eight discipline pairs into utgGetMap for AsAdaptedUnitGroup. It is reached
        /// only after the discipline list is found to contain the id.
        /// </summary>
        private static void InitializeUnitGroupGet()
        {
            // Built once. Every later call finds utgGetMap set and returns at once.
            if (utgGetMap == null)
            {
                // A fresh dictionary, assigned before it is filled. AsAdaptedUnitGroup reads it
                // only after this method returns.
                utgGetMap = new Dictionary<ForgeTypeId, AdaptedUnitGroup>();

                // All mappings frm enum to ForgeTypeId are unique, thus we use reversed mapping as GT map
                foreach (var pair in utgForgeTypeIdMap)
                {
                    // Example: the pair HVAC to DisciplineTypeId.Hvac becomes the key
                    // DisciplineTypeId.Hvac with the value HVAC. The eight ids come from eight
                    // different DisciplineTypeId properties, and if two ever compared equal the
                    // indexer would overwrite rather than throw.
                    utgGetMap[pair.Value] = pair.Key;
                }
            }
        }

        /// <summary>
        /// Inverts adtForgeTypeIdMap into adtGetMap for AsParameterDataType. One member is left out
        /// so that the id it shares with another member always resolves to that other member.
        /// </summary>
        private static void InitializeParameterDataTypeGet()
        {
            // Null marks the table as not yet built. After the first accepted id the field stays
            // set for good.
            if (adtGetMap == null)
            {
                // Assigned empty before filling. Its single caller reads it only after the loop
                // completes.
                adtGetMap = new Dictionary<ForgeTypeId, AdaptedParameterType>();

                // All mappings frm enum to ForgeTypeId are unique, thus we use reversed mapping as GT map
                foreach (var pair in adtForgeTypeIdMap)
                {
                    // FixtureUnit and Number both map to SpecTypeId.Number. Without this skip,
                    // both would be written to the same key and the result would depend on which
                    // is enumerated later. Skipping FixtureUnit makes the reverse lookup of
                    // SpecTypeId.Number always give Number. As a result, FixtureUnit can be turned
                    // into an id but never comes back from one.
                    if (pair.Key == AdaptedParameterType.FixtureUnit)
                        continue;

                    // Every other pair is inverted by indexer assignment, so any further shared id
                    // would be settled by overwrite rather than by an exception. Invalid's id is
                    // inverted like the rest.
                    adtGetMap[pair.Value] = pair.Key;
                }
            }
        }
   }
}
