namespace Melvemex.Shared.General.UserinterfaceLayer.General
{
    /// <summary>
    /// Which numbers a numeric control accepts.
    /// </summary>
    public enum EValidateType
    {
        Integer,
        Double
    }
}
