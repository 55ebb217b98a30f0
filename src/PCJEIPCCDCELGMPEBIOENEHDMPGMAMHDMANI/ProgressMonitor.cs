/*
 * Wraps a progress window for COM callers. Create builds the window from the given parent handle
 * and returns it through the out parameter as the updater interface. The other public methods act
 * on that stored window: show and refresh, hook its DoEvents event, hide, or disperse. Each checks
 * with Require.NotNull that Create has already succeeded, and every public method hands exceptions
 * to ErrorReporter instead of letting them escape.
 */
using System;
using System.Runtime.InteropServices;
using MProgressMonitor = Melvemex.Shared.General.UserinterfaceLayer.General.ProgressMonitor.MProgressMonitor;
using IProgressMonitor = ProgressMonitoring.IProgressMonitor;

namespace PCJEIPCCDCELGMPEBIOENEHDMPGMAMHDMANI
{
	[Guid("D51BD3B1-B6C1-4B14-BED2-A6E3D7737974")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class ProgressMonitor : GFBDGKPHCLBEPBFFEFBPKNAMGGMIAGCKPPJA
	{
		public void Create(IntPtr hWnd, out IProgressMonitor pProgressMonitorUpdater)
		{
			// Cleared first so that if the window constructor throws, the caller gets null rather
			// than a partly set value.
			pProgressMonitorUpdater = null;
			try
			{
				this.progressForm = new MProgressMonitor(hWnd);
				pProgressMonitorUpdater = this.progressForm;
			}
			catch (Exception ex)
			{
				MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.ErrorReporter.Handle(ex);
			}
		}

		public void JIDMFNPEKNCHIPJKFGCGPIKNDBALAMBIGNCN()
		{
			try
			{
				GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(this.progressForm);
				// Shows the window only when it is hidden, so repeated calls just refresh it with
				// Update.
				if (!this.progressForm.Visible)
				{
					this.progressForm.ShowUtilityWindow();
				}
				this.progressForm.Update();
			}
			catch (Exception ex)
			{
				MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.ErrorReporter.Handle(ex);
			}
		}

		public void FNBEPFFBMKKGCDJIEAJNBLFNOBJDKAHAADHG()
		{
			try
			{
				GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(this.progressForm);
				// From now on, each OnDoEvents raise reruns the show-and-refresh step through
				// OnProgressChanged. Calling this twice subscribes the handler twice.
				this.progressForm.OnDoEvents += new EventHandler(this.OnProgressChanged);
			}
			catch (Exception ex)
			{
				MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.ErrorReporter.Handle(ex);
			}
		}

		public void CHHHOMMKMINHLMOOAMOPFMOFKBPCFONHOFNI()
		{
			try
			{
				GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(this.progressForm);
				this.progressForm.Hide();
			}
			catch (Exception ex)
			{
				MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.ErrorReporter.Handle(ex);
			}
		}

		public void GKMKJPMFDMIHGFGGHBKBHIAIKDGBGPNKBDPO()
		{
			try
			{
				GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(this.progressForm);
				this.progressForm.Disperse();
			}
			catch (Exception ex)
			{
				MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.ErrorReporter.Handle(ex);
			}
		}

		public ProgressMonitor()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}

		private void OnProgressChanged(object sender, EventArgs e)
		{
			this.JIDMFNPEKNCHIPJKFGCGPIKNDBALAMBIGNCN();
		}

		private MProgressMonitor progressForm;
	}
}
