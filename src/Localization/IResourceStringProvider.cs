/*
 * Looks up a localized string either by integer id or by key.
 */
namespace Localization
{
	internal  interface IResourceStringProvider
	{
		string GetString(
			int id);

		string GetString(
			string key);
	}
}
