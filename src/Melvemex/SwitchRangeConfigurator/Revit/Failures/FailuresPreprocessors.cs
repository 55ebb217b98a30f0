namespace Melvemex.SwitchRangeConfigurator.Revit.Failures
{
    /// <summary>
    /// Failure preprocessors under the name the configurator's Revit code uses: hands on to
    /// BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.
    /// </summary>
    public static class FailuresPreprocessors
    {
        public static BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor None => BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None;
    }
}
