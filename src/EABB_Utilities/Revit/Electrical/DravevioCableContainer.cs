/*
 * Wraps one cable-container family instance that sits next to a panel, and reads and writes its
 * schedule parameters. Each constructor checks its inputs, stores the cover class and element
 * number, and works out Distance once. In the side-mounted case it uses the panel, the container,
 * a position and the type's depth and width; otherwise it measures between the floor-mounted
 * locations of both instances. The getters read a parameter from the instance on every call and
 * fall back to 0 or an empty string when it is missing. Each write method finds one parameter and
 * sets it in its own transaction through TransactionStarter.Wrap, and all of them share one
 * duplicate-instance warning filter.
 */
using System;
using Autodesk.Revit.DB;
using EABB_Utilities.Revit.FailurePreprocessors;
using EABB_Utilities.Extensions;
using EABB_Utilities.Revit.Utility;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.Shared.Extensions;
using Autodesk.Revit.DB.Electrical;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using EABB_Utilities.Revit.Parameters;
using EABB_Utilities.Revit.Extensions;

namespace EABB_Utilities.Revit.Electrical
{
    public partial class DravevioCableContainer : DravevioSwitchgear
    {
        /// <summary>
        /// Stays null until the first write, then serves every transaction this object opens.
        /// </summary>
        private FailurePreprocessorIgnoreWarningDuplicateInstances _failurePreprocessorIgnoreWarningDuplicateInstances;

        /// <summary>
        /// The position for the side-mounted case comes from the instance's own PositionCondition
        /// parameter. That works here because the base constructor has already set FamilyInstance.
        /// </summary>
        public DravevioCableContainer(FamilyInstance dravevioCableContainer, CoverFamilySymbolInfo coverFamilySymbol, Panel panel, 
            double elementNumber, Melvemex.SwitchRangeConfigurator.Shared.Enums.CoverClassType coverClass, double distance) 
            : base(dravevioCableContainer, coverFamilySymbol)
        {
            if(panel == null)
                throw new ArgumentNullException(nameof(panel));
            // Element number must be strictly positive, so 0 or -1 throws. The distance argument
            // is not checked.
            if(elementNumber  <= 0.0)
                throw new ArgumentOutOfRangeException(nameof(elementNumber));
            CoverClass = coverClass;
            ElementNumber = elementNumber;
            // The private CoverFamilySymbol is built from the instance's own type, while the
            // coverFamilySymbol argument only goes to the base constructor.
            CoverFamilySymbol = new FamilyTypeInfo(dravevioCableContainer.Symbol);


            // A second wrapper of the same type, used only to supply depth and width to the
            // side-mounted calculation.
            FamilyTypeInfo typeInfo = new FamilyTypeInfo(dravevioCableContainer.Symbol);
            if (FamilyInstanceExtensions.IsSideMounted(panel.FamilyInstance, dravevioCableContainer))
            {
                // The cast turns the int from PositionCondition into Positions. When the parameter
                // is missing or 0, that value is 8. The fixed grey colour with R, G and B of 80 is
                // passed on unchanged.
                Distance = FamilyInstanceExtensions.TryGetCableContainerDistance(panel, dravevioCableContainer, (Positions)this.PositionCondition, new System.Windows.Media.Color { R = 80, G = 80, B = 80 },
                    typeInfo.GetDepth(), typeInfo.GetWidth());
            }
            else
            {
                // Both locations are resolved as floor-mounted. The distance argument is used only
                // in this branch, together with elementNumber.
                Distance = FamilyInstanceExtensions.TryGetDistanceBetweenFamilyInstances(MountingLocation.FloorMounted.TryGetFamilyInstanceMountingLocation(panel.FamilyInstance),
                 MountingLocation.FloorMounted.TryGetFamilyInstanceMountingLocation(dravevioCableContainer), elementNumber, distance);
            }
        }

        /// <summary>
        /// Same as the first constructor, except that the side-mounted calculation uses the given
        /// alternativePosition and does not read PositionCondition from the instance.
        /// </summary>
        public DravevioCableContainer(
          FamilyInstance dravevioCableContainer, 
          CoverFamilySymbolInfo coverFamilySymbol, 
          Panel panel, 
          double elementNumber, 
          CoverClassType coverClass, 
          double distance, 
          Positions alternativePosition)
          : base(dravevioCableContainer, coverFamilySymbol)
        {
            if (panel == null)
                throw new ArgumentNullException(nameof(panel));
            if (elementNumber <= 0.0)
                throw new ArgumentOutOfRangeException(nameof(elementNumber));
            CoverFamilySymbol = new FamilyTypeInfo(dravevioCableContainer.Symbol);
            ElementNumber = elementNumber;
            CoverClass = coverClass;

            FamilyTypeInfo typeInfo = new FamilyTypeInfo(dravevioCableContainer.Symbol);

            if (FamilyInstanceExtensions.IsSideMounted(panel.FamilyInstance, dravevioCableContainer))
            {
                Distance = FamilyInstanceExtensions.TryGetCableContainerDistance(panel, dravevioCableContainer, alternativePosition, new System.Windows.Media.Color { R = 80, G = 80, B = 80 },
                    typeInfo.GetDepth(), typeInfo.GetWidth());
            }
            else
            {
                Distance = FamilyInstanceExtensions.TryGetDistanceBetweenFamilyInstances(MountingLocation.FloorMounted.TryGetFamilyInstanceMountingLocation(panel.FamilyInstance),
                 MountingLocation.FloorMounted.TryGetFamilyInstanceMountingLocation(dravevioCableContainer), elementNumber, distance);
            }
        }

        public int Annotation
        {
            // Returns 0 when the instance has no annotation parameter, so a stored 0 and a missing
            // parameter look the same.
            get => GetAnnotationParameter(FamilyInstance)?.AsInteger() ?? 0;
        }

        public int Annotation2
        {
            get => GetAnnotation2Parameter(FamilyInstance)?.AsInteger() ?? 0;
        }

        public Melvemex.SwitchRangeConfigurator.Shared.Enums.CoverClassType CoverClass { get; }

        private FamilyTypeInfo CoverFamilySymbol { get; }

        public double Distance { get; }

        public double ElementNumber { get; }

        /// <summary>
        /// Built on first use with exactly one failure id, duplicate instances, so the transactions
        /// here suppress that warning and no other.
        /// </summary>
        private FailurePreprocessorIgnoreWarningDuplicateInstances FailurePreprocessorIgnoreWarningDuplicateInstances
        {
            get
            {
                if (_failurePreprocessorIgnoreWarningDuplicateInstances == null)
                {
                    _failurePreprocessorIgnoreWarningDuplicateInstances = new FailurePreprocessorIgnoreWarningDuplicateInstances(new FailureDefinitionId[] { BuiltInFailures.OverlapFailures.DuplicateInstances });
                }
                return _failurePreprocessorIgnoreWarningDuplicateInstances;
            }
        }

        /// <summary>
        /// Callers can check this before CalculateAutomaticFunction, which quietly does nothing
        /// when the parameter is missing.
        /// </summary>
        public bool HasAnnotationParameter => GetAnnotationParameter(FamilyInstance) != null;

        /// <summary>
        /// The long code must match exactly, with ordinal and case-sensitive comparison. If it does
        /// not, the cover family check on the instance's own type decides.
        /// </summary>
        public override bool IsValid => FamilyInstance.TryGetComponentLongCode().Equals("ASCA.GA-E", StringComparison.Ordinal) || CoverFamilySymbol.IsFusedSwitchDisconnectorWithProtection();

        public int PositionCondition
        {
            get
            {
                int positionCondition = GetPositionConditionParameter(FamilyInstance)?.AsInteger() ?? 0;
                // A missing parameter gives 0 through the null fallback, and 0 is treated as
                // unset, so this getter never returns 0. For example, no parameter gives 8, and a
                // stored 3 gives 3.
                if (positionCondition == 0)
                    positionCondition = 8;
                return positionCondition;
            }
        }

        public double Power
        {
            // The stored value is multiplied by 0.09290304, and
            // NewCalculateAutomaticFunctionPAnzInserierung divides by the same factor. Writing 10
            // therefore stores about 107.64, and reading it back gives 10 again.
            get => (GetPowerParameter(FamilyInstance)?.AsDouble() ?? 0.0) * 0.09290304;
        }

        public string MiriNorFunctionCode
        {
            get => GetMiriNorFunctionCodeParameter(FamilyInstance)?.AsString() ?? string.Empty;
        }

        public override bool Equals(DravevioSwitchgear other)
        {
            bool result;
            try
            {
                // Any other DravevioSwitchgear subtype becomes null here, and the comparison then
                // rests on base.Equals.
                DravevioCableContainer dravevioCableContainer = other as DravevioCableContainer;
                result = base.Equals(dravevioCableContainer);
                if (result)
                {
                    // Distances count as equal within 0.01. For example, 1.005 and 1.012 differ by
                    // 0.007 and still match.
                    result &= (Math.Abs(Distance - dravevioCableContainer.Distance) < 0.01);
                    // The two family names must match exactly, since string == compares ordinally.
                    result &= CoverFamilySymbol.GetFamilyName() == dravevioCableContainer.CoverFamilySymbol.GetFamilyName();
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown during the comparison has its message stored under the
                // error key, is logged for the electrical symbols module, and turns the result
                // into false.
                ex.Data.Add(RevitElementParameterNames.ErrorMessage, ex.Message);
                ExceptionManager.LogException(ExceptionManager.Modules.Electrical_Symbols, ex);
                result = false;
            }
            return result;
        }

        public void CalculateAutomaticFunction(int functionShortKey)
        {
            // The key must be a defined value of Functions. Otherwise the method throws before any
            // parameter lookup or transaction.
            if (!Enum.IsDefined(typeof(Functions), functionShortKey))
                throw new ArgumentOutOfRangeException(nameof(functionShortKey));

            string transactionName = "Calculate Cable Cabinet annotation";
            Parameter valueParameter = GetAnnotationParameter(FamilyInstance);
            // A missing annotation parameter ends the call without opening a transaction.
            if (valueParameter == null)
                return;
            TransactionStarter.Wrap(FamilyInstance.Document, transactionName, FailurePreprocessorIgnoreWarningDuplicateInstances, delegate
            {
                valueParameter.Set(functionShortKey);
            }, null, null);
        }

        /// <summary>
        /// Same check and transaction name as CalculateAutomaticFunction, but it writes the
        /// Annotation2 parameter.
        /// </summary>
        public void CalculateAutomaticFunction2(int functionShortKey)
        {
            if (!Enum.IsDefined(typeof(Functions), functionShortKey))
                throw new ArgumentOutOfRangeException(nameof(functionShortKey));

            string transactionName = "Calculate Cable Cabinet annotation";
            Parameter valueParameter = GetAnnotation2Parameter(FamilyInstance);
            TransactionStarter.Wrap(FamilyInstance.Document, transactionName, FailurePreprocessorIgnoreWarningDuplicateInstances, delegate
            {
                valueParameter.Set(functionShortKey);
            }, null, null);
        }

        /// <summary>
        /// The depth goes through UnitConverter.ConvertToInternalUnits before being stored, so
        /// callers pass it in the converter's external unit.
        /// </summary>
        public void CalculateAutomaticFunctionDepth(double depth)
        {
            string transactionName = "Calculate Cable Cabinet Function Depth";
            Parameter doubleValueParameter = GetFunctionDepthParameter(FamilyInstance);
            TransactionStarter.Wrap(FamilyInstance.Document, transactionName, FailurePreprocessorIgnoreWarningDuplicateInstances, delegate
            {
                doubleValueParameter.Set(UnitConverter.ConvertToInternalUnits(depth));
            }, null, null);
        }

        /// <summary>
        /// Width is converted to internal units the same way as depth and written in its own
        /// transaction.
        /// </summary>
        public void CalculateAutomaticFunctionWidth(double width)
        {
            string transactionName = "Calculate Cable Cabinet Function Depth";
            Parameter doubleValueParameter = GetFunctionWidthParameter(FamilyInstance);
            TransactionStarter.Wrap(FamilyInstance.Document, transactionName, FailurePreprocessorIgnoreWarningDuplicateInstances, delegate
            {
                doubleValueParameter.Set(UnitConverter.ConvertToInternalUnits(width));
            }, null, null);
        }

        /// <summary>
        /// Writes the function distance after converting it to internal units. This does not change
        /// the Distance property, which is fixed when the object is built.
        /// </summary>
        public void CalculateAutomaticFunctionDistance(double distance)
        {
            string transactionName = "Calculate Cable Cabinet Function Distance";
            Parameter doubleValueParameter = GetFunctionDistanceParameter(FamilyInstance);
            TransactionStarter.Wrap(FamilyInstance.Document, transactionName, FailurePreprocessorIgnoreWarningDuplicateInstances, delegate
            {
                doubleValueParameter.Set(UnitConverter.ConvertToInternalUnits(distance));
            }, null, null);
        }

        /// <summary>
        /// The element number also goes through ConvertToInternalUnits before it is stored. The
        /// ElementNumber property keeps the value given to the constructor.
        /// </summary>
        public void CalculateAutomaticFunctionElementNumber(double elementNumber)
        {
            string transactionName = "Calculate Cable Cabinet Function Depth";
            Parameter elementNumberParameter = GetElementNumberParameter(FamilyInstance);
            TransactionStarter.Wrap(FamilyInstance.Document, transactionName, FailurePreprocessorIgnoreWarningDuplicateInstances, delegate
            {
                elementNumberParameter.Set(UnitConverter.ConvertToInternalUnits(elementNumber));
            }, null, null);
        }

        /// <summary>
        /// The value must be a defined Functions value. A missing or read-only parameter ends the
        /// call quietly with no transaction.
        /// </summary>
        public void NewCalculateAutomaticFunctionSchedulesAnzInserierung(int sideMounted)
        {
            if (!Enum.IsDefined(typeof(Functions), sideMounted))
                throw new ArgumentOutOfRangeException(nameof(sideMounted));

            Parameter electroScheduleSide = GetSideMountedParameter(FamilyInstance);
            if (electroScheduleSide == null || electroScheduleSide.IsReadOnly)
                return;

            string transactionName = "Calculate Cable Cabinet electroScheduleSide";
            TransactionStarter.Wrap(FamilyInstance.Document, transactionName, FailurePreprocessorIgnoreWarningDuplicateInstances, delegate
            {
                electroScheduleSide.Set(sideMounted);
            }, null, null);
        }

        public void NewCalculateAutomaticFunctionPAnzInserierung(double p)
        {
            string transactionName = "Calculate Cable Cabinet electroSchedulePA";
            Parameter electroSchedulePA = GetPowerParameter(FamilyInstance);
            if (electroSchedulePA == null || electroSchedulePA.IsReadOnly)
                return;

            // Divides before the transaction, the reverse of the Power getter. For example, 10
            // becomes about 107.64 in the parameter.
            p = p / 0.09290304;
            TransactionStarter.Wrap(FamilyInstance.Document, transactionName, FailurePreprocessorIgnoreWarningDuplicateInstances, delegate
            {
                electroSchedulePA.Set(p);
            }, null, null);
        }

        /// <summary>
        /// Uses the same check and quiet return as the side-mounted writer, but targets the
        /// mounting-height parameter.
        /// </summary>
        public void NewCalculateAutomaticFunctionSchedulesSeitenmontageMontagehoehe(int seitenmontageMontagehoehe)
        {
            if (!Enum.IsDefined(typeof(Functions), seitenmontageMontagehoehe))
                throw new ArgumentOutOfRangeException(nameof(seitenmontageMontagehoehe));

            Parameter electroScheduleSide = GetMountingHeightParameter(FamilyInstance);
            if (electroScheduleSide == null || electroScheduleSide.IsReadOnly)
                return;

            string transactionName = "Calculate Cable Cabinet electroScheduleSide_2";
            TransactionStarter.Wrap(FamilyInstance.Document, transactionName, FailurePreprocessorIgnoreWarningDuplicateInstances, delegate
            {
                electroScheduleSide.Set(seitenmontageMontagehoehe);
            }, null, null);
        }


        public void NewCalculateAutomaticFunctionSchedulesMiriNorCode(string miriNorCode)
        {
            // Null, empty or whitespace-only codes all throw ArgumentNullException, so a blank
            // code is never written.
            if (string.IsNullOrWhiteSpace(miriNorCode))
                throw new ArgumentNullException(nameof(miriNorCode));

            string transactionName = "Calculate Cable Cabinet miriNorFunctionCode";
            Parameter miriNorFunctionCode = GetMiriNorFunctionCodeParameter(FamilyInstance);
            // Only a missing parameter stops the call here; read-only is not checked before Set.
            if (miriNorFunctionCode == null)
                return;
            TransactionStarter.Wrap(FamilyInstance.Document, transactionName, FailurePreprocessorIgnoreWarningDuplicateInstances, delegate
            {
                miriNorFunctionCode.Set(miriNorCode);
            }, null, null);
        }

        /// <summary>
        /// The value must be a defined Functions value. A missing or read-only info-shown parameter
        /// makes the call return without a transaction.
        /// </summary>
        public void NewCalculateAutomaticFunctionSchedulesISummeOutgoingFeedsH(int infoShown)
        {
            if (!Enum.IsDefined(typeof(Functions), infoShown))
                throw new ArgumentOutOfRangeException(nameof(infoShown));

            Parameter infoShownParameter = GetInfoShownParameter(FamilyInstance);
            if (infoShownParameter == null || infoShownParameter.IsReadOnly)
                return;

            string transactionName = "Calculate Cable Cabinet infoShownParameter";
            TransactionStarter.Wrap(FamilyInstance.Document, transactionName, FailurePreprocessorIgnoreWarningDuplicateInstances, delegate
            {
                infoShownParameter.Set(infoShown);
            }, null, null);
        }

        /// <summary>
        /// Each lookup helper takes the instance explicitly. Callers that check the result treat
        /// null as a missing parameter.
        /// </summary>
        private Parameter GetAnnotationParameter(FamilyInstance a)
        {
            return a.GetFunctionCircuitParameter(FunctionCircuitScheduleParameters.Annotation);
        }

        private Parameter GetAnnotation2Parameter(FamilyInstance a)
        {
            return a.GetFunctionCircuitParameter(FunctionCircuitScheduleParameters.Annotation2);
        }

        private Parameter GetFunctionDepthParameter(FamilyInstance a)
        {
            return a.GetFunctionCircuitParameter(FunctionCircuitScheduleParameters.FunctionDepth);
        }

        private Parameter GetFunctionWidthParameter(FamilyInstance a)
        {
            return a.GetFunctionCircuitParameter(FunctionCircuitScheduleParameters.FunctionWidth);
        }

        private Parameter GetFunctionDistanceParameter(FamilyInstance a)
        {
            return a.GetFunctionCircuitParameter(FunctionCircuitScheduleParameters.FunctionDistance);
        }

        private Parameter GetElementNumberParameter(FamilyInstance a)
        {
            return a.GetFunctionCircuitParameter(FunctionCircuitScheduleParameters.ElementNumber);
        }

        private Parameter GetSideMountedParameter(FamilyInstance a)
        {
            return a.GetFunctionCircuitParameter(FunctionCircuitScheduleParameters.SideMounted);
        }

        private Parameter GetPowerParameter(FamilyInstance a)
        {
            // Power and MiriNorFunctionCode are found by shared-parameter GUID. The other values
            // are looked up through the function-circuit schedule lookup.
            return a.GetParameter(RevitElementParameterNames.Power.Guid);
        }

        private Parameter GetMountingHeightParameter(FamilyInstance a)
        {
            return a.GetFunctionCircuitParameter(FunctionCircuitScheduleParameters.MountingHeight);
        }

        private Parameter GetMiriNorFunctionCodeParameter(Autodesk.Revit.DB.FamilyInstance a)
        {
            return a.GetParameter(RevitElementParameterNames.MiriNorFunctionCode.Guid);
        }

        private Parameter GetInfoShownParameter(FamilyInstance a)
        {
            return a.GetFunctionCircuitParameter(FunctionCircuitScheduleParameters.InfoShown);
        }
    }
}
