/*
 * Holds the settings for an update check: server address, main assembly, application name and
 * assembly path. They are checked once in the constructor and exposed through read-only
 * properties.
 */
using System;
using System.Reflection;

namespace UpdateClient
{
    #region ПАРАМЕТРЫ ДЛЯ ОБНОВЛЕНИЯ
    /// <summary>
    /// Параметры для обновления
    /// </summary>
    public class UpdateParameters
    {
        private readonly string _appsName;
        private readonly Assembly _mainAssembly;
        private readonly string _mainAssemblyFullPath;
        private readonly string _url;

        /// <summary>
        /// The first argument becomes Url and the fourth MainAssemblyFullPath. Both must contain
        /// non-whitespace text, and the assembly must not be null, otherwise ArgumentNullException
        /// is thrown.
        /// </summary>
        public UpdateParameters(string a, Assembly b, string c, string d)
        {
            if (string.IsNullOrWhiteSpace(a))
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(261548));
            }

            if (b == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(261558));
            }

            if (string.IsNullOrWhiteSpace(d))
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(261586));
            }

            _url = a;
            _mainAssembly = b;
            // The application name is stored without a check, so AppsName may be null or empty.
            _appsName = c;
            _mainAssemblyFullPath = d;
        }

        /// <summary>
        /// Имя приложения
        /// </summary>
        public string AppsName => _appsName;

        /// <summary>
        /// Основная сборка
        /// </summary>
        public Assembly MainAssembly => _mainAssembly;

        /// <summary>
        /// Путь к основной сборке
        /// </summary>
        public string MainAssemblyFullPath => _mainAssemblyFullPath;

        /// <summary>
        /// Url-адрес
        /// </summary>
        public string Url => _url;
    }
    #endregion
}
