/*
 * Copies a floor probe's catalogue data onto a Revit family type. The constructor keeps a non-null
 * FloorProbeProperties object. FamilySymbolName exposes that object's symbol name to the
 * FamilyTypeUpdater base class. ApplyProperties wraps the given FamilySymbol in a
 * SwitchFloorProbeSymbol writer and hands the nested ParameterAssignment.Apply to
 * TransactionWrapperExtensions.Wrap on the symbol's document as a delegate, so no parameter is
 * written until Wrap invokes it.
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
	internal class FloorProbeTypeUpdater : FamilyTypeUpdater
	{
		/// <summary>
		/// Set once in the constructor and never null afterwards; both FamilySymbolName and
		/// ParameterAssignment.Apply read every value from this one object.
		/// </summary>
		private readonly Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.FloorProbeProperties floorProbeProperties;
		public FloorProbeTypeUpdater(Autodesk.Revit.DB.Family family, Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.FloorProbeProperties properties, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter context) : base(family, context)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			// The base constructor has already run with family and context by the time this check
			// throws ArgumentNullException, so a null properties object stops construction here
			// instead of failing later in FamilySymbolName or Apply.
			this.floorProbeProperties = properties ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248272));
		}

		protected override string FamilySymbolName
		{
			get
			{
				return this.floorProbeProperties.FamilySymbolName;
			}
		}

		public override void ApplyProperties(Autodesk.Revit.DB.FamilySymbol familySymbol)
		{
			// Owner and writer must both be assigned before the delegate is created, because Apply
			// dereferences them without any check.
			FloorProbeTypeUpdater.ParameterAssignment assignment = new FloorProbeTypeUpdater.ParameterAssignment();
			assignment.owner = this;
			assignment.writer = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFloorProbeSymbol(familySymbol);
			// The insert and mounting plate updaters pass the same string-table argument, so all
			// three give Wrap the same name.
			string transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248222);
			// Only the writes are deferred into the delegate; the writer itself was already built
			// from familySymbol above, outside the call to Wrap.
			MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(familySymbol.Document, transactionName, BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None, new Action(assignment.Apply), null, null);
		}

		/// <summary>
		/// Bundles the writer and the owning updater so that the parameter writes can be passed as
		/// a parameterless Action.
		/// </summary>
		private sealed class ParameterAssignment
		{
			public EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFloorProbeSymbol writer;
			public FloorProbeTypeUpdater owner;
			public ParameterAssignment()
			{
				PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			}

			internal void Apply()
			{
				this.writer.SetManufacturer(this.owner.floorProbeProperties.Manufacturer);
				this.writer.SetSeries(this.owner.floorProbeProperties.Series);
				// Of the three updaters, only this one writes Series and ArticleType; ArticleType
				// goes through OMEPLCJLOBBKIMOHFHMGPFJNAHJBCJFHMKKL.
				this.writer.OMEPLCJLOBBKIMOHFHMGPFJNAHJBCJFHMKKL(this.owner.floorProbeProperties.ArticleType);
				this.writer.SetArticleDescription(this.owner.floorProbeProperties.ArticleDescription);
				// The type description is filled from ArticleDescription as well, since the
				// properties object supplies no separate value for it here.
				this.writer.SetTypeDescription(this.owner.floorProbeProperties.ArticleDescription);
				this.writer.SetGtin(this.owner.floorProbeProperties.GTIN);
				this.writer.SetGln(this.owner.floorProbeProperties.GLN);
				this.writer.SetEtim(this.owner.floorProbeProperties.ETIM);
				this.writer.SetManufacturerArticleNumber(this.owner.floorProbeProperties.ManufacturerArticleNumber);
				this.writer.SetManufacturerUrl(this.owner.floorProbeProperties.ManufacturerURL);
				this.writer.SetManufacturerType(this.owner.floorProbeProperties.ManufacturerType);
				this.writer.SetWidth(this.owner.floorProbeProperties.Width);
				this.writer.SetHeight(this.owner.floorProbeProperties.Height);
				this.writer.SetDepth(this.owner.floorProbeProperties.Depth);
			}
		}
	}
}
