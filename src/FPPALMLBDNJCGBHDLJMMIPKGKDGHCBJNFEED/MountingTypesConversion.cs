/*
 * Checks whether an electrical family lacks the standard mounting types and, if so, edits the
 * family to add them. Convert() runs the edit inside a failures handler that deletes "cannot
 * convert instance work plane to host" warnings and records that they occurred. Inside the edited
 * family document, Convert(Document) creates one family type per mounting type whose nested family
 * and nested type exist. It then sets that type's nested-instance parameter to the nested symbol.
 * Convert(Document) can also be called directly on an open family document.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.FamilySystem;
using AllreadyRevitAddInConfiguration.FamilyHandling;
using FFGLPJNJMBJHAHCCNIJDCEOMDPBMJMNJIEHJ = Melvemex.MiriNor.Shared.Revit.BL.General.FamilyManagerHelper;
using GFDLECHCBNGLODBLPIIEOJCJAACBAOJDJKAB = Melvemex.MiriNor.Shared.Revit.BL.ErrorHandling.FailureMessageHelper;
using JAIAKPLKGNJPKNKJGBONHNEPDPPCEILMHNIO = DorriZo.Handlers.FamilyTypeHandler;
using JLCOJAOLHFEJDPKMIADMGLDDCIJBMHJNDNIG = Melvemex.MiriNor.EL.Revit.BL.Bureau.FamilySymbolBureauExtensions;
using FailuresPreprocessor = FailurePreprocessing.WarningSuppressionPreprocessor;
using PNEJIIJCJLPHBNPNEJGHOEGHPDNBPHJHAADJ = ElectricalPhaseColoring.ElectricalCategoryExtensions;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class MountingTypesConversion
    {

		private Family family;

        private bool cannotConvertOccurred;

        public Family Family
		{
			get
			{
				return family;
			}
		}
        private bool IsApplicable
		{
			get
			{
				// This is null when the family has no symbols, and then only the category decides.
				FamilySymbol familySymbol = family.GetFamilySymbols().FirstOrDefault();
				// Only the first symbol is checked for the symbol id parameter and a valid id.
				return PNEJIIJCJLPHBNPNEJGHOEGHPDNBPHJHAADJ.IsElectricalCategory(family.FamilyCategory.GetBuiltInCategory()) && (familySymbol == null || JLCOJAOLHFEJDPKMIADMGLDDCIJBMHJNDNIG.IsSymbolIdParameterAvailable(familySymbol) && JLCOJAOLHFEJDPKMIADMGLDDCIJBMHJNDNIG.HasValidSymbolId(familySymbol));
			}
		}
        private bool HasStandardTypes
		{
			get
			{
				// Names are compared case-insensitively. A corner type alone is enough, otherwise
				// both point-4 and point-6 types are required. For example, a family with only a
				// point-4 type returns false.
				List<FamilySymbol> source = family.GetFamilySymbols().ToList();
				if (!source.Any((FamilySymbol item) => string.Equals(item.Name, Melvemex.MiriNor.EL.BL.SymbolUtilities.MountingType.GetByEMountingType(Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.EMountingType.eCorner).AsTypeName, StringComparison.OrdinalIgnoreCase)))
				{
					if (source.Any((FamilySymbol item) => string.Equals(item.Name, Melvemex.MiriNor.EL.BL.SymbolUtilities.MountingType.GetByEMountingType(Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.EMountingType.ePoint4).AsTypeName, StringComparison.OrdinalIgnoreCase)))
					{
						return source.Any((FamilySymbol item) => string.Equals(item.Name, Melvemex.MiriNor.EL.BL.SymbolUtilities.MountingType.GetByEMountingType(Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.EMountingType.ePoint6).AsTypeName, StringComparison.OrdinalIgnoreCase));
					}
					return false;
				}
				return true;
			}
		}
        /// <summary>
        /// Only OnFailuresProcessing sets this, with |=, so once true it stays true for the life of
        /// this object.
        /// </summary>
        public bool BuiltInFailures_FamilyFailures_CannotConvertInstWorkPlaneToHost_Occured
		{
			get
			{
				return cannotConvertOccurred;
			}
			private set
			{
				cannotConvertOccurred = value;
			}
		}
        public MountingTypesConversion(Family family)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			this.family = family;
		}
        public bool IsConversionNeeded()
		{
			// A conversion is needed only for applicable families that lack the standard types.
			return IsApplicable && !HasStandardTypes;
		}
        public bool Convert()
		{
			bool result = false;
			// When no conversion is needed, this returns false without opening the family.
			if (IsConversionNeeded())
			{
				// The warning handler is attached only for the duration of LoadAndSetCurrentType,
				// so warnings raised while editing and loading reach OnFailuresProcessing.
				result = GFDLECHCBNGLODBLPIIEOJCJAACBAOJDJKAB.AddFailuresHandler<bool>(family.Document.Application, OnFailuresProcessing, LoadAndSetCurrentType);
			}
			return result;
		}

        private void OnFailuresProcessing(object sender, FailuresProcessingEventArgs e)
		{
			FailuresAccessor failuresAccessor = e.GetFailuresAccessor();
			IList<FailureMessageAccessor> failureMessages = failuresAccessor.GetFailureMessages(FailureSeverity.Warning);
			// ToList copies the filtered messages before any are deleted, so deleting warnings
			// does not disturb the list being iterated.
			failureMessages = failureMessages.Where((FailureMessageAccessor item) => item.GetFailureDefinitionId() == BuiltInFailures.FamilyFailures.CannotConvertInstWorkPlaneToHost).ToList();
			SequenceHelpers.ForEach(failureMessages, delegate(FailureMessageAccessor item)
			{
				failuresAccessor.DeleteWarning(item);
			});
			BuiltInFailures_FamilyFailures_CannotConvertInstWorkPlaneToHost_Occured |= failureMessages.Any();
		}

		public void Convert(Document document)
		{
			// Only nested families in the representation category of the owner family's category
			// are candidates.
			BuiltInCategory builtInCategory = RepresentationParameterHelper.Instance.GetRepresentationCategory(document.OwnerFamily.FamilyCategory);
			List<Family> list = document.GetElements<Family>().Where((Family item) => item.FamilyCategory.Is(builtInCategory)).ToList();
			// The existing type names are read once, before any new types are created.
			List<FamilyType> familyTypes = document.FamilyManager.Types.Cast<FamilyType>().ToList();
			foreach (Melvemex.MiriNor.EL.BL.SymbolUtilities.MountingType item in Melvemex.MiriNor.EL.BL.SymbolUtilities.MountingType.LstInstances)
			{
				// A mounting type is skipped if no nested family has its name, if that family
				// lacks the nested type name, or if a type with its name already exists.
				Family nestedFamily = list.FirstOrDefault((Family instance) => string.Equals(instance.Name, item.AsNestedFamilyName, StringComparison.OrdinalIgnoreCase));
				FamilySymbol familySymbol = ((nestedFamily != null) ? nestedFamily.GetFamilySymbolByName(item.AsNestedFamilyTypeName) : null);
				if (familySymbol != null && !familyTypes.Any((FamilyType instance) => string.Equals(instance.Name, item.AsTypeName, StringComparison.OrdinalIgnoreCase)))
				{
					// The new type is created in its own transaction before the parameter is
					// looked up and set.
					FamilyType newType = TransactionHelper.Do<FamilyType>(document, NewTransaction.Yes, () => document.FamilyManager.NewType(item.AsTypeName));
					FamilyParameter familyParameter = FFGLPJNJMBJHAHCCNIJDCEOMDPBMJMNJIEHJ.GetFamilyParameterNestedInstance(document.FamilyManager, document);
					IFailuresPreprocessor preprocessor = new FailuresPreprocessor(new FailureDefinitionId[]
					{
						BuiltInFailures.FamilyFailures.CannotConvertInstWorkPlaneToHost
					}, true);
					// The second transaction carries the preprocessor for the work-plane warning.
					// NewTransaction.No is passed so SetParameter runs inside this transaction.
					TransactionHelper.Do(document, NewTransaction.Yes, preprocessor, delegate
					{
						JAIAKPLKGNJPKNKJGBONHNEPDPPCEILMHNIO.SetParameter(newType, document, familyParameter, familySymbol.Id, NewTransaction.No);
					});
				}
			}
		}
        private bool LoadAndSetCurrentType()
		{
			// EditFamily takes the family field by reference, so the field and the Family property
			// may refer to a different element afterwards.
			return FamilyHelper.EditFamily(ref family, FamilyLoadOptions.CreateNeverOverwrite(), delegate(Document document)
			{
				Convert(document);
			});
		}
    }
}
