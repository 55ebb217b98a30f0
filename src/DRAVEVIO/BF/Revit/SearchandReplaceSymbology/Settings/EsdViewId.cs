namespace DRAVEVIO.BF.Revit.SearchandReplaceSymbology.Settings
{
	using System.Globalization;
	using System.Xml.Linq;

	/// <summary>
	/// Portion of family Symbol Defaults settings: the id of the view the symbol belongs to, -1
	/// (no view) when the stored text is empty or not a number.
	/// </summary>
	public class EsdViewId
	{
		XElement root;

		public int Value
		{
			get
			{
				int value;

				if (!int.TryParse(this.root.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
				{
					value = -1;
					root.SetValue(value);
				}

				return value;
			}
			set
			{
				root.SetValue(value);
			}
		}

		public EsdViewId(XElement element)
		{
			AccessGuard.Instance.Verify();

			root = element;
		}
	}
}
