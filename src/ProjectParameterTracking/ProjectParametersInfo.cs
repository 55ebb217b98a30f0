using System.Collections.Generic;

namespace ProjectParameterTracking
{
	/// <summary>
	/// Параметры текущего проекта в Revit.
	/// </summary>
	public class ProjectParametersInfo
	{
		/// <summary>
		/// Параметры проекта.
		/// </summary>
		public List<ProjectParameter> Parameters { get; set; } = new List<ProjectParameter>();
		/// <summary>
		/// Name.
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// Изменились ли значения параметров с прошлого сеанса.
		/// </summary>
		public bool IsChanged { get; set; }
	}
}
