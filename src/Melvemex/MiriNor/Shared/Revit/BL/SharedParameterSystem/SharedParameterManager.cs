namespace Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem
{
    /// <summary>
    /// The add-in's shared parameters by ParameterID or Guid: hands on to SharedParameterSystem's manager.
    /// </summary>
    public static class SharedParameterManager
    {
        public static SharedParameter GetSharedParameter(string parameterID)
        {
            return global::SharedParameterSystem.SharedParameterManager.Instance.GetSharedParameter(parameterID) as SharedParameter;
        }

        public static SharedParameter GetSharedParameter(System.Guid guid)
        {
            return global::SharedParameterSystem.SharedParameterManager.Instance.GetSharedParameter(guid) as SharedParameter;
        }
    }
}
