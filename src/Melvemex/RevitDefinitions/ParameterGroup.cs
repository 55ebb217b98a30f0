/*
 * Maps each parameter group value to the display label it carries in each Revit year from 2015 to
 * 2019, through RevitVersion attributes that pair a year with a label. Each member has a fixed
 * negative integer value and one attribute per year in which it has a label. A caller picks a
 * member, reads its RevitVersion attributes by reflection, and takes the label whose year matches
 * the one it needs. A member's attributes are written in mixed year order, so a match must go by
 * the year argument and not by position in the list. Three labels (Supports, V Grid and U Grid)
 * are each carried by two members, so a label alone does not always name one member.
 */
using Attributes;

namespace Melvemex.RevitDefinitions
{
    /// <summary>
    /// Every value is given explicitly. They run downward from -5000226 to -5000100, with INVALID
    /// at -1. Casting a stored integer back to this type depends on these numbers never changing.
    /// No member has the value zero, so default(ParameterGroup), an unset field or a zero-filled
    /// value matches no member and is not INVALID. Some numbers inside the range belong to no
    /// member. Casting one of them gives an unnamed value that Enum.IsDefined rejects.
    /// </summary>
    public enum ParameterGroup
    {
        /// <summary>
        /// Has labels only for 2018 and 2019, so a lookup for 2015, 2016 or 2017 finds no matching
        /// year on this member. Putting several RevitVersion attributes on one member compiles only
        /// because the attribute allows multiple use, and every member in the enum depends on that.
        /// </summary>
        [RevitVersion(2018, "Geolocation")]
        [RevitVersion(2019, "Geolocation")]
        PG_GEO_LOCATION = -5000226,
        /// <summary>
        /// Covers the same two years as the member above. No member uses the values -5000224,
        /// -5000223 or -5000222, so the next member jumps to -5000221.
        /// </summary>
        [RevitVersion(2019, "Structural Section Geometry")]
        [RevitVersion(2018, "Structural Section Geometry")]
        PG_STRUCTURAL_SECTION_GEOMETRY = -5000225,
        /// <summary>
        /// The label "Material Thermal Properties" has little in common with the member name.
        /// Display text therefore has to come from the attribute, not from the name. Coverage is
        /// 2017 to 2019 only.
        /// </summary>
        [RevitVersion(2017, "Material Thermal Properties")]
        [RevitVersion(2019, "Material Thermal Properties")]
        [RevitVersion(2018, "Material Thermal Properties")]
        PG_ENERGY_ANALYSIS_BLDG_CONS_MTL_THERMAL_PROPS = -5000221,
        /// <summary>
        /// This member and every member down to -5000217 has labels for 2017, 2018 and 2019 only. A
        /// 2016 or 2015 request finds nothing for any of them.
        /// </summary>
        [RevitVersion(2019, "Room/Space Data")]
        [RevitVersion(2017, "Room/Space Data")]
        [RevitVersion(2018, "Room/Space Data")]
        PG_ENERGY_ANALYSIS_ROOM_SPACE_DATA = -5000220,
        [RevitVersion(2019, "Building Data")]
        [RevitVersion(2017, "Building Data")]
        [RevitVersion(2018, "Building Data")]
        PG_ENERGY_ANALYSIS_BUILDING_DATA = -5000219,
        /// <summary>
        /// The label is the bare word "Set", which is a different group from "Rebar Set" on
        /// PG_REBAR_ARRAY at -5000144. A search by label must compare whole strings, because a
        /// suffix or substring match on "Set" would also hit that member.
        /// </summary>
        [RevitVersion(2019, "Set")]
        [RevitVersion(2017, "Set")]
        [RevitVersion(2018, "Set")]
        PG_COUPLER_ARRAY = -5000218,
        [RevitVersion(2019, "Advanced")]
        [RevitVersion(2018, "Advanced")]
        [RevitVersion(2017, "Advanced")]
        PG_ENERGY_ANALYSIS_ADVANCED = -5000217,
        /// <summary>
        /// Starts a run of members labelled from 2016 to 2019, running through -5000211. A 2015
        /// lookup on any of them finds no label. The label contains " / " with spaces around the
        /// slash, and matching on labels compares this exact text.
        /// </summary>
        [RevitVersion(2016, "Releases / Member Forces")]
        [RevitVersion(2019, "Releases / Member Forces")]
        [RevitVersion(2018, "Releases / Member Forces")]
        [RevitVersion(2017, "Releases / Member Forces")]
        PG_RELEASES_MEMBER_FORCES = -5000216,
        /// <summary>
        /// No member uses -5000215, so the value steps from -5000216 above to -5000214 here.
        /// "Secondary End" and "Primary End" on the next member are separate groups whose values
        /// differ by one.
        /// </summary>
        [RevitVersion(2019, "Secondary End")]
        [RevitVersion(2018, "Secondary End")]
        [RevitVersion(2016, "Secondary End")]
        [RevitVersion(2017, "Secondary End")]
        PG_SECONDARY_END = -5000214,
        [RevitVersion(2019, "Primary End")]
        [RevitVersion(2016, "Primary End")]
        [RevitVersion(2017, "Primary End")]
        [RevitVersion(2018, "Primary End")]
        PG_PRIMARY_END = -5000213,
        [RevitVersion(2019, "Moments")]
        [RevitVersion(2018, "Moments")]
        [RevitVersion(2016, "Moments")]
        [RevitVersion(2017, "Moments")]
        PG_MOMENTS = -5000212,
        /// <summary>
        /// This is the last member whose coverage starts at 2016. From the next member onward, all
        /// members have labels for all five years 2015 to 2019, except PG_ORIENTATION and
        /// PG_UNDERLAY.
        /// </summary>
        [RevitVersion(2016, "Forces")]
        [RevitVersion(2017, "Forces")]
        [RevitVersion(2018, "Forces")]
        [RevitVersion(2019, "Forces")]
        PG_FORCES = -5000211,
        /// <summary>
        /// The value -5000209 belongs to no member, so the next member is -5000208. A value of
        /// -5000209 read from storage and cast to this type would name nothing here.
        /// </summary>
        [RevitVersion(2019, "Fabrication Product Data")]
        [RevitVersion(2018, "Fabrication Product Data")]
        [RevitVersion(2017, "Fabrication Product Data")]
        [RevitVersion(2016, "Fabrication Product Data")]
        [RevitVersion(2015, "Fabrication Product Data")]
        PG_FABRICATION_PRODUCT_DATA = -5000210,
        [RevitVersion(2018, "Reference")]
        [RevitVersion(2015, "Reference")]
        [RevitVersion(2016, "Reference")]
        [RevitVersion(2017, "Reference")]
        [RevitVersion(2019, "Reference")]
        PG_REFERENCE = -5000208,
        /// <summary>
        /// The name speaks of positioning while the label reads "Geometric Position". Names and
        /// labels follow no shared spelling rule, so neither can be derived from the other.
        /// </summary>
        [RevitVersion(2015, "Geometric Position")]
        [RevitVersion(2019, "Geometric Position")]
        [RevitVersion(2016, "Geometric Position")]
        [RevitVersion(2018, "Geometric Position")]
        [RevitVersion(2017, "Geometric Position")]
        PG_GEOMETRY_POSITIONING = -5000207,
        [RevitVersion(2019, "Division Geometry")]
        [RevitVersion(2018, "Division Geometry")]
        [RevitVersion(2017, "Division Geometry")]
        [RevitVersion(2015, "Division Geometry")]
        [RevitVersion(2016, "Division Geometry")]
        PG_DIVISION_GEOMETRY = -5000206,
        [RevitVersion(2018, "Segments and Fittings")]
        [RevitVersion(2017, "Segments and Fittings")]
        [RevitVersion(2016, "Segments and Fittings")]
        [RevitVersion(2015, "Segments and Fittings")]
        [RevitVersion(2019, "Segments and Fittings")]
        PG_SEGMENTS_FITTINGS = -5000205,
        /// <summary>
        /// This "Extension (End/Top)" member and the next one, "Extension (Beginning/Bottom)", have
        /// adjacent values (-5000204 and -5000203). Both labels contain parentheses and a slash,
        /// and these stay part of the exact label text.
        /// </summary>
        [RevitVersion(2016, "Extension (End/Top)")]
        [RevitVersion(2015, "Extension (End/Top)")]
        [RevitVersion(2017, "Extension (End/Top)")]
        [RevitVersion(2018, "Extension (End/Top)")]
        [RevitVersion(2019, "Extension (End/Top)")]
        PG_CONTINUOUSRAIL_END_TOP_EXTENSION = -5000204,
        [RevitVersion(2018, "Extension (Beginning/Bottom)")]
        [RevitVersion(2019, "Extension (Beginning/Bottom)")]
        [RevitVersion(2017, "Extension (Beginning/Bottom)")]
        [RevitVersion(2015, "Extension (Beginning/Bottom)")]
        [RevitVersion(2016, "Extension (Beginning/Bottom)")]
        PG_CONTINUOUSRAIL_BEGIN_BOTTOM_EXTENSION = -5000203,
        [RevitVersion(2018, "Winders")]
        [RevitVersion(2019, "Winders")]
        [RevitVersion(2017, "Winders")]
        [RevitVersion(2015, "Winders")]
        [RevitVersion(2016, "Winders")]
        PG_STAIRS_WINDERS = -5000202,
        /// <summary>
        /// Shares the label "Supports" with PG_SUPPORT at -5000185 in all five years. A reverse
        /// lookup from label to member finds both for any year, so it needs the numeric value or
        /// the name to choose between them.
        /// </summary>
        [RevitVersion(2018, "Supports")]
        [RevitVersion(2019, "Supports")]
        [RevitVersion(2015, "Supports")]
        [RevitVersion(2016, "Supports")]
        [RevitVersion(2017, "Supports")]
        PG_STAIRS_SUPPORTS = -5000201,
        [RevitVersion(2019, "End Connection")]
        [RevitVersion(2016, "End Connection")]
        [RevitVersion(2015, "End Connection")]
        [RevitVersion(2017, "End Connection")]
        [RevitVersion(2018, "End Connection")]
        PG_STAIRS_OPEN_END_CONNECTION = -5000200,
        /// <summary>
        /// "Handrail 2" here and "Handrail 1" on PG_RAILING_SYSTEM_FAMILY_HANDRAILS at -5000178 are
        /// 21 apart. No arithmetic on values links related groups.
        /// </summary>
        [RevitVersion(2016, "Handrail 2")]
        [RevitVersion(2015, "Handrail 2")]
        [RevitVersion(2017, "Handrail 2")]
        [RevitVersion(2019, "Handrail 2")]
        [RevitVersion(2018, "Handrail 2")]
        PG_RAILING_SYSTEM_SECONDARY_FAMILY_HANDRAILS = -5000199,
        /// <summary>
        /// Renaming any member changes its Enum.ToString text and breaks Enum.Parse of names
        /// already stored, while the integer value stays the same. Member names therefore stay
        /// exactly as declared, including this one.
        /// </summary>
        [RevitVersion(2015, "Terminations")]
        [RevitVersion(2018, "Terminations")]
        [RevitVersion(2017, "Terminations")]
        [RevitVersion(2016, "Terminations")]
        [RevitVersion(2019, "Terminations")]
        PG_TERMINTATION = -5000198,
        /// <summary>
        /// PG_STAIRS_TREADS_RISERS is a separate group from PG_STAIR_TREADS (-5000107) and
        /// PG_STAIR_RISERS (-5000108). The label is stored and compared exactly as written here.
        /// </summary>
        [RevitVersion(2018, "Threads/Risers")]
        [RevitVersion(2019, "Threads/Risers")]
        [RevitVersion(2015, "Threads/Risers")]
        [RevitVersion(2016, "Threads/Risers")]
        [RevitVersion(2017, "Threads/Risers")]
        PG_STAIRS_TREADS_RISERS = -5000197,
        [RevitVersion(2016, "Calculation Rules")]
        [RevitVersion(2017, "Calculation Rules")]
        [RevitVersion(2019, "Calculation Rules")]
        [RevitVersion(2015, "Calculation Rules")]
        [RevitVersion(2018, "Calculation Rules")]
        PG_STAIRS_CALCULATOR_RULES = -5000196,
        /// <summary>
        /// The longest label in the enum contains parentheses and a percent sign. Code that formats
        /// labels into strings, for example with a format call, must insert the label as an
        /// argument and not use it as the format string.
        /// </summary>
        [RevitVersion(2017, "Dimensions (linear units or % of thickness)")]
        [RevitVersion(2018, "Dimensions (linear units or % of thickness)")]
        [RevitVersion(2019, "Dimensions (linear units or % of thickness)")]
        [RevitVersion(2016, "Dimensions (linear units or % of thickness)")]
        [RevitVersion(2015, "Dimensions (linear units or % of thickness)")]
        PG_SPLIT_PROFILE_DIMENSIONS = -5000195,
        [RevitVersion(2017, "Length")]
        [RevitVersion(2018, "Length")]
        [RevitVersion(2019, "Length")]
        [RevitVersion(2015, "Length")]
        [RevitVersion(2016, "Length")]
        PG_LENGTH = -5000194,
        [RevitVersion(2015, "Nodes")]
        [RevitVersion(2019, "Nodes")]
        [RevitVersion(2016, "Nodes")]
        [RevitVersion(2018, "Nodes")]
        [RevitVersion(2017, "Nodes")]
        PG_NODES = -5000193,
        /// <summary>
        /// "Analytical Properties", "Analytical Alignment" on the next member and "Analytical
        /// Model" at -5000145 are three distinct groups. Each has its own value and its own label
        /// in every year.
        /// </summary>
        [RevitVersion(2019, "Analytical Properties")]
        [RevitVersion(2018, "Analytical Properties")]
        [RevitVersion(2016, "Analytical Properties")]
        [RevitVersion(2017, "Analytical Properties")]
        [RevitVersion(2015, "Analytical Properties")]
        PG_ANALYTICAL_PROPERTIES = -5000192,
        [RevitVersion(2019, "Analytical Alignment")]
        [RevitVersion(2018, "Analytical Alignment")]
        [RevitVersion(2016, "Analytical Alignment")]
        [RevitVersion(2015, "Analytical Alignment")]
        [RevitVersion(2017, "Analytical Alignment")]
        PG_ANALYTICAL_ALIGNMENT = -5000191,
        [RevitVersion(2015, "Rise / Drop")]
        [RevitVersion(2016, "Rise / Drop")]
        [RevitVersion(2017, "Rise / Drop")]
        [RevitVersion(2018, "Rise / Drop")]
        [RevitVersion(2019, "Rise / Drop")]
        PG_SYSTEMTYPE_RISEDROP = -5000190,
        /// <summary>
        /// "Lining" and "Insulation" on the next member are adjacent groups (-5000189 and
        /// -5000188), each labelled the same in all five years.
        /// </summary>
        [RevitVersion(2016, "Lining")]
        [RevitVersion(2018, "Lining")]
        [RevitVersion(2017, "Lining")]
        [RevitVersion(2019, "Lining")]
        [RevitVersion(2015, "Lining")]
        PG_LINING = -5000189,
        [RevitVersion(2017, "Insulation")]
        [RevitVersion(2016, "Insulation")]
        [RevitVersion(2019, "Insulation")]
        [RevitVersion(2018, "Insulation")]
        [RevitVersion(2015, "Insulation")]
        PG_INSULATION = -5000188,
        [RevitVersion(2017, "Overall Legend")]
        [RevitVersion(2018, "Overall Legend")]
        [RevitVersion(2019, "Overall Legend")]
        [RevitVersion(2016, "Overall Legend")]
        [RevitVersion(2015, "Overall Legend")]
        PG_OVERALL_LEGEND = -5000187,
        [RevitVersion(2017, "Visibility")]
        [RevitVersion(2018, "Visibility")]
        [RevitVersion(2019, "Visibility")]
        [RevitVersion(2015, "Visibility")]
        [RevitVersion(2016, "Visibility")]
        PG_VISIBILITY = -5000186,
        /// <summary>
        /// This is the second member labelled "Supports"; the first is PG_STAIRS_SUPPORTS at
        /// -5000201. A label-to-member map keyed by year and label gets a duplicate key here unless
        /// it keeps both entries.
        /// </summary>
        [RevitVersion(2018, "Supports")]
        [RevitVersion(2019, "Supports")]
        [RevitVersion(2017, "Supports")]
        [RevitVersion(2015, "Supports")]
        [RevitVersion(2016, "Supports")]
        PG_SUPPORT = -5000185,
        /// <summary>
        /// "V Grid" is also the label of PG_CURTAIN_GRID_V at -5000164 in all five years. "U Grid"
        /// on the next member is likewise shared with PG_CURTAIN_GRID_U at -5000163. These
        /// railing-segment groups are told apart from the curtain-grid groups only by value or
        /// name.
        /// </summary>
        [RevitVersion(2016, "V Grid")]
        [RevitVersion(2017, "V Grid")]
        [RevitVersion(2019, "V Grid")]
        [RevitVersion(2018, "V Grid")]
        [RevitVersion(2015, "V Grid")]
        PG_RAILING_SYSTEM_SEGMENT_V_GRID = -5000184,
        [RevitVersion(2018, "U Grid")]
        [RevitVersion(2019, "U Grid")]
        [RevitVersion(2017, "U Grid")]
        [RevitVersion(2015, "U Grid")]
        [RevitVersion(2016, "U Grid")]
        PG_RAILING_SYSTEM_SEGMENT_U_GRID = -5000183,
        [RevitVersion(2016, "Posts")]
        [RevitVersion(2015, "Posts")]
        [RevitVersion(2019, "Posts")]
        [RevitVersion(2018, "Posts")]
        [RevitVersion(2017, "Posts")]
        PG_RAILING_SYSTEM_SEGMENT_POSTS = -5000182,
        [RevitVersion(2015, "Pattern Remainder")]
        [RevitVersion(2016, "Pattern Remainder")]
        [RevitVersion(2019, "Pattern Remainder")]
        [RevitVersion(2018, "Pattern Remainder")]
        [RevitVersion(2017, "Pattern Remainder")]
        PG_RAILING_SYSTEM_SEGMENT_PATTERN_REMAINDER = -5000181,
        [RevitVersion(2016, "Pattern Repeat")]
        [RevitVersion(2015, "Pattern Repeat")]
        [RevitVersion(2018, "Pattern Repeat")]
        [RevitVersion(2017, "Pattern Repeat")]
        [RevitVersion(2019, "Pattern Repeat")]
        PG_RAILING_SYSTEM_SEGMENT_PATTERN_REPEAT = -5000180,
        /// <summary>
        /// Labelled "Segment Pattern (default)". The two pattern groups above it, "Pattern Repeat"
        /// and "Pattern Remainder", and the railing groups below it take consecutive values from
        /// -5000184 down to -5000177.
        /// </summary>
        [RevitVersion(2019, "Segment Pattern (default)")]
        [RevitVersion(2018, "Segment Pattern (default)")]
        [RevitVersion(2017, "Segment Pattern (default)")]
        [RevitVersion(2016, "Segment Pattern (default)")]
        [RevitVersion(2015, "Segment Pattern (default)")]
        PG_RAILING_SYSTEM_FAMILY_SEGMENT_PATTERN = -5000179,
        [RevitVersion(2017, "Handrail 1")]
        [RevitVersion(2018, "Handrail 1")]
        [RevitVersion(2019, "Handrail 1")]
        [RevitVersion(2015, "Handrail 1")]
        [RevitVersion(2016, "Handrail 1")]
        PG_RAILING_SYSTEM_FAMILY_HANDRAILS = -5000178,
        [RevitVersion(2017, "Top Rail")]
        [RevitVersion(2019, "Top Rail")]
        [RevitVersion(2016, "Top Rail")]
        [RevitVersion(2015, "Top Rail")]
        [RevitVersion(2018, "Top Rail")]
        PG_RAILING_SYSTEM_FAMILY_TOP_RAIL = -5000177,
        [RevitVersion(2016, "Energy Model - Building Services")]
        [RevitVersion(2018, "Energy Model - Building Services")]
        [RevitVersion(2019, "Energy Model - Building Services")]
        [RevitVersion(2015, "Energy Model - Building Services")]
        [RevitVersion(2017, "Energy Model - Building Services")]
        PG_CONCEPTUAL_ENERGY_DATA_BUILDING_SERVICES = -5000176,
        /// <summary>
        /// The short label "Data" is a full label of its own. It is distinct from labels that
        /// contain the word, such as "Identity Data", "Building Data" and "Room/Space Data".
        /// </summary>
        [RevitVersion(2018, "Data")]
        [RevitVersion(2016, "Data")]
        [RevitVersion(2017, "Data")]
        [RevitVersion(2015, "Data")]
        [RevitVersion(2019, "Data")]
        PG_DATA = -5000175,
        [RevitVersion(2018, "Electrical - Circuiting")]
        [RevitVersion(2019, "Electrical - Circuiting")]
        [RevitVersion(2017, "Electrical - Circuiting")]
        [RevitVersion(2016, "Electrical - Circuiting")]
        [RevitVersion(2015, "Electrical - Circuiting")]
        PG_ELECTRICAL_CIRCUITING = -5000174,
        [RevitVersion(2019, "General")]
        [RevitVersion(2015, "General")]
        [RevitVersion(2018, "General")]
        [RevitVersion(2016, "General")]
        [RevitVersion(2017, "General")]
        PG_GENERAL = -5000173,
        /// <summary>
        /// The member name PG_FLEXIBLE carries the label "Adaptive Component" in every year. This
        /// is one more place where the displayed text cannot be guessed from the name.
        /// </summary>
        [RevitVersion(2019, "Adaptive Component")]
        [RevitVersion(2016, "Adaptive Component")]
        [RevitVersion(2017, "Adaptive Component")]
        [RevitVersion(2018, "Adaptive Component")]
        [RevitVersion(2015, "Adaptive Component")]
        PG_FLEXIBLE = -5000172,
        /// <summary>
        /// The label changes with the year. 2015 and 2016 read "Energy Model", and 2017 to 2019
        /// read "Energy Analytical Model". A request for 2016 yields "Energy Model", and a request
        /// for 2018 yields "Energy Analytical Model". A cache that keeps one label per member,
        /// ignoring the year, would show the wrong text for some years.
        /// </summary>
        [RevitVersion(2017, "Energy Analytical Model")]
        [RevitVersion(2018, "Energy Analytical Model")]
        [RevitVersion(2019, "Energy Analytical Model")]
        [RevitVersion(2015, "Energy Model")]
        [RevitVersion(2016, "Energy Model")]
        PG_ENERGY_ANALYSIS_CONCEPTUAL_MODEL = -5000171,
        [RevitVersion(2018, "Detailed Model")]
        [RevitVersion(2019, "Detailed Model")]
        [RevitVersion(2015, "Detailed Model")]
        [RevitVersion(2016, "Detailed Model")]
        [RevitVersion(2017, "Detailed Model")]
        PG_ENERGY_ANALYSIS_DETAILED_MODEL = -5000170,
        /// <summary>
        /// The label also changes with the year. 2015 and 2016 read "Common", and 2017, 2018 and
        /// 2019 read "Essential". The attributes are written in the order 2018, 2019, 2015, 2016,
        /// 2017, so taking whichever attribute comes first instead of matching the year could give
        /// "Essential" for a 2015 request.
        /// </summary>
        [RevitVersion(2018, "Essential")]
        [RevitVersion(2019, "Essential")]
        [RevitVersion(2015, "Common")]
        [RevitVersion(2016, "Common")]
        [RevitVersion(2017, "Essential")]
        PG_ENERGY_ANALYSIS_DETAILED_AND_CONCEPTUAL_MODELS = -5000169,
        /// <summary>
        /// "Fittings" is its own group, separate from "Segments and Fittings" at -5000205. An exact
        /// string match keeps them apart, while a contains-style match would not.
        /// </summary>
        [RevitVersion(2016, "Fittings")]
        [RevitVersion(2019, "Fittings")]
        [RevitVersion(2017, "Fittings")]
        [RevitVersion(2018, "Fittings")]
        [RevitVersion(2015, "Fittings")]
        PG_FITTING = -5000168,
        [RevitVersion(2015, "Conceptual Energy Data")]
        [RevitVersion(2016, "Conceptual Energy Data")]
        [RevitVersion(2019, "Conceptual Energy Data")]
        [RevitVersion(2018, "Conceptual Energy Data")]
        [RevitVersion(2017, "Conceptual Energy Data")]
        PG_CONCEPTUAL_ENERGY_DATA = -5000167,
        [RevitVersion(2019, "Area")]
        [RevitVersion(2016, "Area")]
        [RevitVersion(2018, "Area")]
        [RevitVersion(2015, "Area")]
        [RevitVersion(2017, "Area")]
        PG_AREA = -5000166,
        /// <summary>
        /// Labelled "Model Properties" in every year. The value sits between the area group at
        /// -5000166 and the curtain grid groups that follow.
        /// </summary>
        [RevitVersion(2019, "Model Properties")]
        [RevitVersion(2015, "Model Properties")]
        [RevitVersion(2018, "Model Properties")]
        [RevitVersion(2016, "Model Properties")]
        [RevitVersion(2017, "Model Properties")]
        PG_ADSK_MODEL_PROPERTIES = -5000165,
        /// <summary>
        /// Curtain grid V shares its "V Grid" label with PG_RAILING_SYSTEM_SEGMENT_V_GRID at
        /// -5000184. Turning a label back into a member here needs the context of the element's
        /// category, which this enum does not hold.
        /// </summary>
        [RevitVersion(2016, "V Grid")]
        [RevitVersion(2018, "V Grid")]
        [RevitVersion(2017, "V Grid")]
        [RevitVersion(2015, "V Grid")]
        [RevitVersion(2019, "V Grid")]
        PG_CURTAIN_GRID_V = -5000164,
        /// <summary>
        /// Curtain grid U shares "U Grid" with PG_RAILING_SYSTEM_SEGMENT_U_GRID at -5000183. Like
        /// the member above, it has all five years with the same text.
        /// </summary>
        [RevitVersion(2015, "U Grid")]
        [RevitVersion(2016, "U Grid")]
        [RevitVersion(2017, "U Grid")]
        [RevitVersion(2018, "U Grid")]
        [RevitVersion(2019, "U Grid")]
        PG_CURTAIN_GRID_U = -5000163,
        [RevitVersion(2017, "Display")]
        [RevitVersion(2018, "Display")]
        [RevitVersion(2019, "Display")]
        [RevitVersion(2016, "Display")]
        [RevitVersion(2015, "Display")]
        PG_DISPLAY = -5000162,
        [RevitVersion(2015, "Analysis Results")]
        [RevitVersion(2018, "Analysis Results")]
        [RevitVersion(2019, "Analysis Results")]
        [RevitVersion(2016, "Analysis Results")]
        [RevitVersion(2017, "Analysis Results")]
        PG_ANALYSIS_RESULTS = -5000161,
        [RevitVersion(2015, "Slab Shape Edit")]
        [RevitVersion(2017, "Slab Shape Edit")]
        [RevitVersion(2016, "Slab Shape Edit")]
        [RevitVersion(2019, "Slab Shape Edit")]
        [RevitVersion(2018, "Slab Shape Edit")]
        PG_SLAB_SHAPE_EDIT = -5000160,
        [RevitVersion(2017, "Photometrics")]
        [RevitVersion(2019, "Photometrics")]
        [RevitVersion(2018, "Photometrics")]
        [RevitVersion(2015, "Photometrics")]
        [RevitVersion(2016, "Photometrics")]
        PG_LIGHT_PHOTOMETRICS = -5000159,
        [RevitVersion(2019, "Pattern Application")]
        [RevitVersion(2015, "Pattern Application")]
        [RevitVersion(2018, "Pattern Application")]
        [RevitVersion(2017, "Pattern Application")]
        [RevitVersion(2016, "Pattern Application")]
        PG_PATTERN_APPLICATION = -5000158,
        [RevitVersion(2019, "Green Building Properties")]
        [RevitVersion(2016, "Green Building Properties")]
        [RevitVersion(2018, "Green Building Properties")]
        [RevitVersion(2017, "Green Building Properties")]
        [RevitVersion(2015, "Green Building Properties")]
        PG_GREEN_BUILDING = -5000157,
        /// <summary>
        /// "Profile 2" and "Profile 1" on the next member are numbered after "Profile" at -5000154.
        /// A higher profile number gets a lower value, so sorting by value reverses their label
        /// order.
        /// </summary>
        [RevitVersion(2015, "Profile 2")]
        [RevitVersion(2016, "Profile 2")]
        [RevitVersion(2018, "Profile 2")]
        [RevitVersion(2019, "Profile 2")]
        [RevitVersion(2017, "Profile 2")]
        PG_PROFILE_2 = -5000156,
        [RevitVersion(2015, "Profile 1")]
        [RevitVersion(2016, "Profile 1")]
        [RevitVersion(2017, "Profile 1")]
        [RevitVersion(2018, "Profile 1")]
        [RevitVersion(2019, "Profile 1")]
        PG_PROFILE_1 = -5000155,
        [RevitVersion(2018, "Profile")]
        [RevitVersion(2019, "Profile")]
        [RevitVersion(2017, "Profile")]
        [RevitVersion(2016, "Profile")]
        [RevitVersion(2015, "Profile")]
        PG_PROFILE = -5000154,
        /// <summary>
        /// The four truss groups (bottom chords, top chords, diagonal webs, vertical webs) take
        /// consecutive values from -5000153 to -5000150, each with one label for all five years.
        /// </summary>
        [RevitVersion(2016, "Bottom Chords")]
        [RevitVersion(2015, "Bottom Chords")]
        [RevitVersion(2018, "Bottom Chords")]
        [RevitVersion(2017, "Bottom Chords")]
        [RevitVersion(2019, "Bottom Chords")]
        PG_TRUSS_FAMILY_BOTTOM_CHORD = -5000153,
        [RevitVersion(2019, "Top Chords")]
        [RevitVersion(2016, "Top Chords")]
        [RevitVersion(2015, "Top Chords")]
        [RevitVersion(2017, "Top Chords")]
        [RevitVersion(2018, "Top Chords")]
        PG_TRUSS_FAMILY_TOP_CHORD = -5000152,
        [RevitVersion(2015, "Diagonal Webs")]
        [RevitVersion(2019, "Diagonal Webs")]
        [RevitVersion(2018, "Diagonal Webs")]
        [RevitVersion(2016, "Diagonal Webs")]
        [RevitVersion(2017, "Diagonal Webs")]
        PG_TRUSS_FAMILY_DIAG_WEB = -5000151,
        [RevitVersion(2016, "Vertical Webs")]
        [RevitVersion(2015, "Vertical Webs")]
        [RevitVersion(2019, "Vertical Webs")]
        [RevitVersion(2017, "Vertical Webs")]
        [RevitVersion(2018, "Vertical Webs")]
        PG_TRUSS_FAMILY_VERT_WEB = -5000150,
        /// <summary>
        /// PG_TITLE is labelled "Title Text", and PG_TEXT at -5000123 is labelled "Text". Both are
        /// distinct groups despite the shared word.
        /// </summary>
        [RevitVersion(2016, "Title Text")]
        [RevitVersion(2018, "Title Text")]
        [RevitVersion(2017, "Title Text")]
        [RevitVersion(2019, "Title Text")]
        [RevitVersion(2015, "Title Text")]
        PG_TITLE = -5000149,
        [RevitVersion(2017, "Fire Protection")]
        [RevitVersion(2018, "Fire Protection")]
        [RevitVersion(2016, "Fire Protection")]
        [RevitVersion(2019, "Fire Protection")]
        [RevitVersion(2015, "Fire Protection")]
        PG_FIRE_PROTECTION = -5000148,
        [RevitVersion(2018, "Rotation about")]
        [RevitVersion(2019, "Rotation about")]
        [RevitVersion(2016, "Rotation about")]
        [RevitVersion(2017, "Rotation about")]
        [RevitVersion(2015, "Rotation about")]
        PG_ROTATION_ABOUT = -5000147,
        [RevitVersion(2018, "Translation in")]
        [RevitVersion(2019, "Translation in")]
        [RevitVersion(2016, "Translation in")]
        [RevitVersion(2015, "Translation in")]
        [RevitVersion(2017, "Translation in")]
        PG_TRANSLATION_IN = -5000146,
        [RevitVersion(2017, "Analytical Model")]
        [RevitVersion(2018, "Analytical Model")]
        [RevitVersion(2019, "Analytical Model")]
        [RevitVersion(2015, "Analytical Model")]
        [RevitVersion(2016, "Analytical Model")]
        PG_ANALYTICAL_MODEL = -5000145,
        /// <summary>
        /// PG_REBAR_ARRAY carries "Rebar Set", unlike PG_COUPLER_ARRAY at -5000218, whose label is
        /// only "Set".
        /// </summary>
        [RevitVersion(2017, "Rebar Set")]
        [RevitVersion(2018, "Rebar Set")]
        [RevitVersion(2019, "Rebar Set")]
        [RevitVersion(2015, "Rebar Set")]
        [RevitVersion(2016, "Rebar Set")]
        PG_REBAR_ARRAY = -5000144,
        [RevitVersion(2018, "Layers")]
        [RevitVersion(2019, "Layers")]
        [RevitVersion(2016, "Layers")]
        [RevitVersion(2015, "Layers")]
        [RevitVersion(2017, "Layers")]
        PG_REBAR_SYSTEM_LAYERS = -5000143,
        /// <summary>
        /// This is the only member with a single attribute. Its one label, "Member Orientation", is
        /// given only for 2015, so a lookup for 2016 through 2019 finds no label for it.
        /// </summary>
        [RevitVersion(2015, "Member Orientation")]
        PG_ORIENTATION = -5000142,
        [RevitVersion(2019, "Grid")]
        [RevitVersion(2018, "Grid")]
        [RevitVersion(2016, "Grid")]
        [RevitVersion(2015, "Grid")]
        [RevitVersion(2017, "Grid")]
        PG_CURTAIN_GRID = -5000141,
        /// <summary>
        /// The curtain grid and mullion groups from -5000140 down to -5000133 interleave "Grid 1",
        /// "Grid 2", horizontal and vertical entries. Sorting by value does not keep labels of one
        /// kind together.
        /// </summary>
        [RevitVersion(2019, "Grid 2 Mullions")]
        [RevitVersion(2017, "Grid 2 Mullions")]
        [RevitVersion(2016, "Grid 2 Mullions")]
        [RevitVersion(2018, "Grid 2 Mullions")]
        [RevitVersion(2015, "Grid 2 Mullions")]
        PG_CURTAIN_MULLION_2 = -5000140,
        [RevitVersion(2016, "Horizontal Mullions")]
        [RevitVersion(2017, "Horizontal Mullions")]
        [RevitVersion(2015, "Horizontal Mullions")]
        [RevitVersion(2019, "Horizontal Mullions")]
        [RevitVersion(2018, "Horizontal Mullions")]
        PG_CURTAIN_MULLION_HORIZ = -5000139,
        [RevitVersion(2019, "Grid 1 Mullions")]
        [RevitVersion(2016, "Grid 1 Mullions")]
        [RevitVersion(2018, "Grid 1 Mullions")]
        [RevitVersion(2015, "Grid 1 Mullions")]
        [RevitVersion(2017, "Grid 1 Mullions")]
        PG_CURTAIN_MULLION_1 = -5000138,
        [RevitVersion(2017, "Vertical Mullions")]
        [RevitVersion(2018, "Vertical Mullions")]
        [RevitVersion(2016, "Vertical Mullions")]
        [RevitVersion(2019, "Vertical Mullions")]
        [RevitVersion(2015, "Vertical Mullions")]
        PG_CURTAIN_MULLION_VERT = -5000137,
        [RevitVersion(2019, "Grid 2")]
        [RevitVersion(2017, "Grid 2")]
        [RevitVersion(2018, "Grid 2")]
        [RevitVersion(2015, "Grid 2")]
        [RevitVersion(2016, "Grid 2")]
        PG_CURTAIN_GRID_2 = -5000136,
        [RevitVersion(2017, "Horizontal Grid")]
        [RevitVersion(2018, "Horizontal Grid")]
        [RevitVersion(2019, "Horizontal Grid")]
        [RevitVersion(2015, "Horizontal Grid")]
        [RevitVersion(2016, "Horizontal Grid")]
        PG_CURTAIN_GRID_HORIZ = -5000135,
        /// <summary>
        /// "Grid 1" at -5000134 and "Grid 2" at -5000136 are two apart, with "Horizontal Grid"
        /// between them. The plain "Grid" group sits at -5000141.
        /// </summary>
        [RevitVersion(2017, "Grid 1")]
        [RevitVersion(2018, "Grid 1")]
        [RevitVersion(2019, "Grid 1")]
        [RevitVersion(2015, "Grid 1")]
        [RevitVersion(2016, "Grid 1")]
        PG_CURTAIN_GRID_1 = -5000134,
        [RevitVersion(2017, "Vertical Grid")]
        [RevitVersion(2018, "Vertical Grid")]
        [RevitVersion(2019, "Vertical Grid")]
        [RevitVersion(2015, "Vertical Grid")]
        [RevitVersion(2016, "Vertical Grid")]
        PG_CURTAIN_GRID_VERT = -5000133,
        /// <summary>
        /// No member uses -5000132, so this member follows -5000133 directly. It is labelled "IFC
        /// Parameters" in all five years.
        /// </summary>
        [RevitVersion(2017, "IFC Parameters")]
        [RevitVersion(2018, "IFC Parameters")]
        [RevitVersion(2019, "IFC Parameters")]
        [RevitVersion(2015, "IFC Parameters")]
        [RevitVersion(2016, "IFC Parameters")]
        PG_IFC = -5000131,
        /// <summary>
        /// PG_AELECTRICAL carries the label "Electrical", while PG_ELECTRICAL at -5000110 carries
        /// "Electrical Engineering". Searching for the member whose label is "Electrical" lands
        /// here, not on the member named PG_ELECTRICAL.
        /// </summary>
        [RevitVersion(2018, "Electrical")]
        [RevitVersion(2019, "Electrical")]
        [RevitVersion(2017, "Electrical")]
        [RevitVersion(2015, "Electrical")]
        [RevitVersion(2016, "Electrical")]
        PG_AELECTRICAL = -5000130,
        [RevitVersion(2018, "Energy Analysis")]
        [RevitVersion(2019, "Energy Analysis")]
        [RevitVersion(2015, "Energy Analysis")]
        [RevitVersion(2016, "Energy Analysis")]
        [RevitVersion(2017, "Energy Analysis")]
        PG_ENERGY_ANALYSIS = -5000129,
        [RevitVersion(2018, "Structural Analysis")]
        [RevitVersion(2019, "Structural Analysis")]
        [RevitVersion(2015, "Structural Analysis")]
        [RevitVersion(2016, "Structural Analysis")]
        [RevitVersion(2017, "Structural Analysis")]
        PG_STRUCTURAL_ANALYSIS = -5000128,
        /// <summary>
        /// "Mechanical - Flow" and "Mechanical - Loads" on the next member are separate groups from
        /// "Mechanical" at -5000113. Each label includes " - " with spaces, which exact matching
        /// must keep.
        /// </summary>
        [RevitVersion(2019, "Mechanical - Flow")]
        [RevitVersion(2018, "Mechanical - Flow")]
        [RevitVersion(2016, "Mechanical - Flow")]
        [RevitVersion(2015, "Mechanical - Flow")]
        [RevitVersion(2017, "Mechanical - Flow")]
        PG_MECHANICAL_AIRFLOW = -5000127,
        [RevitVersion(2016, "Mechanical - Loads")]
        [RevitVersion(2015, "Mechanical - Loads")]
        [RevitVersion(2017, "Mechanical - Loads")]
        [RevitVersion(2018, "Mechanical - Loads")]
        [RevitVersion(2019, "Mechanical - Loads")]
        PG_MECHANICAL_LOADS = -5000126,
        [RevitVersion(2019, "Electrical - Loads")]
        [RevitVersion(2016, "Electrical - Loads")]
        [RevitVersion(2017, "Electrical - Loads")]
        [RevitVersion(2018, "Electrical - Loads")]
        [RevitVersion(2015, "Electrical - Loads")]
        PG_ELECTRICAL_LOADS = -5000125,
        [RevitVersion(2015, "Electrical - Lighting")]
        [RevitVersion(2017, "Electrical - Lighting")]
        [RevitVersion(2016, "Electrical - Lighting")]
        [RevitVersion(2019, "Electrical - Lighting")]
        [RevitVersion(2018, "Electrical - Lighting")]
        PG_ELECTRICAL_LIGHTING = -5000124,
        [RevitVersion(2016, "Text")]
        [RevitVersion(2015, "Text")]
        [RevitVersion(2017, "Text")]
        [RevitVersion(2018, "Text")]
        [RevitVersion(2019, "Text")]
        PG_TEXT = -5000123,
        /// <summary>
        /// The view groups "Camera" and "Extents" take adjacent values -5000122 and -5000121, with
        /// one unchanging label each across all five years.
        /// </summary>
        [RevitVersion(2015, "Camera")]
        [RevitVersion(2017, "Camera")]
        [RevitVersion(2016, "Camera")]
        [RevitVersion(2018, "Camera")]
        [RevitVersion(2019, "Camera")]
        PG_VIEW_CAMERA = -5000122,
        [RevitVersion(2016, "Extents")]
        [RevitVersion(2015, "Extents")]
        [RevitVersion(2017, "Extents")]
        [RevitVersion(2019, "Extents")]
        [RevitVersion(2018, "Extents")]
        PG_VIEW_EXTENTS = -5000121,
        [RevitVersion(2015, "Pattern")]
        [RevitVersion(2019, "Pattern")]
        [RevitVersion(2016, "Pattern")]
        [RevitVersion(2018, "Pattern")]
        [RevitVersion(2017, "Pattern")]
        PG_PATTERN = -5000120,
        /// <summary>
        /// Below this member, the values -5000118 to -5000115 belong to no member. The next member
        /// is PG_PHASING at -5000114, so a range check that assumes every value from -5000226 to
        /// -5000100 is named would accept values that do not exist here.
        /// </summary>
        [RevitVersion(2018, "Constraints")]
        [RevitVersion(2019, "Constraints")]
        [RevitVersion(2015, "Constraints")]
        [RevitVersion(2016, "Constraints")]
        [RevitVersion(2017, "Constraints")]
        PG_CONSTRAINTS = -5000119,
        [RevitVersion(2016, "Phasing")]
        [RevitVersion(2018, "Phasing")]
        [RevitVersion(2017, "Phasing")]
        [RevitVersion(2019, "Phasing")]
        [RevitVersion(2015, "Phasing")]
        PG_PHASING = -5000114,
        [RevitVersion(2018, "Mechanical")]
        [RevitVersion(2015, "Mechanical")]
        [RevitVersion(2017, "Mechanical")]
        [RevitVersion(2016, "Mechanical")]
        [RevitVersion(2019, "Mechanical")]
        PG_MECHANICAL = -5000113,
        [RevitVersion(2018, "Structural")]
        [RevitVersion(2017, "Structural")]
        [RevitVersion(2016, "Structural")]
        [RevitVersion(2015, "Structural")]
        [RevitVersion(2019, "Structural")]
        PG_STRUCTURAL = -5000112,
        [RevitVersion(2017, "Plumbing")]
        [RevitVersion(2018, "Plumbing")]
        [RevitVersion(2019, "Plumbing")]
        [RevitVersion(2015, "Plumbing")]
        [RevitVersion(2016, "Plumbing")]
        PG_PLUMBING = -5000111,
        [RevitVersion(2018, "Electrical Engineering")]
        [RevitVersion(2019, "Electrical Engineering")]
        [RevitVersion(2017, "Electrical Engineering")]
        [RevitVersion(2015, "Electrical Engineering")]
        [RevitVersion(2016, "Electrical Engineering")]
        PG_ELECTRICAL = -5000110,
        /// <summary>
        /// "Stringers", "Risers" and "Treads" take consecutive values -5000109, -5000108 and
        /// -5000107. They are distinct from the combined stairs group at -5000197.
        /// </summary>
        [RevitVersion(2015, "Stringers")]
        [RevitVersion(2016, "Stringers")]
        [RevitVersion(2017, "Stringers")]
        [RevitVersion(2018, "Stringers")]
        [RevitVersion(2019, "Stringers")]
        PG_STAIR_STRINGERS = -5000109,
        [RevitVersion(2019, "Risers")]
        [RevitVersion(2016, "Risers")]
        [RevitVersion(2017, "Risers")]
        [RevitVersion(2015, "Risers")]
        [RevitVersion(2018, "Risers")]
        PG_STAIR_RISERS = -5000108,
        [RevitVersion(2017, "Treads")]
        [RevitVersion(2018, "Treads")]
        [RevitVersion(2019, "Treads")]
        [RevitVersion(2016, "Treads")]
        [RevitVersion(2015, "Treads")]
        PG_STAIR_TREADS = -5000107,
        /// <summary>
        /// Has labels only for 2017, 2018 and 2019, and is the only member near the end with fewer
        /// than five years. A 2015 or 2016 lookup on PG_UNDERLAY finds no label.
        /// </summary>
        [RevitVersion(2018, "Underlay")]
        [RevitVersion(2019, "Underlay")]
        [RevitVersion(2017, "Underlay")]
        PG_UNDERLAY = -5000106,
        /// <summary>
        /// PG_MATERIALS shows as "Materials and Finishes". Material thermal data is a different
        /// group, at -5000221.
        /// </summary>
        [RevitVersion(2018, "Materials and Finishes")]
        [RevitVersion(2019, "Materials and Finishes")]
        [RevitVersion(2016, "Materials and Finishes")]
        [RevitVersion(2017, "Materials and Finishes")]
        [RevitVersion(2015, "Materials and Finishes")]
        PG_MATERIALS = -5000105,
        [RevitVersion(2016, "Graphics")]
        [RevitVersion(2019, "Graphics")]
        [RevitVersion(2017, "Graphics")]
        [RevitVersion(2018, "Graphics")]
        [RevitVersion(2015, "Graphics")]
        PG_GRAPHICS = -5000104,
        /// <summary>
        /// No member uses -5000102, so the next member, PG_GEOMETRY, is at -5000101. Casting
        /// -5000102 gives an undefined value.
        /// </summary>
        [RevitVersion(2018, "Construction")]
        [RevitVersion(2019, "Construction")]
        [RevitVersion(2016, "Construction")]
        [RevitVersion(2017, "Construction")]
        [RevitVersion(2015, "Construction")]
        PG_CONSTRUCTION = -5000103,
        /// <summary>
        /// PG_GEOMETRY is labelled "Dimensions", while -5000195 carries "Dimensions (linear units
        /// or % of thickness)". A prefix match on "Dimensions" would return both members.
        /// </summary>
        [RevitVersion(2015, "Dimensions")]
        [RevitVersion(2017, "Dimensions")]
        [RevitVersion(2016, "Dimensions")]
        [RevitVersion(2018, "Dimensions")]
        [RevitVersion(2019, "Dimensions")]
        PG_GEOMETRY = -5000101,
        /// <summary>
        /// At -5000100 this is the highest value among the named groups. Only INVALID at -1 lies
        /// above it, so any value between the two is unnamed.
        /// </summary>
        [RevitVersion(2019, "Identity Data")]
        [RevitVersion(2018, "Identity Data")]
        [RevitVersion(2015, "Identity Data")]
        [RevitVersion(2016, "Identity Data")]
        [RevitVersion(2017, "Identity Data")]
        PG_IDENTITY_DATA = -5000100,
        /// <summary>
        /// INVALID is -1 and carries the label "Other" in all five years. A lookup for any year
        /// from 2015 to 2019 gives "Other" for it. It is still not the default value of the type,
        /// which is zero.
        /// </summary>
        [RevitVersion(2017, "Other")]
        [RevitVersion(2019, "Other")]
        [RevitVersion(2015, "Other")]
        [RevitVersion(2016, "Other")]
        [RevitVersion(2018, "Other")]
        INVALID = -1
    }
}
