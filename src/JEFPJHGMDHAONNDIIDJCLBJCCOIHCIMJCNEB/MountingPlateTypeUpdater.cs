/*
 * Copies a mounting plate's catalogue data onto a Revit family type. A non-null
 * MountingPlateProperties object is stored at construction, and FamilySymbolName reports its
 * symbol name to the FamilyTypeUpdater base class. ApplyProperties creates a MountingPlateSymbol
 * writer for the given FamilySymbol. It then gives ParameterAssignment.Apply to
 * TransactionWrapperExtensions.Wrap on the symbol's document, so the values are written only when
 * Wrap invokes that delegate. The set of fields matches the insert updater, minus rounding radius.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using ALUM.CommandManagement;
using ALUM.Views;
using ALUM.Views.ViewModel;
using AdWin = global::Autodesk.Windows;
namespace JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB
{
	public class MountingPlateTypeUpdater : FamilyTypeUpdater
	{
		/// <summary>
		/// Readonly and checked for null in the constructor, so FamilySymbolName and Apply can read
		/// it without a guard.
		/// </summary>
		private readonly Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.MountingPlateProperties mountingPlateProperties;
		public MountingPlateTypeUpdater(Autodesk.Revit.DB.Family family, Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.MountingPlateProperties properties, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter context) : base(family, context)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			// The base constructor runs first with family and context, so a null properties object
			// throws ArgumentNullException only after base initialisation.
			this.mountingPlateProperties = properties ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248316));
		}

		protected override string FamilySymbolName
		{
			get
			{
				return this.mountingPlateProperties.FamilySymbolName;
			}
		}

		public override void ApplyProperties(Autodesk.Revit.DB.FamilySymbol familySymbol)
		{
			// Both fields are assigned before the delegate is made, since Apply calls through
			// writer and owner unchecked.
			MountingPlateTypeUpdater.ParameterAssignment assignment = new MountingPlateTypeUpdater.ParameterAssignment();
			assignment.owner = this;
			// Unlike the other two updaters, this uses a MountingPlateSymbol writer rather than a
			// Switch symbol type.
			assignment.writer = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.MountingPlateSymbol(familySymbol);
			string transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248222);
			// Same Wrap call shape and name argument as the other updaters;
			// FailuresPreprocessor.None is passed, along with two null trailing arguments.
			MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(familySymbol.Document, transactionName, BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None, new Action(assignment.Apply), null, null);
		}

		/// <summary>
		/// Lets the parameter writes be passed as a parameterless Action by carrying the writer and
		/// the owning updater.
		/// </summary>
		private sealed class ParameterAssignment
		{
			public EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.MountingPlateSymbol writer;
			public MountingPlateTypeUpdater owner;
			public ParameterAssignment()
			{
				PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			}

			internal void Apply()
			{
				this.writer.SetManufacturer(this.owner.mountingPlateProperties.Manufacturer);
				this.writer.SetArticleDescription(this.owner.mountingPlateProperties.ArticleDescription);
				// The type description reuses ArticleDescription, as in the floor probe and insert
				// updaters.
				this.writer.SetTypeDescription(this.owner.mountingPlateProperties.ArticleDescription);
				this.writer.SetGtin(this.owner.mountingPlateProperties.GTIN);
				this.writer.SetGln(this.owner.mountingPlateProperties.GLN);
				this.writer.SetEtim(this.owner.mountingPlateProperties.ETIM);
				this.writer.SetManufacturerArticleNumber(this.owner.mountingPlateProperties.ManufacturerArticleNumber);
				this.writer.SetManufacturerUrl(this.owner.mountingPlateProperties.ManufacturerURL);
				this.writer.SetManufacturerType(this.owner.mountingPlateProperties.ManufacturerType);
				this.writer.SetWidth(this.owner.mountingPlateProperties.Width);
				this.writer.SetHeight(this.owner.mountingPlateProperties.Height);
				// Depth is the last value written; no series, article type or rounding radius is
				// set for mounting plates.
				this.writer.SetDepth(this.owner.mountingPlateProperties.Depth);
			}
		}
	}
}
