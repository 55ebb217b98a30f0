/*
 * Keyed cache contract whose GetOrAdd takes a string key and a factory delegate producing a value
 * of type T.
 */
using System;

namespace KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK
{
	public interface ICacheService
	{
		T GetOrAdd<T>(string key, Func<T> factory);
	}
}
