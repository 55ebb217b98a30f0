/*
 * Maps colour numbers to colour objects. A lazily created singleton holds a fixed table of packed
 * RGB values and builds two parallel lists from it, numbered from 1: one of AcadColorFromList
 * items and one of AcadColorDalvaDor items. It also holds shared ByBlock (number 0) and ByLayer
 * (number 256) special colours. Its lookup methods send 0 and 256 to those specials, search a list
 * for any other number, and return null when nothing matches. An abstract base gives every colour
 * a name, a number and a screen colour; its Is... properties classify an instance by its runtime
 * type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
namespace DRAVEVIO.SrcDotNet.CAD
{
    /// <summary>
    /// Singleton owner of the colour table. Every list and special colour it hands out is created
    /// once, on first use, and then shared by all callers.
    /// </summary>
    public class SAcadColors
    {
        /// <summary>
        /// Screen colours in table order: entry i belongs to colour number i + 1. It is filled once
        /// by the constructor and only read afterwards.
        /// </summary>
        private List<Color> ACADVB6colors;

        /// <summary>
        /// Backing field for Instance. It stays null until the first access.
        /// </summary>
        private static SAcadColors instance;

        /// <summary>
        /// Cached ByLayer object. Because one instance is shared, setting its DirectAcadColor
        /// changes it for every holder.
        /// </summary>
        private AcadColorSpecial by_layer;

        private AcadColorSpecial by_block;

        /// <summary>
        /// Lazily built lists behind DirectAcadColors and DalvaDorAcadColors. Both come from
        /// ACADVB6colors with the same numbering.
        /// </summary>
        private List<AcadColorFromList> direct_acad_colors;

        private List<AcadColor> acad_colors;

        /// <summary>
        /// Private, so the only way to get an object is Instance. It converts the raw table once,
        /// and later lookups reuse the converted colours.
        /// </summary>
        private SAcadColors()
        {
            List<uint> list = new List<uint>
            {
                16711680u, 16776960u, 65280u, 65535u, 255u, 16711935u, 16777215u, 8421504u, 12632256u, 16711680u,
                16744319u, 13369344u, 13395558u, 9961472u, 9981004u, 8323072u, 8339263u, 4980736u, 4990502u, 16727808u,
                16752511u, 13382400u, 13401958u, 9971200u, 9985868u, 8331008u, 8343359u, 4985600u, 4992806u,
                16744192u, 16760703u, 13395456u, 13408614u, 9980928u, 9990732u, 8339200u, 8347455u, 4990464u,
                4995366u, 16760576u, 16768895u, 13408512u, 13415014u, 9990656u, 9995596u, 8347392u, 8351551u,
                4995328u, 4997670u, 16776960u, 16777087u, 13421568u, 13421670u, 10000384u, 10000460u, 8355584u,
                8355647u, 5000192u, 5000230u, 12582656u, 14679935u, 10079232u, 11717734u, 7510016u, 8755276u,
                6258432u, 7307071u, 3755008u, 4344870u, 8388352u, 12582783u, 6736896u, 10079334u, 5019648u,
                7510092u, 4161280u, 6258495u, 2509824u, 3755046u, 4194048u, 10485631u, 3394560u, 8375398u, 2529280u,
                6264908u, 2064128u, 5209919u, 1264640u, 3099686u, 65280u, 8388479u, 52224u, 6736998u, 38912u,
                5019724u, 32512u, 4161343u, 19456u, 2509862u, 65343u, 8388511u, 52275u, 6737023u, 38950u, 5019743u,
                32543u, 4161359u, 19475u, 2509871u, 65407u, 8388543u, 52326u, 6737049u, 38988u, 5019762u, 32575u,
                4161375u, 19494u, 2509881u, 65471u, 8388575u, 52377u, 6737074u, 39026u, 5019781u, 32607u, 4161391u,
                19513u, 2509890u, 65535u, 8388607u, 52428u, 6737100u, 39064u, 5019800u, 32639u, 4161407u, 19532u,
                2509900u, 49151u, 8380415u, 39372u, 6730444u, 29336u, 5014936u, 24447u, 4157311u, 14668u, 2507340u,
                32767u, 8372223u, 26316u, 6724044u, 19608u, 5010072u, 16255u, 4153215u, 9804u, 2505036u, 16383u,
                8364031u, 13260u, 6717388u, 9880u, 5005208u, 8063u, 4149119u, 4940u, 2502476u, 255u, 8355839u,
                204u, 6710988u, 152u, 5000344u, 127u, 4145023u, 76u, 2500172u, 4129023u, 10452991u, 3342540u,
                8349388u, 2490520u, 6245528u, 2031743u, 5193599u, 1245260u, 3089996u, 8323327u, 12550143u,
                6684876u, 10053324u, 4980888u, 7490712u, 4128895u, 6242175u, 2490444u, 3745356u, 12517631u,
                14647295u, 10027212u, 11691724u, 7471256u, 8735896u, 6226047u, 7290751u, 3735628u, 4335180u,
                16711935u, 16744447u, 13369548u, 13395660u, 9961624u, 9981080u, 8323199u, 8339327u, 4980812u,
                4990540u, 16711871u, 16744415u, 13369497u, 13395634u, 9961586u, 9981061u, 8323167u, 8339311u,
                4980793u, 4990530u, 16711807u, 16744383u, 13369446u, 13395609u, 9961548u, 9981042u, 8323135u,
                8339295u, 4980774u, 4990521u, 16711743u, 16744351u, 13369395u, 13395583u, 9961510u, 9981023u,
                8323103u, 8339279u, 4980755u, 4990511u, 3355443u, 5987163u, 8684676u, 11382189u, 14079702u, 16777215u
            };
            // ORing with -16777216 (0xFF000000) sets the alpha byte to 255, so each colour is
            // opaque. The low 24 bits become red, green and blue: 0x123456 gives alpha 255, red
            // 0x12, green 0x34, blue 0x56. The cast to int is needed because Color.FromArgb takes
            // an int.
            ACADVB6colors = list.ConvertAll((uint item) => Color.FromArgb(-16777216 | (int)item));
        }

        /// <summary>
        /// Creates the single object on the first call and returns that same object on every later
        /// call.
        /// </summary>
        public static SAcadColors Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SAcadColors();
                }
                return instance;
            }
        }

        /// <summary>
        /// Number 256 is reserved for this special colour, and GetDirectAcadColor and
        /// GetModeledAcadColor return this object for it. It is built without a direct colour, so
        /// its WinFormsColor is Empty until DirectAcadColor is set.
        /// </summary>
        public AcadColorSpecial ByLayer
        {
            get
            {
                if (by_layer == null)
                {
                    by_layer = new AcadColorSpecial(256);
                }
                return by_layer;
            }
        }

        /// <summary>
        /// Number 0 is reserved for this special colour, which is why table numbering starts at 1.
        /// </summary>
        public AcadColorSpecial ByBlock
        {
            get
            {
                if (by_block == null)
                {
                    by_block = new AcadColorSpecial(0);
                }
                return by_block;
            }
        }

        /// <summary>
        /// Built on first read and then returned as the same list object. A caller that adds or
        /// removes items changes what GetDirectAcadColor finds afterwards.
        /// </summary>
        public List<AcadColorFromList> DirectAcadColors
        {
            get
            {
                if (direct_acad_colors == null)
                {
                    direct_acad_colors = new List<AcadColorFromList>();
                    for (int i = 0; i < ACADVB6colors.Count; i++)
                    {
                        // The offset keeps number 0 free for ByBlock: table entry 0 becomes colour
                        // 1, entry 1 becomes colour 2, and so on.
                        int i2 = i + 1;
                        direct_acad_colors.Add(new AcadColorFromList(i2, ACADVB6colors[i]));
                    }
                }
                return direct_acad_colors;
            }
        }

        /// <summary>
        /// Parallel to DirectAcadColors, with the same numbers and screen colours. The items are
        /// AcadColorDalvaDor, so IsReal is false for them.
        /// </summary>
        public List<AcadColor> DalvaDorAcadColors
        {
            get
            {
                if (acad_colors == null)
                {
                    // The capacity is preset to the table size because exactly one item is added
                    // per table entry.
                    acad_colors = new List<AcadColor>(ACADVB6colors.Count);
                    for (int i = 0; i < ACADVB6colors.Count; i++)
                    {
                        int i2 = i + 1;
                        acad_colors.Add(new AcadColorDalvaDor(i2, ACADVB6colors[i]));
                    }
                }
                return acad_colors;
            }
        }

        /// <summary>
        /// Returns ByBlock for 0 and ByLayer for 256, whatever the table holds. Any other number is
        /// searched in DirectAcadColors, so a negative number or one past the table size yields
        /// null. For example, 3 returns the item built from table entry 2.
        /// </summary>
        public AcadColor GetDirectAcadColor(int acad_colors_number)
        {
            AcadColor result = null;
            if (acad_colors_number == 0)
            {
                result = ByBlock;
            }
            else if (acad_colors_number == 256)
            {
                result = ByLayer;
            }
            else
            {
                // List.Find returns the first match or null. Numbers are unique here because each
                // comes from a distinct index.
                result = DirectAcadColors.Find((AcadColorFromList item) => item.AcadColorNumber == acad_colors_number);
            }
            return result;
        }

        /// <summary>
        /// Same mapping as GetDirectAcadColor, but numbers 1 and up come from DalvaDorAcadColors.
        /// Their names are always the plain number, never a resource string.
        /// </summary>
        public AcadColor GetModeledAcadColor(int acad_colors_number)
        {
            AcadColor result = null;
            if (acad_colors_number == 0)
            {
                result = ByBlock;
            }
            else if (acad_colors_number == 256)
            {
                result = ByLayer;
            }
            else
            {
                // Returns null when no DalvaDor item has this number, for the same inputs as
                // GetDirectAcadColor.
                result = DalvaDorAcadColors.Find((AcadColor item) => item.AcadColorNumber == acad_colors_number);
            }
            return result;
        }
    }
    /// <summary>
    /// Common base for numbered and named colours. Subclasses decide how Name, AcadColorNumber and
    /// WinFormsColor are produced, and this class derives flags from them.
    /// </summary>
    public abstract class AcadColorBase
    {
        /// <summary>
        /// Set by the constructor for virtual colours, or by subclasses for numbered ones. Numbered
        /// colours start with null here and fill it later, when Name is first read or when the
        /// object is constructed.
        /// </summary>
        protected string m_Name;
        public abstract string Name { get; }
        public abstract int AcadColorNumber { get; }
        public abstract Color WinFormsColor { get; }

        protected AcadColorBase(string name)
        {
            m_Name = name;
        }

        /// <summary>
        /// False when the subclass reports Color.Empty. This is the case for virtual colours and
        /// for special colours with no DirectAcadColor.
        /// </summary>
        public bool HasWinFormsColor
        {
            get
            {
                return WinFormsColor != Color.Empty;
            }
        }
        /// <summary>
        /// Classification is by runtime type alone, so a subclass of AcadColorVirtual also counts
        /// as virtual.
        /// </summary>
        public bool IsVirtual
        {
            get
            {
                return this is AcadColorVirtual;
            }
        }
        /// <summary>
        /// True only for AcadColorFromList. Special, DalvaDor and virtual colours all report
        /// false.
        /// </summary>
        public bool IsReal
        {
            get
            {
                return this is AcadColorFromList;
            }
        }
        /// <summary>
        /// Works through a base-typed reference: the cast reaches the number check that
        /// AcadColorSpecial hides with new, and any other type gives false.
        /// </summary>
        public bool IsByBlock
        {
            get
            {
                return this is AcadColorSpecial && (this as AcadColorSpecial).IsByBlock;
            }
        }
        public bool IsByLayer
        {
            get
            {
                return this is AcadColorSpecial && (this as AcadColorSpecial).IsByLayer;
            }
        }
        /// <summary>
        /// Only AcadColorFromList can be true here, and only for number 7. A DalvaDor item with
        /// number 7 reports false.
        /// </summary>
        public bool IsWhiteBlack
        {
            get
            {
                return this is AcadColorFromList && (this as AcadColorFromList).IsWhiteBlack;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public override bool Equals(object obj)
        {
            if (base.Equals(obj))
            {
                AcadColorBase acadColorBase = obj as AcadColorBase;
                if (acadColorBase != null)
                {
                    return string.Equals(m_Name, acadColorBase.m_Name);
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            return m_Name.GetHashCode();
        }
    }

    /// <summary>
    /// Base for colours identified by an integer number. The hash code is that number, so colours
    /// with equal numbers share a hash code.
    /// </summary>
    public abstract class AcadColor : AcadColorBase
    {
        protected int m_AcadColorNumber;

        public override int AcadColorNumber
        {
            get
            {
                return m_AcadColorNumber;
            }
        }

        /// <summary>
        /// The name is passed as null so each subclass can supply it lazily or set it itself. The
        /// final value of m_AcadColorNumber is index.
        /// </summary>
        protected AcadColor(int index) : base(null)
        {
            m_AcadColorNumber = -1;
            m_AcadColorNumber = index;
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj) && obj is AcadColor && m_AcadColorNumber.Equals((obj as AcadColor).m_AcadColorNumber);
        }

        public override int GetHashCode()
        {
            return m_AcadColorNumber;
        }
    }

    /// <summary>
    /// Represents the reserved numbers 0 (by block) and 256 (by layer). It can point at a concrete
    /// list colour so that it has a screen colour to show.
    /// </summary>
    public class AcadColorSpecial : AcadColor
    {
        /// <summary>
        /// Optional concrete colour that WinFormsColor reads from. It is null unless it was passed
        /// to the constructor or assigned through DirectAcadColor.
        /// </summary>
        private AcadColorFromList m_DirectAcadColor;

        public AcadColorFromList DirectAcadColor
        {
            get
            {
                return m_DirectAcadColor;
            }
            set
            {
                m_DirectAcadColor = value;
            }
        }

        public AcadColorSpecial(int index) : base(index)
        {
        }

        public AcadColorSpecial(int index, AcadColorFromList direct) : base(index)
        {
            m_DirectAcadColor = direct;
        }

        /// <summary>
        /// The name is looked up once and cached. For any number other than 0 or 256, m_Name stays
        /// null and Name returns null.
        /// </summary>
        public override string Name
        {
            get
            {
                if (m_Name == null)
                {
                    switch (m_AcadColorNumber)
                    {
                        case 0:
                            m_Name = ResStr.STRING_RIS_ResSystem.Get(168070);
                            break;
                        case 256:
                            m_Name = ResStr.STRING_RIS_ResSystem.Get(168088);
                            break;
                    }
                }
                return m_Name;
            }
        }

        /// <summary>
        /// Reads through to the linked list colour each time, so a change to DirectAcadColor is
        /// seen at once. With no link it is Empty, and HasWinFormsColor is false.
        /// </summary>
        public override Color WinFormsColor
        {
            get
            {
                if (m_DirectAcadColor == null)
                {
                    return Color.Empty;
                }
                return m_DirectAcadColor.WinFormsColor;
            }
        }

        /// <summary>
        /// Hides the base property. Called on an AcadColorSpecial reference it checks the number
        /// directly, which gives the same answer as the base version.
        /// </summary>
        public new bool IsByBlock
        {
            get
            {
                return m_AcadColorNumber == 0;
            }
        }

        public new bool IsByLayer
        {
            get
            {
                return m_AcadColorNumber == 256;
            }
        }
        public override bool Equals(object obj)
        {
            return base.Equals(obj) && obj is AcadColorSpecial && m_DirectAcadColor == (obj as AcadColorSpecial).m_DirectAcadColor;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// A concrete table colour with a fixed screen colour. IsReal is true only for this type.
    /// </summary>
    public class AcadColorFromList : AcadColor
    {
        private Color m_WinFormsColor;

        public override Color WinFormsColor
        {
            get
            {
                return m_WinFormsColor;
            }
        }

        public AcadColorFromList(int index, Color w_form_col) : base(index)
        {
            m_WinFormsColor = Color.Empty;
            m_WinFormsColor = w_form_col;
        }

        /// <summary>
        /// Numbers 1 to 7 get a resource name. Every other number uses its decimal text, so colour
        /// 42 is named "42". The result is cached after the first read.
        /// </summary>
        public override string Name
        {
            get
            {
                if (m_Name == null)
                {
                    switch (m_AcadColorNumber)
                    {
                        case 1:
                            m_Name = ResStr_RIS.STRING_RIS_Colors.Get(1095499778);
                            break;
                        case 2:
                            m_Name = ResStr_RIS.STRING_RIS_Colors.Get(1095499779);
                            break;
                        case 3:
                            m_Name = ResStr_RIS.STRING_RIS_Colors.Get(1095499780);
                            break;
                        case 4:
                            m_Name = ResStr_RIS.STRING_RIS_Colors.Get(1095499781);
                            break;
                        case 5:
                            m_Name = ResStr_RIS.STRING_RIS_Colors.Get(1095499782);
                            break;
                        case 6:
                            m_Name = ResStr_RIS.STRING_RIS_Colors.Get(1095499783);
                            break;
                        case 7:
                            m_Name = ResStr_RIS.STRING_RIS_Colors.Get(1095499784);
                            break;
                        default:
                            m_Name = m_AcadColorNumber.ToString();
                            break;
                    }
                }
                return m_Name;
            }
        }

        /// <summary>
        /// True only for number 7. This is the same number that the Name switch gives its last
        /// resource name.
        /// </summary>
        public new bool IsWhiteBlack
        {
            get
            {
                return m_AcadColorNumber == 7;
            }
        }
        public override bool Equals(object obj)
        {
            return base.Equals(obj) && obj is AcadColorFromList && m_WinFormsColor.Equals((obj as AcadColorFromList).m_WinFormsColor);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Same number and screen colour as the matching list item, but with a plain numeric name.
    /// Because it is not an AcadColorFromList, IsReal and IsWhiteBlack are false for it.
    /// </summary>
    public class AcadColorDalvaDor : AcadColor
    {
        private Color m_WinFormsColor;

        public AcadColorDalvaDor(int index, Color w_form_col) : base(index)
        {
            m_WinFormsColor = Color.Empty;
            // The name is fixed at construction, so Name never does a resource lookup for this
            // type.
            m_Name = index.ToString();
            m_WinFormsColor = w_form_col;
        }

        public override string Name
        {
            get
            {
                return m_Name;
            }
        }

        public override Color WinFormsColor
        {
            get
            {
                return m_WinFormsColor;
            }
        }
    }

    /// <summary>
    /// A colour known only by name. It has no number (-1) and no screen colour, so HasWinFormsColor
    /// is false and the lookup methods never return it.
    /// </summary>
    public class AcadColorVirtual : AcadColorBase
    {
        public AcadColorVirtual(string name) : base(name)
        {
        }

        /// <summary>
        /// The name returned is always the one given to the constructor.
        /// </summary>
        public override string Name
        {
            get
            {
                ResStr.GetResMustatchs(m_Name);
                return m_Name;
            }
        }

        public override Color WinFormsColor
        {
            get
            {
                return Color.Empty;
            }
        }

        /// <summary>
        /// -1 lies outside every number the lookup methods handle, so a virtual colour can never be
        /// confused with ByBlock, ByLayer or a table colour.
        /// </summary>
        public override int AcadColorNumber
        {
            get
            {
                return -1;
            }
        }
        public override bool Equals(object obj)
        {
            return base.Equals(obj) && obj is AcadColorVirtual;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
