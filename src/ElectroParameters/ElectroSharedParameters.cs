/*
 * Builds a fixed catalogue of shared parameter definitions for electrical elements, each held in a
 * static read-only field of one static class. The static constructor fills all the fields in one
 * pass, and the runtime runs it before the first access to any of them, so callers just read the
 * fields. Every definition takes its text and its Guid from the localized string table through
 * GetString, after ModuleInitializer.Initialize has been called. The definitions are sorted by the
 * Revit parameter group passed last: electrical, identity data, geometry, electrical loads and
 * length.
 */
using System;
using Parameters;
using RuntimeSupport;
using Melvemex.Revit.Utils.RevitDefinitions;
using static Localization.StringTable;
using static Melvemex.Revit.Utils.RevitDefinitions.ParameterGroup;

namespace ElectroParameters
{
	/// <summary>
	/// A static class, so it can't be instantiated; its only state is the definitions below, shared
	/// by every caller in the process.
	/// </summary>
	public static class ElectroSharedParameters
	{
		/// <summary>
		/// Each field is readonly, so it is assigned only inside the static constructor and keeps
		/// the same definition object from then on. To change a definition, change the constructor,
		/// not the field.
		/// </summary>
		public static readonly SharedParameterDefinition ElectricalParameter1;
		public static readonly SharedParameterDefinition IdentityParameter1;
		public static readonly SharedParameterDefinition IdentityParameter2;
		public static readonly SharedParameterDefinition IdentityParameter3;
		public static readonly SharedParameterDefinition IdentityParameter4;
		public static readonly SharedParameterDefinition ElectricalParameter2;
		public static readonly SharedParameterDefinition IdentityParameter5;
		public static readonly SharedParameterDefinition GeometryParameter1;
		public static readonly SharedParameterDefinition ElectricalParameter3;
		public static readonly SharedParameterDefinition IdentityParameter6;
		public static readonly SharedParameterDefinition IdentityParameter7;
		public static readonly SharedParameterDefinition IdentityParameter8;
		public static readonly SharedParameterDefinition GeometryParameter2;
		public static readonly SharedParameterDefinition ElectricalParameter4;
		public static readonly SharedParameterDefinition ElectricalParameter5;
		public static readonly SharedParameterDefinition ElectricalParameter6;
		public static readonly SharedParameterDefinition Power;
		public static readonly SharedParameterDefinition LoadParameter1;
		public static readonly SharedParameterDefinition LoadParameter2;
		public static readonly SharedParameterDefinition LoadParameter3;
		public static readonly SharedParameterDefinition IdentityParameter9;
		public static readonly SharedParameterDefinition GeometryParameter3;
		public static readonly SharedParameterDefinition GeometryParameter4;
		public static readonly SharedParameterDefinition GeometryParameter5;
		public static readonly SharedParameterDefinition GeometryParameter6;
		public static readonly SharedParameterDefinition GeometryParameter7;
		public static readonly SharedParameterDefinition GeometryParameter8;
		public static readonly SharedParameterDefinition IdentityParameter10;
		public static readonly SharedParameterDefinition GeometryParameter9;
		public static readonly SharedParameterDefinition ElectricalParameter7;
		public static readonly SharedParameterDefinition LengthParameter1;
		public static readonly SharedParameterDefinition IdentityParameter11;

		/// <summary>
		/// Assignments run top to bottom in one pass. If any step throws, such as a string that
		/// Guid's constructor can't parse, the runtime wraps it in a TypeInitializationException.
		/// Every later access to any field of this class then throws again, so one bad entry
		/// disables the whole catalogue.
		/// </summary>
		static ElectroSharedParameters()
		{
			// Runs first because every following line calls GetString; a definition moved above
			// this call would do its lookups before module setup.
			ModuleInitializer.Initialize();
			// The arguments, in order, are a string-table id for the first text, a Guid parsed
			// from another string-table entry, a third string, a fourth string, the integer -1, a
			// sixth string, two integer flags and the parameter group. Id 210658 in the fourth
			// slot and 238486 in the sixth recur in most entries, so those entries share the same
			// values there.
			ElectricalParameter1 = new SharedParameterDefinition(GetString(199994), new Guid(GetString(238358)), GetString(238434), GetString(210658), -1, GetString(238486), 1, 1, PG_AELECTRICAL);
			IdentityParameter1 = new SharedParameterDefinition(GetString(238546), new Guid(GetString(238586)), GetString(238662), GetString(210658), -1, GetString(238486), 1, 1, PG_IDENTITY_DATA);
			IdentityParameter2 = new SharedParameterDefinition(GetString(238740), new Guid(GetString(238770)), GetString(238846), GetString(210658), -1, GetString(238486), 1, 1, PG_IDENTITY_DATA);
			IdentityParameter3 = new SharedParameterDefinition(GetString(238914), new Guid(GetString(238956)), GetString(239032), GetString(210658), -1, GetString(238486), 1, 1, PG_IDENTITY_DATA);
			IdentityParameter4 = new SharedParameterDefinition(GetString(200008), new Guid(GetString(239112)), GetString(239188), GetString(210658), -1, GetString(238486), 1, 1, PG_IDENTITY_DATA);
			// This entry passes 0, 0 for the two integer flags instead of the usual 1, 1;
			// ElectricalParameter7 is the only other entry that does so. It shares its fourth and
			// sixth string ids (239424, 239442) with ElectricalParameter6.
			ElectricalParameter2 = new SharedParameterDefinition(GetString(239246), new Guid(GetString(239278)), GetString(239354), GetString(239424), -1, GetString(239442), 0, 0, PG_AELECTRICAL);
			IdentityParameter5 = new SharedParameterDefinition(GetString(239508), new Guid(GetString(239528)), GetString(239604), GetString(239662), -1, GetString(239672), 1, 1, PG_IDENTITY_DATA);
			// GeometryParameter1, GeometryParameter2 and GeometryParameter9 share the string pair
			// 239872 and 239888 in the fourth and sixth slots.
			GeometryParameter1 = new SharedParameterDefinition(GetString(239730), new Guid(GetString(239744)), GetString(239820), GetString(239872), -1, GetString(239888), 1, 1, PG_GEOMETRY);
			ElectricalParameter3 = new SharedParameterDefinition(GetString(239952), new Guid(GetString(239976)), GetString(240052), GetString(210658), -1, GetString(238486), 1, 1, PG_AELECTRICAL);
			IdentityParameter6 = new SharedParameterDefinition(GetString(200028), new Guid(GetString(240112)), GetString(240188), GetString(210658), -1, GetString(238486), 1, 1, PG_IDENTITY_DATA);
			IdentityParameter7 = new SharedParameterDefinition(GetString(240244), new Guid(GetString(240268)), GetString(240344), GetString(210658), -1, GetString(238486), 1, 1, PG_IDENTITY_DATA);
			IdentityParameter8 = new SharedParameterDefinition(GetString(240406), new Guid(GetString(240416)), GetString(240492), GetString(210658), -1, GetString(238486), 1, 1, PG_IDENTITY_DATA);
			GeometryParameter2 = new SharedParameterDefinition(GetString(240540), new Guid(GetString(240556)), GetString(240632), GetString(239872), -1, GetString(239888), 1, 1, PG_GEOMETRY);
			ElectricalParameter4 = new SharedParameterDefinition(GetString(240686), new Guid(GetString(240712)), GetString(240788), GetString(210658), -1, GetString(238486), 1, 1, PG_AELECTRICAL);
			ElectricalParameter5 = new SharedParameterDefinition(GetString(240850), new Guid(GetString(240870)), GetString(240946), GetString(241004), -1, GetString(241024), 1, 1, PG_AELECTRICAL);
			ElectricalParameter6 = new SharedParameterDefinition(GetString(241092), new Guid(GetString(241126)), GetString(241202), GetString(239424), -1, GetString(239442), 1, 1, PG_AELECTRICAL);
			// Power and the three load parameters after it share id 241398 in the fourth slot and
			// are the only entries placed in PG_ELECTRICAL_LOADS.
			Power = new SharedParameterDefinition(GetString(5834), new Guid(GetString(241270)), GetString(241346), GetString(241398), -1, GetString(238486), 1, 1, PG_ELECTRICAL_LOADS);
			LoadParameter1 = new SharedParameterDefinition(GetString(241452), new Guid(GetString(241472)), GetString(241548), GetString(241398), -1, GetString(238486), 1, 1, PG_ELECTRICAL_LOADS);
			LoadParameter2 = new SharedParameterDefinition(GetString(241606), new Guid(GetString(241626)), GetString(241702), GetString(241398), -1, GetString(238486), 1, 1, PG_ELECTRICAL_LOADS);
			LoadParameter3 = new SharedParameterDefinition(GetString(241760), new Guid(GetString(241780)), GetString(241856), GetString(241398), -1, GetString(238486), 1, 1, PG_ELECTRICAL_LOADS);
			IdentityParameter9 = new SharedParameterDefinition(GetString(241914), new Guid(GetString(241940)), GetString(242016), GetString(210658), -1, GetString(238486), 1, 1, PG_IDENTITY_DATA);
			// GeometryParameter3 through GeometryParameter8 share the string pair 242258 and
			// 242272 and differ only in name id, Guid id and third string id.
			GeometryParameter3 = new SharedParameterDefinition(GetString(242080), new Guid(GetString(242112)), GetString(242188), GetString(242258), -1, GetString(242272), 1, 1, PG_GEOMETRY);
			GeometryParameter4 = new SharedParameterDefinition(GetString(242334), new Guid(GetString(242366)), GetString(242442), GetString(242258), -1, GetString(242272), 1, 1, PG_GEOMETRY);
			GeometryParameter5 = new SharedParameterDefinition(GetString(242512), new Guid(GetString(242544)), GetString(242620), GetString(242258), -1, GetString(242272), 1, 1, PG_GEOMETRY);
			GeometryParameter6 = new SharedParameterDefinition(GetString(242690), new Guid(GetString(242732)), GetString(242808), GetString(242258), -1, GetString(242272), 1, 1, PG_GEOMETRY);
			GeometryParameter7 = new SharedParameterDefinition(GetString(242888), new Guid(GetString(242930)), GetString(243006), GetString(242258), -1, GetString(242272), 1, 1, PG_GEOMETRY);
			GeometryParameter8 = new SharedParameterDefinition(GetString(243086), new Guid(GetString(243128)), GetString(243204), GetString(242258), -1, GetString(242272), 1, 1, PG_GEOMETRY);
			IdentityParameter10 = new SharedParameterDefinition(GetString(203544), new Guid(GetString(243284)), GetString(243360), GetString(210658), -1, GetString(238486), 1, 1, PG_IDENTITY_DATA);
			GeometryParameter9 = new SharedParameterDefinition(GetString(243410), new Guid(GetString(243424)), GetString(243500), GetString(239872), -1, GetString(239888), 1, 1, PG_GEOMETRY);
			// The second entry with 0, 0 flags. It uses its own fourth and sixth ids (243710,
			// 243724), which no other entry shares.
			ElectricalParameter7 = new SharedParameterDefinition(GetString(243552), new Guid(GetString(243574)), GetString(243650), GetString(243710), -1, GetString(243724), 0, 0, PG_AELECTRICAL);
			// The only entry that passes 0 instead of -1 in the fifth slot, and the only one in
			// PG_LENGTH.
			LengthParameter1 = new SharedParameterDefinition(GetString(243786), new Guid(GetString(243824)), GetString(243900), GetString(210658), 0, GetString(238486), 1, 1, PG_LENGTH);
			// To add a definition, declare a new readonly field and assign it here, after the
			// initializer call. A static readonly field can be set only in its declaration or in
			// this constructor.
			IdentityParameter11 = new SharedParameterDefinition(GetString(243976), new Guid(GetString(244016)), GetString(244092), GetString(210658), -1, GetString(238486), 1, 1, PG_IDENTITY_DATA);
		}
	}
}
