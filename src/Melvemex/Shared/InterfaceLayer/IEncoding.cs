namespace Melvemex.Shared.InterfaceLayer
{
    /// <summary>
    /// A coding scheme: its name, its coding, how many codes it has given, and the property the
    /// result goes to.
    /// </summary>
    public interface IEncoding
    {
        void GetName(out string outResult);

        void GetCoding(out string outResult);

        void GetCount(out int outResult);

        void GetResultProperty(out string outResult);
    }
}
