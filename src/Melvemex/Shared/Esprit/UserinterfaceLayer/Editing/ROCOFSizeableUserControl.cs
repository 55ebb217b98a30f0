using System;

namespace Melvemex.Shared.Esprit.UserinterfaceLayer.Editing
{
    /// <summary>
    /// Editor control for one property path of several objects: OBIELBDL's ValueEditorBase, which
    /// reports a user edit as its value change.
    /// </summary>
    public class ROCOFSizeableUserControl : OBIELBDLPIALGBAFMAANBECIHICOMKHNAHIO.ValueEditorBase
    {
        protected void onEdited(EventArgs e) => OnValueChanged(e);
    }
}
