namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// Values a member condition is evaluated on.
    /// </summary>
    public interface AADMFOOHDADFDCMDLGGPOIMGMNACHOAEGCJE<TSource, TDestination, TMember>
    {
    }
}
