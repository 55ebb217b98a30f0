namespace Melvemex.Shared.MiriNor.TransferLayer.LayerSystem
{
    /// <summary>
    /// The kind of layer asked for.
    /// </summary>
    public enum ELayerType
    {
        NotInitialized = -1,
        None,
        DrawFloorPlanSilhoutte
    }
}
