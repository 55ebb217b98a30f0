/*
 * Reads and writes electrical parameters of a Revit ConnectorElement: the load classification, the
 * demand factor, the element id in RBS_ALLOCATED_TO_ELEMENT_ID_PARAM, and the apparent load, both
 * overall and per split-circuit position. Each value has a Ps accessor that fetches the built-in
 * parameter. A Has method checks that parameter for null, a getter returns a fallback value when
 * it is missing, and a setter runs through TransactionHelper.Do with the caller's NewTransaction
 * and checks for null before writing. The getters and setters convert units and storage types in
 * opposite directions, so a value written and read back through them matches.
 */
using System;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace Melvemex.Shared.Revit.BL.Extensions.Electrical
{
    public static class ConnectorElementExtension
    {
        /// <summary>
        /// The parameter lookup for load classification is shared here. get_Parameter gives null
        /// when the element lacks the parameter, and both HasElectricalLoadClassification and
        /// LoadClassification rely on that.
        /// </summary>
        private static Parameter PsLoadClassification(this ConnectorElement connectorElement)
        {
            return connectorElement.get_Parameter(BuiltInParameter.RBS_ELEC_LOAD_CLASSIFICATION);
        }

        /// <summary>
        /// Die ConnectorElement enthält einen electrische Lastklassifizierung.
        /// </summary>
        public static bool HasElectricalLoadClassification(this ConnectorElement connectorElement)
        {
            return connectorElement.PsLoadClassification() != null;
        }

        /// <summary>
        /// Wird keine Electrische Lastklassifizierung gefunden, dann wird UndefinedSystemType zurückgegeben.
        /// </summary>
        public static ElectricalSystemType LoadClassification(this ConnectorElement connectorElement)
        {
            var categorie = ElectricalSystemType.UndefinedSystemType;
            var parameter = connectorElement.PsLoadClassification();

            if (parameter != null)
            {
                // The stored integer is cast directly to the enum. An integer with no matching
                // member keeps its numeric value.
                categorie = (ElectricalSystemType)parameter.AsInteger();
            }
            return categorie;

        }

        /// <summary>
        /// Die Parameterwert wird auf dem neue festgelegt.
        /// </summary>
        public static void SetParameterLoadClassification(this ConnectorElement connectorElement, ElectricalSystemType loadClassification, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction t)
        {
            // The parameter is looked up inside the lambda, so the read and the write both happen
            // within whatever TransactionHelper.Do sets up for t. Unlike the getters, this setter
            // has no silent fallback.
            Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do(connectorElement.Document, t, () =>
            {
                var parameter = connectorElement.PsLoadClassification();
                parameter.CheckForNull($"Der Parameter");
                parameter.Set((int)loadClassification);
            });
        }

        public static Parameter PsDemandFactor(this ConnectorElement connectorElement)
        {
            return connectorElement.get_Parameter(BuiltInParameter.RBS_ELEC_DEMAND_FACTOR);
        }

        /// <summary>
        /// Die ConnectorElement enthält einen Bedarfsfaktor.
        /// </summary>
        public static bool HasParaDemandFactor(this ConnectorElement connectorElement)
        {
            return connectorElement.PsDemandFactor() != null;
        }


        /// <summary>
        /// Wird kein Bedarfsfaktor gefunden, dann wird -1 zurückgegeben.
        /// </summary>
        public static int DemandFactor(this ConnectorElement connectorElement)
        {
            // The value -1 marks a missing parameter, keeping it apart from a stored 0.
            var demandFactor = -1;
            var parameter = connectorElement.PsDemandFactor();

            if (parameter != null)
            {
                // The parameter may be stored as a double or an integer. A double is rounded with
                // Math.Round's default to-even rule: 0.75 becomes 1, 2.5 becomes 2 and 1.5 becomes
                // 2. Any fractional part is lost.
                demandFactor = parameter.StorageType == StorageType.Double ? (int)Math.Round(parameter.AsDouble()) : parameter.AsInteger();
            }
            return demandFactor;

        }

        /// <summary>
        /// Die Parameterwert wird auf dem neue festgelegt.
        /// </summary>
        public static void SetParameterDemandFactor(this ConnectorElement connectorElement, int demandFactor, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction t)
        {
            Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do(connectorElement.Document, t, () =>
            {
                var parameter = connectorElement.PsDemandFactor();
                parameter.CheckForNull($"Der Parameter");
                // The overload of Set is chosen to match the storage type. An int 1 is written as
                // 1.0 to a double parameter, and reading it back through DemandFactor gives 1.
                if (parameter.StorageType == StorageType.Double)
                    parameter.Set((double)demandFactor);
                else
                    parameter.Set(demandFactor);
            });
        }

        public static Parameter PsBranchCircuit(this ConnectorElement connectorElement)
        {
            // The branch circuit is read from RBS_ALLOCATED_TO_ELEMENT_ID_PARAM as an element id.
            return connectorElement.get_Parameter(BuiltInParameter.RBS_ALLOCATED_TO_ELEMENT_ID_PARAM);
        }

        /// <summary>
        /// Die ConnectorElement enthält einen Stromkreis.
        /// </summary>
        public static bool HasBranchCircuit(this ConnectorElement connectorElement)
        {
            return connectorElement.PsBranchCircuit() != null;
        }

        /// <summary>
        /// Wird kein Stromkreis gefunden, dann wird null zurückgegeben.
        /// </summary>
        public static ElementId BranchCircuit(this ConnectorElement connectorElement)
        {
            // The fallback is null. A parameter that exists returns whatever AsElementId yields.
            ElementId branchCircuit = null;
            var parameter = connectorElement.PsBranchCircuit();

            if (parameter != null)
            {
                branchCircuit = parameter.AsElementId();
            }
            return branchCircuit;

        }

        /// <summary>
        /// Die Parameterwert wird auf dem neue festgelegt.
        /// </summary>
        public static void SetParameterBranchCircuit(this ConnectorElement connectorElement, ElementId demandFactor, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction t)
        {
            Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do(connectorElement.Document, t, () =>
            {
                var parameter = connectorElement.PsBranchCircuit();
                parameter.CheckForNull($"Der Parameter");
                // The ElementId argument, named demandFactor, is the value written into the
                // branch-circuit parameter.
                parameter.Set(demandFactor);
            });
        }

        public static Parameter PsApparentLoad(this ConnectorElement connectorElement)
        {
            return connectorElement.get_Parameter(BuiltInParameter.RBS_ELEC_APPARENT_LOAD);
        }

        /// <summary>
        /// Die ConnectorElement enthält einen Scheinlast.
        /// </summary>
        public static bool HasApparentLoad(this ConnectorElement connectorElement)
        {
            return connectorElement.PsApparentLoad() != null;
        }

        public static double? ApparentLoad(this ConnectorElement connectorElement)
        {
            double? apparentLoadInM2 = null;
            var parameter = connectorElement.PsApparentLoad();

            if (parameter != null)
            {
                // The raw parameter value is passed through SquareFeetToSquareMeter. The matching
                // setter applies SquareMeterToSquareFeet, so a value written and read back through
                // this pair comes out in the same unit.
                apparentLoadInM2 = Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.SquareFeetToSquareMeter(parameter.AsDouble());
            }
            return apparentLoadInM2;

        }

        /// <summary>
        /// Die Parameterwert wird auf dem neue festgelegt.
        /// </summary>
        public static void SetParameterApparentLoad(this ConnectorElement connectorElement, double apparentLoad, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction t)
        {
            Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do(connectorElement.Document, t, () =>
            {
                var parameter = connectorElement.PsApparentLoad();
                parameter.CheckForNull($"Der Parameter");
                // The inverse conversion of ApparentLoad, so callers pass the value in the unit
                // that ApparentLoad returns.
                parameter.Set(Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.SquareMeterToSquareFeet(apparentLoad));
            });
        }

        #region Parameter: Scheinlast - Index



        /// <summary>
        /// Liefert den Parameter Scheinlast an der angegebenen Position.
        /// </summary>
        public static Parameter PsApparentLoad(this ConnectorElement connectorElement, int splitCircuitPosition)
        {
            // SplitCircuitParameters maps the position to a BuiltInParameter, and which positions
            // are valid is decided there. Only the parameter changes; the null handling matches
            // the unindexed overload.
            var builtInParameter = SplitCircuitParameters.ApparentLoadParameter(splitCircuitPosition);
            return connectorElement.get_Parameter(builtInParameter);
        }

        public static bool HasApparentLoad(this ConnectorElement connectorElement, int splitCircuitPosition)
        {
            return connectorElement.PsApparentLoad(splitCircuitPosition) != null;
        }

        /// <summary>
        /// Liefert die Scheinlast in m².
        /// </summary>
        public static double? ApparentLoad(this ConnectorElement connectorElement, int splitCircuitPosition)
        {
            double? apparentLoadInM2 = null;
            var parameter = connectorElement.PsApparentLoad(splitCircuitPosition);

            if (parameter != null)
            {
                // Same conversion as the unindexed getter, applied to the parameter for this
                // split-circuit position.
                apparentLoadInM2 = Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.SquareFeetToSquareMeter(parameter.AsDouble());
            }
            return apparentLoadInM2;

        }

        /// <summary>
        /// Die Parameterwert wird auf dem neue festgelegt.
        /// </summary>
        public static void SetParameterApparentLoad(this ConnectorElement connectorElement, int splitCircuitPosition, double apparentLoad, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction t)
        {
            Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do(connectorElement.Document, t, () =>
            {
                var parameter = connectorElement.PsApparentLoad(splitCircuitPosition);
                parameter.CheckForNull($"Der Parameter");
                // The position is resolved again inside the transaction, and the value uses the
                // same square-meter-to-square-feet conversion as the unindexed setter.
                parameter.Set(Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.SquareMeterToSquareFeet(apparentLoad));
            });
        }

        #endregion
    }
}
