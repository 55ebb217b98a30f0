using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;
using Melvemex.EL.InterfaceLayer;

namespace DorriZo.DeSerializator
{
/// <summary>
/// A node in a tree of settings. It holds typed values and named child branches, and keeps a link
/// to its parent so that names and change flags can be worked out upward.
/// </summary>
public class JSerializer : ICOMPropertyBranch
{
#region Members
	private Dictionary<string, object> _Values;
	private Dictionary<string, JSerializer> _ChildBranches;
	private JSerializer _ParentBranch;

	private IEnumerator<KeyValuePair<string, JSerializer>> _Iterator;
	private IEnumerator<KeyValuePair<string, JSerializer>> _ValueIterator;
	private bool _IsChanged;
#endregion Members

	public bool IsChanged
	{ get { return _IsChanged; } }

	protected Dictionary<string, object> DictionaryValues
	{ get { return _Values; } }

	protected Dictionary<string, JSerializer> DictionarySubBranches
	{ get { return _ChildBranches; } }

#region COMPropertyBranch Implementation
	public JSerializer(JSerializer parent)
	{
		// We need these for the visualizer
		_Values = new Dictionary<string, object>();
		_ChildBranches = new Dictionary<string, JSerializer>();
		_ParentBranch = parent;
	}

	/// <summary>
	/// This searches the children for this exact instance by a linear scan. It returns an empty
	/// string if the branch is not a child here.
	/// </summary>
	private string GetName(JSerializer branch)
	{
		string result = string.Empty;

		var childNames = _ChildBranches.Where(item => item.Value.Equals(branch));
		if (childNames.Count() == 1)
		{
			result = childNames.First().Key;
		}
		else
		{
			Debug.Assert(childNames.Count() <= 1);
		}

		return result;
	}

	private string GetName()
	{
		// The root has no name. Any other branch gets its name from the key its parent stores it
		// under.
		if (_ParentBranch == null)
		{
			return string.Empty;
		}
		return _ParentBranch.GetName(this);
	}

	/// <summary>
	/// This walks up to the root and flags every ancestor as changed. In the shown code nothing
	/// ever clears the flag.
	/// </summary>
	private void NotifyObservers()
	{
		if (_ParentBranch != null)
		{
			_ParentBranch.NotifyObservers();
		}

		_IsChanged = true;
	}
#endregion COMPropertyBranch Implementation

	public void AddBranch(string path, out ICOMPropertyBranch outResult)
	{
		JSerializer result = null;

		// An existing branch is returned as it is, and nothing is flagged as changed.
		if (_ChildBranches.ContainsKey(path))
		{
			result = _ChildBranches[path];
		}
		else
		{
			result = new JSerializer(this);
			_ChildBranches.Add(path, result);
			NotifyObservers();
		}

		outResult = result;
	}

	public void GetAsString(string key, string defaultValue, out string outResult)
	{
		outResult = defaultValue;

		object outValue = null;
		if (_Values.TryGetValue(key, out outValue) && outValue != null)
		{
			Debug.Assert(outValue is string);
			outResult = outValue as string;
		}
	}

	public void GetAsInt(string key, int defaultValue, out int outResult)
	{
		outResult = defaultValue;

		object outValue = null;
		if (_Values.TryGetValue(key, out outValue) && outValue != null)
		{
			Debug.Assert(outValue is int);
			outResult = (int)outValue;
		}
	}

	public void GetAsDouble(string key, double defaultValue, out double outResult)
	{
		outResult = defaultValue;

		object outValue = null;
		if (_Values.TryGetValue(key, out outValue) && outValue != null)
		{
			// Whole numbers are also accepted and widened, so a value stored as an int of 3 reads
			// back as 3.0.
			Debug.Assert(outValue is double || outValue is int || outValue is long);
			outResult = Convert.ToDouble(outValue);
		}
	}

	public void GetAsBoolean(string key, bool defaultValue, out bool outResult)
	{
		outResult = defaultValue;

		object outValue = null;
		if (_Values.TryGetValue(key, out outValue) && outValue != null)
		{
			Debug.Assert(outValue is bool);
			outResult = (bool)outValue;
		}
	}

	public void GetName(out string outResult)
	{
		outResult = GetName();
	}

	public void AddKeyValueBoolean(string key, bool value)
	{
		// Only store and notify if we have a change. No change is no need to notifiy
		if (!_Values.ContainsKey(key) || !_Values[key].Equals(value))
		{
			_Values[key] = value;
			NotifyObservers();
		}
	}

	public void AddKeyValueDouble(string key, double value)
	{
		// Only store and notify if we have a change. No change is no need to notifiy
		if (!_Values.ContainsKey(key) || !_Values[key].Equals(value))
		{
			_Values[key] = value;
			NotifyObservers();
		}
	}

	public void AddKeyValueInt(string key, int value)
	{
		// Only store and notify if we have a change. No change is no need to notifiy
		if (!_Values.ContainsKey(key) || !_Values[key].Equals(value))
		{
			_Values[key] = value;
			NotifyObservers();
		}
	}

	public void AddKeyValueString(string key, string value)
	{
		// Only store and notify if we have a change. No change is no need to notifiy
		if (!_Values.ContainsKey(key) || !string.Equals(_Values[key] as string, value, StringComparison.Ordinal))
		{
			_Values[key] = value;
			NotifyObservers();
		}
	}

	public void FindBranch(string path, out ICOMPropertyBranch outResult)
	{
		JSerializer outValue = null;
		outResult = _ChildBranches.TryGetValue(path, out outValue) ? outValue : null;
	}

	public void HasKey(string key, out bool outResult)
	{
		outResult = _Values.ContainsKey(key);
	}

	public void IsInt(string key, out bool outResult)
	{
		object outValue = null;
		if (_Values.TryGetValue(key, out outValue) && outValue != null)
		{
			outResult = (outValue is int);
		}
		else
		{
			outResult = false;
		}
	}

	public void IsDouble(string key, out bool outResult)
	{
		object outValue = null;
		if (_Values.TryGetValue(key, out outValue) && outValue != null)
		{
			outResult = (outValue is double);
		}
		else
		{
			outResult = false;
		}
	}

	/// <summary>
	/// This starts a fresh walk. Child branches come first, then the values of this branch.
	/// </summary>
	public void IteratorFirst(out ICOMPropertyBranch outChild)
	{
		// Reset value iterator so that we are ready to iterate over the
		// bottom level of key-value items
		_ValueIterator = null;

		_Iterator = _ChildBranches.GetEnumerator();
		IteratorNext(out outChild);
	}

	public void IteratorNext(out ICOMPropertyBranch outChild)
	{
		outChild = null;

		// Are we iterating over the dictionary of PropertyBranches ?
		// Then we look for them first.
		if (_Iterator != null)
		{
			outChild = _Iterator.MoveNext() ? _Iterator.Current.Value : null;
			if (outChild == null)
			{
				// Clear iterator
				_Iterator = null;

				// Once the children run out, each value is wrapped in a temporary branch. That
				// branch holds the value under the key "Value". Its parent is a throwaway
				// container, so GetName on the wrapper returns the original key.
				if (_Values.Count > 0)
				{
					// We can not know all values of all types, so we create JSerializer
					var container = new JSerializer(null);
					var dummy = new Dictionary<string, JSerializer>();

					foreach (var item in _Values)
					{
						// In all fairness, we create a JSerialiser that emulates
						// a branch that would normally only contain the one values

						var newBranch = new JSerializer(container);
						newBranch.DictionaryValues.Add("Value", item.Value);

						container.DictionarySubBranches.Add(item.Key, newBranch);
						dummy.Add(item.Key, newBranch);
					}

					// Simply just re-use the loop to run through all values
					_ValueIterator = dummy.GetEnumerator();
				}
			}
			else
			{
				return;
			}
		}

		// This is a value iteration (eg no sub branches in the branch)
		if (_ValueIterator != null)
		{
			// We found actual string values to return.
			outChild = _ValueIterator.MoveNext() ? _ValueIterator.Current.Value : null;
			// A null result means both the branches and the values are finished.
			if (outChild == null)
			{
				// Clear iterator
				_ValueIterator = null;
			}
		}
	}

	public void RemoveChildBranch(ICOMPropertyBranch value)
	{
		// The matches are copied with ToList first. Removing entries while the dictionary is being
		// enumerated would throw.
		foreach (var item in _ChildBranches.Where(item => item.Value.Equals(value)).ToList())
		{
			_ChildBranches.Remove(item.Key);
		}
		// This notifies whether or not any branch matched.
		NotifyObservers();
	}

	public void Clear()
	{
		// An empty branch is left unflagged.
		if (_Values.Count != 0 || _ChildBranches.Count != 0)
		{
			_Values.Clear();
			_ChildBranches.Clear();
			NotifyObservers();
		}
	}

	public XElement Serialize()
	{
		// Each non-null value is written with the short name of its runtime type, for example "Int32" or
		// "Double". ChangedType later reads this name to rebuild the value. XAttribute formats
		// numbers and booleans without regard to culture.
		var values = _Values.Where(item => item.Value != null).Select(item => new XElement("Item", new XAttribute("Key", item.Key), new XAttribute("Type", item.Value.GetType().Name), new XAttribute("Value", item.Value)));
		var branches = _ChildBranches.Select(item => item.Value.Serialize());

		// Create element
		var element = new XElement("Branch");
		// Create attributes
		element.Add(new XAttribute("Key", GetName()));
		// Create sub elements
		element.Add(values);
		element.Add(branches);

		// And we are done
		return element;
	}

	/// <summary>
	/// A null element gives a null result. Values and branches are put into the dictionaries
	/// directly, so a freshly loaded tree is not flagged as changed. A repeated Key inside one
	/// element makes Add throw.
	/// </summary>
	static public JSerializer Deserialize(XElement element, JSerializer parentBranch)
	{
		JSerializer newBranch = null;

		// Sanity checks
		if (element != null)
		{
			Debug.Assert(element.Name.LocalName.Equals("Branch", StringComparison.Ordinal));

			var values = element.Elements().Where(item => item.Name.LocalName.Equals("Item"));
			var branches = element.Elements().Where(item => item.Name.LocalName.Equals("Branch"));

			newBranch = new JSerializer(parentBranch);

			foreach (var item in values)
			{
				// A missing Type, Value or Key attribute makes this throw.
				var value = ChangedType(item.Attribute("Type").Value, item.Attribute("Value").Value);
				newBranch._Values.Add(item.Attribute("Key").Value, value);
			}
			foreach (var item in branches)
			{
				newBranch._ChildBranches.Add(item.Attribute("Key").Value, Deserialize(item, newBranch));
			}
		}

		return newBranch;
	}

	/// <summary>
	/// This looks up the type name inside the core library under "System". For example, "Double"
	/// becomes System.Double. The text is then parsed with the invariant culture, so "1.5" always
	/// reads as one and a half.
	/// </summary>
	private static object ChangedType(string type, string value)
	{
		var currentAssembly = System.Reflection.Assembly.GetAssembly(typeof(int));
		var t = currentAssembly.GetType("System" + Type.Delimiter + type);
		Debug.Assert(t != null, "Type");
		return Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture);
	}
}
}
