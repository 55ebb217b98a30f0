/*
 * Forwards an exception to an inner handler only on every Nth occurrence of the same stack trace,
 * where N is the static ThrottlingCounter. All other calls return the exception unchanged. Counts
 * live in a static dictionary keyed by an MD5 hash of the stack trace, shared by all instances
 * under one lock.
 */
using System.Collections.Generic;
using System.Text;

using static System.Reflection.Assembly;

using DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC = ExceptionHandling.IExceptionHandler;
using CALVARA;
using Strings = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP;

namespace Melvemex.ErrorHandler.Handlers
{
    public class ThrottlingHandler : DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC
    {
        private readonly DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC _innerHandler;
        /// <summary>
        /// Entries are never removed, only reset to 0, so the dictionary grows by one entry per
        /// distinct stack trace.
        /// </summary>
        private readonly static Dictionary<string, int> _stackTraceCounts;
        private readonly static object _syncRoot;
        private static int _throttlingCounter;


        public ThrottlingHandler(DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC innerHandler)
        {
            if (innerHandler == null)
            {
                throw new System.ArgumentNullException(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266646));
            }
            _innerHandler = innerHandler;
        }

        public static int ThrottlingCounter
        {
            get => _throttlingCounter;
            set
            {
                lock (_syncRoot)
                {
                    _throttlingCounter = value;
                }
            }
        }
        public System.Exception HandleException(System.Exception exception, System.Guid handlingInstanceId)
        {
            bool flag = false;
            // Hashing happens outside the lock. The exception must carry a stack trace, because
            // GetHash reads text.Length.
            var hash = GetHash(exception.StackTrace);
            lock (_syncRoot)
            {
                // With the default of 10, the first occurrence stores 1 and is not forwarded. The
                // second through tenth occurrences raise the count to 10, and the tenth is
                // forwarded and reset to 0. After that, every tenth occurrence is forwarded.
                if (!_stackTraceCounts.ContainsKey(hash))
                {
                    _stackTraceCounts.Add(hash, 1);
                }
                else
                {
                    Dictionary<string, int> counts = _stackTraceCounts;
                    var key = hash;
                    var value = counts[key] + 1;
                    counts[key] = value;
                    // The limit is read inside the lock, so a change made through the setter
                    // applies from the next comparison. With a limit of 1 or less, the second
                    // occurrence and each later one are forwarded.
                    flag = value >= ThrottlingCounter;
                    if (flag)
                    {
                        _stackTraceCounts[hash] = 0;
                    }
                }
            }
            // The inner handler runs outside the lock, so a slow inner handler does not block
            // counting on other threads.
            return flag ? _innerHandler.HandleException(exception, handlingInstanceId) : exception;
        }
        private static string GetHash(string text)
        {
            // The text is encoded as UTF-16 little-endian bytes, two per char, and hashed with
            // MD5. Each of the 16 digest bytes is then formatted with a looked-up format string.
            var encoder = System.Text.Encoding.Unicode.GetEncoder();
            var bytes2 = new byte[text.Length * 2];
            encoder.GetBytes(text.ToCharArray(), 0, text.Length, bytes2, 0, true);
            var mD5CryptoServiceProvider = new System.Security.Cryptography.MD5CryptoServiceProvider();
            var array = mD5CryptoServiceProvider.ComputeHash(bytes2);
            var stringBuilder = new StringBuilder();
            byte[] array2 = array;
            foreach (var value in array2)
            {
                stringBuilder.Append(value.ToString(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20638)));
            }
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Sets the default limit of 10 and creates the shared dictionary and lock before any
        /// instance or static member is used.
        /// </summary>
        static ThrottlingHandler()
        {

            _throttlingCounter = 10;
            _stackTraceCounts = new Dictionary<string, int>();
            _syncRoot = new object();
        }
    }
}
