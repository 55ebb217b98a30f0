/*
 * Works out which Revit electrical system types an element can join, from its category, its class
 * name and the property definitions of its class. The class and property definitions come from the
 * dictionary service on first use and are cached in fields for later checks.
 * GetElectricalSystemTypes tests each case on its own, so one element can get several types or
 * none. The power-related type is not chosen here but taken from NumberOfPoles, given the power
 * type and two of the flags below.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using System;
using System.Collections.Generic;
using System.Linq;
namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class ElectricalSystemTypeResolver
    {
        private string className;
        private BuiltInCategory category = BuiltInCategory.INVALID;
        private EPowerType powerType;
        private DTOClassDefinition dtoClassDefinition;
        /// <summary>
        /// Stays null until LstDtoPropertyDefinitions is first read, which also loads
        /// DtoClassDefinition first.
        /// </summary>
        private List<DTOPropertyDefinition> lstDtoPropertyDefinitions;
        private DTOClassDefinition DtoClassDefinition
        {
            get
            {
                // A null result from the service leaves the field null, so the next read queries
                // again.
                if (dtoClassDefinition == null)
                {
                    dtoClassDefinition = DictionaryServiceAccess.Instance.GetClassDefinition(className);
                }
                return dtoClassDefinition;
            }
        }
        private List<DTOPropertyDefinition> LstDtoPropertyDefinitions
        {
            get
            {
                if (lstDtoPropertyDefinitions == null)
                {
                    lstDtoPropertyDefinitions = DictionaryServiceAccess.Instance.GetPropertyDefinitions(DtoClassDefinition);
                }
                return lstDtoPropertyDefinitions;
            }
        }
        private bool IsDistributionPanel => DictionaryNames.SymbolTypes.IsDistributionBoard(className);
        /// <summary>
        /// True when any property definition carries either of two names. Each read scans the
        /// cached list again.
        /// </summary>
        private bool HasParameterPowerCodeOrLightFixtureCode => LstDtoPropertyDefinitions.Any((DTOPropertyDefinition item) => item.Name.Equals(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(205060)) || item.Name.Equals(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204430)));
        /// <summary>
        /// Needs both names present. When the first is missing the second is not checked and the
        /// result is false.
        /// </summary>
        private bool HasParameterPanelAndCircuit
        {
            get
            {
                if (LstDtoPropertyDefinitions.Any((DTOPropertyDefinition item) => item.Name.Equals(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198826))))
                {
                    return LstDtoPropertyDefinitions.Any((DTOPropertyDefinition item) => item.Name.Equals(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198840)));
                }
                return false;
            }
        }
        /// <summary>
        /// Case-insensitive substring test on the class name. GetElectricalSystemTypes uses it only
        /// for electrical equipment.
        /// </summary>
        private bool HasDatacomCategory => StringExtensions.ContainsText(className, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198390), StringComparison.OrdinalIgnoreCase);
        /// <summary>
        /// Rejects an empty class name and the INVALID category, so every later check can rely on
        /// both.
        /// </summary>
        public ElectricalSystemTypeResolver(string className, BuiltInCategory category, EPowerType powerType)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotEmpty(className);
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.False(category == BuiltInCategory.INVALID);
            this.className = className;
            this.category = category;
            this.powerType = powerType;
        }
        /// <summary>
        /// Same checks as the other constructor, but the power type is read from the symbol once it
        /// is known to be non-null.
        /// </summary>
        public ElectricalSystemTypeResolver(string className, BuiltInCategory category, DTOELSymbol symbol)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotEmpty(className);
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.False(category == BuiltInCategory.INVALID);
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(symbol, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198408));
            this.className = className;
            this.category = category;
            powerType = symbol.PowerType;
        }
        public List<ElectricalSystemType> GetElectricalSystemTypes()
        {
            List<ElectricalSystemType> list = new List<ElectricalSystemType>();
            // Matches by category or by a property definition whose name equals the
            // fire-protection panel-name shared parameter's Guid; the security check below works
            // the same way.
            if (category == BuiltInCategory.OST_FireAlarmDevices || LstDtoPropertyDefinitions.Any((DTOPropertyDefinition item) => item.Name.Equals(SharedParameterList.FIREPROTECTION_PANELNAME.Guid)))
            {
                list.Add(ElectricalSystemType.FireAlarm);
            }
            if (category == BuiltInCategory.OST_SecurityDevices || LstDtoPropertyDefinitions.Any((DTOPropertyDefinition item) => item.Name.Equals(SharedParameterList.SECURITY_PANELNAME.Guid)))
            {
                list.Add(ElectricalSystemType.Security);
            }
            // Electrical equipment counts as data only when its class name contains the datacom
            // text.
            if (category == BuiltInCategory.OST_DataDevices || (category == BuiltInCategory.OST_ElectricalEquipment && HasDatacomCategory))
            {
                list.Add(ElectricalSystemType.Data);
            }
            if (category == BuiltInCategory.OST_LightingDevices)
            {
                list.Add(ElectricalSystemType.Controls);
            }
            if (category == BuiltInCategory.OST_CommunicationDevices)
            {
                list.Add(ElectricalSystemType.Communication);
            }
            if (category == BuiltInCategory.OST_NurseCallDevices)
            {
                list.Add(ElectricalSystemType.NurseCall);
            }
            // Since && binds tighter than ||, this reads as (equipment and distribution panel) or
            // power/light-fixture code or panel-and-circuit. So a lighting device with a
            // power-code property gets Controls and then a power type as well.
            if (category == BuiltInCategory.OST_ElectricalEquipment && IsDistributionPanel || (HasParameterPowerCodeOrLightFixtureCode || HasParameterPanelAndCircuit))
            {
                ElectricalSystemType item = NumberOfPoles.GetElectricalSystemType(powerType, IsDistributionPanel, HasParameterPowerCodeOrLightFixtureCode);
                list.Add(item);
            }
            return list;
        }
    }
}
