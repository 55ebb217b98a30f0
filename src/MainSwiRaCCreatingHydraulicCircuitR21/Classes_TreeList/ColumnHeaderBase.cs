/*
 * Holds one column's stored layout (id, visibility, position and width) and converts it to and
 * from text. ToStorageString joins the fields with the ConstStrings delimiters. LoadFromString
 * reads back a comma-separated list whose first item is the id and whose later items start with a
 * one-letter prefix. SetValues checks the id and then fills all four fields at once. The position
 * field is protected so derived headers can copy it to and from a live grid column.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using Melvemex.Shared.General;

namespace MainSwiRaCCreatingHydraulicCircuitR21.Classes_TreeList
{
    public class ColumnHeaderBase
    {
        #region Instance variable

        string id;
        bool visible;
        protected int position;
        int width;

        #endregion

        #region Instance properties

        public string Id { get { return this.id; } }
        public bool Visible { get { return this.visible; } set { this.visible = value; } }
        public int Position { get { return this.position; } set { this.position = value; } }
        protected int Width { get { return this.width; } set { this.width = value; } }

        #endregion

        #region Constructor

        public ColumnHeaderBase()
        {
            id = string.Empty;
            visible = true;
            // Position keeps the int default of 0, so a new header is visible, has width 20, an
            // empty id and position 0.
            width = 20;
        }

        #endregion

        #region General

        public string ToStorageString()
        {
            string limiter_portion = ConstStrings.FP_VisibleFalse;
            if (visible == true)
                limiter_portion = ConstStrings.FP_VisibleTrue;
            return id + ConstStrings.FP_Limiter_1 +
                width.ToString() + ConstStrings.FP_Limiter_2 +
                position.ToString() + limiter_portion + ConstStrings.FP_Limiter_3;
        }

        /// <summary>
        /// id,Vx,Px,Wx
        /// Vx visisiblity, Px position, Wx width
        /// </summary>
        public void LoadFromString(string AInput)
        {
            TStringList stringList = new TStringList();
            stringList.Delimiter = ',';
            stringList.DelimitedText = AInput;
            // An empty input leaves every field unchanged.
            if(stringList.Count > 0)
            {
                id = stringList[0];
                for (int i = 1; i < stringList.Count; i++)
                {
                    string input_value = stringList[i];
                    // Items of one character or less, such as a bare "P", carry no value and are
                    // skipped; an unknown prefix letter falls through the switch with no effect.
                    if (input_value.Length > 1)
                    {
                        char value_prefix = input_value[0];
                        switch (value_prefix)
                        {
                            case 'P':
                                string pos = input_value.Substring(1, input_value.Length - 1);
                                // Convert.ToInt32 throws FormatException on a non-numeric value
                                // such as "Pxx", and fields parsed earlier in the loop stay
                                // updated.
                                position = Convert.ToInt32(pos);
                                break;
                            case 'V':
                                string vis = input_value.Substring(1, input_value.Length - 1);
                                visible = vis == ConstStrings.FP_ArTrue ? false : true;
                                break;
                            case 'W':
                                string width = input_value.Substring(1, input_value.Length - 1);
                                this.width = Convert.ToInt32(width);
                                break;
                        }
                    }
                }
            }
        }

        public void SetValues(string AId, bool AVisible, int APosition, int AWidth)
        {
            Guard.Instance.NotNullOrEmpty(AId);
            // The id must be non-empty and contain no space character; either failure is reported
            // through Guard before any field changes.
            Guard.Instance.AreEqual(-1, AId.LastIndexOf(' '));
            id = AId;
            visible = AVisible;
            position = APosition;
            width = AWidth;
        }

        #endregion
    }
}
