/*
 * Defines a downloader contract that fetches a URL either as a stream in memory or into a file
 * path, and reports progress and completion through two events.
 */
namespace Downloading
{
	using System.ComponentModel;
	using System.IO;
	using System.Threading.Tasks;
	using HJNCPDFNCNIOPMOECOBMIJPLAOPGLMONLBDN;

	
	internal delegate void DownloadCompletedEventHandler(
		object sender, 
		DownloadUpdateCompletedEventArgs e);

	internal  interface IFileDownloader
	{
		event DownloadCompletedEventHandler DownloadCompleted;

		event ProgressChangedEventHandler DownloadProgressChanged;

		/// <summary>
		/// The caller owns the returned stream.
		/// </summary>
		Task<Stream> DownloadStreamAsync(
			string url);

		Task DownloadFileAsync(
			string url,
			string filePath);
	}
}
