namespace MainSwiRaCCreatingHydraulicCircuitR21.Classes_TreeList
{
    /// <summary>
    /// Markers of the stored column layout: "COL&lt;id&gt;,ASC&lt;sort&gt;;" then per column
    /// "&lt;id&gt;,W&lt;width&gt;,P&lt;position&gt;,V&lt;hidden&gt;;", where V1 marks a hidden column.
    /// </summary>
    public static class ConstStrings
    {
        public const string FP_Limiter_1 = ",W";
        public const string FP_Limiter_2 = ",P";
        public const string FP_Limiter_3 = ";";
        public const string FP_VisibleTrue = ",V0";
        public const string FP_VisibleFalse = ",V1";
        public const string FP_ArTrue = "1";
        public const string FP_Column = "COL";
        public const string FP_Asc = "ASC";
        public const string FP_Columns = "," + FP_Asc;
        public const string FP_DefaultSortMethod = "Ascending";
        public const string FP_DefaultColumnId = "";
    }
}
