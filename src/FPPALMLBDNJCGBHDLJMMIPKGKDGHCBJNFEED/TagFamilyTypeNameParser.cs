namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    using System;
    using System.Linq;

    /// <summary>
    /// This class represents a tag family type name.
    /// It supports functionality to parse the type name
    /// and derive useful values.
    /// </summary>
    public class TagFamilyTypeNameParser
    {
        /// <summary>
        /// The original, full type name.
        /// </summary>
        private string FullTypeName;

        /// <summary>
        /// An indicator that shows if the type name could be parsed
        /// or not. Used to denote that this type should not be
        /// handled because it is an invalid type for some reason.
        /// </summary>
        private bool? _CanParse;

        /// <summary>
        /// The height of the tag text
        /// </summary>
        private double? _Height;

        /// <summary>
        /// Returns true if the type could be parsed from the name. Otherwise false.
        /// </summary>
        public bool CanParse
        {
            get
            {
                if (_CanParse == null)
                {
                    // A single Initialize call sets both cached values, so reading either property
                    // parses the name at most once.
                    Initialize();
                }
                return _CanParse.Value;
            }
        }

        /// <summary>
        /// The height of the tag text
        /// </summary>
        public double Height
        {
            get
            {
                if (_Height == null)
                {
                    Initialize();
                }
                return _Height.Value;
            }
        }

        /// <summary>
        /// Construct from a string value
        /// </summary>
        /// <param name="typeName"></param>
        public TagFamilyTypeNameParser(string typeName)
        {
            FullTypeName = typeName;
        }

        /// <summary>
        /// Performs the parse and check operations.
        /// Initializes the double value for the height and the boolean
        /// value for the CanParse property.
        /// </summary>
        private void Initialize()
        {
            // Only the text before the first space is parsed as the height, and the rest of the
            // type name is ignored. A null type name fails here on the first property read.
            var nameParts = FullTypeName.Split(' ');
            double height;
            // Parsing uses invariant culture, so the decimal separator must be a period, and the
            // Number style also accepts group separators and leading or trailing white space.
            _CanParse = double.TryParse(nameParts[0], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out height);
            // When parsing fails, TryParse sets the height to zero, so Height returns 0 and
            // callers must check CanParse before using it.
            _Height = height;
        }
    }
}
