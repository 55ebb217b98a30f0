using System;
using System.Runtime.InteropServices;
using IProgressMonitor = ProgressMonitoring.IProgressMonitor;

namespace PCJEIPCCDCELGMPEBIOENEHDMPGMAMHDMANI
{
	/// <summary>
	/// COM face of the progress monitor: creates the progress window for a host window, shows it,
	/// keeps it painted while progress changes, hides it and closes it.
	/// </summary>
	[ComVisible(true)]
	public interface GFBDGKPHCLBEPBFFEFBPKNAMGGMIAGCKPPJA
	{
		void Create(IntPtr hWnd, out IProgressMonitor pProgressMonitorUpdater);

		void JIDMFNPEKNCHIPJKFGCGPIKNDBALAMBIGNCN();

		void FNBEPFFBMKKGCDJIEAJNBLFNOBJDKAHAADHG();

		void CHHHOMMKMINHLMOOAMOPFMOFKBPCFONHOFNI();

		void GKMKJPMFDMIHGFGGHBKBHIAIKDGBGPNKBDPO();
	}
}
