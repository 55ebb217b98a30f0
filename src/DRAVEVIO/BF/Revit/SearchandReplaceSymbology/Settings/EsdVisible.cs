namespace DRAVEVIO.BF.Revit.SearchandReplaceSymbology.Settings
{
	using System.Xml.Linq;

	/// <summary>
	/// Portion of family Symbol Defaults settings: whether the symbol is shown, true when the
	/// stored text is empty or not a boolean.
	/// </summary>
	public class EsdVisible
	{
		XElement root;

		public bool Value
		{
			get
			{
				bool value;

				if (!bool.TryParse(this.root.Value, out value))
				{
					value = true;
					root.SetValue(value);
				}

				return value;
			}
			set
			{
				root.SetValue(value);
			}
		}

		public EsdVisible(XElement element)
		{
			AccessGuard.Instance.Verify();

			root = element;
		}
	}
}
