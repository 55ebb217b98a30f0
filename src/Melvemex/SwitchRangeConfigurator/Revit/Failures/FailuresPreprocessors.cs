namespace Melvemex.SwitchRangeConfigurator.Revit.Failures
{
    /// <summary>
    /// Failure preprocessors under the name the configurator's Revit code uses: hands on to
    /// BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.PCIJJEOKKMLAHLBHFBNNELJPFCLNKBKKNLGC.
    /// </summary>
    public static class FailuresPreprocessors
    {
        public static BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.PCIJJEOKKMLAHLBHFBNNELJPFCLNKBKKNLGC None => BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.PCIJJEOKKMLAHLBHFBNNELJPFCLNKBKKNLGC.None;
    }
}
