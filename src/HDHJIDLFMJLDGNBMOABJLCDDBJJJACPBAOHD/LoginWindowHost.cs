/*
 * Hosts a WPF login status window that is owned by a native window handle, running its window work
 * through the window's Dispatcher. Show attaches the Closed handler before displaying the window,
 * so a close by the user raises ClosedByUser. Close detaches that handler first, so closing it
 * from code raises nothing, and then restores focus to the owner.
 */
using System;

namespace HDHJIDLFMJLDGNBMOABJLCDDBJJJACPBAOHD;

public class LoginWindowHost : ILoginStatusWindow
{
	private readonly IntPtr ownerHandle;

	private readonly HCEDJPKDLNDOFEILFEMFFAEIDAEMGAJAKACC.LoginWindowViewModel viewModel;

	private readonly IPMOOCHDPDOOMJNPJEFBBNDAEDKJFFADEADO.KHCOCOBJDIDHPNMCMCIDHKHNOFLIBBINPDFC window;

	public LoginWindowHost(IntPtr owner)
	{
		PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		// Rejecting a zero handle guarantees that both the owner assignment and RestoreOwnerFocus
		// receive a nonzero handle.
		if (owner == IntPtr.Zero)
		{
			throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268844));
		}
		ownerHandle = owner;
		window = new IPMOOCHDPDOOMJNPJEFBBNDAEDKJFFADEADO.KHCOCOBJDIDHPNMCMCIDHKHNOFLIBBINPDFC();
		viewModel = new HCEDJPKDLNDOFEILFEMFFAEIDAEMGAJAKACC.LoginWindowViewModel();
		window.DataContext = viewModel;
		// WindowInteropHelper lets a native handle become the owner, which the WPF Window.Owner
		// property cannot accept.
		new System.Windows.Interop.WindowInteropHelper(window).Owner = owner;
	}

	public event EventHandler ClosedByUser;

	public void Close()
	{
		window.Dispatcher.Invoke(new Action(CloseWindow));
		BGNECBBHPCHLFNPPKCCOLADDNCOLNLJJLCKD.LoginWindowNativeMethods.RestoreOwnerFocus(ownerHandle);
	}

	public void ShowFinished()
	{
		window.Dispatcher.Invoke(new Action(UpdateViewModel));
	}

	public void Show()
	{
		window.Dispatcher.Invoke(new Action(() =>
		{
			// This visibility check stops repeated Show calls from attaching OnWindowClosed more
			// than once.
			if (!window.IsVisible)
			{
				ShowWindow();
			}
		}));
	}

	private void OnWindowClosed(object sender, EventArgs e)
	{
		ClosedByUser?.Invoke(this, new EventArgs());
	}

	private void CloseWindow()
	{
		window.Closed -= OnWindowClosed;
		window.Close();
	}

	private void UpdateViewModel()
	{
		viewModel.NLMKEACKPGOKJDGAMEPABCEHHGJBEDEHKJCF();
	}

	private void ShowWindow()
	{
		window.Closed += OnWindowClosed;
		window.Show();
	}
}
