/*
 * Wraps a Revit FamilySymbol and reads its symbol-ID parameter and that parameter's string value
 * lazily. The first access to either one looks up the parameter, and the results are kept in
 * fields for later calls.
 */
#region Using Directives
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

using Melvemex.MiriNor.Shared.Revit.BL.General;
using JLCOJAOLHFEJDPKMIADMGLDDCIJBMHJNDNIG = Melvemex.MiriNor.EL.Revit.BL.Bureau.FamilySymbolBureauExtensions;
#endregion

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class AddonFamilySymbol
    {
        #region Fields
        private FamilySymbol _mFamilySymbolAddon;
        
        /// <summary>
        /// This is a Tuple rather than a bare Parameter so that a missing parameter is cached too.
        /// A null field means it was never looked up, while a tuple whose Item1 is null means it
        /// was looked up and not found.
        /// </summary>
        private Tuple<Parameter> _mTupParameterSymbolID;
        private string _mStrSymbolID;
        
        #endregion
        
        #region Properties
        
        public FamilySymbol FamilySymbolAddon
        {
            get { return _mFamilySymbolAddon; }
        }
        
        private Parameter ParameterSymbolID
        {
            get
            {
                if (_mTupParameterSymbolID == null)
                {
                    Parameter prm = JLCOJAOLHFEJDPKMIADMGLDDCIJBMHJNDNIG.GetSymbolIdParameter(_mFamilySymbolAddon);
                    _mTupParameterSymbolID = new Tuple<Parameter>(prm);
                }
                return _mTupParameterSymbolID.Item1;
            }
        }
        
        public bool HasParameterSymbolID
        {
            get
            {
                return ParameterSymbolID != null;
            }
        }
        
        public string SymbolID
        {
            get
            {
                // If there is no parameter, the result is null. If AsString returns null, the
                // field stays null and the read is repeated on the next call.
                if (_mStrSymbolID == null && HasParameterSymbolID)
                {
                    _mStrSymbolID = ParameterSymbolID.AsString();
                }
                return _mStrSymbolID;
            }
        }
        #endregion

        #region Methods

        public AddonFamilySymbol(FamilySymbol selectedFamilySymbol)
        {
            _mFamilySymbolAddon = selectedFamilySymbol;
        }

        #endregion
    }
}
