namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    using System;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// This class represents a tag family name.
    /// It can derive the tag family type name and the
    /// visibility parameter name from the text height using predefined schemas.
    /// </summary>
    public class TagFamilyTypeNameBuilder
    {
        /// <summary>
        /// The value of the tag text height property
        /// </summary>
        private double _TextHeight;
        
        /// <summary>
        /// The Text height property represented as a double
        /// </summary>
        public double TextHeight
        {
            get
            {
                return _TextHeight;
            }
        }

        /// <summary>
        /// The Text height property represented as a string
        /// </summary>
        public String TextHeightAsString
        {
            get
            {
                // Invariant culture keeps the decimal separator a period on every machine, so the
                // names built from this value match the family type names whatever the user's
                // locale.
                return _TextHeight.ToString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(207252), CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The name of the tag family type for this tag family name instance
        /// </summary>
        public string TagFamilyTypeName
        {
            get
            {
                // The type name is the formatted height followed by a fixed suffix. It must stay
                // in step with the visibility parameter name, which uses the same height text and
                // the same suffix.
                return TextHeightAsString + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(207260);
            }
        }

        /// <summary>
        /// The name of the parameter that can be used to enable
        /// or disable visibility of the tag family type with a certain
        /// text height setting.
        /// </summary>
        public string VisibilityParameterName
        {
            get
            {
                // The visibility name is the type name with a fixed prefix in front. Because both
                // use the same formatted height, two heights that format to the same text give the
                // same names.
                return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(207270) + TextHeightAsString + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(207260);
            }
        }

        /// <summary>
        /// Construct from a text height value.
        /// </summary>
        /// <param name="textHeight"></param>
        public TagFamilyTypeNameBuilder(double textHeight)
        {
            _TextHeight = textHeight;
        }
    }
}
