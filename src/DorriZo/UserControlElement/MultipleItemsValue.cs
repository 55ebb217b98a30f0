/*
 * Reads one member path on a set of edited objects through PropertyReaderWriter and reduces their
 * values to a list of distinct values. That list decides whether the objects have no value, share
 * one, or differ. The initial value is the shared value, KeywordValue when the values differ, or
 * PlaceholderValue when there are none. A new value is written to every object only if it differs
 * from the initial value, and the write clears the distinct-value cache.
 */
using System;
using System.Collections.Generic;

namespace DorriZo.UserControlElement
{
  public class MultipleItemsValue
  {
    private IEnumerable<object> editedObjects;
    private string memberPath;
    private List<PropertyReaderWriter> propertyReaderWriters;
    private List<object> differentValues;

    /// <summary>
    /// The wrappers are created once and stay null until editedObjects is set. DifferentValues, and
    /// the counts built on it, therefore need editedObjects.
    /// </summary>
    private List<PropertyReaderWriter> PropertyReaderWriters
    {
      get
      {
        if (this.propertyReaderWriters == null && 
          editedObjects != null)
          this.propertyReaderWriters = new List<object>(
            editedObjects).ConvertAll((Converter<object, PropertyReaderWriter>) (editedObject => 
              new PropertyReaderWriter(editedObject, memberPath)));
        return this.propertyReaderWriters;
      }
    }

    public List<object> DifferentValues
    {
      get
      {
        // Distinctness uses Contains, which relies on Equals. For example, values 3, 3, 5 give [3,
        // 5]. A boxed int 3 and a double 3.0 are not Equal, so they count as two values.
        if (this.differentValues == null && this.PropertyReaderWriters != null)
        {
          this.differentValues = new List<object>();
          foreach (PropertyReaderWriter propertyReaderWriter in this.PropertyReaderWriters)
          {
            if (!this.differentValues.Contains(propertyReaderWriter.Value))
              this.differentValues.Add(propertyReaderWriter.Value);
          }
        }
        return this.differentValues;
      }
    }

    public bool NoValues => this.DifferentValues.Count == 0;

    public bool HaveSameValue => this.DifferentValues.Count == 1;

    public bool HaveDifferentValues => this.DifferentValues.Count > 1;

    public object SameValue
    {
      get
      {
        Verification.Assert.True(this.HaveSameValue);
        // This reads the field directly, since the HaveSameValue call has just filled it.
        return HaveSameValue ? (this.differentValues)[0] : null;
      }
    }

    protected object InitialValue
    {
      get
      {
        if (this.HaveSameValue)
          return this.SameValue;
        return this.HaveDifferentValues ? (object) DorriZo.Common.KeywordValue.Instance : (object) DorriZo.Common.PlaceholderValue.Instance;
      }
    }

    public MultipleItemsValue(
      IEnumerable<object> editedObjects,
      string memberPath)
    {
      this.editedObjects = editedObjects;
      this.memberPath = memberPath;
    }

    /// <summary>
    /// A string value is compared with the initial value's ToString. An initial int 5 therefore
    /// matches the string "5", and text equal to the keyword's display text also counts as
    /// unchanged. When the initial value is null, only null matches.
    /// </summary>
    public bool IsInitialValue(object value)
    {
      if (this.InitialValue != null)
        return value is string ? object.Equals((object) this.InitialValue.ToString(), value) : this.InitialValue.Equals(value);
      return value == null;
    }

    public object NewValue
    {
      set
      {
        // Unchanged values are not written. After a write the cache is cleared, so the next read
        // queries the objects again.
        if (this.IsInitialValue(value))
          return;
        foreach (PropertyReaderWriter propertyReaderWriter in this.PropertyReaderWriters)
          propertyReaderWriter.Value = value;
        this.differentValues = (List<object>) null;
      }
    }

    private PropertyReaderWriter CreatePropertyReaderWriter(
      object editedObject)
    {
      return new PropertyReaderWriter(editedObject, this.memberPath);
    }
  }
}
