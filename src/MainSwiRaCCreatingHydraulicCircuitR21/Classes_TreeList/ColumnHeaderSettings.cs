/*
 * Keeps the sort column, the sort method and an ordered list of column headers, and writes or
 * reads them as one string. ToStorageString puts the sort part first and then appends each
 * header's own storage string. LoadFromString splits on ';', treats the first part as sort
 * settings and the rest as header entries. Loading updates only headers already registered through
 * AddColumnHeader and matched by id, so headers must be added before a string is loaded.
 */
using System.Collections.Generic;
using DevExpress.XtraTreeList.Columns;
using Melvemex.Shared.General;

namespace MainSwiRaCCreatingHydraulicCircuitR21.Classes_TreeList
{
    public class ColumnHeaderSettings
    {
        #region Instance variable

        string sortMethod;
        string selectedColumnId;
        List<ColumnHeaderBase> columnHeaders;

        #endregion

        #region Instance properties

        protected string SortMethod { get { return this.sortMethod; } set { this.sortMethod = value; } }
        protected string SelectedColumnId { get { return this.selectedColumnId; } set { this.selectedColumnId = value; } }
        protected List<ColumnHeaderBase> GetColumnHeaders { get { return this.columnHeaders; } }

        #endregion

        #region Constructor

        public ColumnHeaderSettings()
        {
            sortMethod = ConstStrings.FP_DefaultSortMethod;
            selectedColumnId = ConstStrings.FP_DefaultColumnId;
            columnHeaders = new List<ColumnHeaderBase>();
        }

        #endregion

        #region General

        public virtual string ToStorageString()
        {
            string result = ConstStrings.FP_Column + selectedColumnId +
                            ConstStrings.FP_Columns + sortMethod + ConstStrings.FP_Limiter_3;

            // Headers are appended in list order, which is the order of the AddColumnHeader calls.
            for (int i = 0; i < columnHeaders.Count; i++)
            {
                ColumnHeaderBase newItem = columnHeaders[i];
                result += newItem.ToStorageString();
            }
            return result;
        }

        public virtual void LoadFromString(string AInput)
        {
            TStringList stringList = new TStringList();
            stringList.Delimiter = ';';
            stringList.DelimitedText = AInput;
            // An empty string keeps the defaults set by the constructor.
            if (stringList.Count > 0)
            {
                LoadSortSettings(stringList[0]);
                for (int i = 1; i < stringList.Count; i++)
                {
                    LoadColumnHeader(stringList[i]);
                }
            }
        }

        public void SetSort(string AColumn, string ASortMethod)
        {
            sortMethod = ASortMethod;
            selectedColumnId = AColumn;
        }

        public void AddColumnHeader(ColumnHeaderBase ANewColumnHeader)
        {
            columnHeaders.Add(ANewColumnHeader);
        }

        protected void LoadColumnHeader(string AInput)
        {
            TStringList stringList = new TStringList();
            stringList.Delimiter = ',';
            stringList.DelimitedText = AInput;
            if (stringList.Count > 0)
            {
                string columnId = stringList[0];
                // An entry whose id matches no registered header is dropped without error.
                ColumnHeaderBase columnH = FindColumnHeader(columnId);
                if (columnH != null)
                {
                    // The header receives the whole entry and parses the id again as its first
                    // item.
                    columnH.LoadFromString(AInput);
                }
            }
        }

        protected void LoadSortSettings(string AInput)
        {
            TStringList stringList = new TStringList();
            stringList.Delimiter = ',';
            stringList.DelimitedText = AInput;           
            for (int i = 0; i < stringList.Count; i++)
            {
                string input_value = stringList[i];

                // The first three characters select the setting and the rest is its value; an item
                // shorter than three characters makes Substring throw ArgumentOutOfRangeException.
                string idd = input_value.Substring(0, 3);
                string dataa = input_value.Substring(3, input_value.Length - 3);

                // Items matching neither FP_Column nor FP_Asc are ignored, and a later matching
                // item overwrites an earlier one.
                if (idd == ConstStrings.FP_Column)
                {
                    this.selectedColumnId = dataa;
                }

                else if (idd == ConstStrings.FP_Asc)
                {
                    this.sortMethod = dataa;
                }
            }
        }

        public ColumnHeaderBase FindColumnHeader(string AColumnId)
        {
            ColumnHeaderBase result = null;

            // Returns the first header whose id is equal by ordinal, case-sensitive comparison, or
            // null when none matches or the list is empty.
            for (int i = 0; i < columnHeaders.Count; i++)
            {
                if (columnHeaders[i].Id == AColumnId)                
                {
                    result = columnHeaders[i];
                    break;
                }                
            }
            return result;
        }

        #endregion
    }
}
