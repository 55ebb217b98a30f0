namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// Resolves a destination member value from a source member.
    /// </summary>
    public interface LOOHJCACKHACHEPNPEFDIAJJLJNLABOGKAJN<TSource, TDestination, TSourceMember, TDestinationMember>
    {
    }
}
