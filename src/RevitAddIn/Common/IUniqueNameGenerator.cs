namespace RevitAddIn.Common
{
    /// <summary>
    /// COM face of UniqueNameGenerator.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IUniqueNameGenerator
    {
        System.String MakeUniqueName(System.String name, StringList usedNames, System.String fileNameFormat);

        System.String MakeUniquePath(System.String path, StringList usedNames, System.String fileNameFormat);

        System.String MakeUniqueFileName(System.String path, StringList usedNames, System.String fileNameFormat);
    }
}
