namespace DorriZo.UserControlElement
{
  /// <summary>
  /// Reads and writes one property path on one object: OBIELBDL's PropertyPathAccessor.
  /// </summary>
  public class PropertyReaderWriter : OBIELBDLPIALGBAFMAANBECIHICOMKHNAHIO.PropertyPathAccessor
  {
    public PropertyReaderWriter(object editedObject, string memberPath) : base(editedObject, memberPath)
    {
    }
  }
}
