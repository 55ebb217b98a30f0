using System.ComponentModel;
using System.Drawing.Design;

namespace Melvemex.Shared.General.UserinterfaceLayer.General
{
    /// <summary>
    /// Designer editor of an item's image index; the index is typed in as text.
    /// </summary>
    public class DaltavoImagePicker : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.None;
        }
    }
}
