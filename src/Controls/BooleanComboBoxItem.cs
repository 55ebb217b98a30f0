/*
 * Wraps a bool as a combo box entry that shows itself as one of three German word pairs, picked by
 * a representation setting. ToString with no argument uses the stored representation. Equals and
 * GetHashCode look only at the bool, so two items with different representations still compare
 * equal.
 */
using System;

namespace Controls
{
  /// <summary>
  /// A Item for the repository item <see cref="T:Controls.RepositoryItemBooleanComboBox"/>
  /// </summary>
  public class BooleanComboBoxItem
  {
    private Melvemex.Shared.General.UserinterfaceLayer.General.Controls.EBooleanValueRepresentation _representation;

    public Melvemex.Shared.General.UserinterfaceLayer.General.Controls.EBooleanValueRepresentation Representation
    {
      get { return _representation; }
      set { _representation = value; }
    }

    private bool _value;
    public bool Value
    {
      get
      {
        return _value;
      }
      set
      {
        _value = value;
      }
    }

    public BooleanComboBoxItem(bool value)
    {
      Value = value;
      // Without a representation argument, the item uses TrueFalse, so it shows "Wahr" or "Falsch"
      // until Representation is changed.
      Representation = Melvemex.Shared.General.UserinterfaceLayer.General.Controls.EBooleanValueRepresentation.TrueFalse;
    }

    public BooleanComboBoxItem(bool value, Melvemex.Shared.General.UserinterfaceLayer.General.Controls.EBooleanValueRepresentation representation)
    {
      Value = value;
      Representation = representation;
    }

    public string DescriptionYesNo { get { return Value ? "Ja" : "Nein"; } }
    public string DescriptionTrueFalse { get { return Value ? "Wahr" : "Falsch"; } }
    public string DescriptionOnOff { get { return Value ? "An" : "Aus"; } }

    public override string ToString()
    {
      return ToString(Representation);
    }

    /// <summary>
    /// Maps the given representation to one of the three description properties, ignoring the
    /// stored one. TrueFalse and any value not listed use the TrueFalse wording. For example, Value
    /// false with OnOff returns "Aus".
    /// </summary>
    public string ToString(Melvemex.Shared.General.UserinterfaceLayer.General.Controls.EBooleanValueRepresentation representation)
    {
      switch (representation)
      {
        case Melvemex.Shared.General.UserinterfaceLayer.General.Controls.EBooleanValueRepresentation.YesNo:
          return DescriptionYesNo;
        case Melvemex.Shared.General.UserinterfaceLayer.General.Controls.EBooleanValueRepresentation.OnOff:
          return DescriptionOnOff;
        case Melvemex.Shared.General.UserinterfaceLayer.General.Controls.EBooleanValueRepresentation.TrueFalse:
          return DescriptionTrueFalse;
        default:
          return DescriptionTrueFalse;
      }
    }

    public override bool Equals(object obj)
    {
      // The as-cast yields null for null or for any other type, so those inputs return false.
      BooleanComboBoxItem p = obj as BooleanComboBoxItem;
      if (p != null)
      {
        return Value.Equals(p.Value);
      }
      return false;
    }

    public override int GetHashCode()
    {
      // Hashes only Value, matching Equals, so items that are equal share a hash.
      return Value.GetHashCode();
    }
  }
}
