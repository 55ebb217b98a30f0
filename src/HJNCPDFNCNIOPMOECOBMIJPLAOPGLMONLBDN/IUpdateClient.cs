using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;

namespace HJNCPDFNCNIOPMOECOBMIJPLAOPGLMONLBDN
{
    /// <summary>
    /// Update client: reads the appcast and downloads the update file, reporting progress and
    /// completion through events.
    /// </summary>
    public interface IUpdateClient
    {
        event DownloadUpdateCompletedEventHandler DownloadUpdateCompletedEvent;

        event ProgressChangedEventHandler DownloadUpdateProgressChangedEvent;

        Task<Stream> GetAppCastAsync(string appCastUrl);

        Task DownloadUpdateAsync(string downloadURL, string downloadPath);
    }
}
