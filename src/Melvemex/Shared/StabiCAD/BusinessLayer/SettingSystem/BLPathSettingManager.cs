using System.IO;

namespace Melvemex.Shared.StabiCAD.BusinessLayer.SettingSystem
{
    /// <summary>
    /// The content folders: each is the add-in's setting of the same name, or else that name as a
    /// folder beside the add-in; the temporary folder defaults to the user's.
    /// </summary>
    public class BLPathSettingManager
    {
        public const string SUBDIRECTORY_3DFAMILIES = "3D";

        private static BLPathSettingManager instance;

        public static BLPathSettingManager Instance()
        {
            if (instance == null)
            {
                instance = new BLPathSettingManager();
            }
            return instance;
        }

        public string getFamiliesDir()
        {
            return GetDir("FamiliesDir");
        }

        public string getCustomFamiliesDir()
        {
            return GetDir("CustomFamiliesDir");
        }

        public string getImagesDir()
        {
            return GetDir("ImagesDir");
        }

        public string getCustomImagesDir()
        {
            return GetDir("CustomImagesDir");
        }

        public string getTempDir()
        {
            return AppSettings.Instance["TempDir"] ?? Path.GetTempPath();
        }

        private static string GetDir(string name)
        {
            return AppSettings.Instance[name] ?? Path.Combine(Path.GetDirectoryName(typeof(BLPathSettingManager).Assembly.Location), name);
        }
    }
}
