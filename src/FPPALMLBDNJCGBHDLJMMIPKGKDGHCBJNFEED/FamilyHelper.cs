using System.Linq;
using BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
	public static class FamilyHelper
	{

		/// <summary>
		/// Sets the category of a family externally while ignoring attached warnings.
		/// </summary>
		/// <param name="category">The category containing this family.</param>
		public static void SetCategory(this Autodesk.Revit.DB.Family family, Autodesk.Revit.DB.BuiltInCategory category)
		{
			Autodesk.Revit.DB.Document doc = family.Document.EditFamily(family);
			try
			{
				// Only the shared-parameter-replaced-by-built-in warning is named here, so that
				// warning alone is handled by the preprocessor; any other failure raised by the
				// category change still reaches the transaction.
				Autodesk.Revit.DB.IFailuresPreprocessor failuresPreprocessor = new FailuresPreprocessor(new Autodesk.Revit.DB.FailureDefinitionId[] { Autodesk.Revit.DB.BuiltInFailures.FamilyFailures.SharedParameterReplacedByBuiltInOne });
				// The category is looked up in the family document's own settings, because a
				// category object from the project document does not belong to the family
				// document.
				Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do(doc, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction.Do, failuresPreprocessor, () => doc.OwnerFamily.FamilyCategory = doc.Settings.Categories[category]);
				// Loading back with the always-overwrite options pushes the new category into the
				// project that owns the family; it runs before Close, since the closed family
				// document can no longer be loaded.
				doc.LoadFamily(family.Document, Melvemex.MiriNor.Shared.Revit.BL.FamilySystem.FamilyLoadOptions.CreateAlwaysOverwrite());
			}
			finally
			{
				// The family document is closed without saving whether the load succeeded or
				// threw, so a failure never leaves an extra family document open.
				doc.Close(false);
			}
		}


		/// <summary>
		/// Retrieves the workplane-based family parameter
		/// </summary>
		/// <param name="family">The family to search for the parameter</param>
		/// <returns><see cref="Autodesk.Revit.DB.Parameter"/> instance, can be null, so check this</returns>
		public static Autodesk.Revit.DB.Parameter GetWorkPlaneBasedParameter(this Autodesk.Revit.DB.Family family)
		{
			// The lookup goes by a raw built-in parameter value rather than a named enum member;
			// get_Parameter gives null when the family does not carry it.
			return family.get_Parameter((Autodesk.Revit.DB.BuiltInParameter)(-1012834));
		}

		/// <summary>
		/// Retrieves a value indicating whether the family has the workplane-based parameter
		/// </summary>
		/// <param name="family">The family to search for the parameter</param>
		/// <returns>a boolean value</returns>
		public static bool HasWorkPlaneBasedParameter(this Autodesk.Revit.DB.Family family)
		{
			return GetWorkPlaneBasedParameter(family) != null;
		}

		/// <summary>
		/// Retrieves a value indicating whether the family is workplane-based, e.g. can only be placed on planes. Required to find the parameter in the family first.
		/// </summary>
		/// <param name="family">The family to search for the parameter</param>
		/// <returns>a boolean value</returns>
		public static bool IsWorkPlaneBased(this Autodesk.Revit.DB.Family family)
		{
			var value = GetWorkPlaneBasedParameter(family);
			// Guard on the looked-up parameter, taking a message built from a numeric key; if the
			// guard lets null through, the AsInteger call below throws a NullReferenceException.
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(value, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(201650));
			// The stored integer is read as a flag: zero gives false and any other value gives
			// true.
			return System.Convert.ToBoolean(value.AsInteger());
		}

		/// <summary>
		/// Sets whether the family is workplane-based
		/// </summary>
		/// <param name="family">This family</param>
		/// <param name="workPlaneBased">The desired value</param>
		public static void SetWorkPlaneBased(this Autodesk.Revit.DB.Family family, bool workPlaneBased, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction transaction)
		{
				// The lookup, the guard and the write all run inside the transaction wrapper, so
				// nothing is read before the chosen transaction mode applies.
				Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do(family.Document,
			transaction, () =>  {
				var parameter = family.GetWorkPlaneBasedParameter();
				GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(parameter, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(201650));
				// The value is written only when it differs, which avoids a needless change to the
				// document when it already holds the requested flag.
				if (parameter.AsInteger() != System.Convert.ToInt32(workPlaneBased))
				{
					parameter.Set(System.Convert.ToInt32(workPlaneBased));
				}
			}
			
			);
		}

		/// <summary>
		/// Retrieves the breaker family parameter
		/// </summary>
		/// <param name="family">The family to search for the parameter</param>
		/// <returns><see cref="Autodesk.Revit.DB.Parameter"/> instance, can be null, so check this</returns>
		public static Autodesk.Revit.DB.Parameter GetBreakerParameter(this Autodesk.Revit.DB.Family family)
		{
			return family.get_Parameter((Autodesk.Revit.DB.BuiltInParameter)(-1114243));
		}

		/// <summary>
		/// Retrieves a value indicating whether the family has the breaker parameter
		/// </summary>
		/// <param name="family">The family to search for the parameter</param>
		/// <returns>a boolean value</returns>
		public static bool HasBreakerParameter(this Autodesk.Revit.DB.Family family)
		{
			return GetBreakerParameter(family) != null;
		}

		/// <summary>
		/// Retrieves a value indicating whether the family is a breaker. Required to find the parameter in the family first.
		/// </summary>
		/// <param name="family">The family to search for the parameter</param>
		/// <returns>a boolean value</returns>
		public static bool IsBreaker(this Autodesk.Revit.DB.Family family)
		{
			var value = GetBreakerParameter(family);
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(value, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(201684));
			return System.Convert.ToBoolean(value.AsInteger());
		}

		/// <summary>
		/// Sets whether the family is a breaker. Only works if parameter is actually present.
		/// </summary>
		/// <param name="family">This family</param>
		/// <param name="isBreaker">The desired value</param>
		public static void SetBreaker(this Autodesk.Revit.DB.Family family, bool isBreaker, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction transaction)
		{
			// Unlike the work-plane setter, the parameter is read and compared outside the
			// transaction, and TransactionHelper.Do is called only when a change is actually
			// needed.
			var para=family.GetBreakerParameter();
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(para, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(201684));
			// true maps to 1 and false to 0 through Convert.ToInt32, matching how IsBreaker reads
			// the value back.
			if (para.AsInteger() != System.Convert.ToInt32(isBreaker))
            {
			Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do(family.Document,
				transaction, () => para.Set(System.Convert.ToInt32(isBreaker))
			
			);
		}
		}

		/// <summary>
		/// Retrieves the panel configuration family parameter
		/// </summary>
		/// <param name="family">The family to search for the parameter</param>
		/// <returns><see cref="Autodesk.Revit.DB.Parameter"/> instance, can be null, so check this</returns>
		public static Autodesk.Revit.DB.Parameter GetPanelConfigurationParameter(this Autodesk.Revit.DB.Family family)
		{
			return family.get_Parameter((Autodesk.Revit.DB.BuiltInParameter)(-1140170));
		}

		/// <summary>
		/// Retrieves a value indicating whether the family has the panel configuration parameter
		/// </summary>
		/// <param name="family">The family to search for the parameter</param>
		/// <returns>a boolean value</returns>
		public static bool HasPanelConfigurationParameter(this Autodesk.Revit.DB.Family family)
		{
			return GetPanelConfigurationParameter(family) != null;
		}

		/// <summary>
		/// Pulls the parameter value and returns it as <see cref="Autodesk.Revit.DB.Electrical.PanelConfiguration"/>. Required to find the parameter in the family first.
		/// </summary>
		/// <param name="family">The family to search for the parameter</param>
		/// <returns><see cref="Autodesk.Revit.DB.Electrical.PanelConfiguration"/> instance defining the panel configuration</returns>
		public static Autodesk.Revit.DB.Electrical.PanelConfiguration GetPanelConfiguration(this Autodesk.Revit.DB.Family family)
		{
			var value = GetPanelConfigurationParameter(family);
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(value, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(201764));
			// The integer is cast straight to PanelConfiguration without a range check, so a value
			// outside the enum comes back as an unnamed member.
			return (Autodesk.Revit.DB.Electrical.PanelConfiguration)value.AsInteger();
		}

		/// <summary>
		/// Sets the panel configuration. Only works if parameter is actually present.
		/// </summary>
		/// <param name="family">This family</param>
		/// <param name="panelConfiguration">The desired value</param>
		public static void SetPanelConfiguration(this Autodesk.Revit.DB.Family family, Autodesk.Revit.DB.Electrical.PanelConfiguration panelConfiguration, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction transaction)
		{
				Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do(family.Document,
			transaction, () => {
				var parameter = family.GetPanelConfigurationParameter();
				GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(parameter, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(201764));
				// The enum is compared through its integer value because the parameter stores an
				// integer; equal values skip the Set call.
				if (parameter.AsInteger() != System.Convert.ToInt32(panelConfiguration))
				{
					parameter.Set(System.Convert.ToInt32(panelConfiguration));
				}
			}
			
			);
		}

		/// <summary>
		/// Retrieves the flow direction family parameter
		/// </summary>
		/// <param name="family">The family to search for the parameter</param>
		/// <returns><see cref="Autodesk.Revit.DB.Parameter"/> instance, can be null, so check this</returns>
		public static Autodesk.Revit.DB.Parameter GetFlowDirectionParameter(this Autodesk.Revit.DB.Family family)
		{
			return family.get_Parameter((Autodesk.Revit.DB.BuiltInParameter)(-1012830));
		}

		/// <summary>
		/// Retrieves a value indicating whether the family has the flow direction parameter
		/// </summary>
		/// <param name="family">The family to search for the parameter</param>
		/// <returns>a boolean value</returns>
		public static bool HasFlowDirectionParameter(this Autodesk.Revit.DB.Family family)
		{
			return GetFlowDirectionParameter(family) != null;
		}

		/// <summary>
		/// Retrieves a value indicating whether the family is bidirectional. Required to find the parameter in the family first.
		/// </summary>
		/// <param name="family">The family to search for the parameter</param>
		/// <returns>a boolean value</returns>
		public static bool IsBidirectional(this Autodesk.Revit.DB.Family family)
		{
			var value = GetFlowDirectionParameter(family);
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(value, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(201822));
			return System.Convert.ToBoolean(value.AsInteger());
		}

		/// <summary>
		/// Sets whether the family is bidirectional. Only works if parameter is actually present.
		/// </summary>
		/// <param name="family">This family</param>
		/// <param name="isBidirectional">The desired value</param>
		public static void SetBidirectional(this Autodesk.Revit.DB.Family family, bool isBidirectional, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction transaction)
		{
			var para=family.GetFlowDirectionParameter();
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(para, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(201822));
			// Same pattern as SetBreaker: compare first, and open the transaction only when the
			// stored flag differs.
			if (para.AsInteger() != System.Convert.ToInt32(isBidirectional))
            {
				Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do(family.Document,
				transaction, () => para.Set(System.Convert.ToInt32(isBidirectional))
			);
		}
		}

		/// <summary>
		/// Returns whether the family is a mullion
		/// </summary>
		/// <param name="family">This family</param>
		/// <returns><see langword="True"/> when the family is a mullion</returns>
		public static bool IsMullion(this Autodesk.Revit.DB.Family family)
		{
			// IsWorkPlaneBased is called first and throws through its guard when the parameter is
			// missing, so the name check never runs for such a family. Both suffix tests ignore
			// case.
			return family.IsWorkPlaneBased()
				&& (family.Name.EndsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(201876), System.StringComparison.OrdinalIgnoreCase) || family.Name.EndsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(201906), System.StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Checks if the given family is a true workplane based family, i.e. its <see cref="Autodesk.Revit.DB.FamilyHostingBehavior"/> is None and its workplane-based value is false
		/// </summary>
		/// <param name="family"></param>
		/// <returns></returns>
		public static bool IsTrueWorkPlaneBased(this Autodesk.Revit.DB.Family family)
		{
			bool isTrueWorkplaneBased = false;
			// A null family yields false instead of throwing.
			if (family != null)
			{
				Autodesk.Revit.DB.FamilyHostingBehavior familyHostingBehaviour = Melvemex.MiriNor.Shared.Revit.BL.General.FamilyExtensions.GetFamilyHostingBehavior(family);
				bool? wpBased = Melvemex.MiriNor.Shared.Revit.BL.General.FamilyExtensions.GetWorkPlaneBased(family);
				// All three conditions must hold: no hosting behaviour, a known work-plane value,
				// and that value false. When the work-plane value is unknown (null) the result is
				// false.
				isTrueWorkplaneBased = (familyHostingBehaviour == Autodesk.Revit.DB.FamilyHostingBehavior.None && wpBased.HasValue && wpBased.Value == false);
			}
			return isTrueWorkplaneBased;
		}

		/// <summary>
		/// Loads the family in the given document via using of <see cref="Autodesk.Revit.DB.Document.EditFamily"/>
		/// </summary>
		/// <param name="family"></param>
		/// <param name="document">Document to load this family into</param>
		/// <param name="options">Options used when loading</param>
		/// <returns>Loaded <see cref="Autodesk.Revit.DB.Family"/></returns>
		public static Autodesk.Revit.DB.Family LoadInto(this Autodesk.Revit.DB.Family family, Autodesk.Revit.DB.Document document, Autodesk.Revit.DB.IFamilyLoadOptions options)
		{
			Autodesk.Revit.DB.Family loadedFamily = null;
			// Loading a family into another document must start from its editable family document,
			// so EditFamily opens a copy first.
			Autodesk.Revit.DB.Document editableDocument = family.Document.EditFamily(family);
			try
			{
				loadedFamily = editableDocument.LoadFamily(document, options);
			}
			finally
			{
				// The editable copy is closed without saving even when the load throws; the
				// returned family belongs to the target document.
				editableDocument.Close(false);
			}
			return loadedFamily;
		}

		/// <summary>
		/// Retrieves the mounting types matching the type names of this family's symbols.
		/// </summary>
		public static System.Collections.Generic.List<Melvemex.MiriNor.EL.BL.SymbolUtilities.MountingType> GetMountingTypes(this Autodesk.Revit.DB.Family family)
		{
			// Each symbol's type name is mapped to a mounting type, and names with no match give
			// null and are dropped; a family with no matching names gives an empty list.
			return Melvemex.MiriNor.Shared.Revit.BL.General.FamilyExtensions.GetFamilySymbols(family)
						.Select(item => Melvemex.MiriNor.EL.BL.SymbolUtilities.MountingType.GetByTypeName(item.Name))
			.Where(item => item != null)
			.ToList();
		}



		/// <summary>
		/// Combines the flag values of all matched mounting types into one value with a bitwise OR.
		/// </summary>
		public static Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.EMountingType GetMountingType(this Autodesk.Revit.DB.Family family)
		{
			return Melvemex.MiriNor.EL.BL.ModelSystem.EMountingTypeExtensions.BitwiseOr(family.GetMountingTypes()
						.Select(item => item.EMountingType));
		}

		/// <summary>
		/// Opens the family for editing, runs the given action on it and loads it back when it was modified.
		/// </summary>
		/// <param name="action">Actions to modify the family in its editable document, executed before loading</param>
		/// <returns>Returns whether elements could be changed</returns>
		[System.Obsolete]
		public static bool EditFamily(ref Autodesk.Revit.DB.Family family, Autodesk.Revit.DB.IFamilyLoadOptions options, System.Action<Autodesk.Revit.DB.Document> action)
		{
			bool modified = false;
			Autodesk.Revit.DB.Document document = family.Document;
			Autodesk.Revit.DB.Document editableDocument = document.EditFamily(family);
			try
			{
				// The action runs inside try so that the finally block still handles cleanup if it
				// throws.
				action(editableDocument);
			}
			finally
			{
				// The reload happens in finally, so changes already made before an exception in
				// the action are still loaded into the project. The ref parameter then points to
				// the family returned by LoadFamily.
				if (editableDocument.IsModified)
				{
					// LoadFamily runs before Close, since a closed document can no longer be
					// loaded; if it throws, Close is skipped.
					family = editableDocument.LoadFamily(document, options);
					modified = true;
				}
				editableDocument.Close(false);
				editableDocument = null;
			}
			// Returns true only when the editable document reported changes and they were loaded.
			return modified;
		}

		/// <summary>
		/// Opens the family, lets the generator fill it and reloads it only if changed. The
		/// returned family is null when nothing changed, and the generator result is always passed
		/// through.
		/// </summary>
		public static FamilyEditResult<TOutParameters> EditFamily<TFamily, TSymbol, TLayer, TOutParameters>(this Autodesk.Revit.DB.Family family, Autodesk.Revit.DB.IFamilyLoadOptions options, TFamily familyItem, TSymbol symbol, TLayer layer, System.Func<Autodesk.Revit.DB.Document, TFamily, TSymbol, TLayer, TOutParameters> generator)
		{
			Autodesk.Revit.DB.Family generatedFamily = null;
			TOutParameters result = default(TOutParameters);
			Autodesk.Revit.DB.Document document = family.Document;
			Autodesk.Revit.DB.Document editableDocument = document.EditFamily(family);
			try
			{
				result = generator(editableDocument, familyItem, symbol, layer);
				// Unlike the obsolete overload, loading happens inside try, so an exception in the
				// generator skips the reload and discards any changes it had made.
				if (editableDocument.IsModified)
				{
					generatedFamily = editableDocument.LoadFamily(document, options);
				}
			}
			finally
			{
				// The editable document is closed without saving in every case, including a failed
				// load.
				editableDocument.Close(false);
				editableDocument = null;
			}

			return new FamilyEditResult<TOutParameters>(generatedFamily, result);
			}

		/// <summary>
		/// Same flow as the overload above, with one more argument passed through to the generator.
		/// </summary>
		public static FamilyEditResult<TOutParameters> EditFamily<TFamily, TSymbol, TLayer, TOverrider, TOutParameters>(this Autodesk.Revit.DB.Family family, Autodesk.Revit.DB.IFamilyLoadOptions options, TFamily familyItem, TSymbol symbol, TLayer layer, TOverrider overrider, System.Func<Autodesk.Revit.DB.Document, TFamily, TSymbol, TLayer, TOverrider, TOutParameters> generator)
			{
			Autodesk.Revit.DB.Family generatedFamily = null;
			TOutParameters result = default(TOutParameters);
			Autodesk.Revit.DB.Document document=family.Document;
			Autodesk.Revit.DB.Document editableDocument = document.EditFamily(family);
				try
				{
				result = generator(editableDocument, familyItem, symbol, layer, overrider);
				if(editableDocument.IsModified)
					{
					generatedFamily = editableDocument.LoadFamily(document,options);
				}
			}
				finally
				{
				editableDocument.Close(false);
				editableDocument = null;
			}

			return new FamilyEditResult<TOutParameters>(generatedFamily, result);
				}


		/// <summary>
		/// Same flow, with two extra arguments passed to the generator.
		/// </summary>
		public static FamilyEditResult<TOutParameters> EditFamily<TFamily, TSymbol, TLayer, TOverrider, TOverrider2, TOutParameters>(this Autodesk.Revit.DB.Family family, Autodesk.Revit.DB.IFamilyLoadOptions options, TFamily familyItem, TSymbol symbol, TLayer layer, TOverrider overrider, TOverrider2 overrider2, System.Func<Autodesk.Revit.DB.Document, TFamily, TSymbol, TLayer, TOverrider, TOverrider2, TOutParameters> generator)
		{
			Autodesk.Revit.DB.Family generatedFamily = null;
			TOutParameters result = default(TOutParameters);
			Autodesk.Revit.DB.Document document=family.Document;
			Autodesk.Revit.DB.Document editableDocument = document.EditFamily(family);
			try
			{
				result = generator(editableDocument, familyItem, symbol, layer, overrider, overrider2);
				if (editableDocument.IsModified)
				{
					generatedFamily = editableDocument.LoadFamily(document, options);
				}
			}
			finally
			{
				editableDocument.Close(false);
				editableDocument = null;
			}

			return new FamilyEditResult<TOutParameters>(generatedFamily, result);
		}


		/// <summary>
		/// Same flow, with three extra arguments passed to the generator.
		/// </summary>
		public static FamilyEditResult<TOutParameters> EditFamily<TFamily, TSymbol, TLayer, TOverrider, TOverrider2, TOverrider3, TOutParameters>(this Autodesk.Revit.DB.Family family, Autodesk.Revit.DB.IFamilyLoadOptions options, TFamily familyItem, TSymbol symbol, TLayer layer, TOverrider overrider, TOverrider2 overrider2, TOverrider3 overrider3, System.Func<Autodesk.Revit.DB.Document, TFamily, TSymbol, TLayer, TOverrider, TOverrider2, TOverrider3, TOutParameters> generator)
		{
			Autodesk.Revit.DB.Family generatedFamily = null;
			TOutParameters result = default(TOutParameters);
			Autodesk.Revit.DB.Document document=family.Document;
			Autodesk.Revit.DB.Document editableDocument = document.EditFamily(family);
			try
			{
				result = generator(editableDocument, familyItem, symbol, layer, overrider, overrider2, overrider3);
				if (editableDocument.IsModified)
				{
					generatedFamily = editableDocument.LoadFamily(document, options);
				}
			}
			finally
			{
				editableDocument.Close(false);
				editableDocument = null;
			}

			return new FamilyEditResult<TOutParameters>(generatedFamily, result);
		}


		/// <summary>
		/// Same flow, with four extra arguments passed to the generator.
		/// </summary>
		public static FamilyEditResult<TOutParameters> EditFamily<TFamily, TSymbol, TLayer, TOverrider, TOverrider2, TOverrider3, TOverrider4, TOutParameters>(this Autodesk.Revit.DB.Family family, Autodesk.Revit.DB.IFamilyLoadOptions options, TFamily familyItem, TSymbol symbol, TLayer layer, TOverrider overrider, TOverrider2 overrider2, TOverrider3 overrider3, TOverrider4 overrider4, System.Func<Autodesk.Revit.DB.Document, TFamily, TSymbol, TLayer, TOverrider, TOverrider2, TOverrider3, TOverrider4, TOutParameters> generator)
		{
			Autodesk.Revit.DB.Family generatedFamily = null;
			TOutParameters result = default(TOutParameters);
			Autodesk.Revit.DB.Document document=family.Document;
			Autodesk.Revit.DB.Document editableDocument = document.EditFamily(family);
			try
			{
				result = generator(editableDocument, familyItem, symbol, layer, overrider, overrider2, overrider3, overrider4);
				if (editableDocument.IsModified)
				{
					generatedFamily = editableDocument.LoadFamily(document, options);
				}
			}
			finally
			{
				editableDocument.Close(false);
				editableDocument = null;
			}

			return new FamilyEditResult<TOutParameters>(generatedFamily, result);
		}

	}
}
