/*
 * A frame type updater whose ApplyProperties writes placement angles, gang count and GTIN onto a
 * family symbol, all inside one wrapped transaction on that symbol's document.
 */
using System;
using System.Windows;
using DevExpress.Data;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;

namespace JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB
{
    public class GHKAPONJBNDJACHKMAMDEFGOBEAOJOPMDGIM : FrameTypeUpdater
    {
		public GHKAPONJBNDJACHKMAMDEFGOBEAOJOPMDGIM(Autodesk.Revit.DB.Family family, Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.FrameProperties properties, bool flag, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter settings) : base(family, properties, flag, settings)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}
		
		public override void ApplyProperties(Autodesk.Revit.DB.FamilySymbol symbol)
		{
			EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFrameSymbol symbolEditor = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFrameSymbol(symbol);
			string message = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248222);
			MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(symbol.Document, message, BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None, () =>
			{
				// Math.PI is passed along with IsHosted and FrameProperties; the three edits run
				// in this order within the single transaction.
				SetPlacementAngles(symbolEditor, IsHosted, FrameProperties, Math.PI);
				symbolEditor.APKBAKEGBIEPIDNGHBINPFDGMPEKKHFOBNOO(FrameProperties.NumberOfGangs);
				symbolEditor.SetGtin(FrameProperties.GTIN);
			}, null, null);
		}
	}
}
