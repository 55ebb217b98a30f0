namespace ALCS
{
    /// <summary>
    /// Message ids naming the API calls whose result the checks did not expect. The group code
    /// 'A','N' sits in the top two bytes, as in the other groups.
    /// </summary>
    public static class ApiName
    {
        public const int VisualTreeHelper_GetParent_DependencyObject = (int)'A' << 24 | (int)'N' << 16 | 1;
    }
}
