namespace ObjectModel
{
	/// <summary>
	/// Id of an object in the host model.
	/// </summary>
	public interface IObjectId
	{
		int InternalId { get; }

		bool Equals(IObjectId otherId);

		bool IsNull();

		bool LessThan(IObjectId otherId);
	}
}
