/*
 * Maps exception types to policy entries and decides, for each handled exception, whether the
 * caller should rethrow it. HandleException finds the entry for the exception's runtime type,
 * walking up its base types, and passes the exception to that entry's Handle.
 */
using System;
using System.Collections.Generic;

namespace ErrorHandling
{
	public sealed class ExceptionPolicy
	{
		private readonly string _name;

		private readonly Dictionary<Type, ExceptionPolicyEntry> _policyEntries;

		public string Name
		{
			get
			{
				return _name;
			}
		}

		public ExceptionPolicy(string name, Dictionary<Type, ExceptionPolicyEntry> lastChanceHandlers)
		{
			if (lastChanceHandlers == null)
			{
				throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(267210));
			}
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(24054));
			}
			_policyEntries = lastChanceHandlers;
			_name = name;
		}

		public bool HandleException(Exception exception)
		{
			if (exception == null)
			{
				throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266942));
			}
			ExceptionPolicyEntry policyEntry = GetPolicyEntry(exception);
			// When no entry matches, the result is true, meaning rethrow; otherwise the entry's
			// post-handling action decides.
			return policyEntry == null || policyEntry.Handle(exception);
		}

		private ExceptionPolicyEntry FindPolicyEntry(Type type)
		{
			Type currentType = type;
			ExceptionPolicyEntry policyEntry = null;
			// The nearest match wins. For example, an IOException with only an Exception entry
			// checks IOException, then SystemException, then Exception. The walk stops before
			// object, so an entry keyed on object is never consulted.
			while (currentType != typeof(object))
			{
				policyEntry = GetPolicyEntry(currentType);
				if (policyEntry != null)
				{
					break;
				}
				if (currentType != null)
				{
					currentType = currentType.BaseType;
				}
			}
			return policyEntry;
		}

		private ExceptionPolicyEntry GetPolicyEntry(Type type)
		{
			ExceptionPolicyEntry result;
			_policyEntries.TryGetValue(type, out result);
			return result;
		}

		private ExceptionPolicyEntry GetPolicyEntry(Exception exception)
		{
			return FindPolicyEntry(exception.GetType());
		}
	}
}
