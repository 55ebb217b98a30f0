namespace DorriZo.Requests
{
    /// <summary>
    /// A request that downloads catalogue data from the EMP repository.
    /// </summary>
    public abstract class EmpBaseRequest
    {
    }
}
