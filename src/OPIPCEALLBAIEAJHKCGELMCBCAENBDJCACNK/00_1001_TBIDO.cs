/*
 * Supplies the parts of an interactive sign-in: an options holder for client credentials, scope,
 * service URL and a browser timeout; a view model holding a login window's title, message,
 * cancel-button text and progress-bar state; a window class that removes its minimize and maximize
 * buttons; a host that makes embedded WebBrowser controls resend each navigation with an
 * Authorization header; and an opener that starts a URL in the registry's default browser, with
 * fallbacks. The header host keeps one flag per registered browser that its Navigating handler
 * toggles, so browsers must be registered before they navigate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows;
using Microsoft.Win32;
using BGNECBBHPCHLFNPPKCCOLADDNCOLNLJJLCKD;
using OPIPCEALLBAIEAJHKCGELMCBCAENBDJCACNK;
using PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA;
namespace OPIPCEALLBAIEAJHKCGELMCBCAENBDJCACNK
{
	/// <summary>
	/// Holds values exactly as assigned, null included; no property checks its input.
	/// </summary>
	public class SignInClientOptions
	{
		private TimeSpan _browserTimeout;

		private string _clientId;

		private string _clientSecret;

		private string _scope;

		private string _serviceUrl;

		public TimeSpan BrowserTimeout
		{
			get
			{
				return _browserTimeout;
			}
			set
			{
				_browserTimeout = value;
			}
		}

		public string ClientId
		{
			get
			{
				return _clientId;
			}
			set
			{
				_clientId = value;
			}
		}

		public string ClientSecret
		{
			get
			{
				return _clientSecret;
			}
			set
			{
				_clientSecret = value;
			}
		}

		public string Scope
		{
			get
			{
				return _scope;
			}
			set
			{
				_scope = value;
			}
		}

		public string ServiceUrl
		{
			get
			{
				return _serviceUrl;
			}
			set
			{
				_serviceUrl = value;
			}
		}

		public SignInClientOptions()
		{
			CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			// The timeout starts at five minutes and can be overwritten after construction;
			// nothing shown here reads it.
			_browserTimeout = TimeSpan.FromMinutes(5.0);
		}
	}
}
namespace HCEDJPKDLNDOFEILFEMFFAEIDAEMGAJAKACC
{
	/// <summary>
	/// Every setter stores the value and then raises PropertyChanged without comparing old and new
	/// values, so assigning an unchanged value still notifies listeners.
	/// </summary>
	public sealed class LoginWindowViewModel : INotifyPropertyChanged
	{
		private string _cancelButtonText;

		private bool _isProgressBarVisible;

		private string _messageText;

		private string _windowTitle;

		public string CancelButtonText
		{
			get
			{
				return _cancelButtonText;
			}
			set
			{
				_cancelButtonText = value;
				OnPropertyChanged(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(4994));
			}
		}

		public bool IsProgressBarVisible
		{
			get
			{
				return _isProgressBarVisible;
			}
			set
			{
				_isProgressBarVisible = value;
				OnPropertyChanged(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268156));
			}
		}

		public string MessageText
		{
			get
			{
				return _messageText;
			}
			set
			{
				_messageText = value;
				OnPropertyChanged(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268200));
			}
		}

		public string WindowTitle
		{
			get
			{
				return _windowTitle;
			}
			set
			{
				_windowTitle = value;
				OnPropertyChanged(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(6404));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// If the settings lookup returns null, the looked-up string itself becomes the event's
		/// property name.
		/// </summary>
		private void OnPropertyChanged(string propertyName)
		{
			// The names come as hidden strings; the add-in's settings give each its property's name.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(AppSettings.Instance[propertyName] ?? propertyName));
		}

		/// <summary>
		/// Starts in a waiting state: title, cancel text and message come from TextLookup for the
		/// current language by numeric id, and the progress bar is shown.
		/// </summary>
		public LoginWindowViewModel()
		{
			CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			WindowTitle = HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.LanguageCurrent, 1397948418);
			CancelButtonText = HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.LanguageCurrent, 1397948420);
			MessageText = HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.LanguageCurrent, 1397948421);
			IsProgressBarVisible = true;
		}

		/// <summary>
		/// Moves to a second state: the cancel text and message are replaced by other entries and
		/// the progress bar is hidden, while the title stays as set by the constructor.
		/// </summary>
		public void NLMKEACKPGOKJDGAMEPABCEHHGJBEDEHKJCF()
		{
			CancelButtonText = HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.LanguageCurrent, 1397948425);
			MessageText = HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.LanguageCurrent, 1397948422);
			IsProgressBarVisible = false;
		}
	}
}
namespace IPMOOCHDPDOOMJNPJEFBBNDAEDKJFFADEADO
{
	public partial class KHCOCOBJDIDHPNMCMCIDHKHNOFLIBBINPDFC : Window
	{
		public KHCOCOBJDIDHPNMCMCIDHKHNOFLIBBINPDFC()
		{
			CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			InitializeComponent();
		}

		private void OnCloseButtonClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// By the time SourceInitialized is raised, WPF has created the window's native handle.
		/// </summary>
		private void OnSourceInitialized(object sender, EventArgs e)
		{
			LoginWindowNativeMethods.RemoveMinimizeMaximizeButtons(this);
		}
	}
}
namespace BFKLAODOIIIOGFHOELFEDCCIINEHKECHNGPO
{
	/// <summary>
	/// Each Navigating event alternates between cancelling a navigation and letting through the one
	/// it resent.
	/// </summary>
	internal class AuthorizationHeaderBrowserHost : IBrowserRegistry
	{
		private readonly IAccessTokenProvider _tokenProvider;

		/// <summary>
		/// False means the next navigation of that browser is new and will be cancelled and resent;
		/// true means the navigation in flight is the resent one.
		/// </summary>
		private readonly IDictionary<System.Windows.Forms.WebBrowser, bool> _headerAddedByBrowser;

		internal AuthorizationHeaderBrowserHost(IAccessTokenProvider tokenProvider)
		{
			CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			_headerAddedByBrowser = new Dictionary<System.Windows.Forms.WebBrowser, bool>();
			if (tokenProvider == null)
			{
				throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268344));
			}
			_tokenProvider = tokenProvider;
		}

		public void Register(System.Windows.Forms.WebBrowser browser)
		{
			if (browser == null)
			{
				throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(6934));
			}
			browser.Navigating += OnNavigating;
			// Dictionary.Add throws ArgumentException if this browser is already in the
			// dictionary.
			_headerAddedByBrowser.Add(browser, false);
		}

		public void Unregister(System.Windows.Forms.WebBrowser browser)
		{
			if (browser == null)
			{
				throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(6934));
			}
			browser.Navigating -= OnNavigating;
			// Remove on a browser that was never registered returns false without throwing.
			_headerAddedByBrowser.Remove(browser);
		}

		public void UnregisterAll()
		{
			// ToList takes a snapshot of the keys, because Unregister removes entries and changing
			// the dictionary while enumerating its live key collection would throw
			// InvalidOperationException.
			foreach (System.Windows.Forms.WebBrowser item in _headerAddedByBrowser.Keys.ToList())
			{
				Unregister(item);
			}
		}

		private bool IsHeaderAdded(System.Windows.Forms.WebBrowser browser)
		{
			// The indexer throws KeyNotFoundException for a browser not in the dictionary; only
			// registered browsers have OnNavigating attached.
			return _headerAddedByBrowser[browser];
		}

		private void SetHeaderAdded(System.Windows.Forms.WebBrowser browser, bool value)
		{
			_headerAddedByBrowser[browser] = value;
		}

		/// <summary>
		/// Trace: a link click raises Navigating with flag false, so it is cancelled and Navigate
		/// is called again with the header and flag true; that second Navigating sees true,
		/// proceeds, and resets the flag so the next navigation gets a fresh token.
		/// </summary>
		private void OnNavigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
		{
			// Events from senders that are not WebBrowser controls are ignored.
			System.Windows.Forms.WebBrowser webBrowser = sender as System.Windows.Forms.WebBrowser;
			if (webBrowser != null)
			{
				if (!IsHeaderAdded(webBrowser))
				{
					e.Cancel = true;
					string extraHeaders = HttpRequestHeader.Authorization.ToString() + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268378) + _tokenProvider.GetAccessToken();
					// The flag is set before Navigate so that the Navigating raised by the resent
					// request sees true and lets it through instead of cancelling it again.
					SetHeaderAdded(webBrowser, true);
					webBrowser.Navigate(e.Url, null, null, extraHeaders);
				}
				else
				{
					SetHeaderAdded(webBrowser, false);
				}
			}
		}
	}
}
namespace HDHJIDLFMJLDGNBMOABJLCDDBJJJACPBAOHD
{
	public class BrowserUrlOpener : IUrlLauncher
	{
		public void Open(string url)
		{
			// Double quotes become %22 so the URL can be wrapped in quotes as one command-line
			// argument.
			string quotedUrl = url == null ? null : url.Replace("\"", "%22");
			try
			{
				try
				{
					try
					{
						string browserPath = GetDefaultBrowserPath();
						// With no browser path found, the URL is handed to the shell through
						// Process.Start.
						if (string.IsNullOrWhiteSpace(browserPath))
						{
							Process.Start(url);
						}
						else
						{
							StringBuilder stringBuilder = new StringBuilder();
							// When the browser path contains any of four markers, an extra
							// argument is written before the quoted URL.
							if (browserPath.Contains(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268400)) || browserPath.Contains(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268416)) || browserPath.Contains(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268434)) || browserPath.Contains(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268450)))
							{
								stringBuilder.Append(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268472));
							}
							stringBuilder.Append(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13240) + quotedUrl + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13240));
							Process.Start(browserPath, stringBuilder.ToString());
						}
					}
					catch
					{
						// Any exception in the first attempt, whether from the registry read or
						// from Process.Start, leads to this fixed program with the quoted URL.
						Process.Start(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(106230), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13240) + quotedUrl + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13240));
					}
				}
				catch
				{
					// Runs if the first fallback throws too, using another program and an argument
					// prefix.
					Process.Start(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268502), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268520) + quotedUrl + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13240));
				}
			}
			catch
			{
				// The exception from the last attempt is dropped and replaced with a generic
				// Exception carrying a fixed message.
				throw new Exception(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268550));
			}
		}

		/// <summary>
		/// Reads the user's chosen ProgId from HKCU and then that ProgId's command from HKCR. If
		/// the user key is missing, the default ProgId stays; if the key exists but lacks the
		/// value, progId is null and only the suffix is looked up.
		/// </summary>
		private string GetDefaultBrowserPath()
		{
			string progId = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(62080);
			string userChoiceKeyPath = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268626);
			using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(userChoiceKeyPath))
			{
				if (registryKey != null)
				{
					progId = (registryKey.GetValue(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268786)) as string);
				}
			}
			using (RegistryKey registryKey2 = Registry.ClassesRoot.OpenSubKey(progId + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268802)))
			{
				if (registryKey2 != null)
				{
					string command = registryKey2.GetValue(string.Empty) as string;
					if (!string.IsNullOrEmpty(command))
					{
						// Example: a command beginning "C:\Apps\browser.exe" followed by "%1"
						// starts with a quote, so Split('"')[1] gives C:\Apps\browser.exe; the
						// unquoted C:\b.exe %1 is split on spaces, giving C:\b.exe.
						return command.First() == '"' ? command.Split('"')[1] : command.Split(' ')[0];
					}
				}
			}
			// Null tells Open to fall back to starting the URL directly.
			return null;
		}

		public BrowserUrlOpener()
		{
			CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}
	}
}
