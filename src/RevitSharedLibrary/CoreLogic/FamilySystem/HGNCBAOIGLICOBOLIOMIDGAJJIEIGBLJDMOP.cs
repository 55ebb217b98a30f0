/*
 * Builds Revit family-load policies. Each FamilyLoadOptionsFactory method wraps one
 * FamilyLoadOptionsOverwriteType in an OverwriteFamilyLoadOptions, which Revit queries through
 * IFamilyLoadOptions when a family being loaded already exists in the document. Both callbacks get
 * their parameter-values answer from ShouldOverwriteParameterValues. OnFamilyFound then decides by
 * type whether loading goes on, while OnSharedFamilyFound always goes on. With Ask, the caller's
 * callback is consulted on every call and told whether the family is shared.
 */
namespace RevitSharedLibrary.CoreLogic.FamilySystem
{
	using Autodesk.Revit.DB;
    using FamilyLoadOptionsOverwriteType = Melvemex.Revit.Utils.FamilyLoadOptions.FamilyLoadOptionsOverwriteType;
	using System;
	using static Melvemex.Revit.Utils.FamilyLoadOptions.FamilyLoadOptionsOverwriteType;

    public class FamilyLoadOptionsFactory
    {
        public static IFamilyLoadOptions OverwriteAlways()
        {
            return new OverwriteFamilyLoadOptions(Always);
        }
        /// <summary>
        /// The callback is checked here because ShouldOverwriteParameterValues invokes it directly
        /// for Ask. It receives true for a shared family and false otherwise, and its answer
        /// decides both the load and the parameter overwrite.
        /// </summary>
        public static IFamilyLoadOptions OverwriteAsk(Func<bool, bool> askCallback)
        {
            if (askCallback == null)
            {
                throw new ArgumentNullException(nameof(askCallback));
            }
            return new OverwriteFamilyLoadOptions(FamilyLoadOptionsOverwriteType.Ask, askCallback);
        }
        public static IFamilyLoadOptions OverwriteNever()
        {
            return new OverwriteFamilyLoadOptions(FamilyLoadOptionsOverwriteType.Never);
        }
        public static IFamilyLoadOptions OverwriteNotFamilyInUse()
        {
            return new OverwriteFamilyLoadOptions(FamilyLoadOptionsOverwriteType.NotFamilyInUse);
        }
        public static IFamilyLoadOptions NeverOverwriteParametersAndFamily()
        {
            return new OverwriteFamilyLoadOptions(FamilyLoadOptionsOverwriteType.NeverOverwriteParmatersAndFamily);
        }
    }
    internal class OverwriteFamilyLoadOptions : IFamilyLoadOptions
    {
        private readonly FamilyLoadOptionsOverwriteType overwriteType;
        private readonly Func<bool, bool> askCallback;
        public OverwriteFamilyLoadOptions(FamilyLoadOptionsOverwriteType type)
        {
            overwriteType = type;
        }

        public OverwriteFamilyLoadOptions(FamilyLoadOptionsOverwriteType type, Func<bool, bool> callback)
        {
            overwriteType = type;
            askCallback = callback;
        }

        public bool OnFamilyFound(bool familyInUse, out bool overwriteParameterValues)
        {
            bool result = false;
            bool overwrite = ShouldOverwriteParameterValues(familyInUse, false);
            overwriteParameterValues = overwrite;
            // Never still returns true, so the family is reloaded, but its parameter values stay
            // because ShouldOverwriteParameterValues gives false for it.
            // NeverOverwriteParmatersAndFamily and any type not listed return false and stop the
            // load.
            switch (overwriteType)
            {
                case FamilyLoadOptionsOverwriteType.Always:
                case FamilyLoadOptionsOverwriteType.NotFamilyInUse:
                case FamilyLoadOptionsOverwriteType.Never:
                    result = true;
                    break;
                case FamilyLoadOptionsOverwriteType.Ask:
                    result = overwrite;
                    break;
                case FamilyLoadOptionsOverwriteType.NeverOverwriteParmatersAndFamily:
                    break;
                default:
                    break;
            }
            return result;
        }

        public bool OnSharedFamilyFound(Family family, bool familyInUse, out FamilySource source, out bool overwriteParameterValues)
        {
            // Shared families always come from the family being loaded rather than the project
            // copy; only the parameter-value flag varies with the type.
            source = FamilySource.Family;
            bool overwrite = ShouldOverwriteParameterValues(familyInUse, true);
            overwriteParameterValues = overwrite;
            return true;
        }

        /// <summary>
        /// Both callers pass familyInUse as the first argument. For NotFamilyInUse, a family in use
        /// gives false and one not in use gives true. DoNotOverwriteAndUpdateParameters gives true
        /// here, though OnFamilyFound returns false for it.
        /// </summary>
        private bool ShouldOverwriteParameterValues(bool overwriteParamValues, bool isSharedFamily)
        {
            bool result = false;
            switch (overwriteType)
            {
                case Always:
                case FamilyLoadOptionsOverwriteType.DoNotOverwriteAndUpdateParameters:
                    result = true;
                    break;
                case FamilyLoadOptionsOverwriteType.NotFamilyInUse:
                    result = !overwriteParamValues;
                    break;
                case Ask:
                    result = askCallback(isSharedFamily);
                    break;
                case FamilyLoadOptionsOverwriteType.NeverOverwriteParmatersAndFamily:
                    break;
                default:
                    break;
            }
            return result;
        }
    }
}
