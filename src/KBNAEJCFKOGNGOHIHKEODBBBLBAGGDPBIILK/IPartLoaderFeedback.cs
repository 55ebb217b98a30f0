namespace KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK
{
    /// <summary>
    /// Shows a long step, such as a family download, while it runs (the part loaders' feedback).
    /// </summary>
    public interface IPartLoaderFeedback : STLL.PreCommitted.UserInteraction.Abstraction.Interfaces.IPrioritizedMonitorFeedback
    {
    }
}
