/*
 * DevExpress combo box repository item seeded with a true entry and a false entry, with the text
 * editor hidden so the user picks from the list. Setting Representation passes the new value to
 * every item so all entries use the same wording. GetItem finds the entry for a bool.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace Controls
{
  /// <summary>
  /// An repository item for a <see cref="T:Controls.BooleanComboBoxItem"/>
  /// </summary>
  public class RepositoryItemBooleanComboBox : DevExpress.XtraEditors.Repository.RepositoryItemComboBox
  {
    private Melvemex.Shared.General.UserinterfaceLayer.General.Controls.EBooleanValueRepresentation _representation;

    public RepositoryItemBooleanComboBox()
    {
      // The field still holds the enum's default value here, since no setter has run. Both items
      // start with that representation, which is not necessarily TrueFalse.
      Items.Add(new BooleanComboBoxItem(true, _representation));
      Items.Add(new BooleanComboBoxItem(false, _representation));

      this.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;      
    }

    public Melvemex.Shared.General.UserinterfaceLayer.General.Controls.EBooleanValueRepresentation Representation
    {
      get { return _representation; }
      set
      {
        // Items are touched only on a real change. The foreach cast throws if Items holds anything
        // other than a BooleanComboBoxItem.
        if (_representation != value)
        {
          _representation = value;
          foreach (BooleanComboBoxItem item in Items)
          {
            item.Representation = _representation;
          }
        }
      }
    }

    public BooleanComboBoxItem GetItem(bool _value)
    {
      BooleanComboBoxItem result = null;
      // Checks every item, so the last match wins. Returns null if no item has the value.
      foreach (BooleanComboBoxItem item in Items)
      {
        if (item.Value.Equals(_value)) result = item;
      }
      return result;
    }
  }
}
