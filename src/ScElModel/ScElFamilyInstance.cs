/*
 * Wraps a Revit FamilyInstance and computes its electrical data lazily: how its power is specified
 * (a power code on the instance or a light fixture code on its symbol), its voltage and poles, and
 * a power definition taken from a cache or a database manager. Each lazy property keeps its first
 * result in a private field, and Reset clears those fields so the next read computes them again.
 * The power getters read these definitions, while SetApparentLoad and ApplyPowerDefinition write
 * loads back to the element. The tag methods list or create independent tags in a view and wrap
 * each one in an ScElTag linked to this instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Melvemex.Shared.StabiCAD.BusinessLayer.ElectroSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;
using ScElDatabaseTablesCaches = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.DocumentCaches;
using ScElDocument = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ScElDocumentContext;
using ScElFamilySymbol = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ScElFamilySymbol;
using ScElPowerDefinition = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.PhasePowerDefinition;
using ScElTag = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ScElIndependentTag;
using IndependentTagHelper = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.ElementLookups;

namespace ScElModel
{
	public class ScElFamilyInstance
	{
		private FamilyInstance familyInstance;

		private ScElDocument scElDocument;

		private ScElDatabaseTablesCaches databaseTablesCaches;

		private ScElFamilySymbol scElFamilySymbol;

		private Melvemex.MiriNor.EL.Revit.BL.Shared.PowerBy powerBy;

		private Parameter parameterPowerBy;

		/// <summary>
		/// The Tuple wrapper separates "not read yet" (a null tuple) from "read and got null" (a
		/// tuple whose Item1 is null), so a missing value is fetched only once.
		/// </summary>
		private Tuple<double?> voltageFromElectricalData;

		private Tuple<int?> numberOfPolesFromElectricalData;

		/// <summary>
		/// Null means the check has not run yet.
		/// </summary>
		private bool? satisfyDefaultDistributionSystem;

		private DTOPowerDefinition dtoPowerDefinition;

		private ScElPowerDefinition powerDefinition;

		public FamilyInstance FamilyInstance => familyInstance;

		/// <summary>
		/// Built from the element's own document when no context was passed to the constructor.
		/// </summary>
		public ScElDocument ScElDocument => scElDocument ?? (scElDocument = new ScElDocument(FamilyInstance.Document));

		public ScElDatabaseTablesCaches DatabaseTablesCaches
		{
			get
			{
				return databaseTablesCaches;
			}
		}

		public ScElFamilySymbol ScElFamilySymbol => scElFamilySymbol ?? (scElFamilySymbol = new ScElFamilySymbol(FamilyInstance.Symbol, databaseTablesCaches, scElDocument));

		public Melvemex.MiriNor.EL.Revit.BL.Shared.PowerBy PowerBy
		{
			get
			{
				Melvemex.MiriNor.EL.Revit.BL.Shared.PowerBy result = this.powerBy;
				// Undefined doubles as "not computed". A power code on the instance wins over a
				// light fixture code on the symbol. When neither exists the field stays Undefined,
				// so both helper checks run again on every read.
				if (result == Melvemex.MiriNor.EL.Revit.BL.Shared.PowerBy.Undefined)
				{
					if (ElectricalInstanceHelper.HasPowerCode(FamilyInstance))
					{
						result = this.powerBy = Melvemex.MiriNor.EL.Revit.BL.Shared.PowerBy.PowerCode;
					}
					else if (ElectricalSymbolHelper.HasLightFixtureCode(FamilyInstance.Symbol))
					{
						result = this.powerBy = Melvemex.MiriNor.EL.Revit.BL.Shared.PowerBy.LightFixtureCode;
					}
					result = this.powerBy;
				}
				return result;
			}
		}

		public Parameter ParameterPowerBy
		{
			get
			{
				if (parameterPowerBy == null)
				{
					// Stays null for an Undefined PowerBy, and a null field is not treated as
					// cached, so this is worked out again on each read.
					parameterPowerBy = (PowerBy == Melvemex.MiriNor.EL.Revit.BL.Shared.PowerBy.PowerCode) ? ElectricalInstanceHelper.GetPowerCodeParameter(FamilyInstance) : ((PowerBy == Melvemex.MiriNor.EL.Revit.BL.Shared.PowerBy.LightFixtureCode) ? ElectricalSymbolHelper.GetLightFixtureCodeParameter(FamilyInstance.Symbol) : null);
				}
				return parameterPowerBy;
			}
		}

		public double? VoltageFromElectricalData
		{
			get
			{
				// The tuple is stored even when GetVoltage returns null, so later reads return
				// that null without calling the helper.
				Tuple<double?> cached = voltageFromElectricalData ?? (voltageFromElectricalData = new Tuple<double?>(ElectricalInstanceHelper.GetVoltage(FamilyInstance)));
				return cached.Item1;
			}
		}

		public int? NumberOfPolesFromElectricalData
		{
			get
			{
				Tuple<int?> cached = numberOfPolesFromElectricalData ?? (numberOfPolesFromElectricalData = new Tuple<int?>(ElectricalInstanceHelper.GetNumberOfPoles(FamilyInstance)));
				return cached.Item1;
			}
		}

		public bool SatisfyDefaultDistributionSystem
		{
			get
			{
				if (!satisfyDefaultDistributionSystem.HasValue)
				{
					satisfyDefaultDistributionSystem = ElectricalInstanceHelper.SatisfiesDefaultDistributionSystem(FamilyInstance);
				}
				return satisfyDefaultDistributionSystem.Value;
			}
		}

		public ScElFamilyInstance(FamilyInstance instance)
		{
			// Every constructor calls Initialize first. The overloads differ only in which
			// optional collaborators they store. Without caches, DtoPowerDefinition falls back to
			// the database manager.
			Startup.AssemblyInitializer.Initialize();
			familyInstance = instance;
		}

		public ScElFamilyInstance(FamilyInstance instance, ScElDocument document)
		{
			Startup.AssemblyInitializer.Initialize();
			familyInstance = instance;
			scElDocument = document;
		}

		public ScElFamilyInstance(FamilyInstance instance, ScElDatabaseTablesCaches caches)
		{
			Startup.AssemblyInitializer.Initialize();
			familyInstance = instance;
			databaseTablesCaches = caches;
		}

		public ScElFamilyInstance(FamilyInstance instance, ScElDatabaseTablesCaches caches, ScElDocument document)
		{
			Startup.AssemblyInitializer.Initialize();
			familyInstance = instance;
			databaseTablesCaches = caches;
			scElDocument = document;
		}

		public DTOPowerDefinition DtoPowerDefinition
		{
			get
			{
				if (dtoPowerDefinition == null)
				{
					string text = ElectricalInstanceHelper.GetPowerCode(FamilyInstance);
					// A missing or empty power code leaves the field null, so the lookup is tried
					// again on each read.
					if (!string.IsNullOrEmpty(text))
					{
						int num = ElectricalInstanceHelper.GetNumberOfPhases(familyInstance);
						// With caches, the lookup uses the project-dependent PowerDefinitionCache,
						// keyed by phase count and code. Without them it queries
						// BLPowerDefinitionManager by code, phase count and the document's project
						// id, which may create ScElDocument lazily.
						dtoPowerDefinition = ((DatabaseTablesCaches != null) ? DatabaseTablesCaches.DalvadorProjectDependendDatabaseTablesCaches.PowerDefinitionCache.GetDTOPowerDefinition(num, text) : new BLPowerDefinitionManager().GetByCodeAndNumberOfPhasesAndFileId(text, num, ScElDocument.FolderSystemDataByRevitDocument.ProjectId));
					}
				}
				return dtoPowerDefinition;
			}
		}

		public ScElPowerDefinition PowerDefinition
		{
			get
			{
				if (powerDefinition == null)
				{
					// Null whenever no DTO definition was found.
					powerDefinition = (DtoPowerDefinition != null) ? new ScElPowerDefinition(DtoPowerDefinition) : null;
				}
				return powerDefinition;
			}
		}

		/// <summary>
		/// Reads only the instance power code. It returns null when that code is absent or matches
		/// no definition.
		/// </summary>
		public double? GetPowerCodePower()
		{
			double? result = null;
			if (ElectricalInstanceHelper.HasPowerCode(FamilyInstance))
			{
				DTOPowerDefinition definition = DtoPowerDefinition;
				if (definition != null)
				{
					result = definition.Power;
				}
			}
			return result;
		}

		public double? GetDefinitionPower()
		{
			double? result = null;
			if (ElectricalInstanceHelper.HasPowerCode(FamilyInstance))
			{
				DTOPowerDefinition definition = DtoPowerDefinition;
				if (definition != null)
				{
					result = definition.Power;
				}
			}
			else if (ElectricalSymbolHelper.HasLightFixtureCode(FamilyInstance.Symbol))
			{
				DTOLightFixtureDefinition lightFixtureDefinition = ScElFamilySymbol.DtoLightFixtureDefinition;
				if (lightFixtureDefinition != null)
				{
					result = lightFixtureDefinition.Power;
				}
			}
			return result;
		}

		/// <summary>
		/// An empty code falls back to the symbol's DefaultPower. A non-empty code that matches no
		/// definition returns null, not the default.
		/// </summary>
		public double? GetPowerOrDefault()
		{
			double? result = null;
			if (ElectricalInstanceHelper.HasPowerCode(FamilyInstance))
			{
				if (string.IsNullOrEmpty(ElectricalInstanceHelper.GetPowerCode(FamilyInstance)))
				{
					result = ScElFamilySymbol.DtoElSymbol.DefaultPower;
				}
				else
				{
					DTOPowerDefinition definition = DtoPowerDefinition;
					if (definition != null)
					{
						result = definition.Power;
					}
				}
			}
			else if (ElectricalSymbolHelper.HasLightFixtureCode(FamilyInstance.Symbol))
			{
				if (string.IsNullOrEmpty(ElectricalSymbolHelper.GetLightFixtureCode(FamilyInstance.Symbol)))
				{
					result = ScElFamilySymbol.DtoElSymbol.DefaultPower;
				}
				else
				{
					DTOLightFixtureDefinition lightFixtureDefinition = ScElFamilySymbol.DtoLightFixtureDefinition;
					if (lightFixtureDefinition != null)
					{
						result = lightFixtureDefinition.Power;
					}
				}
			}
			return result;
		}

		public void SetApparentLoad(double power, NewTransaction transaction)
		{
			// Stops before any write when the element cannot take an apparent load.
			Validation.Validator.True(ElectricalInstanceHelper.CanSetApparentLoad(FamilyInstance));
			int num = ElectricalInstanceHelper.GetNumberOfPhases(FamilyInstance);
			// Phase counts other than 1 or 3 match no case, so nothing is written.
			switch (num)
			{
			case 1:
				ElectricalInstanceHelper.SetApparentLoad(FamilyInstance, power, transaction);
				break;
			case 3:
			{
				EPhaseDistribution[] array = new EPhaseDistribution[3]
				{
					EPhaseDistribution.L1,
					EPhaseDistribution.L2,
					EPhaseDistribution.L3
				};
				foreach (EPhaseDistribution distribution in array)
				{
					// Splits the power evenly, for example 3000 becomes 1000 on each of L1, L2 and
					// L3.
					ElectricalInstanceHelper.SetApparentLoad(FamilyInstance, ElectricalConversions.PhaseDistributionConverter.ToElectricalPhase(distribution), power / 3.0, transaction);
				}
				break;
			}
			}
		}

		public void ApplyPowerDefinition(NewTransaction transaction)
		{
			if (PowerDefinition != null)
			{
				Validation.Validator.True(ElectricalInstanceHelper.CanSetApparentLoad(FamilyInstance));
				int num = ElectricalInstanceHelper.GetNumberOfPhases(FamilyInstance);
				switch (num)
				{
				case 1:
					// Single-phase elements get the definition's total Power.
					ElectricalInstanceHelper.SetApparentLoad(FamilyInstance, PowerDefinition.DtoPowerDefinition.Power, transaction);
					break;
				case 3:
				{
					EPhaseDistribution[] array = new EPhaseDistribution[3]
					{
						EPhaseDistribution.L1,
						EPhaseDistribution.L2,
						EPhaseDistribution.L3
					};
					foreach (EPhaseDistribution distribution in array)
					{
						// Unlike SetApparentLoad, each phase value comes from the definition's
						// per-phase GetPower, so the three phases need not get equal thirds.
						ElectricalInstanceHelper.SetApparentLoad(FamilyInstance, ElectricalConversions.PhaseDistributionConverter.ToElectricalPhase(distribution), PowerDefinition.GetPower(distribution), transaction);
					}
					break;
				}
				}
			}
		}

		public void Reset()
		{
			// Clearing the context means the next ScElDocument read rebuilds it from the element,
			// even if one was passed to the constructor. The database caches are kept. The symbol
			// wrapper is kept too, with only its cache cleared.
			scElDocument = null;
			powerBy = Melvemex.MiriNor.EL.Revit.BL.Shared.PowerBy.Undefined;
			parameterPowerBy = null;
			voltageFromElectricalData = null;
			numberOfPolesFromElectricalData = null;
			satisfyDefaultDistributionSystem = null;
			dtoPowerDefinition = null;
			powerDefinition = null;
			scElFamilySymbol?.ClearCache();
		}

		public List<ScElTag> GetTags(View view)
		{
			return (from item in IndependentTagHelper.GetTags(FamilyInstance, view)
				select new ScElTag(item, this, view)).ToList();
		}

		public ScElTag CreateTag(View view, Family tagFamily, NewTransaction transaction)
		{
			Validation.Validator.NotNull(view, Localization.ResourceStrings.Get(205704));
			Validation.Validator.NotNull(tagFamily, Localization.ResourceStrings.Get(204538));
			// Tag families of the multi-category kind need multi-category mode. Every other tag
			// family tags by category.
			TagMode tagMode = (CategoryExtensions.GetBuiltInCategory(tagFamily.FamilyCategory) == BuiltInCategory.OST_MultiCategoryTags) ? TagMode.TM_ADDBY_MULTICATEGORY : TagMode.TM_ADDBY_CATEGORY;
			// Creates the tag inside the transaction helper through the platform-specific
			// IIndependentTag implementor. It is horizontal, placed at the origin, with false
			// passed for the leader.
			IndependentTag tag = TransactionHelper.Do<IndependentTag>(ScElDocument.Document, transaction, () => PlatformClassLoader<IIndependentTag>.LoadImplementor(ScElDocument.Document.Application).Create(ScElDocument.Document, view.Id, new Reference(FamilyInstance), false, tagMode, TagOrientation.Horizontal, XYZ.Zero));
			Validation.Validator.NotNull(tag, Localization.ResourceStrings.Get(205716));
			// The tag takes the first symbol of the family. Its type is switched and its leader
			// turned off in a second transaction step, after creation.
			FamilySymbol tagSymbol = FamilyExtensions.GetFamilySymbols(tagFamily).FirstOrDefault();
			TransactionHelper.Do(ScElDocument.Document, transaction, () =>
			{
				tag.ChangeTypeId(tagSymbol.Id);
				tag.HasLeader = false;
			});
			return new ScElTag(tag, this, view);
		}
	}
}
