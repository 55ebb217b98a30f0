/*
 * Extension methods on Revit's FamilyManager for a family document. They find family parameters by
 * shared GUID, built-in id or name, read and write values on the current family type, add and
 * associate parameters, and create or iterate family types. Each writing method takes a Document
 * and a NewTransaction and runs its change through document.Do. The typed setters also call
 * InitializeCurrentType first. Reads and writes act on familyManager.CurrentType, so whichever
 * type CreateType or ForEachType last selected decides which values are touched.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using System;
using System.Linq;

namespace DravevioSwitch.BL.Revit.General
{
    public static class FamilyManagerExtensions
    {
        /// <summary>
        /// Looks up the family parameter by the shared parameter's GUID only, so a same-named
        /// non-shared parameter is never returned; null when the family lacks it.
        /// </summary>
        public static FamilyParameter GetParameter(this FamilyManager familyManager, SharedParameter sharedParameter)
        {
            var parameter = familyManager.get_Parameter(sharedParameter.Guid);
            return parameter;
        }

        /// <summary>
        /// Resolves a ParameterIdentification by checking built-in first, then shared, then
        /// by-name, using the first flag that is set; if none is set, or the lookup finds nothing,
        /// the result is null.
        /// </summary>
        public static FamilyParameter GetParameter(this FamilyManager familyManager, ParameterIdentification parameter)
        {
            FamilyParameter familyParameter = null;

            if (parameter.IsBuiltIn) { familyParameter = familyManager.get_Parameter(parameter.BuiltInParameter); }
            else if (parameter.IsShared) { familyParameter = familyManager.GetParameter(parameter.SharedParameter); }
            else if (parameter.IsByName) { familyParameter = familyManager.get_Parameter(parameter.Name); }

            return familyParameter;
        }

        /// <summary>
        /// True only when the family already has a parameter with this GUID; used for checks before
        /// any parameter is added.
        /// </summary>
        public static bool HasParameter(this FamilyManager familyManager, Guid guid)
        {
            var familyParameter = familyManager.get_Parameter(guid);
            return familyParameter != null;
        }

        /// <summary>
        /// Succeeds if either of the two shared code parameters is present; the second lookup is
        /// skipped when the first already matched.
        /// </summary>
        public static bool HasPowerOrLightFixtureCode(this FamilyManager familyManager)
        {
            var result = familyManager.HasParameter(SharedParameterList.POWERCODE.Guid)
                      || familyManager.HasParameter(SharedParameterList.LIGHTFIXTURECODE.Guid);

            return result;
        }

        /// <summary>
        /// The U, V and W rotation parameters are shared parameters found by GUID. Their getters
        /// return null when the family does not define them, and each Has method is just that null
        /// test.
        /// </summary>
        public static FamilyParameter GetRotationUAxisParameter(this FamilyManager familyManager)
        {
            return familyManager.GetParameter(SharedParameterList.ROTATION_UAXIS_TYPE_DEFAULT);
        }

        public static bool HasRotationUAxisParameter(this FamilyManager familyManager)
        {
            var result = familyManager.GetRotationUAxisParameter() != null;
            return result;
        }

        /// <summary>
        /// The lookup happens inside the transaction, after InitializeCurrentType. A missing
        /// parameter or one that does not store a double fails the guard, so nothing is written.
        /// The value is stored as given, with no unit conversion, unlike SetOffsetZ and
        /// SetHolderAngle.
        /// </summary>
        public static void SetRotationUAxis(this FamilyManager familyManager, double value, Document document, NewTransaction newTransaction)
        {
            document.InitializeCurrentType(newTransaction);//Types auslesen müssen neu initialisiert werden

            document.Do(newTransaction, () =>
            {
                var familyParameter = familyManager.GetRotationUAxisParameter();
                Validation.Guard.NotNull(familyParameter, Localization.Texts.Get(83280));
                Validation.Guard.True(familyParameter.StorageType == StorageType.Double);

                familyManager.Set(familyParameter, value);
            });
        }

        public static FamilyParameter GetRotationVAxisParameter(this FamilyManager familyManager)
        {
            return familyManager.GetParameter(SharedParameterList.ROTATION_VAXIS_TYPE_DEFAULT);
        }

        public static bool HasRotationVAxisParameter(this FamilyManager familyManager)
        {
            var result = familyManager.GetRotationVAxisParameter() != null;
            return result;
        }

        /// <summary>
        /// Same sequence as SetRotationUAxis but for the V-axis parameter: refresh the current
        /// type, then inside the transaction guard existence and double storage, then write the raw
        /// value.
        /// </summary>
        public static void SetRotationVAxis(this FamilyManager familyManager, double value, Document document, NewTransaction newTransaction)
        {
            document.InitializeCurrentType(newTransaction);//Types auslesen müssen neu initialisiert werden

            document.Do(newTransaction, () =>
            {
                var familyParameter = familyManager.GetRotationVAxisParameter();
                Validation.Guard.NotNull(familyParameter, Localization.Texts.Get(83326));
                Validation.Guard.True(familyParameter.StorageType == StorageType.Double);

                familyManager.Set(familyParameter, value);
            });
        }

        public static FamilyParameter GetRotationWAxisParameter(this FamilyManager familyManager)
        {
            return familyManager.GetParameter(SharedParameterList.ROTATION_WAXIS_TYPE_DEFAULT);
        }

        public static bool HasRotationWAxisParameter(this FamilyManager familyManager)
        {
            var result = familyManager.GetRotationWAxisParameter() != null;
            return result;
        }

        /// <summary>
        /// Same sequence as the other rotation setters, for the W-axis parameter; the value is
        /// written unconverted to the current type.
        /// </summary>
        public static void SetRotationWAxis(this FamilyManager familyManager, double value, Document document, NewTransaction newTransaction)
        {
            document.InitializeCurrentType(newTransaction);//Types auslesen müssen neu initialisiert werden

            document.Do(newTransaction, () =>
            {
                var familyParameter = familyManager.GetRotationWAxisParameter();
                Validation.Guard.NotNull(familyParameter, Localization.Texts.Get(83372));
                Validation.Guard.True(familyParameter.StorageType == StorageType.Double);

                familyManager.Set(familyParameter, value);
            });
        }

        /// <summary>
        /// Unlike the rotation parameters, the Z offset is the built-in TRANSFORM_OFFSET_Z
        /// parameter, looked up by its BuiltInParameter id.
        /// </summary>
        public static FamilyParameter GetOffsetZParameter(this FamilyManager familyManager)
        {
            return familyManager.get_Parameter(BuiltInParameter.TRANSFORM_OFFSET_Z);
        }

        public static bool HasOffsetZParameter(this FamilyManager familyManager)
        {
            var result = familyManager.GetOffsetZParameter() != null;
            return result;
        }

        /// <summary>
        /// Returns null in two cases: the family has no Z offset parameter, or the current type
        /// holds no value for it (AsDouble yields null). Otherwise the stored feet value is passed
        /// through FeetToMm, the counterpart of the MmToFeet used by SetOffsetZ.
        /// </summary>
        public static double? GetOffsetZ(this FamilyManager familyManager)
        {
            double? result = null;
            var familyParameter = familyManager.GetOffsetZParameter();
            if (familyParameter != null)
            {
                Validation.Guard.True(familyParameter.StorageType == StorageType.Double);
                result = familyManager.CurrentType.AsDouble(familyParameter);
                if (result != null)
                {
                    result = result.Value.FeetToMm();
                }
            }

            return result;
        }

        /// <summary>
        /// Takes the value in the unit GetOffsetZ returns and converts it with MmToFeet before
        /// writing. A round trip through SetOffsetZ and GetOffsetZ therefore works on one scale.
        /// </summary>
        public static void SetOffsetZ(this FamilyManager familyManager, double value, Document document, NewTransaction newTransaction)
        {
            document.InitializeCurrentType(newTransaction);//Types auslesen müssen neu initialisiert werden

            document.Do(newTransaction, () =>
            {
                var familyParameter = familyManager.GetOffsetZParameter();
                Validation.Guard.NotNull(familyParameter, Localization.Texts.Get(83418));
                Validation.Guard.True(familyParameter.StorageType == StorageType.Double);

                familyManager.Set(familyParameter, value.MmToFeet());
            });
        }

        /// <summary>
        /// The holder angle is identified through ParameterCatalog, so it is resolved by whichever
        /// of built-in, shared or name that identification specifies.
        /// </summary>
        public static FamilyParameter GetHolderAngleParameter(this FamilyManager familyManager)
        {
            return familyManager.GetParameter(ParameterCatalog.SwitchParameters.HolderAngle);
        }

        public static bool HasHolderAngleParameter(this FamilyManager familyManager)
        {
            var result = familyManager.GetHolderAngleParameter() != null;
            return result;
        }

        /// <summary>
        /// The angle is converted from radians to degrees, the same way
        /// SetHolderAngle converts it back, so a get after a set returns the same number.
        /// </summary>
        public static double? GetHolderAngle(this FamilyManager familyManager)
        {
            double? result = null;
            var familyParameter = familyManager.GetHolderAngleParameter();
            if (familyParameter != null)
            {
                // A holder angle parameter that exists but is not stored as a double fails this
                // guard rather than returning null.
                Validation.Guard.True(familyParameter.StorageType == StorageType.Double);
                result = familyManager.CurrentType.AsDouble(familyParameter);
                if (result != null)
                {
                    result = Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.RadianToDegree(result.Value);
                }
            }

            return result;
        }

        public static void SetHolderAngle(this FamilyManager familyManager, double value, Document document, NewTransaction newTransaction)
        {
            document.InitializeCurrentType(newTransaction);//Types auslesen müssen neu initialisiert werden

            document.Do(newTransaction, () =>
            {
                var familyParameter = familyManager.GetHolderAngleParameter();
                Validation.Guard.NotNull(familyParameter, Localization.Texts.Get(83472));
                Validation.Guard.True(familyParameter.StorageType == StorageType.Double);

                // Converts degrees to radians before storing; for example 90 is written as about
                // 1.5708.
                familyManager.Set(familyParameter, Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.DegreeToRadian(value));
            });
        }

        /// <summary>
        /// There is no bool overload of FamilyManager.Set, so this call goes to the object-based
        /// Set below. It converts by storage type: for an integer-stored Yes/No parameter, true
        /// becomes 1 and false becomes 0. Unlike the other setters, there is no guard on the
        /// parameter here.
        /// </summary>
        public static void SetCascading(this FamilyManager familyManager, bool value, Document document, NewTransaction newTransaction)
        {
            document.InitializeCurrentType(newTransaction);//Types auslesen müssen neu initialisiert werden

            document.Do(newTransaction, () =>
            {
                var familyParameter = familyManager.GetCascadingParameter();
                familyManager.Set(familyParameter, value);
            });
        }

        public static FamilyParameter GetCascadingParameter(this FamilyManager familyManager)
        {
            return familyManager.GetParameter(SharedParameterList.CASCADING);
        }

        /// <summary>
        /// Performs the same GUID lookup as GetCascadingParameter directly.
        /// </summary>
        public static bool HasCascadingParameter(this FamilyManager familyManager)
        {
            var result = familyManager.GetParameter(SharedParameterList.CASCADING) != null;
            return result;
        }

        public static FamilyParameter GetSharedParameter(this FamilyManager familyManager, SharedParameter sharedParameter)
        {
            return familyManager.get_Parameter(sharedParameter.Guid);
        }

        /// <summary>
        /// Takes the definition from ExternalDefinitionList by GUID and adds it with the INVALID
        /// parameter group. It becomes an instance parameter only when instanceType is Instance;
        /// any other value makes it a type parameter.
        /// </summary>
        public static FamilyParameter AddSharedParameter(this FamilyManager familyManager, Document document, SharedParameter sharedParameter, InstanceType instanceType, NewTransaction newTransaction)
        {
            var sharedParameterDefinition = ExternalDefinitionList.Instance.Get(sharedParameter.Guid);
            var result = document.Do(newTransaction, () => familyManager.AddParameter(document, sharedParameterDefinition, BuiltInParameterGroup.INVALID, instanceType == InstanceType.Instance));
            return result;
        }

        /// <summary>
        /// Adds the shared parameter only when no parameter with its GUID exists yet. Repeated
        /// calls therefore return the existing parameter instead of adding it again.
        /// </summary>
        public static FamilyParameter GetOrAddSharedParameter(this FamilyManager familyManager, Document document, SharedParameter sharedParameter, InstanceType instanceType, NewTransaction newTransaction)
        {
            var result = familyManager.GetSharedParameter(sharedParameter);
            if (result == null) { result = familyManager.AddSharedParameter(document, sharedParameter, instanceType, newTransaction); }

            return result;
        }

        /// <summary>
        /// Reads the raw stored value from the current type, boxed according to storage type, with
        /// no unit conversion. For a Double parameter the result is the nullable double from
        /// AsDouble. Any storage type not listed, such as None, returns null.
        /// </summary>
        public static object Get(this FamilyManager familyManager, FamilyParameter familyParameter)
        {
            object value = null;

            switch (familyParameter.StorageType)
            {
                case StorageType.Integer: value = familyManager.CurrentType.AsInteger(familyParameter); break;
                case StorageType.Double: value = familyManager.CurrentType.AsDouble(familyParameter); break;
                case StorageType.ElementId: value = familyManager.CurrentType.AsElementId(familyParameter); break;
                case StorageType.String: value = familyManager.CurrentType.AsString(familyParameter); break;
            }

            return value;
        }

        /// <summary>
        /// Converts an arbitrary value to the parameter's storage type before calling
        /// FamilyManager's typed Set. For example, a double 2.7 into an Integer parameter goes
        /// through Convert.ToInt32 and becomes 3. It opens no transaction, so callers must already
        /// be inside one.
        /// </summary>
        private static void Set(this FamilyManager familyManager, FamilyParameter familyParameter, object value)
        {
            switch (familyParameter.StorageType)
            {
                case StorageType.Integer: familyManager.Set(familyParameter, Convert.ToInt32(value)); break;
                case StorageType.Double: familyManager.Set(familyParameter, Convert.ToDouble(value)); break;
                case StorageType.String: familyManager.Set(familyParameter, Convert.ToString(value)); break;
                case StorageType.ElementId:

                    // Accepts an ElementId, an Element (its Id is used) or an int. Any other
                    // value, including null, clears the reference by writing InvalidElementId.
                    ElementId elementId;
                    if (value is ElementId) { elementId = value as ElementId; }
                    else if (value is Element) { elementId = (value as Element).Id; }
                    else if (value is int) { elementId = new ElementId((int)value); }
                    else { elementId = ElementId.InvalidElementId; }

                    familyManager.Set(familyParameter, elementId);
                    break;
            }
        }

        /// <summary>
        /// Public entry point for the conversion logic above, wrapped in the caller's transaction.
        /// </summary>
        public static void Set(this FamilyManager familyManager, FamilyParameter familyParameter, object value, Document document, NewTransaction newTransaction)
        {
            document.Do(newTransaction, () => familyManager.Set(familyParameter, value));
        }

        public static void AssociateParameter(this FamilyManager familyManager, Document document, Parameter parameter, FamilyParameter familyParameter, NewTransaction newTransaction)
        {
            document.Do(newTransaction, () => familyManager.AssociateElementParameterToFamilyParameter(parameter, familyParameter));
        }

        /// <summary>
        /// Resolves both sides from the same ParameterIdentification: the element's parameter and
        /// the family's parameter. If either is missing, the method does nothing and opens no
        /// transaction.
        /// </summary>
        public static void AssociateParameter(this FamilyManager familyManager, Document document, Element element, ParameterIdentification parameter, NewTransaction newTransaction)
        {
            var nonFamilyParameter = element.GetParameter(parameter);
            var familyParameter = familyManager.GetParameter(parameter);

            if (nonFamilyParameter != null && familyParameter != null)
            {
                document.Do(newTransaction, () => familyManager.AssociateElementParameterToFamilyParameter(nonFamilyParameter, familyParameter));
            }
        }

        /// <summary>
        /// Returns the family parameter already associated with the element parameter when there is
        /// one, leaving its value unchanged. Otherwise it reuses or creates a family parameter that
        /// matches the element parameter: by GUID for shared ones, by definition name for the rest.
        /// It then copies the element's current value into it and associates the two. It runs
        /// without its own transaction.
        /// </summary>
        private static FamilyParameter GetOrAddAssociatedFamilyParameter(this FamilyManager familyManager, Parameter parameter, bool isInstance)
        {
            var familyParameter = familyManager.GetAssociatedFamilyParameter(parameter);

            if (familyParameter == null)
            {
                var parameterInfo = parameter.GetDefinitionInfo();
                if (parameterInfo.IsShared)
                {
                    // A shared element parameter is matched by GUID first, so an existing family
                    // parameter with that GUID is reused before a new one is added. A new one is
                    // added from the external definition, in the element parameter's group.
                    familyParameter = familyManager.get_Parameter(parameterInfo.Guid);
                    if (familyParameter == null)
                    {
                        var stabiExternalDefinition = ExternalDefinitionList.Instance.Get(parameterInfo.Guid);
                        familyParameter = familyManager.AddParameter(parameter.Element.Document, stabiExternalDefinition, parameter.Definition.ParameterGroup, isInstance);
                    }
                }
                else
                {
                    // A non-shared element parameter is matched by name. When absent, it is added
                    // with the same name, group and parameter type.
                    familyParameter = familyManager.get_Parameter(parameterInfo.Definition.Name);
                    if (familyParameter == null)
                    {
                        familyParameter = familyManager.AddParameter(parameterInfo.Definition.Name, parameter.Definition.ParameterGroup, parameterInfo.Definition.ParameterType, isInstance);
                    }
                }

                Validation.Guard.NotNull(familyParameter, Localization.Texts.Get(83640));

                // The current type is refreshed and the element's value is written into the family
                // parameter before the association. This way the element keeps its present value
                // once the family parameter starts driving it.
                parameter.Element.Document.InitializeCurrentType();
                familyManager.Set(familyParameter, parameter.GetValue());

                familyManager.AssociateElementParameterToFamilyParameter(parameter, familyParameter);
            }

            return familyParameter;
        }

        /// <summary>
        /// Transactional wrapper that takes the Document from the parameter's own element rather
        /// than from a separate argument.
        /// </summary>
        public static FamilyParameter GetOrAddAssociatedFamilyParameter(this FamilyManager familyManager, Parameter parameter, bool isInstance, NewTransaction newTransaction)
        {
            return parameter.Element.Document.Do(newTransaction, () => familyManager.GetOrAddAssociatedFamilyParameter(parameter, isInstance));
        }

        /// <summary>
        /// Type names are compared case-insensitively. The result is null when no type matches;
        /// SingleOrDefault throws if two types differ only in letter case.
        /// </summary>
        public static FamilyType FindType(this FamilyManager familyManager, string typeName)
        {
            var familyType = familyManager.Types.Cast<FamilyType>().SingleOrDefault(item => string.Equals(item.Name, typeName, StringComparison.OrdinalIgnoreCase));
            return familyType;
        }

        /// <summary>
        /// Also makes the new type current, so later setters in this class write to it rather than
        /// to the previously selected type.
        /// </summary>
        public static FamilyType CreateType(this FamilyManager familyManager, string typeName, Document document, NewTransaction newTransaction)
        {
            FamilyType newType = null;
            document.Do(newTransaction, () =>
            {
                newType = familyManager.NewType(typeName);
                familyManager.CurrentType = newType;
            });

            return newType;
        }

        /// <summary>
        /// Picks the shared parameter that SharedParameterRepository assigns to the family's
        /// category, then returns the family's parameter with that GUID, or null if the family does
        /// not contain it.
        /// </summary>
        public static FamilyParameter GetCategoryParameter(this FamilyManager familyManager, Document newFamilyDocument)
        {
            var familyCategory = newFamilyDocument.OwnerFamily.FamilyCategory;
            var sharedParameterDefinition = SharedParameterRepository.Instance.GetByCategory(familyCategory);

            var result = familyManager.GetSharedParameter(sharedParameterDefinition);
            return result;
        }

        public static void AssignFormula(this FamilyManager familyManager, Document document, FamilyParameter familyParameter, string formula, NewTransaction newTransaction)
        {
            // The formula check runs before any transaction is opened, so a parameter that cannot
            // take a formula fails without starting a transaction.
            Validation.Guard.True(familyParameter.CanAssignFormula);
            document.Do(newTransaction, () => familyManager.SetFormula(familyParameter, formula));
        }

        public static void ForEachType(this FamilyManager familyManager, Document document, NewTransaction transactionAction1, NewTransaction transactionAction2, Action action)
        {
            // Orders the type that is current on entry first, because true sorts above false in
            // OrderByDescending. ToList evaluates this ordering before the loop starts switching
            // CurrentType, so the comparison uses the original current type.
            var types = familyManager.Types.Cast<FamilyType>().OrderByDescending(item => string.Equals(item.Name, familyManager.CurrentType.Name, StringComparison.Ordinal)).ToList();
            foreach (var familyType in types)
            {
                // For each type, one transaction makes it current and a second runs the action.
                // The action therefore always sees that type as CurrentType, and the last type
                // visited stays current afterwards.
                document.Do(transactionAction1, () => familyManager.CurrentType = familyType);
                document.Do(transactionAction2, action);
            }
        }
    }
}
