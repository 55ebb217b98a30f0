namespace DorriZo.Handlers
{
    using Autodesk.Revit.DB;
    using Melvemex.EL.InterfaceLayer;
    using Melvemex.MiriNor.EL.BL.ModelSystem;
    using Melvemex.MiriNor.Shared.Revit.BL.General;
    using Melvemex.MiriNor.Shared.Revit.BL.Platform;

    /// <summary>
    /// Provides methods to query more specific a elements properties
    /// </summary>
    public static class ElementPropertyHandler
    {
        #region Family Instances

        #region NET

        /// <summary>
        /// Gets the net area parameter
        /// </summary>
        /// <param name="fi">The FamilyInstance</param>
        /// <returns>The net area parameter</returns>
        public static Parameter GetNetarea(this FamilyInstance fi)
        {
            // The id is a built-in parameter cast from a raw integer; get_Parameter returns null
            // when the instance does not carry it, which the Has and InSquareMeter helpers rely
            // on.
            return fi.get_Parameter((BuiltInParameter)(-1140004));
        }

        /// <summary>
        /// Identifies whether this element has the defined parameters
        /// </summary>
        /// <param name="fi">The element</param>
        /// <returns>bool val</returns>
        public static bool HasNetArea(this FamilyInstance fi)
        {
            return fi.GetNetarea() != null;
        }

        /// <summary>
        /// Gets the value of the net area parameters
        /// </summary>
        /// <param name="fi">The FamilyInstance</param>
        /// <returns>The value of the net area parameters as square meters.</returns>
        public static double GetNetAreaInSquareMeter(this FamilyInstance fi)
        {
            // A missing parameter yields 0 rather than an error, so callers cannot tell "no
            // parameter" from "zero area" without HasNetArea.
            double val = 0d;
            Parameter param = fi.GetNetarea();
            if (param != null)
            {
                // The stored value is taken as square feet (the internal unit) and converted here;
                // the plain GetNetarea parameter is left unconverted.
                val = Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.SquareFeetToSquareMeter(param.AsDouble());
            }
            return val;
        }

        /// <summary>
        /// Gets the net area parameter - phase
        /// </summary>
        /// <param name="fi">The FamilyInstance</param>
        /// <param name="ePhase">EPhase</param>
        /// <returns>The net area parameter</returns>
        public static Parameter GetNetarea(this FamilyInstance fi, EPhases ePhase)
        {
            // The phase decides which built-in parameter is read; the mapping lives in
            // PhaseListMapper, so an unmapped phase fails or misreads there, not here.
            BuiltInParameter paraID = PhaseListMapper.Instance.GetNetAreaPhaseID(ePhase);
            return fi.get_Parameter(paraID);
        }

        /// <summary>
        /// Identifies whether this element has the defined parameters
        /// </summary>
        /// <param name="fi">The element</param>
        /// <param name="ePhase">EPhase</param>
        /// <returns>bool val</returns>
        public static bool HasNetArea(this FamilyInstance fi, EPhases ePhase)
        {
            return fi.GetNetarea(ePhase) != null;
        }

        /// <summary>
        /// Gets the value of the net area parameters - by phase
        /// </summary>
        /// <param name="fi">The FamilyInstance</param>
        /// <param name="ePhase">EPhase</param>
        /// <returns>The value of the net area parameters as square meters.</returns>
        public static double GetNetAreaInSquareMeter(this FamilyInstance fi, EPhases ePhase)
        {
            // Same rule as the phase-less version: no parameter for this phase gives 0.
            double val = 0d;
            Parameter param = fi.GetNetarea(ePhase);
            if (param != null)
            {
                val = Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.SquareFeetToSquareMeter(param.AsDouble());
            }
            return val;
        }

        #endregion NET

        #region GROSS

        /// <summary>
        /// Gets the grossarea parameter
        /// </summary>
        /// <param name="fi">The FamilyInstance</param>
        /// <returns>The grossarea parameter</returns>
        public static Parameter GetGrossarea(this FamilyInstance fi)
        {
            // Raw built-in id for gross area; like net area, null when absent.
            return fi.get_Parameter((BuiltInParameter)(-1140010));
        }

        /// <summary>
        /// Identifies whether this element has the defined parameters
        /// </summary>
        /// <param name="fi">The element</param>
        /// <returns>bool val</returns>
        public static bool HasGrossArea(this FamilyInstance fi)
        {
            return fi.GetGrossarea() != null;
        }

        /// <summary>
        /// Gets the value of the gross area parameters
        /// </summary>
        /// <param name="fi">The FamilyInstance</param>
        /// <returns>The value of the gross area parameters as square meters.</returns>
        public static double GetGrossAreaInSquareMeter(this FamilyInstance fi)
        {
            // Returns 0 when the instance has no gross area parameter.
            double val = 0d;
            Parameter param = fi.GetGrossarea();
            if (param != null)
            {
                val = Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.SquareFeetToSquareMeter(param.AsDouble());
            }
            return val;
        }

        /// <summary>
        /// Gets the grossarea parameter - phase
        /// </summary>
        /// <param name="fi">The FamilyInstance</param>
        /// <param name="ePhase">EPhase</param>
        /// <returns>The grossarea parameter</returns>
        public static Parameter GetGrossarea(this FamilyInstance fi, EPhases ePhase)
        {
            // Gross area per phase is resolved through the same mapper as net area.
            BuiltInParameter paraID = PhaseListMapper.Instance.GetGrossAreaPhaseID(ePhase);
            return fi.get_Parameter(paraID);
        }

        /// <summary>
        /// Identifies whether this element has the defined parameters
        /// </summary>
        /// <param name="fi">The element</param>
        /// <param name="ePhase">EPhase</param>
        /// <returns>bool val</returns>
        public static bool HasGrossArea(this FamilyInstance fi, EPhases ePhase)
        {
            return fi.GetGrossarea(ePhase) != null;
        }

        /// <summary>
        /// Gets the value of the gross area parameters - phase
        /// </summary>
        /// <param name="fi">The FamilyInstance</param>
        /// <param name="ePhase">EPhase</param>
        /// <returns>The value of the gross area parameters as square meters.</returns>
        public static double GetGrossAreaInSquareMeter(this FamilyInstance fi, EPhases ePhase)
        {
            // No gross area parameter for the phase gives 0.
            double val = 0d;
            Parameter param = fi.GetGrossarea(ePhase);
            if (param != null)
            {
                val = Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.SquareFeetToSquareMeter(param.AsDouble());
            }
            return val;
        }

        #endregion GROSS

        #region AREA

        /// <summary>
        /// Gets the area parameter
        /// </summary>
        /// <param name="fi">The FamilyInstance</param>
        /// <returns>The area parameter</returns>
        public static Parameter GetAreaParameter(this FamilyInstance fi)
        {
            // Raw built-in id for the plain area parameter, read unconverted by GetAreaVal and
            // written by SetAreaVal.
            return fi.get_Parameter((BuiltInParameter)(-1140151));
        }

        /// <summary>
        /// Identifies whether this element has the defined parameters
        /// </summary>
        /// <param name="fi">The element</param>
        /// <returns>bool val</returns>
        public static bool HasAreaParameter(this FamilyInstance fi)
        {
            return fi.GetAreaParameter() != null;
        }

        #endregion

        #endregion Family Instances

        #region AREA VALUE

        /// <summary>
        /// Gets the area parameter
        /// </summary>
        /// <param name="element">The element</param>
        /// <returns>The area parameter or null if none found</returns>
        public static double? GetAreaVal(this FamilyInstance element)
        {
            // Null, not 0, signals a missing parameter here, unlike the square meter getters.
            double? result = null;
            Parameter param = element.GetAreaParameter();
            if (param != null)
            {
                // Returned as stored, with no square meter conversion.
                result = param.AsDouble();
            }
            return result;
        }

        /// <summary>
        /// Sets the value of the area
        /// </summary>
        /// <param name="element">The FamilyInstance</param>
        /// <param name="area">a area in square meter</param>
        /// <param name="tActiveTransaction">The active transaction</param>
        internal static void SetAreaVal(this FamilyInstance element, double area, NewTransaction tActiveTransaction)
        {
            // The write runs through TransactionHelper so it works inside an existing transaction
            // or opens one.
            Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do(element.Document, tActiveTransaction, () =>
            {
                Parameter param = element.GetAreaParameter();
                // Throws with a message when the instance has no area parameter, so nothing is
                // written.
                Guard.Instance.NotNull(param, Messages.Instance.Get(217660));
                // The value is converted from square meters to the internal square feet unit.
                param.Set(Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.SquareMeterToSquareFeet(area));
            });
        }

        #endregion AREA VALUE
    }
}
