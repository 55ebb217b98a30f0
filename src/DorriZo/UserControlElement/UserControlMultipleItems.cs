namespace DorriZo.UserControlElement
{
  /// <summary>
  /// A control that edits one property path on several objects at once: OBIELBDL's ValueEditorBase.
  /// </summary>
  public class UserControlMultipleItems : OBIELBDLPIALGBAFMAANBECIHICOMKHNAHIO.ValueEditorBase
  {
    public void ApplyChanges() => ApplyValue();
  }
}
