namespace FHDAMBPDEBJOMLDPJBJENAKNHKDDNOLMFDAF
{
    /// <summary>
    /// How several elements are checked for editability.
    /// </summary>
    public enum EditabilityCheckMode
    {
    }
}
