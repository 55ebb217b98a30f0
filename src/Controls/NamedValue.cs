/*
 * Pairs an integer with a display name. ToString returns only the name, so list controls show the
 * name while the integer stays with the entry.
 */
namespace Controls
{
  public class NamedValue
  {
    private int _value;
    public int Value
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

    private string _name;
    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        _name = value;
      }
    }

    public NamedValue() { }

    public NamedValue(string name, int value)
    {
      Name = name;
      Value = value;
    }

    public override string ToString()
    {
      // Returns null when Name was never set, as after the parameterless constructor.
      return Name;
    }
  }
}
