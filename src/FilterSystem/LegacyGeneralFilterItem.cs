/*
 * Obsolete abstract filter item base whose constructor runs the default initializer for every
 * derived instance.
 */
using System;







using Autodesk.Revit.DB;

using Autodesk.Revit.DB.Electrical;

using Autodesk.Revit.DB.Plumbing;

using Autodesk.Revit.UI;
using FilterItemBase = GeneralUi.GeneralFilterItem;



namespace FilterSystem
{
    [Obsolete ("Use class FrameGeneralFilterItem instead")]
    public abstract class LegacyGeneralFilterItem : FilterItemBase
    {
        protected LegacyGeneralFilterItem()
        {
            // Runs before any derived constructor body executes.
            Initializer.Default.Run();
        }
    }
}
