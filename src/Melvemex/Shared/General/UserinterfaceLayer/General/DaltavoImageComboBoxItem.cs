/*
 * Holds one serializable combo box entry: an image index with a string form for the design-time
 * picker, display text, an optional font, an optional wrapped object and an indent level. Each
 * constructor first sets the "No image" marker, index -1 and empty text, then applies its
 * arguments; the object constructors take their text from the object's ToString. Saving and
 * loading use the fixed keys Text, ImageIndex, Font and Item. ToString and Clone both prefer the
 * wrapped Item whenever it is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Melvemex.Shared.General.UserinterfaceLayer.General
{
    /// <summary>
    /// The items of a <see cref="DaltavoImageComboBox"/>. Each DaltavoImageComboBoxItem has an image,
    /// a text, a font, an indent level and an item.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [TypeConverter(typeof(DaltavoImageComboBoxItemTypeConverter))]
    [Serializable()]
    public sealed class DaltavoImageComboBoxItem : System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Text set through Image, either the marker "No image" or a number string. Setting
        /// ImageIndex directly does not change it.
        /// </summary>
        private string _strImageIndexAsString;
        /// <summary>
        /// -1 means the entry shows no image.
        /// </summary>
        private int _iIndexOfImage;
        private string _strItemText;
        private Font _Font;
        private object _Item;
        private int _iIndent;

        #region Constructors first approach until 24.11.2009
        // All constructores in DaltavoImageComboBoxItem
        public DaltavoImageComboBoxItem()
        {
            _strImageIndexAsString = "No image";
            _iIndexOfImage = -1;
            _strItemText = string.Empty;
        }

        /// <summary>
        /// The indent goes straight to the field, so the 0 to 4 check in IndentLevel is not applied
        /// here or in the other constructors.
        /// </summary>
        public DaltavoImageComboBoxItem(string strText, int iIndentLevel)
        {
            _strImageIndexAsString = "No image";
            _iIndexOfImage = -1;
            _strItemText = string.Empty;
            _strItemText = strText;
            _iIndent = iIndentLevel;
        }

        public DaltavoImageComboBoxItem(int iImageIndex, string strText, int iIndentLevel)
        {
            _strImageIndexAsString = "No image";
            _iIndexOfImage = -1;
            _strItemText = string.Empty;
            this.ImageIndex = iImageIndex;
            _strItemText = strText;
            _iIndent = iIndentLevel;
        }

        public DaltavoImageComboBoxItem(int iImageIndex, string strText, Font font, int iIndentLevel)
        {
            _strImageIndexAsString = "No image";
            _iIndexOfImage = -1;
            _strItemText = string.Empty;
            this.ImageIndex = iImageIndex;
            _strItemText = strText;
            _Font = font;
            _iIndent = iIndentLevel;
        }

        /// <summary>
        /// item must not be null, because its ToString supplies the text.
        /// </summary>
        public DaltavoImageComboBoxItem(object item)
        {
            _strImageIndexAsString = "No image";
            _iIndexOfImage = -1;
            _strItemText = string.Empty;
            this.Item = item;
            this.Text = item.ToString();
        }

        public DaltavoImageComboBoxItem(int iImageIndex, object item)
        {
            _strImageIndexAsString = "No image";
            _iIndexOfImage = -1;
            _strItemText = string.Empty;
            this.ImageIndex = iImageIndex;
            this.Item = item;
            this.Text = item.ToString();
        }

        #endregion
        /// <summary>
        /// Reads the keys written by GetObjectData, so names and types must match there. The indent
        /// is not among them and stays 0.
        /// </summary>
        public DaltavoImageComboBoxItem(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            _strImageIndexAsString = "No image";
            _iIndexOfImage = -1;
            _strItemText = string.Empty;
            _strItemText = (string)info.GetValue("Text", typeof(string));
            _iIndexOfImage = (int)info.GetValue("ImageIndex", typeof(int));
            _Font = (Font)info.GetValue("Font", typeof(Font));
            this.Item = info.GetValue("Item", typeof(object));
        }


        #region Properties

        // Properties in DaltavoImageComboBoxItem

        [Editor(typeof(DaltavoImagePicker), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Image
        {
            get { return _strImageIndexAsString; }
            set
            {
                // A null value is ignored and the previous string and index are kept.
                if (value != null)
                {
                    _strImageIndexAsString = value.ToString();

                    // The marker is compared exactly, case included. Any other string must parse
                    // as an integer.
                    if (_strImageIndexAsString.Equals("No image"))
                    {
                        this.ImageIndex = -1;
                        return;
                    }

                    // For example "3" gives index 3. A non-numeric string makes Convert.ToInt32
                    // throw a FormatException, after the string has already been stored.
                    this.ImageIndex = Convert.ToInt32(_strImageIndexAsString.ToString());
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(false)]
        public int ImageIndex
        {
            get
            {
                return _iIndexOfImage;
            }
            set
            {
                _iIndexOfImage = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(false)]
        public object Item
        {
            get
            {
                return _Item;
            }
            set
            {
                _Item = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Font Font
        {
            get
            {
                return _Font;
            }
            set
            {
                _Font = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        public string Text
        {
            get
            {
                return _strItemText;
            }
            set
            {
                _strItemText = value;
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int IndentLevel
        {
            get
            {
                return _iIndent;
            }
            set
            {
                // The value is stored before the range check. Assigning 5 therefore leaves 5 in
                // the field when the exception is thrown.
                _iIndent = value;
                if (_iIndent < 0 || _iIndent > 4)
                {
                    throw new Exception("Indentlevel below zero. Must be between 0 and 4." + Environment.NewLine + "The negative value is zero.");
                }
            }
        }
        #endregion


        /// <summary>
        /// Writes the four keys that the serialization constructor reads back.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("Text", _strItemText);
            info.AddValue("ImageIndex", _iIndexOfImage);
            info.AddValue("Font", _Font);
            info.AddValue("Item", _Item);
        }

        /// <summary>
        /// With an Item set, its ToString wins over Text, even if Text was changed afterwards.
        /// </summary>
        public override string ToString()
        {
            if (this.Item != null)
            {
                return this.Item.ToString();
            }
            else
            {
                return this.Text;
            }
        }

        /// <summary>
        /// With an Item, the copy keeps only that Item and its ToString text, so it has index -1,
        /// no font and indent 0. Otherwise index, text, font and indent are copied, and both items
        /// share the same Font instance.
        /// </summary>
        public object Clone()
        {
            if (this.Item != null)
            {
                return new DaltavoImageComboBoxItem(_Item);
            }
            else
            {
                return new DaltavoImageComboBoxItem(this.ImageIndex, _strItemText, _Font, _iIndent);
            }
        }
    }
}
