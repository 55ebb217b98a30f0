namespace Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem
{
    /// <summary>
    /// The add-in's shared parameters, one public static field each (SharedParameterManager reads
    /// them by reflection).
    /// </summary>
    public static class SharedParameterList
    {
        public static readonly SharedParameter ADDONS = new SharedParameter(nameof(ADDONS));
        public static readonly SharedParameter APPID = new SharedParameter(nameof(APPID));
        public static readonly SharedParameter ARTICLECODE = new SharedParameter(nameof(ARTICLECODE));
        public static readonly SharedParameter ARTICLEDESCRIPTION = new SharedParameter(nameof(ARTICLEDESCRIPTION));
        public static readonly SharedParameter ARTICLENUMBER = new SharedParameter(nameof(ARTICLENUMBER));
        public static readonly SharedParameter AnnotationOffsetRectangularBox = new SharedParameter(nameof(AnnotationOffsetRectangularBox));
        public static readonly SharedParameter AnnotationOffsetSymbol = new SharedParameter(nameof(AnnotationOffsetSymbol));
        public static readonly SharedParameter BUS_CODING = new SharedParameter(nameof(BUS_CODING));
        public static readonly SharedParameter BUS_DRAWRECTANGLE = new SharedParameter(nameof(BUS_DRAWRECTANGLE));
        public static readonly SharedParameter CASCADING = new SharedParameter(nameof(CASCADING));
        public static readonly SharedParameter CASCADINGPANEL = new SharedParameter(nameof(CASCADINGPANEL));
        public static readonly SharedParameter CATEGORY = new SharedParameter(nameof(CATEGORY));
        public static readonly SharedParameter CIRCUIT = new SharedParameter(nameof(CIRCUIT));
        public static readonly SharedParameter CenteredInsertionPoint = new SharedParameter(nameof(CenteredInsertionPoint));
        public static readonly SharedParameter Circuit_Description = new SharedParameter(nameof(Circuit_Description));
        public static readonly SharedParameter Circuit_Name = new SharedParameter(nameof(Circuit_Name));
        public static readonly SharedParameter DEPTH = new SharedParameter(nameof(DEPTH));
        public static readonly SharedParameter DIAMETER = new SharedParameter(nameof(DIAMETER));
        public static readonly SharedParameter Detailed_Description = new SharedParameter(nameof(Detailed_Description));
        public static readonly SharedParameter ETIM_article_class = new SharedParameter(nameof(ETIM_article_class));
        public static readonly SharedParameter Electrical_System_Name = new SharedParameter(nameof(Electrical_System_Name));
        public static readonly SharedParameter FIREPROTECTION_PANELNAME = new SharedParameter(nameof(FIREPROTECTION_PANELNAME));
        public static readonly SharedParameter FUNCODE = new SharedParameter(nameof(FUNCODE));
        public static readonly SharedParameter GTINNUMBER = new SharedParameter(nameof(GTINNUMBER));
        public static readonly SharedParameter HEIGHT = new SharedParameter(nameof(HEIGHT));
        public static readonly SharedParameter InternalMarginOfRectangularBox = new SharedParameter(nameof(InternalMarginOfRectangularBox));
        public static readonly SharedParameter InternalMarginOfRectangularBoxInternal = new SharedParameter(nameof(InternalMarginOfRectangularBoxInternal));
        public static readonly SharedParameter Internal_art_no_ = new SharedParameter(nameof(Internal_art_no_));
        public static readonly SharedParameter LENGTH = new SharedParameter(nameof(LENGTH));
        public static readonly SharedParameter LIGHTFIXTURECODE = new SharedParameter(nameof(LIGHTFIXTURECODE));
        public static readonly SharedParameter Lamp_Fixture = new SharedParameter(nameof(Lamp_Fixture));
        public static readonly SharedParameter MANUFACTURER = new SharedParameter(nameof(MANUFACTURER));
        public static readonly SharedParameter MountingMethod = new SharedParameter(nameof(MountingMethod));
        public static readonly SharedParameter Nested_Family_Type = new SharedParameter(nameof(Nested_Family_Type));
        public static readonly SharedParameter PANEL = new SharedParameter(nameof(PANEL));
        public static readonly SharedParameter PANELNAME = new SharedParameter(nameof(PANELNAME));
        public static readonly SharedParameter POWERCODE = new SharedParameter(nameof(POWERCODE));
        public static readonly SharedParameter POWER_DESCRIPTION = new SharedParameter(nameof(POWER_DESCRIPTION));
        public static readonly SharedParameter PRODUCTCODE = new SharedParameter(nameof(PRODUCTCODE));
        public static readonly SharedParameter Power = new SharedParameter(nameof(Power));
        public static readonly SharedParameter Power_L1 = new SharedParameter(nameof(Power_L1));
        public static readonly SharedParameter Power_L2 = new SharedParameter(nameof(Power_L2));
        public static readonly SharedParameter Power_L3 = new SharedParameter(nameof(Power_L3));
        public static readonly SharedParameter RAILDIAMETER1 = new SharedParameter(nameof(RAILDIAMETER1));
        public static readonly SharedParameter RAILDIAMETER2 = new SharedParameter(nameof(RAILDIAMETER2));
        public static readonly SharedParameter RAILDIAMETER3 = new SharedParameter(nameof(RAILDIAMETER3));
        public static readonly SharedParameter RAILDIAMETER4 = new SharedParameter(nameof(RAILDIAMETER4));
        public static readonly SharedParameter RAILNAME = new SharedParameter(nameof(RAILNAME));
        public static readonly SharedParameter ROTATION_UAXIS = new SharedParameter(nameof(ROTATION_UAXIS));
        public static readonly SharedParameter ROTATION_UAXIS_TOTAL = new SharedParameter(nameof(ROTATION_UAXIS_TOTAL));
        public static readonly SharedParameter ROTATION_UAXIS_TYPE = new SharedParameter(nameof(ROTATION_UAXIS_TYPE));
        public static readonly SharedParameter ROTATION_UAXIS_TYPE_DEFAULT = new SharedParameter(nameof(ROTATION_UAXIS_TYPE_DEFAULT));
        public static readonly SharedParameter ROTATION_VAXIS = new SharedParameter(nameof(ROTATION_VAXIS));
        public static readonly SharedParameter ROTATION_VAXIS_TOTAL = new SharedParameter(nameof(ROTATION_VAXIS_TOTAL));
        public static readonly SharedParameter ROTATION_VAXIS_TYPE = new SharedParameter(nameof(ROTATION_VAXIS_TYPE));
        public static readonly SharedParameter ROTATION_VAXIS_TYPE_DEFAULT = new SharedParameter(nameof(ROTATION_VAXIS_TYPE_DEFAULT));
        public static readonly SharedParameter ROTATION_WAXIS = new SharedParameter(nameof(ROTATION_WAXIS));
        public static readonly SharedParameter ROTATION_WAXIS_TOTAL = new SharedParameter(nameof(ROTATION_WAXIS_TOTAL));
        public static readonly SharedParameter ROTATION_WAXIS_TYPE = new SharedParameter(nameof(ROTATION_WAXIS_TYPE));
        public static readonly SharedParameter ROTATION_WAXIS_TYPE_DEFAULT = new SharedParameter(nameof(ROTATION_WAXIS_TYPE_DEFAULT));
        public static readonly SharedParameter SECURITY_PANELNAME = new SharedParameter(nameof(SECURITY_PANELNAME));
        public static readonly SharedParameter SUBCIRCUIT = new SharedParameter(nameof(SUBCIRCUIT));
        public static readonly SharedParameter SYMBOLID = new SharedParameter(nameof(SYMBOLID));
        public static readonly SharedParameter ShiftDistanceOfRectangularBox = new SharedParameter(nameof(ShiftDistanceOfRectangularBox));
        public static readonly SharedParameter ShiftDistanceOfRectangularBox_Internal = new SharedParameter(nameof(ShiftDistanceOfRectangularBox_Internal));
        public static readonly SharedParameter ShowRectangularBox = new SharedParameter(nameof(ShowRectangularBox));
        public static readonly SharedParameter TYPE = new SharedParameter(nameof(TYPE));
        public static readonly SharedParameter TYPE_INCERT = new SharedParameter(nameof(TYPE_INCERT));
        public static readonly SharedParameter WIDTH = new SharedParameter(nameof(WIDTH));
        public static readonly SharedParameter Wholesaler = new SharedParameter(nameof(Wholesaler));
        public static readonly SharedParameter Wholesaler_art_no_ = new SharedParameter(nameof(Wholesaler_art_no_));
        public static readonly SharedParameter _3DRepresentationGenericModel = new SharedParameter(nameof(_3DRepresentationGenericModel));
        public static readonly SharedParameter _3DRepresentationLightingFixtures = new SharedParameter(nameof(_3DRepresentationLightingFixtures));

        /// <summary>
        /// A light's illuminance is Revit's own parameter, not a shared one.
        /// </summary>
        public static readonly Melvemex.MiriNor.Shared.Revit.BL.General.ParameterIdentification ILLUMINANCE = new Melvemex.MiriNor.Shared.Revit.BL.General.ParameterIdentification(Autodesk.Revit.DB.BuiltInParameter.FBX_LIGHT_ILLUMINANCE);
    }
}
