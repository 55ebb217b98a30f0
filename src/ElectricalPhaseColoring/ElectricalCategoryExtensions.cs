/*
 * Holds a fixed list of ten electrical device and fixture categories and maps each one to and from
 * its tag category. The two lists are built lazily on first access and cached in static fields.
 * The tag list is derived from the category list through GetTagCategory, so both keep the same
 * order. Membership and reverse lookups run over these lists or over every BuiltInCategory value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

namespace ElectricalPhaseColoring;

/// <summary>
/// Enthält statische Methoden und Extensions, die sich auf Revit-Elektro-Kategorien beziehen.
/// </summary>
public static class ElectricalCategoryExtensions {
	/// <summary>
	/// Liste mit allen Revit-Elektro Kategorien.
	/// </summary>
	private static List<BuiltInCategory> electricalCategories;
	/// <summary>
	/// Built on first access and cached; every caller gets the same list instance, so changing it
	/// affects all later callers.
	/// </summary>
	public static List<BuiltInCategory> LstElectricalCategories {
		get {
			if ( electricalCategories == null )
				electricalCategories = new List<BuiltInCategory>() {
					BuiltInCategory.OST_CommunicationDevices,
					BuiltInCategory.OST_DataDevices,
					BuiltInCategory.OST_ElectricalEquipment,
					BuiltInCategory.OST_ElectricalFixtures,
					BuiltInCategory.OST_FireAlarmDevices,
					BuiltInCategory.OST_LightingDevices,
					BuiltInCategory.OST_LightingFixtures,
					BuiltInCategory.OST_NurseCallDevices,
					BuiltInCategory.OST_SecurityDevices,
					BuiltInCategory.OST_TelephoneDevices
				};
			return electricalCategories;
		}
	}
	private static List<BuiltInCategory> electricalTagCategories;
	/// <summary>
	/// Holds the tags in the category list's order, e.g. OST_DataDevices becomes
	/// OST_DataDeviceTags.
	/// </summary>
	public static List<BuiltInCategory> LstElectricalTagCategories {
		get {
			if ( electricalTagCategories == null )
				electricalTagCategories = LstElectricalCategories.Select( item => item.GetTagCategory() ).ToList();
			return electricalTagCategories;
		}
	}

	public static bool IsElectricalCategory( this BuiltInCategory a ) {
		return LstElectricalCategories.Contains( a );
	}

	public static string GetCategoryName( this BuiltInCategory a ) {
		// Works on the enum member's name, with the text removed using ordinal comparison before
		// StringHelper.Clean.
		return StringHelper.Clean( StringHelper.RemoveText( a.ToString(), "OST_ElectricalFixtureTags", StringComparison.Ordinal ) );
	}

	public static BuiltInCategory GetTagCategory( this BuiltInCategory a ) {
		switch ( a ) {
		case BuiltInCategory.OST_CommunicationDevices: return BuiltInCategory.OST_CommunicationDeviceTags;
		case BuiltInCategory.OST_DataDevices: return BuiltInCategory.OST_DataDeviceTags;
		case BuiltInCategory.OST_ElectricalEquipment: return BuiltInCategory.OST_ElectricalEquipmentTags;
		case BuiltInCategory.OST_ElectricalFixtures: return BuiltInCategory.OST_ElectricalFixtureTags;
		case BuiltInCategory.OST_FireAlarmDevices: return BuiltInCategory.OST_FireAlarmDeviceTags;
		case BuiltInCategory.OST_LightingDevices: return BuiltInCategory.OST_LightingDeviceTags;
		case BuiltInCategory.OST_LightingFixtures: return BuiltInCategory.OST_LightingFixtureTags;
		case BuiltInCategory.OST_NurseCallDevices: return BuiltInCategory.OST_NurseCallDeviceTags;
		case BuiltInCategory.OST_SecurityDevices: return BuiltInCategory.OST_SecurityDeviceTags;
		case BuiltInCategory.OST_TelephoneDevices: return BuiltInCategory.OST_TelephoneDeviceTags;
		// Any category outside the ten electrical ones, including tag categories themselves, maps
		// to INVALID.
		default: return BuiltInCategory.INVALID;
		}
	}

	/// <summary>
	/// Multi-category tags also count as electrical tag categories.
	/// </summary>
	public static bool IsElectricalTagCategory( this BuiltInCategory a ) => LstElectricalCategories.Any( item => item.GetTagCategory() == a ) || a == BuiltInCategory.OST_MultiCategoryTags;

	public static BuiltInCategory GetTaggedCategory( this BuiltInCategory a ) {
		// Scans every BuiltInCategory value for one whose tag category equals the given one.
		// Passing INVALID matches every category outside the ten, so the first such enum value is
		// returned.
		var candidates = Enum.GetValues( typeof( BuiltInCategory ) ).Cast<BuiltInCategory>().Where( item => item.GetTagCategory() == a );
		return candidates.Any() ? candidates.First() : BuiltInCategory.INVALID;
	}

	public static bool IsNoFixtureCategory( this BuiltInCategory a ) {
		// Returns true for every category except the two fixture categories, including
		// non-electrical ones.
		return a != BuiltInCategory.OST_LightingFixtures && a != BuiltInCategory.OST_ElectricalFixtures;
	}
}
