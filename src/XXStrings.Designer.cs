#pragma warning disable 1591

public static class XXStrings
{
    public const int XX_KEY_RUNTIME_AVAILABLE = 1482162177;
    public const int XX_KEY_RUNTIME_AVAILABLE_ALL = 1482162178;
    public const int XX_KEY_RUNTIME_AVAILABLE_EN_FR = 1482162179;
    public const int XX_KEY_RUNTIME_AVAILABLE_EN_NL = 1482162180;
    public const int XX_KEY_RUNTIME_AVAILABLE_FR = 1482162181;
    public const int XX_KEY_RUNTIME_AVAILABLE_FR_ONLY = 1482162182;
    public const int XX_KEY_RUNTIME_AVAILABLE_NL_EN = 1482162183;
    public const int XX_KEY_RUNTIME_AVAILABLE_NL_EN_FR = 1482162184;
    public const int XX_KEY_RUNTIME_AVAILABLE_NL_NLBE_EN = 1482162185;
    public const int XX_SCUL_CONTROL_INCLUDING_NLBE = 1482162186;
    public const int XX_SCUL_CONTROL1 = 1482162187;
    public const int XX_SCUL_CONTROL2 = 1482162188;
    public const int XX_SCUL_CONTROL3 = 1482162189;
    public const int XX_SCUL_ITEM1 = 1482162190;
    public const int XX_SCUL_ITEM2 = 1482162191;
    public const int XX_SCUL_ITEM3 = 1482162192;
    public const int XX_TEST_PREVENT_RECURSION = 1482162193;
    public const int XX_TESTNULL = 1482162194;
}
