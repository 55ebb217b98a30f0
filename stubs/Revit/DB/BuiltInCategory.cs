// Stands in for Revit's API: Autodesk.Revit.DB.BuiltInCategory.
namespace Autodesk.Revit.DB;

public enum BuiltInCategory
{
    INVALID = -1,
    OST_Lines = -2000051,
    OST_GenericAnnotation = -2000150,
    OST_GenericModel = -2000151,
    OST_Site = -2001260,
    OST_DetailComponents = -2002000,
    OST_CropBoundary = -2000534,
    OST_ElectricalEquipment = -2001040,
    OST_ElectricalFixtures = -2001060,
    OST_Sprinklers = -2008099,
    OST_LightingFixtures = -2001120,
    OST_ElectricalEquipmentTags = -2005012,
    OST_ElectricalFixtureTags = -2005013,
    OST_LightingFixtureTags = -2005014,
    OST_MultiCategoryTags = -2005020,
    OST_TelephoneDevices = -2008075,
    OST_TelephoneDeviceTags = -2008076,
    OST_NurseCallDevices = -2008077,
    OST_NurseCallDeviceTags = -2008078,
    OST_SecurityDevices = -2008079,
    OST_SecurityDeviceTags = -2008080,
    OST_CommunicationDevices = -2008081,
    OST_CommunicationDeviceTags = -2008082,
    OST_DataDevices = -2008083,
    OST_DataDeviceTags = -2008084,
    OST_FireAlarmDevices = -2008085,
    OST_FireAlarmDeviceTags = -2008086,
    OST_LightingDevices = -2008087,
    OST_LightingDeviceTags = -2008088
}
