/*
 * Passes a family symbol to another assembly already loaded in the process, reaching it only
 * through reflection. NeedMiriNorConversion reports whether an assembly with the required name is
 * loaded, and the settings interface property NeedStabiCADConversion returns the same value.
 * ConvertToScadEL finds that assembly again and skips it if it was loaded from this assembly's own
 * folder. Otherwise it reads a static public property of a named type and invokes a named method
 * on that value, passing the UI application, the active document and the symbol.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Reflection;

namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    public class ScadFamilyConverter : IScadFamilyConverter, LDDPLKFIHMIMPPBIKAPIFFLPEABJKNDBPBJE.IGapManager
    {
        private readonly global::Autodesk.Revit.UI.UIApplication _uiApplication;

        public ScadFamilyConverter(global::Autodesk.Revit.UI.UIApplication currentUIApp)
        {
            // The UI application is kept so that the active document can be read each time a
            // conversion runs.
            _uiApplication = currentUIApp ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236348));
        }

        public bool NeedMiriNorConversion => MiriNorAssembly != null;

        bool AllreadyRevitAddInConfiguration.FamilyHandling.IApplicationSettings.NeedStabiCADConversion => NeedMiriNorConversion;

        private Assembly MiriNorAssembly
        {
            get
            {
                // The loaded assemblies are scanned on every access, not cached. The first one
                // whose simple name matches, ignoring case, is used.
                Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
                Assembly result = null;
                Assembly[] array = assemblies;
                foreach (Assembly assembly in array)
                {
                    if (string.Equals(assembly.GetName().Name, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236378), StringComparison.OrdinalIgnoreCase))
                    {
                        result = assembly;
                        break;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// familySymbol is passed by ref but never reassigned here. The invoked method gets it
        /// inside an object array that is not read back afterwards.
        /// </summary>
        public void ConvertToScadEL(ref global::Autodesk.Revit.DB.FamilySymbol familySymbol)
        {
            if (familySymbol == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204932));
            }
            Assembly miriNorAssembly = MiriNorAssembly;
            string text = Assembly.GetExecutingAssembly().CodeBase;
            string text2 = text.Substring(0, text.LastIndexOf('/'));
            if (miriNorAssembly != null && !miriNorAssembly.CodeBase.Contains(text2))
            {
                Type type = miriNorAssembly.GetType(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236408));
                // If the type is not found, the property and method are both null and the call
                // below does nothing. Reading the static property passes null as its target.
                PropertyInfo instanceProperty = type?.GetProperty(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236544), BindingFlags.Static | BindingFlags.Public);
                MethodInfo method = type?.GetMethod(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236564));
                // ActiveUIDocument must exist when a conversion actually runs, because its
                // Document is read here.
                object[] arguments = new object[3]
                {
                    _uiApplication,
                    _uiApplication.ActiveUIDocument.Document,
                    familySymbol
                };
                method?.Invoke(instanceProperty?.GetValue(null), arguments);
            }
        }
    }
}
