using System;

namespace STLL.PreCommitted.Library.Abstraction.Interfaces
{
    /// <summary>
    /// Tells whoever listens which family is about to be downloaded and loaded.
    /// </summary>
    public class FamilyLoadNotifier
    {
        public static FamilyLoadNotifier Instance { get; } = new FamilyLoadNotifier();

        public event EventHandler<string> FamilyLoading;

        public void Notify(string familyName)
        {
            FamilyLoading?.Invoke(this, familyName);
        }
    }
}
