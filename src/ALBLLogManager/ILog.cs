namespace ALBLLogManager
{
	/// <summary>
	/// The add-in's internal log.
	/// </summary>
	public interface ILog
	{
		void InfoAlways(string message);

		void Info(string message);

		void Warning(string message);

		void Error(string message);
	}
}
