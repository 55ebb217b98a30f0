/*
 * Delegate type for repository event handlers, given RepositoryEventArgs.
 */
namespace KODLDMEFJNHDHONLJPKBKMCFGHIJFODBDFJP
{
	public delegate void RepositoryEventHandler(object sender, RepositoryEventArgs e);
}
