namespace RVSCBLFamilySystem.ALLResources
{
    /// <summary>
    /// The names of the demand factor categories, a hidden-string lookup: as every lookup of the
    /// project it gives back the entry's id as text.
    /// </summary>
    public class DemandFactorCategoryNames
    {
        public bool GetDemandFactorCategoryName(string resourceKey, string name, ref string translatedText, ref string messageBoxText)
        {
            translatedText = name;
            messageBoxText = string.Empty;
            return true;
        }
    }
}
