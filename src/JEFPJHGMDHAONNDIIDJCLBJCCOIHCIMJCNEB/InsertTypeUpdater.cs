/*
 * Copies an insert's catalogue data onto a Revit family type. The constructor keeps a non-null
 * InsertProperties object, and FamilySymbolName hands its symbol name to the FamilyTypeUpdater
 * base class. ApplyProperties builds a SwitchInsertSymbol writer for the given FamilySymbol. It
 * then passes the nested ParameterAssignment.Apply, as an Action, to
 * TransactionWrapperExtensions.Wrap on that symbol's document. The writes happen only when Wrap
 * calls the delegate. Inserts are the only type here that also receives a rounding radius.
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
	public class InsertTypeUpdater : FamilyTypeUpdater
	{
		/// <summary>
		/// Never null once construction succeeds; Apply reads it through the owner reference when
		/// the delegate runs, not when ApplyProperties is called.
		/// </summary>
		private readonly Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.InsertProperties insertProperties;
		public InsertTypeUpdater(Autodesk.Revit.DB.Family family, Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.InsertProperties properties, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter context) : base(family, context)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			// Throws ArgumentNullException after the base constructor has run, so a null
			// properties object never reaches FamilySymbolName or Apply.
			this.insertProperties = properties ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248366));
		}

		protected override string FamilySymbolName
		{
			get
			{
				return this.insertProperties.FamilySymbolName;
			}
		}

		public override void ApplyProperties(Autodesk.Revit.DB.FamilySymbol familySymbol)
		{
			// Apply uses both fields without null checks, so they are set here before the Action
			// is built from the instance.
			InsertTypeUpdater.ParameterAssignment assignment = new InsertTypeUpdater.ParameterAssignment();
			assignment.owner = this;
			assignment.writer = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchInsertSymbol(familySymbol);
			// This string-table argument matches the one in the floor probe and mounting plate
			// updaters.
			string transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248222);
			// The symbol's own document is used, so the writes land in the document that owns
			// familySymbol.
			MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(familySymbol.Document, transactionName, BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None, new Action(assignment.Apply), null, null);
		}

		/// <summary>
		/// Holds the state that the parameterless Apply delegate needs: the writer and the updater
		/// whose properties it copies.
		/// </summary>
		private sealed class ParameterAssignment
		{
			public EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchInsertSymbol writer;
			public InsertTypeUpdater owner;
			public ParameterAssignment()
			{
				PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			}

			internal void Apply()
			{
				this.writer.SetManufacturer(this.owner.insertProperties.Manufacturer);
				this.writer.SetArticleDescription(this.owner.insertProperties.ArticleDescription);
				// TypeDescription gets the same ArticleDescription value as the line above.
				this.writer.SetTypeDescription(this.owner.insertProperties.ArticleDescription);
				this.writer.SetGtin(this.owner.insertProperties.GTIN);
				this.writer.SetGln(this.owner.insertProperties.GLN);
				this.writer.SetEtim(this.owner.insertProperties.ETIM);
				this.writer.SetManufacturerArticleNumber(this.owner.insertProperties.ManufacturerArticleNumber);
				this.writer.SetManufacturerUrl(this.owner.insertProperties.ManufacturerURL);
				this.writer.SetManufacturerType(this.owner.insertProperties.ManufacturerType);
				this.writer.SetWidth(this.owner.insertProperties.Width);
				this.writer.SetHeight(this.owner.insertProperties.Height);
				this.writer.SetDepth(this.owner.insertProperties.Depth);
				// RoundingRadius is written only by this updater; the floor probe and mounting
				// plate Apply methods stop at depth.
				this.writer.SetRoundingRadius(this.owner.insertProperties.RoundingRadius);
			}
		}
	}
}
