using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;

namespace HJNCPDFNCNIOPMOECOBMIJPLAOPGLMONLBDN
{
    /// <summary>
    /// Update client: reads the appcast and downloads the update file, reporting progress and
    /// completion through events.
    /// </summary>
    public interface KLEKPAFIELJPECFHAMJBGIOMMJIDJJNDEANN
    {
        event IEAPKBKOCEECCKDPKHBBJJCBCLJHDOFKDMHB DownloadUpdateCompletedEvent;

        event ProgressChangedEventHandler DownloadUpdateProgressChangedEvent;

        Task<Stream> HIHPDFMBFHHINKFDLBAHLMGGOGEIGCAPGFHH(string appCastUrl);

        Task KDBMNGMCLCECCGGHEIJAPMAMGODMAHDHOKOL(string downloadURL, string downloadPath);
    }
}
