/*
 * Identifies a Revit parameter in one of three forms: a shared parameter definition, a built-in
 * parameter value, or a name. Each constructor stores one form and leaves the others empty (null
 * or INVALID), so the Is flags show which form is held. Equals and GetHashCode let instances act
 * as dictionary or set keys, with names matched case-insensitively.
 */
using System;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using StringProtection;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
	public class ParameterIdentification : IEquatable<ParameterIdentification>
	{
		private readonly BuiltInParameter builtInParameter;

		private readonly string name;

		private readonly SharedParameter sharedParameter;

		public BuiltInParameter BuiltInParameter => builtInParameter;

		public bool IsBuiltIn => BuiltInParameter != BuiltInParameter.INVALID;

		public bool IsByName => Name != null;

		public bool IsShared => SharedParameter != null;

		public string Name => name;

		public SharedParameter SharedParameter => sharedParameter;

		public ParameterIdentification(SharedParameter sharedParameter)
		{
			// Set explicitly because IsBuiltIn and Equals test against INVALID, not against the
			// enum's default value.
			builtInParameter = BuiltInParameter.INVALID;
			if (sharedParameter == null)
			{
				throw new ArgumentNullException(ProtectedStrings.Get(204322));
			}
			this.sharedParameter = sharedParameter;
		}

		public ParameterIdentification(BuiltInParameter builtInParameter)
		{
			this.builtInParameter = BuiltInParameter.INVALID;
			if (builtInParameter == BuiltInParameter.INVALID)
			{
				throw new ArgumentOutOfRangeException(ProtectedStrings.Get(238322));
			}
			this.builtInParameter = builtInParameter;
		}

		public ParameterIdentification(string name)
		{
			builtInParameter = BuiltInParameter.INVALID;
			if (string.IsNullOrWhiteSpace(name))
			{
				throw new ArgumentNullException(ProtectedStrings.Get(24054));
			}
			this.name = name;
		}

		/// <summary>
		/// A match needs both sides to hold the same form, so a name "Width" never equals a
		/// built-in or shared identification, even if they refer to the same parameter.
		/// </summary>
		public bool Equals(ParameterIdentification other)
		{
			if (other != null)
			{
				// Reference equality via ==, unless SharedParameter overloads it; two
				// distinct definition objects for the same parameter are not equal here.
				if (SharedParameter != null && other.SharedParameter != null && SharedParameter == other.SharedParameter)
				{
					return true;
				}
				if (BuiltInParameter != BuiltInParameter.INVALID && other.BuiltInParameter != BuiltInParameter.INVALID && BuiltInParameter == other.BuiltInParameter)
				{
					return true;
				}
				if (!string.IsNullOrWhiteSpace(Name) && !string.IsNullOrWhiteSpace(other.Name))
				{
					// "Mark" and "MARK" compare equal here.
					return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
				}
				return false;
			}
			return false;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as ParameterIdentification);
		}

		/// <summary>
		/// Hashes whichever form Equals compares, and hashes names with the case-insensitive
		/// comparer, so "Mark" and "MARK" land in the same bucket as Equals requires.
		/// </summary>
		public override int GetHashCode()
		{
			if (SharedParameter == null)
			{
				if (BuiltInParameter == BuiltInParameter.INVALID)
				{
					if (string.IsNullOrWhiteSpace(Name))
					{
						return -1;
					}
					return StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
				}
				return BuiltInParameter.GetHashCode();
			}
			return SharedParameter.GetHashCode();
		}
	}
}
