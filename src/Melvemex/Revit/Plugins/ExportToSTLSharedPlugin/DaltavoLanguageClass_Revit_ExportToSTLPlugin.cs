/*
 * Keeps one shared, lazily created object that carries the output language string for the plugin.
 */
namespace Melvemex.Revit.Plugins.ExportToSTLSharedPlugin
{
    public class DaltavoLanguageClass_Revit_ExportToSTLPlugin
    {
        /// <summary>
        /// Created by the Instance getter on its first read and reused for every later read.
        /// </summary>
        private static DaltavoLanguageClass_Revit_ExportToSTLPlugin mInstance;

        private string _OutputLanguage;

        /// <summary>
        /// Stores whatever value is set, including null, and stays null until it is first set.
        /// </summary>
        public string OutputLanguage
        {
            get
            {
                return this._OutputLanguage;
            }
            set
            {
                this._OutputLanguage = value;
            }
        }

        /// <summary>
        /// Singleton
        /// </summary>
        private DaltavoLanguageClass_Revit_ExportToSTLPlugin()
        {
        }

        public static DaltavoLanguageClass_Revit_ExportToSTLPlugin Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new DaltavoLanguageClass_Revit_ExportToSTLPlugin();
                }

                return mInstance;
            }
        }
    }
}
