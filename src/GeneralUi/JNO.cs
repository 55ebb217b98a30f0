/*
 * Saves and restores form placements in a static store keyed by the owner form's Name. The store
 * lasts for the process and is shared by every instance, so forms with the same name share one
 * entry.
 */
using System;
using System.Windows.Forms; 
using Melvemex.Shared.General;
using Melvemex.Shared.General.UserinterfaceLayer.General;
using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;

namespace GeneralUi
{
    /// <summary>
    /// keeps form placements per form name
    /// </summary>
    public class FormPlacementSession : FormPlacement
    {
        protected static StringKeyValuePairs placements;

        protected string SessionName
        {
            get
            {
                // Without an owner the key is the empty string.
                if (Owner == null)
                {
                    return string.Empty;
                }
                return Owner.Name;
            }
        }

        static FormPlacementSession()
        {
            ModuleGuard.Current.Initialize();
            placements = new StringKeyValuePairs();
        }

        public FormPlacementSession(Form owner) : base(owner)
        {
            ModuleGuard.Current.Initialize();
        }

        public override void RestoreFormPlacement()
        {
            Saved = false;
            // Restore clears Saved and marks Restored, which later lets SaveFormPlacement write
            // even while Active.
            string value = placements.get_Values(SessionName);
            FormPlacement.PlacementText.SetPlacement(Owner, value, LoadState, LoadPosition);
            Restored = true;
        }

        public override void SaveFormPlacement()
        {
            // Nothing is stored while the placement is Active and not yet restored. The stored
            // text is handed to GetPlacement along with the form, and its result replaces the
            // entry.
            if (Restored || !Active)
            {
                string value = placements.get_Values(SessionName);
                value = FormPlacement.PlacementText.GetPlacement(Owner, value);
                placements.set_Values(SessionName, value);
                Saved = true;
            }
        }
    }


    [Obsolete("Use FormPlacementSession instead")]
    public class LegacyFormPlacementSession : FormPlacementSession
    {
        public LegacyFormPlacementSession(Form owner) : base(owner)
        {
            ModuleGuard.Current.Initialize();
        }
    }
}
