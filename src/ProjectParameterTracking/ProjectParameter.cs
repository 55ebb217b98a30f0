using System;

namespace ProjectParameterTracking
{
	/// <summary>
	/// Параметр Информации о проекте.
	/// </summary>
	public class ProjectParameter
	{
		/// <summary>
		/// Тип параметра: общий, встроенный или пользовательский.
		/// </summary>
		public string Kind { get; set; }
		/// <summary>
		/// GUID параметра (только для общих).
		/// </summary>
		public string Guid { get; set; }
		/// <summary>
		/// Идентификатор параметра.
		/// </summary>
		public int Id { get; set; }
		/// <summary>
		/// Значение параметра.
		/// </summary>
		public string Value { get; set; } = "";
		/// <summary>
		/// Имя параметра.
		/// </summary>
		public string Name { get; set; } = "";
	}
}
