/*
 * Defines a generic-model family whose single family name, built once and cached, also serves as
 * its only type name.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using LHFDGLEENJNOKJGHLLPLFINGEKECOAGPNPEN = Melvemex.MiriNor.EL.Revit.BL.RFAAssemble.RFABasic;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class SingleGenericModelFamily : LHFDGLEENJNOKJGHLLPLFINGEKECOAGPNPEN
    {
        private List<string> familyNames;

        public override List<string> LstFamilyNames
        {
            get
            {
                if (familyNames == null)
                {
                    familyNames = new List<string>
                    {
                        CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204170)
                    };
                }

                return familyNames;
            }
        }

        /// <summary>
        /// This returns the same list instance, so a change to either list shows in both.
        /// </summary>
        public override List<string> LstFamilySymbolNames => LstFamilyNames;

        /// <summary>
        /// A new list is built on each read.
        /// </summary>
        public override List<BuiltInCategory> LstFamilyCategories => new List<BuiltInCategory>
        {
            BuiltInCategory.OST_GenericModel
        };
    }
}
