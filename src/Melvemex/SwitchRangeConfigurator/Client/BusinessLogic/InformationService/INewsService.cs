using System;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLogic.InformationService
{
    /// <summary>
    /// The communication channel's news: polled while started, telling when unread ones arrive.
    /// </summary>
    public interface INewsService
    {
        event EventHandler<AreNewNewsAvailableEventArgs> AreNewNewsAvailable;

        void Start();

        void Stop();

        void Close();

        void Configure(string localization, string language);

        int GetUnreadNewsCount();

        DateTime GetLastUpdateDate();

        void OpenCommunicationChannel();
    }

    public class AreNewNewsAvailableEventArgs : EventArgs
    {
        public AreNewNewsAvailableEventArgs(int unreadCount, DateTime lastUpdateDate)
        {
            UnreadCount = unreadCount;
            LastUpdateDate = lastUpdateDate;
        }

        public int UnreadCount { get; }

        public DateTime LastUpdateDate { get; }
    }
}
