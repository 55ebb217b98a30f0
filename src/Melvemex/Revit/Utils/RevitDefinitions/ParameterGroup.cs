/*
 * Maps a fixed set of named integer codes to the caption text listed for each of the years 2015
 * through 2018. Each member carries one VersionCaption attribute per listed year, pairing that
 * year with a caption string. Most members list all four years, while some list only two or three,
 * or a single year. Captions can change between years for one member, and different members can
 * share one caption. The last member, INVALID, holds -1 and the caption "Other" for every year,
 * apart from the -5000xxx codes that every other member uses.
 */
namespace Melvemex.Revit.Utils.RevitDefinitions
{
    /// <summary>
    /// Members are ordered largely by name rather than by value, and the values have gaps. For
    /// example -5000102, -5000115 to -5000118, -5000132, -5000209, -5000215 and -5000222 to
    /// -5000224 are unused, so casting an int in that range can give a value that matches no
    /// member. The default value of this enum is 0, which is not a member either, so the fallback
    /// has to be assigned as INVALID explicitly. Because VersionCaption is stacked several times on
    /// one member, that attribute type must allow multiple uses.
    /// </summary>
    public enum ParameterGroup
    {
        /// <summary>
        /// All four years share one caption here, so asking for any year from 2015 to 2018 yields
        /// the same text; a year outside that span finds no VersionCaption on this member.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Model Properties")]
        [DefinitionAttributes.VersionCaption(2018, "Model Properties")]
        [DefinitionAttributes.VersionCaption(2015, "Model Properties")]
        [DefinitionAttributes.VersionCaption(2016, "Model Properties")]
        PG_ADSK_MODEL_PROPERTIES = -5000165,
        /// <summary>
        /// The caption "Electrical" belongs to this member, while PG_ELECTRICAL (-5000110) is
        /// captioned "Electrical Engineering"; pairing captions by member name instead of by
        /// attribute text would swap them.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Electrical")]
        [DefinitionAttributes.VersionCaption(2016, "Electrical")]
        [DefinitionAttributes.VersionCaption(2015, "Electrical")]
        [DefinitionAttributes.VersionCaption(2018, "Electrical")]
        PG_AELECTRICAL = -5000130,
        /// <summary>
        /// Value -5000161 sits next to PG_SLAB_SHAPE_EDIT (-5000160) and PG_DISPLAY (-5000162),
        /// which are declared far from here, so numeric neighbours are scattered across the
        /// listing.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Analysis Results")]
        [DefinitionAttributes.VersionCaption(2018, "Analysis Results")]
        [DefinitionAttributes.VersionCaption(2015, "Analysis Results")]
        [DefinitionAttributes.VersionCaption(2016, "Analysis Results")]
        PG_ANALYSIS_RESULTS = -5000161,
        /// <summary>
        /// Listed for all four years with one caption; value -5000191 is one step from
        /// PG_ANALYTICAL_PROPERTIES (-5000192), declared two entries below.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2016, "Analytical Alignment")]
        [DefinitionAttributes.VersionCaption(2017, "Analytical Alignment")]
        [DefinitionAttributes.VersionCaption(2018, "Analytical Alignment")]
        [DefinitionAttributes.VersionCaption(2015, "Analytical Alignment")]
        PG_ANALYTICAL_ALIGNMENT = -5000191,
        /// <summary>
        /// Value -5000145 is far from the other analytical codes -5000191 and -5000192, so a shared
        /// name prefix says nothing about how close the codes are.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2016, "Analytical Model")]
        [DefinitionAttributes.VersionCaption(2015, "Analytical Model")]
        [DefinitionAttributes.VersionCaption(2018, "Analytical Model")]
        [DefinitionAttributes.VersionCaption(2017, "Analytical Model")]
        PG_ANALYTICAL_MODEL = -5000145,
        /// <summary>
        /// The same caption is given for 2015, 2016, 2017 and 2018; attribute order differs from
        /// the members around it, which changes nothing because each attribute names its own year.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Analytical Properties")]
        [DefinitionAttributes.VersionCaption(2018, "Analytical Properties")]
        [DefinitionAttributes.VersionCaption(2016, "Analytical Properties")]
        [DefinitionAttributes.VersionCaption(2015, "Analytical Properties")]
        PG_ANALYTICAL_PROPERTIES = -5000192,
        /// <summary>
        /// A one-word caption, identical for all four listed years; value -5000166.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Area")]
        [DefinitionAttributes.VersionCaption(2018, "Area")]
        [DefinitionAttributes.VersionCaption(2015, "Area")]
        [DefinitionAttributes.VersionCaption(2016, "Area")]
        PG_AREA = -5000166,
        /// <summary>
        /// Value -5000167 lies between PG_AREA (-5000166) and PG_FITTING (-5000168), not next to
        /// the building-services member declared below it.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Conceptual Energy Data")]
        [DefinitionAttributes.VersionCaption(2017, "Conceptual Energy Data")]
        [DefinitionAttributes.VersionCaption(2016, "Conceptual Energy Data")]
        [DefinitionAttributes.VersionCaption(2015, "Conceptual Energy Data")]
        PG_CONCEPTUAL_ENERGY_DATA = -5000167,
        /// <summary>
        /// The caption begins with "Energy Model" rather than with words from the member name, so
        /// anything that searches captions has to read the attribute text. Value -5000176.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Energy Model - Building Services")]
        [DefinitionAttributes.VersionCaption(2018, "Energy Model - Building Services")]
        [DefinitionAttributes.VersionCaption(2015, "Energy Model - Building Services")]
        [DefinitionAttributes.VersionCaption(2016, "Energy Model - Building Services")]
        PG_CONCEPTUAL_ENERGY_DATA_BUILDING_SERVICES = -5000176,
        /// <summary>
        /// Same caption across 2015 to 2018; value -5000119 borders the unused run -5000115 to
        /// -5000118, where a cast yields no defined member.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Constraints")]
        [DefinitionAttributes.VersionCaption(2015, "Constraints")]
        [DefinitionAttributes.VersionCaption(2016, "Constraints")]
        [DefinitionAttributes.VersionCaption(2017, "Constraints")]
        PG_CONSTRAINTS = -5000119,
        /// <summary>
        /// Value -5000103 follows the unused -5000102, so casting -5000102 gives neither this
        /// member nor PG_GEOMETRY (-5000101).
        /// </summary>
        [DefinitionAttributes.VersionCaption(2016, "Construction")]
        [DefinitionAttributes.VersionCaption(2015, "Construction")]
        [DefinitionAttributes.VersionCaption(2018, "Construction")]
        [DefinitionAttributes.VersionCaption(2017, "Construction")]
        PG_CONSTRUCTION = -5000103,
        /// <summary>
        /// Paired with PG_CONTINUOUSRAIL_END_TOP_EXTENSION at -5000204; the two captions differ
        /// only in the bracketed text, and the slash and brackets are part of the literal string.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Extension (Beginning/Bottom)")]
        [DefinitionAttributes.VersionCaption(2018, "Extension (Beginning/Bottom)")]
        [DefinitionAttributes.VersionCaption(2016, "Extension (Beginning/Bottom)")]
        [DefinitionAttributes.VersionCaption(2015, "Extension (Beginning/Bottom)")]
        PG_CONTINUOUSRAIL_BEGIN_BOTTOM_EXTENSION = -5000203,
        /// <summary>
        /// All four years give this caption; value -5000204 is one step from the beginning/bottom
        /// member at -5000203.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Extension (End/Top)")]
        [DefinitionAttributes.VersionCaption(2018, "Extension (End/Top)")]
        [DefinitionAttributes.VersionCaption(2015, "Extension (End/Top)")]
        [DefinitionAttributes.VersionCaption(2016, "Extension (End/Top)")]
        PG_CONTINUOUSRAIL_END_TOP_EXTENSION = -5000204,
        /// <summary>
        /// Only 2017 and 2018 are listed, so a 2015 or 2016 lookup finds no caption for this
        /// member. Its caption "Set" differs from PG_REBAR_ARRAY's "Rebar Set", so the two stay
        /// apart by text.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Set")]
        [DefinitionAttributes.VersionCaption(2018, "Set")]
        PG_COUPLER_ARRAY = -5000218,
        /// <summary>
        /// The plain "Grid" caption holds -5000141, closing the run -5000133 to -5000141 that the
        /// curtain grid and mullion members share without gaps.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Grid")]
        [DefinitionAttributes.VersionCaption(2015, "Grid")]
        [DefinitionAttributes.VersionCaption(2016, "Grid")]
        [DefinitionAttributes.VersionCaption(2017, "Grid")]
        PG_CURTAIN_GRID = -5000141,
        /// <summary>
        /// Within that run the codes interleave grids and mullions: Grid 1 is -5000134 and its
        /// mullions are -5000138; Grid 2 is -5000136 and its mullions are -5000140.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Grid 1")]
        [DefinitionAttributes.VersionCaption(2015, "Grid 1")]
        [DefinitionAttributes.VersionCaption(2016, "Grid 1")]
        [DefinitionAttributes.VersionCaption(2017, "Grid 1")]
        PG_CURTAIN_GRID_1 = -5000134,
        /// <summary>
        /// Differs from PG_CURTAIN_GRID_1 only in the digit of its caption and in value, -5000136
        /// against -5000134.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Grid 2")]
        [DefinitionAttributes.VersionCaption(2018, "Grid 2")]
        [DefinitionAttributes.VersionCaption(2015, "Grid 2")]
        [DefinitionAttributes.VersionCaption(2016, "Grid 2")]
        PG_CURTAIN_GRID_2 = -5000136,
        /// <summary>
        /// Horizontal grid holds -5000135, between Grid 1 (-5000134) and Grid 2 (-5000136), so
        /// sorting by value mixes oriented and numbered grids.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Horizontal Grid")]
        [DefinitionAttributes.VersionCaption(2015, "Horizontal Grid")]
        [DefinitionAttributes.VersionCaption(2016, "Horizontal Grid")]
        [DefinitionAttributes.VersionCaption(2017, "Horizontal Grid")]
        PG_CURTAIN_GRID_HORIZ = -5000135,
        /// <summary>
        /// The caption "U Grid" is also used by PG_RAILING_SYSTEM_SEGMENT_U_GRID, so turning the
        /// caption back into a member is ambiguous: "U Grid" belongs to both -5000163 and -5000183.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "U Grid")]
        [DefinitionAttributes.VersionCaption(2018, "U Grid")]
        [DefinitionAttributes.VersionCaption(2015, "U Grid")]
        [DefinitionAttributes.VersionCaption(2016, "U Grid")]
        PG_CURTAIN_GRID_U = -5000163,
        /// <summary>
        /// Likewise "V Grid" names both this member (-5000164) and PG_RAILING_SYSTEM_SEGMENT_V_GRID
        /// (-5000184); only the integer code tells them apart.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "V Grid")]
        [DefinitionAttributes.VersionCaption(2018, "V Grid")]
        [DefinitionAttributes.VersionCaption(2015, "V Grid")]
        [DefinitionAttributes.VersionCaption(2016, "V Grid")]
        PG_CURTAIN_GRID_V = -5000164,
        /// <summary>
        /// Value -5000133 opens the curtain run; every mullion code in that run equals its grid's
        /// code minus 4, starting here with -5000133 and -5000137.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2016, "Vertical Grid")]
        [DefinitionAttributes.VersionCaption(2018, "Vertical Grid")]
        [DefinitionAttributes.VersionCaption(2017, "Vertical Grid")]
        [DefinitionAttributes.VersionCaption(2015, "Vertical Grid")]
        PG_CURTAIN_GRID_VERT = -5000133,
        /// <summary>
        /// Grid 1 mullions take -5000138, which is Grid 1's -5000134 minus 4.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Grid 1 Mullions")]
        [DefinitionAttributes.VersionCaption(2018, "Grid 1 Mullions")]
        [DefinitionAttributes.VersionCaption(2015, "Grid 1 Mullions")]
        [DefinitionAttributes.VersionCaption(2016, "Grid 1 Mullions")]
        PG_CURTAIN_MULLION_1 = -5000138,
        /// <summary>
        /// Grid 2 mullions take -5000140, which is Grid 2's -5000136 minus 4, the same offset as
        /// Grid 1.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Grid 2 Mullions")]
        [DefinitionAttributes.VersionCaption(2015, "Grid 2 Mullions")]
        [DefinitionAttributes.VersionCaption(2016, "Grid 2 Mullions")]
        [DefinitionAttributes.VersionCaption(2017, "Grid 2 Mullions")]
        PG_CURTAIN_MULLION_2 = -5000140,
        /// <summary>
        /// -5000139 is horizontal grid's -5000135 minus 4, keeping the offset.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2015, "Horizontal Mullions")]
        [DefinitionAttributes.VersionCaption(2016, "Horizontal Mullions")]
        [DefinitionAttributes.VersionCaption(2018, "Horizontal Mullions")]
        [DefinitionAttributes.VersionCaption(2017, "Horizontal Mullions")]
        PG_CURTAIN_MULLION_HORIZ = -5000139,
        /// <summary>
        /// -5000137 is vertical grid's -5000133 minus 4, the fourth and last pair following the
        /// same offset.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Vertical Mullions")]
        [DefinitionAttributes.VersionCaption(2018, "Vertical Mullions")]
        [DefinitionAttributes.VersionCaption(2015, "Vertical Mullions")]
        [DefinitionAttributes.VersionCaption(2016, "Vertical Mullions")]
        PG_CURTAIN_MULLION_VERT = -5000137,
        /// <summary>
        /// The caption "Data" is identical across the four years; value -5000175 sits between
        /// circuiting (-5000174) and building services (-5000176).
        /// </summary>
        [DefinitionAttributes.VersionCaption(2015, "Data")]
        [DefinitionAttributes.VersionCaption(2016, "Data")]
        [DefinitionAttributes.VersionCaption(2017, "Data")]
        [DefinitionAttributes.VersionCaption(2018, "Data")]
        PG_DATA = -5000175,
        /// <summary>
        /// A one-word caption, unchanged for 2015 to 2018; value -5000162.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Display")]
        [DefinitionAttributes.VersionCaption(2018, "Display")]
        [DefinitionAttributes.VersionCaption(2015, "Display")]
        [DefinitionAttributes.VersionCaption(2016, "Display")]
        PG_DISPLAY = -5000162,
        /// <summary>
        /// Value -5000206 belongs to the unbroken group -5000203 to -5000208: the two rail
        /// extensions, segments and fittings, this member, geometric position and reference.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Division Geometry")]
        [DefinitionAttributes.VersionCaption(2018, "Division Geometry")]
        [DefinitionAttributes.VersionCaption(2015, "Division Geometry")]
        [DefinitionAttributes.VersionCaption(2016, "Division Geometry")]
        PG_DIVISION_GEOMETRY = -5000206,
        /// <summary>
        /// The caption "Electrical Engineering" goes with this member, while the shorter
        /// "Electrical" belongs to PG_AELECTRICAL at -5000130.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Electrical Engineering")]
        [DefinitionAttributes.VersionCaption(2017, "Electrical Engineering")]
        [DefinitionAttributes.VersionCaption(2015, "Electrical Engineering")]
        [DefinitionAttributes.VersionCaption(2016, "Electrical Engineering")]
        PG_ELECTRICAL = -5000110,
        /// <summary>
        /// Electrical codes are scattered: circuiting is -5000174, lighting -5000124, loads
        /// -5000125 and engineering -5000110.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Electrical - Circuiting")]
        [DefinitionAttributes.VersionCaption(2018, "Electrical - Circuiting")]
        [DefinitionAttributes.VersionCaption(2015, "Electrical - Circuiting")]
        [DefinitionAttributes.VersionCaption(2016, "Electrical - Circuiting")]
        PG_ELECTRICAL_CIRCUITING = -5000174,
        /// <summary>
        /// Lighting at -5000124 and loads at -5000125 are consecutive, while circuiting sits fifty
        /// codes away at -5000174.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2015, "Electrical - Lighting")]
        [DefinitionAttributes.VersionCaption(2016, "Electrical - Lighting")]
        [DefinitionAttributes.VersionCaption(2017, "Electrical - Lighting")]
        [DefinitionAttributes.VersionCaption(2018, "Electrical - Lighting")]
        PG_ELECTRICAL_LIGHTING = -5000124,
        /// <summary>
        /// Same caption for all four years; the space-dash-space in the caption is part of the
        /// literal text.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Electrical - Loads")]
        [DefinitionAttributes.VersionCaption(2015, "Electrical - Loads")]
        [DefinitionAttributes.VersionCaption(2016, "Electrical - Loads")]
        [DefinitionAttributes.VersionCaption(2017, "Electrical - Loads")]
        PG_ELECTRICAL_LOADS = -5000125,
        /// <summary>
        /// Value -5000129; the longer-named energy analysis members use -5000169 to -5000171 and
        /// -5000217 to -5000221 instead.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Energy Analysis")]
        [DefinitionAttributes.VersionCaption(2015, "Energy Analysis")]
        [DefinitionAttributes.VersionCaption(2016, "Energy Analysis")]
        [DefinitionAttributes.VersionCaption(2017, "Energy Analysis")]
        PG_ENERGY_ANALYSIS = -5000129,
        /// <summary>
        /// Present only for 2017 and 2018; a 2015 or 2016 lookup finds no attribute on this member.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Advanced")]
        [DefinitionAttributes.VersionCaption(2018, "Advanced")]
        PG_ENERGY_ANALYSIS_ADVANCED = -5000217,
        /// <summary>
        /// Also limited to 2017 and 2018; value -5000221 has the largest magnitude of the four
        /// energy members that start in 2017.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Material Thermal Properties")]
        [DefinitionAttributes.VersionCaption(2017, "Material Thermal Properties")]
        PG_ENERGY_ANALYSIS_BLDG_CONS_MTL_THERMAL_PROPS = -5000221,
        /// <summary>
        /// Only 2017 and 2018; value -5000219, with -5000218 between it and the advanced entry
        /// taken by PG_COUPLER_ARRAY.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Building Data")]
        [DefinitionAttributes.VersionCaption(2017, "Building Data")]
        PG_ENERGY_ANALYSIS_BUILDING_DATA = -5000219,
        /// <summary>
        /// The caption depends on the year: 2015 and 2016 give "Energy Model", 2017 and 2018 give
        /// "Energy Analytical Model", so asking for 2016 and 2017 returns different text for the
        /// same code -5000171.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Energy Analytical Model")]
        [DefinitionAttributes.VersionCaption(2018, "Energy Analytical Model")]
        [DefinitionAttributes.VersionCaption(2015, "Energy Model")]
        [DefinitionAttributes.VersionCaption(2016, "Energy Model")]
        PG_ENERGY_ANALYSIS_CONCEPTUAL_MODEL = -5000171,
        /// <summary>
        /// Another year-dependent caption: "Common" for 2015 and 2016, "Essential" for 2017 and
        /// 2018. Storing a single caption per member would give the wrong word for half of the
        /// listed years.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Essential")]
        [DefinitionAttributes.VersionCaption(2018, "Essential")]
        [DefinitionAttributes.VersionCaption(2015, "Common")]
        [DefinitionAttributes.VersionCaption(2016, "Common")]
        PG_ENERGY_ANALYSIS_DETAILED_AND_CONCEPTUAL_MODELS = -5000169,
        /// <summary>
        /// Unlike the two members around it, this one keeps "Detailed Model" in every listed year;
        /// value -5000170.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Detailed Model")]
        [DefinitionAttributes.VersionCaption(2017, "Detailed Model")]
        [DefinitionAttributes.VersionCaption(2016, "Detailed Model")]
        [DefinitionAttributes.VersionCaption(2015, "Detailed Model")]
        PG_ENERGY_ANALYSIS_DETAILED_MODEL = -5000170,
        /// <summary>
        /// Only 2017 and 2018 are listed; the slash in the caption is part of the literal string.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Room/Space Data")]
        [DefinitionAttributes.VersionCaption(2017, "Room/Space Data")]
        PG_ENERGY_ANALYSIS_ROOM_SPACE_DATA = -5000220,
        /// <summary>
        /// Value -5000210, between PG_REFERENCE at -5000208 and PG_FORCES at -5000211; -5000209 is
        /// unused.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Fabrication Product Data")]
        [DefinitionAttributes.VersionCaption(2017, "Fabrication Product Data")]
        [DefinitionAttributes.VersionCaption(2015, "Fabrication Product Data")]
        [DefinitionAttributes.VersionCaption(2016, "Fabrication Product Data")]
        PG_FABRICATION_PRODUCT_DATA = -5000210,
        /// <summary>
        /// Same caption in all four years; value -5000148, next to PG_ROTATION_ABOUT (-5000147).
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Fire Protection")]
        [DefinitionAttributes.VersionCaption(2018, "Fire Protection")]
        [DefinitionAttributes.VersionCaption(2015, "Fire Protection")]
        [DefinitionAttributes.VersionCaption(2016, "Fire Protection")]
        PG_FIRE_PROTECTION = -5000148,
        /// <summary>
        /// Captioned "Fittings" for every year; PG_SEGMENTS_FITTINGS at -5000205 carries a
        /// different caption that also contains the word.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Fittings")]
        [DefinitionAttributes.VersionCaption(2018, "Fittings")]
        [DefinitionAttributes.VersionCaption(2015, "Fittings")]
        [DefinitionAttributes.VersionCaption(2016, "Fittings")]
        PG_FITTING = -5000168,
        /// <summary>
        /// The caption "Adaptive Component" shares no word with the member name, so a search by
        /// caption has to use the attribute. Value -5000172.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Adaptive Component")]
        [DefinitionAttributes.VersionCaption(2018, "Adaptive Component")]
        [DefinitionAttributes.VersionCaption(2015, "Adaptive Component")]
        [DefinitionAttributes.VersionCaption(2016, "Adaptive Component")]
        PG_FLEXIBLE = -5000172,
        /// <summary>
        /// Listed for 2016, 2017 and 2018 but not 2015. The members at -5000211 to -5000216 share
        /// this three-year coverage, with -5000215 unused.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Forces")]
        [DefinitionAttributes.VersionCaption(2016, "Forces")]
        [DefinitionAttributes.VersionCaption(2017, "Forces")]
        PG_FORCES = -5000211,
        /// <summary>
        /// Caption "General" for all four years; value -5000173.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "General")]
        [DefinitionAttributes.VersionCaption(2018, "General")]
        [DefinitionAttributes.VersionCaption(2015, "General")]
        [DefinitionAttributes.VersionCaption(2016, "General")]
        PG_GENERAL = -5000173,
        /// <summary>
        /// Only a 2018 caption exists, so every earlier year finds none; -5000226 has the largest
        /// magnitude of all codes here.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Geolocation")]
        PG_GEO_LOCATION = -5000226,
        /// <summary>
        /// The caption is "Dimensions" in every year; PG_SPLIT_PROFILE_DIMENSIONS uses a longer
        /// caption that starts with the same word.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Dimensions")]
        [DefinitionAttributes.VersionCaption(2017, "Dimensions")]
        [DefinitionAttributes.VersionCaption(2016, "Dimensions")]
        [DefinitionAttributes.VersionCaption(2015, "Dimensions")]
        PG_GEOMETRY = -5000101,
        /// <summary>
        /// Value -5000207, inside the -5000203 to -5000208 group.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Geometric Position")]
        [DefinitionAttributes.VersionCaption(2018, "Geometric Position")]
        [DefinitionAttributes.VersionCaption(2015, "Geometric Position")]
        [DefinitionAttributes.VersionCaption(2016, "Geometric Position")]
        PG_GEOMETRY_POSITIONING = -5000207,
        /// <summary>
        /// Value -5000104 is in the unbroken run -5000103 to -5000114.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Graphics")]
        [DefinitionAttributes.VersionCaption(2017, "Graphics")]
        [DefinitionAttributes.VersionCaption(2015, "Graphics")]
        [DefinitionAttributes.VersionCaption(2016, "Graphics")]
        PG_GRAPHICS = -5000104,
        /// <summary>
        /// Same caption across all four years; value -5000157.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Green Building Properties")]
        [DefinitionAttributes.VersionCaption(2018, "Green Building Properties")]
        [DefinitionAttributes.VersionCaption(2015, "Green Building Properties")]
        [DefinitionAttributes.VersionCaption(2016, "Green Building Properties")]
        PG_GREEN_BUILDING = -5000157,
        /// <summary>
        /// Value -5000100 has the smallest magnitude of the -5000xxx codes, so it is the greatest
        /// of them when compared as ints.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Identity Data")]
        [DefinitionAttributes.VersionCaption(2016, "Identity Data")]
        [DefinitionAttributes.VersionCaption(2018, "Identity Data")]
        [DefinitionAttributes.VersionCaption(2015, "Identity Data")]
        PG_IDENTITY_DATA = -5000100,
        /// <summary>
        /// The caption is stored exactly as "IFC Parameters"; value -5000131 is followed by the
        /// unused -5000132.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "IFC Parameters")]
        [DefinitionAttributes.VersionCaption(2018, "IFC Parameters")]
        [DefinitionAttributes.VersionCaption(2015, "IFC Parameters")]
        [DefinitionAttributes.VersionCaption(2016, "IFC Parameters")]
        PG_IFC = -5000131,
        /// <summary>
        /// Value -5000188, consecutive with PG_LINING at -5000189.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2016, "Insulation")]
        [DefinitionAttributes.VersionCaption(2015, "Insulation")]
        [DefinitionAttributes.VersionCaption(2018, "Insulation")]
        [DefinitionAttributes.VersionCaption(2017, "Insulation")]
        PG_INSULATION = -5000188,
        /// <summary>
        /// Same caption for 2015 through 2018; value -5000194, after PG_NODES at -5000193.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Length")]
        [DefinitionAttributes.VersionCaption(2018, "Length")]
        [DefinitionAttributes.VersionCaption(2016, "Length")]
        [DefinitionAttributes.VersionCaption(2015, "Length")]
        PG_LENGTH = -5000194,
        /// <summary>
        /// Caption "Photometrics" for every year; value -5000159.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Photometrics")]
        [DefinitionAttributes.VersionCaption(2018, "Photometrics")]
        [DefinitionAttributes.VersionCaption(2015, "Photometrics")]
        [DefinitionAttributes.VersionCaption(2016, "Photometrics")]
        PG_LIGHT_PHOTOMETRICS = -5000159,
        /// <summary>
        /// Value -5000189, next to insulation at -5000188.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2015, "Lining")]
        [DefinitionAttributes.VersionCaption(2016, "Lining")]
        [DefinitionAttributes.VersionCaption(2017, "Lining")]
        [DefinitionAttributes.VersionCaption(2018, "Lining")]
        PG_LINING = -5000189,
        /// <summary>
        /// Caption "Materials and Finishes" for every year; value -5000105.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2016, "Materials and Finishes")]
        [DefinitionAttributes.VersionCaption(2015, "Materials and Finishes")]
        [DefinitionAttributes.VersionCaption(2017, "Materials and Finishes")]
        [DefinitionAttributes.VersionCaption(2018, "Materials and Finishes")]
        PG_MATERIALS = -5000105,
        /// <summary>
        /// Mechanical codes are scattered too: -5000113 here, flow -5000127, loads -5000126.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2015, "Mechanical")]
        [DefinitionAttributes.VersionCaption(2016, "Mechanical")]
        [DefinitionAttributes.VersionCaption(2018, "Mechanical")]
        [DefinitionAttributes.VersionCaption(2017, "Mechanical")]
        PG_MECHANICAL = -5000113,
        /// <summary>
        /// The caption "Mechanical - Flow" keeps spaces around the dash in every year; value
        /// -5000127.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Mechanical - Flow")]
        [DefinitionAttributes.VersionCaption(2016, "Mechanical - Flow")]
        [DefinitionAttributes.VersionCaption(2015, "Mechanical - Flow")]
        [DefinitionAttributes.VersionCaption(2017, "Mechanical - Flow")]
        PG_MECHANICAL_AIRFLOW = -5000127,
        /// <summary>
        /// Value -5000126, one step from flow at -5000127.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Mechanical - Loads")]
        [DefinitionAttributes.VersionCaption(2015, "Mechanical - Loads")]
        [DefinitionAttributes.VersionCaption(2016, "Mechanical - Loads")]
        [DefinitionAttributes.VersionCaption(2017, "Mechanical - Loads")]
        PG_MECHANICAL_LOADS = -5000126,
        /// <summary>
        /// Covers 2016 to 2018 only, like forces; value -5000212.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Moments")]
        [DefinitionAttributes.VersionCaption(2016, "Moments")]
        [DefinitionAttributes.VersionCaption(2017, "Moments")]
        PG_MOMENTS = -5000212,
        /// <summary>
        /// All four years; value -5000193, between analytical properties (-5000192) and length
        /// (-5000194).
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Nodes")]
        [DefinitionAttributes.VersionCaption(2018, "Nodes")]
        [DefinitionAttributes.VersionCaption(2016, "Nodes")]
        [DefinitionAttributes.VersionCaption(2015, "Nodes")]
        PG_NODES = -5000193,
        /// <summary>
        /// Only 2015 is listed, so this member has a caption for the earliest year and none for
        /// 2016 through 2018, the reverse of PG_GEO_LOCATION and PG_STRUCTURAL_SECTION_GEOMETRY,
        /// which exist for 2018 alone.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2015, "Member Orientation")]
        PG_ORIENTATION = -5000142,
        /// <summary>
        /// Value -5000187, between PG_VISIBILITY (-5000186) and insulation (-5000188).
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Overall Legend")]
        [DefinitionAttributes.VersionCaption(2016, "Overall Legend")]
        [DefinitionAttributes.VersionCaption(2018, "Overall Legend")]
        [DefinitionAttributes.VersionCaption(2015, "Overall Legend")]
        PG_OVERALL_LEGEND = -5000187,
        /// <summary>
        /// Value -5000120; PG_PATTERN_APPLICATION uses a longer caption that begins with the same
        /// word.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Pattern")]
        [DefinitionAttributes.VersionCaption(2015, "Pattern")]
        [DefinitionAttributes.VersionCaption(2016, "Pattern")]
        [DefinitionAttributes.VersionCaption(2017, "Pattern")]
        PG_PATTERN = -5000120,
        /// <summary>
        /// Same caption across all four years; value -5000158.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Pattern Application")]
        [DefinitionAttributes.VersionCaption(2018, "Pattern Application")]
        [DefinitionAttributes.VersionCaption(2015, "Pattern Application")]
        [DefinitionAttributes.VersionCaption(2016, "Pattern Application")]
        PG_PATTERN_APPLICATION = -5000158,
        /// <summary>
        /// Unchanged caption across the four years; value -5000114 ends the unbroken run that
        /// starts at -5000103.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2015, "Phasing")]
        [DefinitionAttributes.VersionCaption(2017, "Phasing")]
        [DefinitionAttributes.VersionCaption(2016, "Phasing")]
        [DefinitionAttributes.VersionCaption(2018, "Phasing")]
        PG_PHASING = -5000114,
        /// <summary>
        /// Value -5000111, between PG_ELECTRICAL (-5000110) and PG_STRUCTURAL (-5000112).
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Plumbing")]
        [DefinitionAttributes.VersionCaption(2017, "Plumbing")]
        [DefinitionAttributes.VersionCaption(2015, "Plumbing")]
        [DefinitionAttributes.VersionCaption(2016, "Plumbing")]
        PG_PLUMBING = -5000111,
        /// <summary>
        /// Covers 2016 to 2018; pairs with PG_SECONDARY_END at -5000214, one step away.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Primary End")]
        [DefinitionAttributes.VersionCaption(2016, "Primary End")]
        [DefinitionAttributes.VersionCaption(2018, "Primary End")]
        PG_PRIMARY_END = -5000213,
        /// <summary>
        /// Profile codes are consecutive: -5000154 for "Profile", -5000155 for "Profile 1" and
        /// -5000156 for "Profile 2".
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Profile")]
        [DefinitionAttributes.VersionCaption(2015, "Profile")]
        [DefinitionAttributes.VersionCaption(2016, "Profile")]
        [DefinitionAttributes.VersionCaption(2017, "Profile")]
        PG_PROFILE = -5000154,
        /// <summary>
        /// Same caption in every listed year; value -5000155.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Profile 1")]
        [DefinitionAttributes.VersionCaption(2018, "Profile 1")]
        [DefinitionAttributes.VersionCaption(2015, "Profile 1")]
        [DefinitionAttributes.VersionCaption(2016, "Profile 1")]
        PG_PROFILE_1 = -5000155,
        /// <summary>
        /// Same caption in every listed year; value -5000156.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Profile 2")]
        [DefinitionAttributes.VersionCaption(2018, "Profile 2")]
        [DefinitionAttributes.VersionCaption(2015, "Profile 2")]
        [DefinitionAttributes.VersionCaption(2016, "Profile 2")]
        PG_PROFILE_2 = -5000156,
        /// <summary>
        /// Railing codes run -5000177 top rail, -5000178 Handrail 1, -5000179 segment pattern, then
        /// -5000180 to -5000184; Handrail 2 sits apart at -5000199.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Handrail 1")]
        [DefinitionAttributes.VersionCaption(2018, "Handrail 1")]
        [DefinitionAttributes.VersionCaption(2016, "Handrail 1")]
        [DefinitionAttributes.VersionCaption(2015, "Handrail 1")]
        PG_RAILING_SYSTEM_FAMILY_HANDRAILS = -5000178,
        /// <summary>
        /// The bracketed "(default)" is part of the caption string; value -5000179.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2016, "Segment Pattern (default)")]
        [DefinitionAttributes.VersionCaption(2015, "Segment Pattern (default)")]
        [DefinitionAttributes.VersionCaption(2018, "Segment Pattern (default)")]
        [DefinitionAttributes.VersionCaption(2017, "Segment Pattern (default)")]
        PG_RAILING_SYSTEM_FAMILY_SEGMENT_PATTERN = -5000179,
        /// <summary>
        /// Value -5000177 opens the railing run.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Top Rail")]
        [DefinitionAttributes.VersionCaption(2018, "Top Rail")]
        [DefinitionAttributes.VersionCaption(2015, "Top Rail")]
        [DefinitionAttributes.VersionCaption(2016, "Top Rail")]
        PG_RAILING_SYSTEM_FAMILY_TOP_RAIL = -5000177,
        /// <summary>
        /// Handrail 2 at -5000199 lies among the stair codes -5000196 to -5000202, not next to
        /// Handrail 1 at -5000178.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Handrail 2")]
        [DefinitionAttributes.VersionCaption(2018, "Handrail 2")]
        [DefinitionAttributes.VersionCaption(2015, "Handrail 2")]
        [DefinitionAttributes.VersionCaption(2016, "Handrail 2")]
        PG_RAILING_SYSTEM_SECONDARY_FAMILY_HANDRAILS = -5000199,
        /// <summary>
        /// Remainder is -5000181 and repeat -5000180, so sorting by value puts repeat first while
        /// the listing puts remainder first.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Pattern Remainder")]
        [DefinitionAttributes.VersionCaption(2018, "Pattern Remainder")]
        [DefinitionAttributes.VersionCaption(2015, "Pattern Remainder")]
        [DefinitionAttributes.VersionCaption(2016, "Pattern Remainder")]
        PG_RAILING_SYSTEM_SEGMENT_PATTERN_REMAINDER = -5000181,
        /// <summary>
        /// Same caption for all four years; value -5000180.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Pattern Repeat")]
        [DefinitionAttributes.VersionCaption(2016, "Pattern Repeat")]
        [DefinitionAttributes.VersionCaption(2018, "Pattern Repeat")]
        [DefinitionAttributes.VersionCaption(2015, "Pattern Repeat")]
        PG_RAILING_SYSTEM_SEGMENT_PATTERN_REPEAT = -5000180,
        /// <summary>
        /// Value -5000182, between remainder (-5000181) and the railing U grid (-5000183).
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Posts")]
        [DefinitionAttributes.VersionCaption(2018, "Posts")]
        [DefinitionAttributes.VersionCaption(2015, "Posts")]
        [DefinitionAttributes.VersionCaption(2016, "Posts")]
        PG_RAILING_SYSTEM_SEGMENT_POSTS = -5000182,
        /// <summary>
        /// Shares "U Grid" with PG_CURTAIN_GRID_U, so only -5000183 against -5000163 tells the two
        /// apart.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2016, "U Grid")]
        [DefinitionAttributes.VersionCaption(2015, "U Grid")]
        [DefinitionAttributes.VersionCaption(2018, "U Grid")]
        [DefinitionAttributes.VersionCaption(2017, "U Grid")]
        PG_RAILING_SYSTEM_SEGMENT_U_GRID = -5000183,
        /// <summary>
        /// Shares "V Grid" with PG_CURTAIN_GRID_V, so only -5000184 against -5000164 tells the two
        /// apart.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "V Grid")]
        [DefinitionAttributes.VersionCaption(2015, "V Grid")]
        [DefinitionAttributes.VersionCaption(2018, "V Grid")]
        [DefinitionAttributes.VersionCaption(2016, "V Grid")]
        PG_RAILING_SYSTEM_SEGMENT_V_GRID = -5000184,
        /// <summary>
        /// Caption "Rebar Set", value -5000144; the shorter "Set" belongs to PG_COUPLER_ARRAY.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Rebar Set")]
        [DefinitionAttributes.VersionCaption(2015, "Rebar Set")]
        [DefinitionAttributes.VersionCaption(2016, "Rebar Set")]
        [DefinitionAttributes.VersionCaption(2017, "Rebar Set")]
        PG_REBAR_ARRAY = -5000144,
        /// <summary>
        /// Value -5000143, one step from rebar set at -5000144.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Layers")]
        [DefinitionAttributes.VersionCaption(2018, "Layers")]
        [DefinitionAttributes.VersionCaption(2015, "Layers")]
        [DefinitionAttributes.VersionCaption(2016, "Layers")]
        PG_REBAR_SYSTEM_LAYERS = -5000143,
        /// <summary>
        /// Value -5000208 closes the -5000203 to -5000208 group.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Reference")]
        [DefinitionAttributes.VersionCaption(2017, "Reference")]
        [DefinitionAttributes.VersionCaption(2015, "Reference")]
        [DefinitionAttributes.VersionCaption(2016, "Reference")]
        PG_REFERENCE = -5000208,
        /// <summary>
        /// Covers 2016 to 2018; value -5000216, with -5000215 unused between it and secondary end.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Releases / Member Forces")]
        [DefinitionAttributes.VersionCaption(2018, "Releases / Member Forces")]
        [DefinitionAttributes.VersionCaption(2016, "Releases / Member Forces")]
        PG_RELEASES_MEMBER_FORCES = -5000216,
        /// <summary>
        /// "Rotation about" and PG_TRANSLATION_IN's "Translation in" are stored as these exact
        /// phrases; values -5000147 and -5000146 are adjacent.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Rotation about")]
        [DefinitionAttributes.VersionCaption(2017, "Rotation about")]
        [DefinitionAttributes.VersionCaption(2015, "Rotation about")]
        [DefinitionAttributes.VersionCaption(2016, "Rotation about")]
        PG_ROTATION_ABOUT = -5000147,
        /// <summary>
        /// Value -5000205, in the -5000203 to -5000208 group.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Segments and Fittings")]
        [DefinitionAttributes.VersionCaption(2018, "Segments and Fittings")]
        [DefinitionAttributes.VersionCaption(2015, "Segments and Fittings")]
        [DefinitionAttributes.VersionCaption(2016, "Segments and Fittings")]
        PG_SEGMENTS_FITTINGS = -5000205,
        /// <summary>
        /// Covers 2016 to 2018; value -5000214.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Secondary End")]
        [DefinitionAttributes.VersionCaption(2016, "Secondary End")]
        [DefinitionAttributes.VersionCaption(2018, "Secondary End")]
        PG_SECONDARY_END = -5000214,
        /// <summary>
        /// Same caption for all four years; value -5000160.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Slab Shape Edit")]
        [DefinitionAttributes.VersionCaption(2015, "Slab Shape Edit")]
        [DefinitionAttributes.VersionCaption(2016, "Slab Shape Edit")]
        [DefinitionAttributes.VersionCaption(2017, "Slab Shape Edit")]
        PG_SLAB_SHAPE_EDIT = -5000160,
        /// <summary>
        /// The caption holds a run of several spaces between "Dimensions" and the bracket, so
        /// comparing it with a single-spaced string would not match. Value -5000195.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Dimensions     (linear units or % of thickness)")]
        [DefinitionAttributes.VersionCaption(2018, "Dimensions     (linear units or % of thickness)")]
        [DefinitionAttributes.VersionCaption(2016, "Dimensions     (linear units or % of thickness)")]
        [DefinitionAttributes.VersionCaption(2015, "Dimensions     (linear units or % of thickness)")]
        PG_SPLIT_PROFILE_DIMENSIONS = -5000195,
        /// <summary>
        /// Stair part codes are consecutive: treads -5000107, risers -5000108, stringers -5000109,
        /// although they are listed as risers, stringers, treads.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Risers")]
        [DefinitionAttributes.VersionCaption(2017, "Risers")]
        [DefinitionAttributes.VersionCaption(2015, "Risers")]
        [DefinitionAttributes.VersionCaption(2016, "Risers")]
        PG_STAIR_RISERS = -5000108,
        /// <summary>
        /// Same caption for all four years; value -5000109.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Stringers")]
        [DefinitionAttributes.VersionCaption(2017, "Stringers")]
        [DefinitionAttributes.VersionCaption(2015, "Stringers")]
        [DefinitionAttributes.VersionCaption(2016, "Stringers")]
        PG_STAIR_STRINGERS = -5000109,
        /// <summary>
        /// Same caption for all four years; value -5000107.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Treads")]
        [DefinitionAttributes.VersionCaption(2017, "Treads")]
        [DefinitionAttributes.VersionCaption(2015, "Treads")]
        [DefinitionAttributes.VersionCaption(2016, "Treads")]
        PG_STAIR_TREADS = -5000107,
        /// <summary>
        /// Stair codes: -5000196 rules, -5000197 treads and risers, -5000198 terminations, -5000200
        /// end connection, -5000201 supports, -5000202 winders; -5000199 between them is Handrail
        /// 2.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Calculation Rules")]
        [DefinitionAttributes.VersionCaption(2018, "Calculation Rules")]
        [DefinitionAttributes.VersionCaption(2016, "Calculation Rules")]
        [DefinitionAttributes.VersionCaption(2015, "Calculation Rules")]
        PG_STAIRS_CALCULATOR_RULES = -5000196,
        /// <summary>
        /// Value -5000200, directly after Handrail 2 at -5000199.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "End Connection")]
        [DefinitionAttributes.VersionCaption(2018, "End Connection")]
        [DefinitionAttributes.VersionCaption(2015, "End Connection")]
        [DefinitionAttributes.VersionCaption(2016, "End Connection")]
        PG_STAIRS_OPEN_END_CONNECTION = -5000200,
        /// <summary>
        /// The caption "Supports" also belongs to PG_SUPPORT (-5000185), so the caption alone does
        /// not pick out -5000201.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Supports")]
        [DefinitionAttributes.VersionCaption(2018, "Supports")]
        [DefinitionAttributes.VersionCaption(2015, "Supports")]
        [DefinitionAttributes.VersionCaption(2016, "Supports")]
        PG_STAIRS_SUPPORTS = -5000201,
        /// <summary>
        /// Value -5000197; PG_STAIR_RISERS at -5000108 carries its own "Risers" caption.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Threads/Risers")]
        [DefinitionAttributes.VersionCaption(2018, "Threads/Risers")]
        [DefinitionAttributes.VersionCaption(2015, "Threads/Risers")]
        [DefinitionAttributes.VersionCaption(2016, "Threads/Risers")]
        PG_STAIRS_TREADS_RISERS = -5000197,
        /// <summary>
        /// Value -5000202 ends the stair run.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Winders")]
        [DefinitionAttributes.VersionCaption(2016, "Winders")]
        [DefinitionAttributes.VersionCaption(2015, "Winders")]
        [DefinitionAttributes.VersionCaption(2018, "Winders")]
        PG_STAIRS_WINDERS = -5000202,
        /// <summary>
        /// Same caption for all four years; value -5000112.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Structural")]
        [DefinitionAttributes.VersionCaption(2017, "Structural")]
        [DefinitionAttributes.VersionCaption(2015, "Structural")]
        [DefinitionAttributes.VersionCaption(2016, "Structural")]
        PG_STRUCTURAL = -5000112,
        /// <summary>
        /// Same caption for all four years; value -5000128.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Structural Analysis")]
        [DefinitionAttributes.VersionCaption(2017, "Structural Analysis")]
        [DefinitionAttributes.VersionCaption(2015, "Structural Analysis")]
        [DefinitionAttributes.VersionCaption(2016, "Structural Analysis")]
        PG_STRUCTURAL_ANALYSIS = -5000128,
        /// <summary>
        /// 2018 only, value -5000225; together with -5000226 these two codes exist for 2018 alone,
        /// and -5000222 to -5000224 are unused.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Structural Section Geometry")]
        PG_STRUCTURAL_SECTION_GEOMETRY = -5000225,
        /// <summary>
        /// Shares "Supports" with PG_STAIRS_SUPPORTS; value -5000185.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2015, "Supports")]
        [DefinitionAttributes.VersionCaption(2016, "Supports")]
        [DefinitionAttributes.VersionCaption(2017, "Supports")]
        [DefinitionAttributes.VersionCaption(2018, "Supports")]
        PG_SUPPORT = -5000185,
        /// <summary>
        /// The slash with spaces is part of the caption; value -5000190.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2016, "Rise / Drop")]
        [DefinitionAttributes.VersionCaption(2015, "Rise / Drop")]
        [DefinitionAttributes.VersionCaption(2018, "Rise / Drop")]
        [DefinitionAttributes.VersionCaption(2017, "Rise / Drop")]
        PG_SYSTEMTYPE_RISEDROP = -5000190,
        /// <summary>
        /// Captioned "Terminations" in all four years; value -5000198 sits in the stair run.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Terminations")]
        [DefinitionAttributes.VersionCaption(2018, "Terminations")]
        [DefinitionAttributes.VersionCaption(2015, "Terminations")]
        [DefinitionAttributes.VersionCaption(2016, "Terminations")]
        PG_TERMINTATION = -5000198,
        /// <summary>
        /// Same caption for all four years; value -5000123.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Text")]
        [DefinitionAttributes.VersionCaption(2015, "Text")]
        [DefinitionAttributes.VersionCaption(2016, "Text")]
        [DefinitionAttributes.VersionCaption(2017, "Text")]
        PG_TEXT = -5000123,
        /// <summary>
        /// Caption "Title Text"; value -5000149, just before the truss codes that start at
        /// -5000150.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Title Text")]
        [DefinitionAttributes.VersionCaption(2018, "Title Text")]
        [DefinitionAttributes.VersionCaption(2015, "Title Text")]
        [DefinitionAttributes.VersionCaption(2016, "Title Text")]
        PG_TITLE = -5000149,
        /// <summary>
        /// Same caption for all four years; value -5000146.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2015, "Translation in")]
        [DefinitionAttributes.VersionCaption(2016, "Translation in")]
        [DefinitionAttributes.VersionCaption(2017, "Translation in")]
        [DefinitionAttributes.VersionCaption(2018, "Translation in")]
        PG_TRANSLATION_IN = -5000146,
        /// <summary>
        /// Truss codes: vertical webs -5000150, diagonal webs -5000151, top chords -5000152, bottom
        /// chords -5000153.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2015, "Bottom Chords")]
        [DefinitionAttributes.VersionCaption(2017, "Bottom Chords")]
        [DefinitionAttributes.VersionCaption(2016, "Bottom Chords")]
        [DefinitionAttributes.VersionCaption(2018, "Bottom Chords")]
        PG_TRUSS_FAMILY_BOTTOM_CHORD = -5000153,
        /// <summary>
        /// Value -5000151, between vertical webs and top chords.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Diagonal Webs")]
        [DefinitionAttributes.VersionCaption(2015, "Diagonal Webs")]
        [DefinitionAttributes.VersionCaption(2017, "Diagonal Webs")]
        [DefinitionAttributes.VersionCaption(2016, "Diagonal Webs")]
        PG_TRUSS_FAMILY_DIAG_WEB = -5000151,
        /// <summary>
        /// Value -5000152, between diagonal webs and bottom chords.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Top Chords")]
        [DefinitionAttributes.VersionCaption(2015, "Top Chords")]
        [DefinitionAttributes.VersionCaption(2016, "Top Chords")]
        [DefinitionAttributes.VersionCaption(2017, "Top Chords")]
        PG_TRUSS_FAMILY_TOP_CHORD = -5000152,
        /// <summary>
        /// Value -5000150 opens the truss run.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2016, "Vertical Webs")]
        [DefinitionAttributes.VersionCaption(2018, "Vertical Webs")]
        [DefinitionAttributes.VersionCaption(2017, "Vertical Webs")]
        [DefinitionAttributes.VersionCaption(2015, "Vertical Webs")]
        PG_TRUSS_FAMILY_VERT_WEB = -5000150,
        /// <summary>
        /// Only 2017 and 2018; value -5000106 is the one member of the -5000103 to -5000114 run
        /// without all four years.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2018, "Underlay")]
        [DefinitionAttributes.VersionCaption(2017, "Underlay")]
        PG_UNDERLAY = -5000106,
        /// <summary>
        /// Same caption for all four years; value -5000122, next to extents at -5000121.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Camera")]
        [DefinitionAttributes.VersionCaption(2018, "Camera")]
        [DefinitionAttributes.VersionCaption(2015, "Camera")]
        [DefinitionAttributes.VersionCaption(2016, "Camera")]
        PG_VIEW_CAMERA = -5000122,
        /// <summary>
        /// Same caption for all four years; value -5000121.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Extents")]
        [DefinitionAttributes.VersionCaption(2018, "Extents")]
        [DefinitionAttributes.VersionCaption(2015, "Extents")]
        [DefinitionAttributes.VersionCaption(2016, "Extents")]
        PG_VIEW_EXTENTS = -5000121,
        /// <summary>
        /// Same caption for all four years; value -5000186.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2016, "Visibility")]
        [DefinitionAttributes.VersionCaption(2018, "Visibility")]
        [DefinitionAttributes.VersionCaption(2017, "Visibility")]
        [DefinitionAttributes.VersionCaption(2015, "Visibility")]
        PG_VISIBILITY = -5000186,
        /// <summary>
        /// INVALID holds -1 and the caption "Other" for every year; it is not 0, so
        /// default(ParameterGroup) and an unset field do not equal INVALID.
        /// </summary>
        [DefinitionAttributes.VersionCaption(2017, "Other")]
        [DefinitionAttributes.VersionCaption(2016, "Other")]
        [DefinitionAttributes.VersionCaption(2015, "Other")]
        [DefinitionAttributes.VersionCaption(2018, "Other")]
        INVALID = -1
    }
}
