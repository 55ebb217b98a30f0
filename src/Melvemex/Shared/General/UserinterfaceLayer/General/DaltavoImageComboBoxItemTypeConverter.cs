using System.ComponentModel;

namespace Melvemex.Shared.General.UserinterfaceLayer.General
{
    /// <summary>
    /// Shows an image combo box item's properties expanded in the designer's property grid.
    /// </summary>
    public class DaltavoImageComboBoxItemTypeConverter : ExpandableObjectConverter
    {
    }
}
