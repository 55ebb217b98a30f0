using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;

using Autodesk.Revit.DB;

namespace ProjectParameterTracking
{
	/// <summary>
	/// This class builds the current parameter list for a document and compares its hash with the
	/// one stored for the same document key.
	/// </summary>
	public class ProjectParametersReader : IProjectParametersReader
	{
		#region Константы

		/// <summary>
		/// Список параметров проекта, которые НЕ нужно выгружать.
		/// Например, те которые мы не можем редактировать.
		/// </summary>
		private static readonly BuiltInParameter[] ExcludedParameters = { (BuiltInParameter)(-1140363), (BuiltInParameter)(-1140362) };

		/// <summary>
		/// Файл с данными хэша значений параметров проекта для проверки изменений.
		/// </summary>
		private static readonly string HashFilePath = Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
			"INC Service",
			"HLCMgD",
			"OBD");

		#endregion

		#region Сопутствующий класс

		/// <summary>
		/// Информация о типе сетевого ресурса Windows (UNC path).
		/// Можно преобразовать путь к файлу, расположенному на локальном диске (G:\tmp)
		/// в сетевой путь (\\host-name\a$\tmp), но при этом все равно требует,
		/// чтобы полученный путь указывал непосредственно на сетевой ресрус на целевой машине.
		/// Другими словами, преобразованный путь (\\host-name\a$\tmp) в любом случае будет ссылаться,
		/// на папку "tmp" локального диска "G" целевой машины.
		/// </summary>
		private class UncPathResolver
		{
			#region Структуры

			/// <summary>
			/// Структура для вызова библиотеки mpr.dll.
			/// </summary>
			private struct RemoteNameInfo
			{
				/// <summary>
				/// The field order must match the native REMOTE_NAME_INFO layout that
				/// PtrToStructure reads.
				/// </summary>
				public IntPtr UniversalName; //Имя сетевого ресурса.
				public IntPtr ConnectionName; //Доменное имя сетевого ресурса.
				public IntPtr RemainingPath; //Имя сетевого ресурса локального компьютера.
			}

			/// <summary>
			/// Структура информации о сетевом ресурсе.
			/// </summary>
			public struct NetworkPathInfo
			{
				/// <summary>
				/// Имя сетевого ресурса.
				/// </summary>
				public string UniversalName; 
				/// <summary>
				/// Доменное имя сетевого ресурса.
				/// </summary>
				public string ConnectionName; 
				/// <summary>
				/// Имя сетевого ресурса локального компьютера.
				/// </summary>
				public string RemainingPath; 
			}

			#endregion

			#region Сигнатуры функций

			/// <summary>
			/// Сигнатура функции WinAPI.
			/// </summary>
			/// <param name="localName">Локальное имя.</param>
			/// <param name="infoLevel">Структура "REMOTE_NAME_INFO".</param>
			/// <param name="hGlobalMap">Указатель на буфер для результата.</param>
			/// <returns></returns>
			[DllImport("mpr.dll", EntryPoint = "WNetGetUniversalNameW", CharSet = CharSet.Unicode)]
			[return: MarshalAs(UnmanagedType.U4)]
			private static extern int WNetGetUniversalName(
					string localName,
					[MarshalAs(UnmanagedType.U4)] int infoLevel,
					IntPtr hGlobalMap,
					[MarshalAs(UnmanagedType.U4)] ref int bufferSize);

			#endregion

			#region Методы

			/// <summary>
			/// Преобразовать путь к файлу в UNC-путь.
			/// </summary>
			/// <param name="path">Путь к файлу.</param>
			/// <returns>Сетевой путь.</returns>
			public static NetworkPathInfo GetUniversalName(string path)
			{
				int num = 0;
				// This first call passes a dummy pointer with a buffer size of 0, so that it only
				// reports the needed size in num. A mapped drive answers 234, and execution then
				// falls through to the real call.
				int i = UncPathResolver.WNetGetUniversalName(path, 2, new IntPtr(IntPtr.Size), ref num);
				if (i == 1200)  //#define ERROR_BAD_DEVICE 1200L
				{
					//Путь не сопоставлен с сетевым ресурсом,
					//поэтому возвращается исходный путь.
					return new NetworkPathInfo { ConnectionName = path, RemainingPath = path, UniversalName = path };
				}
				else if (i == 2250) //#define ERROR_NOT_CONNECTED 2250L
				{
					//Диск не подключен к сетевому ресурсу.
					//Поэтому необходимо вернуть указанный путь в качестве UNCPath.
					return new NetworkPathInfo { ConnectionName = Path.GetPathRoot(path), RemainingPath = path.Substring(Path.GetPathRoot(path).Length), UniversalName = path };
				}
				else if (i != 234) //#define ERROR_MORE_DATA 234L
				{
					//Любой другой код считается ошибкой.
					throw new Win32Exception();
				}

				//Выделение памяти для хранения структуры.
				IntPtr storage = Marshal.AllocCoTaskMem(num);
				try
				{
					//Непосредственное выполняет преобразование пути в UNC-путь.
					i = WNetGetUniversalName(path, 2, storage, ref num);
					// A return of 0 means success. Any other code is raised as the last Win32
					// error.
					if (i != 0)
					{
						throw new Win32Exception();
					}

					//Чтение структуры из выделенной памяти.
					UncPathResolver.RemoteNameInfo structure = (UncPathResolver.RemoteNameInfo)
							Marshal.PtrToStructure(storage, typeof(UncPathResolver.RemoteNameInfo));

					//Присвоение стркутуры с новым указателем.
					return new NetworkPathInfo()
					{
						ConnectionName = Marshal.PtrToStringAuto(structure.ConnectionName),
						RemainingPath = Marshal.PtrToStringAuto(structure.RemainingPath),
						UniversalName = Marshal.PtrToStringAuto(structure.UniversalName)
					};
				}
				finally
				{
					//Освобождение памяти от структуры.
					Marshal.FreeCoTaskMem(storage);
				}
			}

			#endregion
		}

		#endregion

		#region Методы

		/// <summary>
		/// Получить хэш полного пути к главному файлу.
		/// </summary>
		/// <param name="doc">Документ.</param>
		/// <returns>Хэш полного пути к главному файлу.</returns>
		public string GetDocumentKey(Document doc)
		{
			string centralPath = string.Empty;
			ModelPath path = doc.IsWorkshared ? doc.GetWorksharingCentralModelPath() : null;

			//Путь к центральному файлу совместной работы.
			if (path != null)
			{
				centralPath = ModelPathUtils.ConvertModelPathToUserVisiblePath(path);
			}

			// The central file path takes priority, so every local copy of a workshared model gets
			// the same key. Otherwise the document's own path is used.
			string currentFile = !string.IsNullOrEmpty(centralPath) ? centralPath : doc.PathName;
			if (string.IsNullOrEmpty(currentFile))
			{
				// A document that has never been saved has no path, so its key is empty.
				return string.Empty;
			}

			string fileToMd5 = currentFile;
			if (!string.IsNullOrEmpty(currentFile) && !IsUncPath(currentFile))
			{
				//Если это не UNC-путь, то получаем UNCPath, преобразуя локальное имя в удаленное.
				fileToMd5 = UncPathResolver.GetUniversalName(currentFile).UniversalName;
			}

			// The result is always 32 lowercase hex characters. The path is encoded as UTF-8
			// before hashing.
			return GetMd5Hash(fileToMd5);
		}

		/// <summary>
		/// Читает значения параметров проекта.
		/// </summary>
		/// <param name="doc">Документ.</param>
		/// <returns>Текущие значения параметров проекта.</returns>
		public ProjectParametersInfo ReadProjectParameters(Document doc)
		{
			if (doc == null)
			{
				throw new ArgumentNullException(nameof(doc));
			}

			#region Загрузка предыдущих данных

			// This is the folder that holds the OBD file. It is created if it is missing, so the
			// write below has a place to go.
			string dir = Path.GetDirectoryName(HashFilePath);
			if (dir == null)
			{
				return new ProjectParametersInfo();
			}
			if (!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}

			//Загрузка предыдущих данных.
			Dictionary<string, string> json = LoadHashes();

			#endregion

			//Чтение текущих значений параметров.
			ProjectParametersInfo result = ReadParameters(doc);
			// The hash is taken over this JSON text, so the order of the list matters.
			// ReadParameters sorts the list so the same values always produce the same text.
			string serialized = new JavaScriptSerializer().Serialize(result.Parameters);
			// HasChanged adds or updates this project's entry in json. It must run before the file
			// is written, or the new hash is never saved.
			result.IsChanged = HasChanged(result.Name, serialized, json);

			//Сохранение новых данных.
			File.WriteAllText(HashFilePath, new JavaScriptSerializer().Serialize(json));

			return result;
		}

		/// <summary>
		/// Получить MD5-хэш строки.
		/// </summary>
		/// <param name="value"> Строка.</param>
		/// <returns>Хэш.</returns>
		private string GetMd5Hash(string value)
		{
			using (MD5 md5 = MD5.Create())
			{
				byte[] inputBytes = Encoding.UTF8.GetBytes(value);
				byte[] hash = md5.ComputeHash(inputBytes);

				StringBuilder sb = new StringBuilder();
				foreach (byte b in hash)
				{
					sb.Append(b.ToString("x2"));
				}

				return sb.ToString();
			}

		}

		/// <summary>
		/// Прочитать значения параметров проекта Revit.
		/// </summary>
		/// <param name="doc"></param>
		/// <returns></returns>
		private ProjectParametersInfo ReadParameters(Document doc)
		{
			ProjectParametersInfo result = new ProjectParametersInfo();
			// The document key is the dictionary key in the hash file. It is not the project's
			// display name.
			result.Name = GetDocumentKey(doc);

			foreach (Parameter item in doc.ProjectInformation.Parameters)
			{
				// If reading a parameter throws, only that parameter is skipped and the loop
				// continues.
				try
				{
					ProjectParameter pbp = new ProjectParameter();
					pbp.Name = item.Definition.Name;
					pbp.Value = Truncate(item.AsString(), 400);

					// Shared parameters store both Guid and Id. Built-in ones store only Id.
					// Custom ones keep Id at 0 and Guid at null.
					if (item.IsShared)
					{
						pbp.Kind = "shared";
						pbp.Guid = item.GUID.ToString();
						pbp.Id = item.Id.IntegerValue;
					}
					else if (item.Id.IntegerValue < 0)
					{
						// Only the built-in parameters listed in ExcludedParameters are skipped.
						// All other negative-id parameters are kept.
						if (item.Definition is InternalDefinition id
							&& ExcludedParameters.Contains(id.BuiltInParameter))
						{
							//Строго используем список параметров, которые не нужно выгружать.
							continue;
						}

						pbp.Kind = "builtin";
						pbp.Id = item.Id.IntegerValue;
					}
					else
					{
						pbp.Kind = "custom";
					}

					if (!result.Parameters.Contains(pbp))
					{
						result.Parameters.Add(pbp);
					}
				}
				catch
				{
				}
			}

			//Выполняем сортировку для обеспечения одной последовательности написания параметров.
			result.Parameters = result.Parameters
					.OrderBy(item => item.Name)
					.ThenBy(item => item.Value)
					.ThenBy(item => item.Id)
					.ThenBy(item => item.Guid)
					.ThenBy(item => item.Kind)
					.ToList();

			//Сортировка по имени параметров.
			result.Parameters.Sort((item1, item2)
					=> string.Compare(item1.Name, item2.Name, StringComparison.InvariantCulture));

			return result;
		}

		/// <summary>
		/// Обрезка текста.
		/// </summary>
		/// <param name="value">Текст.</param>
		/// <param name="condition">До какой позиции обрезать.</param>
		/// <returns>Обрезанный текст.</returns>
		private string Truncate(string value, int condition)
		{
			if (string.IsNullOrWhiteSpace(value))
			{
				return value;
			}

			// For example, a 500-character value becomes its first 400 characters plus "...",
			// which is 403 characters. Null and whitespace values come back unchanged.
			return value.Length <= condition ? value : $"{value.Substring(0, condition)}...";
		}

		/// <summary>
		/// Чтение JSON-файла.
		/// </summary>
		/// <returns></returns>
		private Dictionary<string, string> LoadHashes()
		{
			Dictionary<string, string> result = null;
			try
			{
				if (File.Exists(HashFilePath))
				{
					using (StreamReader sr = new StreamReader(HashFilePath))
					{
						string serialized = sr.ReadToEnd();
						result = (Dictionary<string, string>)new JavaScriptSerializer().Deserialize(serialized, typeof(Dictionary<string, string>));
					}
				}
			}
			catch (Exception)
			{
				// An unreadable or corrupt file gives an empty store. Every project then reports a
				// change, and the file is overwritten afterwards.
				result = new Dictionary<string, string>();
			}

			if (result == null)
			{
				result = new Dictionary<string, string>();
			}
			return result;
		}

		/// <summary>
		/// Проверка, изменилось ли значения параметра за последний сеанс.
		/// </summary>
		/// <param name="name">Имя объекта Document.</param>
		/// <param name="serialized">Значение Serialized.</param>
		/// <param name="json">Данные из файла хэшей.</param>
		/// <returns>В случае, если значения изменились, возвращается TRUE иначе, FALSE.</returns>
		private bool HasChanged(string name, string serialized, Dictionary<string, string> json)
		{
			string hash = GetMd5Hash(serialized);
			bool changed = false;
			if (json.ContainsKey(name))
			{
				// An existing hash is compared case-insensitively. It is replaced only when it
				// differs.
				if (!json[name].Equals(hash, StringComparison.OrdinalIgnoreCase))
				{
					json[name] = hash;
					changed = true;
				}
			}
			else
			{
				json.Add(name, hash);
				// A project seen for the first time always counts as changed.
				changed = true;
			}

			return changed;
		}

		/// <summary>
		/// Проверка пути на UNC.
		/// </summary>
		/// <param name="path">Путь к файлу.</param>
		/// <returns></returns>
		private bool IsUncPath(string path)
		{
			// Only an absolute path that Uri recognises as UNC, such as \\host\share\file, passes
			// this check. Other paths go through UncPathResolver.
			return Uri.TryCreate(path, UriKind.Absolute, out Uri uri) && uri.IsUnc;
		}

		#endregion
	}
}
