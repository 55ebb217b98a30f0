/*
 * Abstract FormPlacementBase subtype, marked obsolete, that adds only a protected constructor.
 */
using System;

namespace MainSwiRaCCreatingHydraulicCircuitR21.Classes_TreeList
{
    [System.Obsolete("Use BaseFormPlacement instead")]
    public abstract class FormPlacementLegacy : FormPlacementBase
    {
        protected FormPlacementLegacy() { }
    }
}
