/*
 * Wraps a Revit parameter definition with an optional shared-parameter GUID and uses them to
 * identify parameters and compare them with others. An empty GUID marks the parameter as not
 * shared; a non-empty one sends identification, external-definition lookup and matching through
 * the GUID. ParameterIdentification is built lazily through a fallback chain: a registered shared
 * parameter, then a valid built-in parameter, then the definition's name. Matches applies the same
 * rules to element and family parameters.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using System;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
	[System.Diagnostics.DebuggerDisplay("Definition.Name = {Definition.Name,nq}, Guid = {Guid}")]

	public class ParameterDefinitionInfo
	{
		private Autodesk.Revit.DB.Definition definition;
		private System.Guid guid;
		private Melvemex.MiriNor.Shared.Revit.BL.General.ParameterIdentification parameterIdentification;
		private Melvemex.MiriNor.Shared.Revit.BL.General.StabiExternalDefinition stabiExternalDefinition;

		public Autodesk.Revit.DB.Definition Definition
		{
			get
			{
				return definition;
			}
			private set
			{
				definition = value;
			}
		}

		public System.Guid Guid
		{
			get
			{
				return guid;
			}
			private set
			{
				guid = value;
			}
		}

		public bool IsShared
		{
			get
			{
				// Guid.Empty is the "not shared" marker, so an instance built with an empty GUID
				// never takes the shared-parameter paths below.
				return Guid != System.Guid.Empty;
			}
		}

		public Melvemex.MiriNor.Shared.Revit.BL.General.ParameterIdentification ParameterIdentification
		{
			get
			{
				if (parameterIdentification == null)
				{
					if (IsShared)
					{
						Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem.SharedParameter sharedParameter = Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem.SharedParameterManager.GetSharedParameter(Guid);
						if (sharedParameter != null)
						{
							parameterIdentification = new Melvemex.MiriNor.Shared.Revit.BL.General.ParameterIdentification(sharedParameter);
						}
					}
					// Reached when the parameter is not shared and also when
					// SharedParameterManager has no entry for the GUID.
					if (parameterIdentification == null)
					{
						Autodesk.Revit.DB.InternalDefinition internalDefinition = Definition as Autodesk.Revit.DB.InternalDefinition;
						if (internalDefinition != null && internalDefinition.BuiltInParameter != BuiltInParameter.INVALID)
						{
							parameterIdentification = new Melvemex.MiriNor.Shared.Revit.BL.General.ParameterIdentification(internalDefinition.BuiltInParameter);
						}
					}
					// Last resort is identification by name. Definition must be non-null here, or
					// reading Name throws.
					if (parameterIdentification == null)
					{
						parameterIdentification = new Melvemex.MiriNor.Shared.Revit.BL.General.ParameterIdentification(Definition.Name);
					}
				}
				return parameterIdentification;
			}
		}

		public Melvemex.MiriNor.Shared.Revit.BL.General.StabiExternalDefinition StabiExternalDefinition
		{
			get
			{
				// Only shared parameters get an external definition, so for non-shared ones this
				// stays null. A null lookup result is not cached and is retried on each read.
				if (stabiExternalDefinition == null && IsShared)
				{
					stabiExternalDefinition = Melvemex.MiriNor.Shared.Revit.BL.General.ExternalDefinitionList.Instance.Get(Guid);
				}
				return stabiExternalDefinition;
			}
		}

		public ParameterDefinitionInfo(Autodesk.Revit.DB.Definition definition, System.Guid guid)
		{
			{
				Definition = definition;
				Guid = guid;
			}
		}

		public bool Matches(Autodesk.Revit.DB.Parameter parameter)
		{
			bool result = false;
			if (IsShared)
			{
				// For shared parameters only the GUID is compared, and names and built-in ids are
				// ignored.
				result = RevitExtensions.ParameterExtensions.GetSharedGuid(parameter).Equals(Guid);
			}
			else
			{
				Autodesk.Revit.DB.InternalDefinition ownDefinition = Definition as Autodesk.Revit.DB.InternalDefinition;
				Autodesk.Revit.DB.InternalDefinition otherDefinition = parameter.Definition as Autodesk.Revit.DB.InternalDefinition;
				// If either definition is not an InternalDefinition, the result stays false.
				if (ownDefinition != null && otherDefinition != null)
				{
					// A valid built-in id on this side is compared exactly, whatever the names.
					// Without one, names are compared ignoring case, so "Width" matches "WIDTH".
					if (ownDefinition.BuiltInParameter != BuiltInParameter.INVALID)
					{
						result = (ownDefinition.BuiltInParameter == otherDefinition.BuiltInParameter);
					}
					else
					{
						result = string.Equals(ownDefinition.Name, otherDefinition.Name, StringComparison.OrdinalIgnoreCase);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Uses the same rules as the Parameter overload, applied to a family parameter.
		/// </summary>
		public bool Matches(Autodesk.Revit.DB.FamilyParameter parameter)
		{
			bool result = false;
			if (IsShared)
			{
				result = RevitExtensions.FamilyParameterExtensions.GetSharedGuid(parameter).Equals(Guid);
			}
			else
			{
				Autodesk.Revit.DB.InternalDefinition ownDefinition = Definition as Autodesk.Revit.DB.InternalDefinition;
				Autodesk.Revit.DB.InternalDefinition otherDefinition = parameter.Definition as Autodesk.Revit.DB.InternalDefinition;
				if (ownDefinition != null && otherDefinition != null)
				{
					if (ownDefinition.BuiltInParameter != BuiltInParameter.INVALID)
					{
						result = (ownDefinition.BuiltInParameter == otherDefinition.BuiltInParameter);
					}
					else
					{
						result = string.Equals(ownDefinition.Name, otherDefinition.Name, StringComparison.OrdinalIgnoreCase);
					}
				}
			}
			return result;
		}
	}

}
