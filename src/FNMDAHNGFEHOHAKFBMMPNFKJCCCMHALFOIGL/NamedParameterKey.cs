namespace FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL
{
	/// <summary>
	/// Key of a parameter looked up by its name.
	/// </summary>
	public class NamedParameterKey
	{
		public NamedParameterKey(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}
}
