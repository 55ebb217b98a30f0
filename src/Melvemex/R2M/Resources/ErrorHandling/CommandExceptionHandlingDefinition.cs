/*
 * Registers an ordered table that maps exception types to handling steps with
 * ExceptionHandling.SetCommandExceptionHandling, under a definition name read with
 * Localization.Get(2972). Most entries first run LogToProtocolLoggerFactoryInstance and then
 * SetExceptionAsHandled with a private static handler of this class. The
 * FirewallManagerNotActiveException and MelvemexUtilsApiInternalServerException entries leave out
 * that first step. Each handler resolves its services from VendorResources.Instance under the key
 * "Vocab2024" on every call and shows a message box through IDialogService, mostly with text from
 * ILocalizationTable in the culture provider's language. The closing Exception entry passes the
 * exception to an ErrataGardenClientHandler, built with app name, version, command namespace,
 * window handle and two callbacks from this class.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Security.Claims;
using Melvemex.Apps.HttpCommunication.Api.Exceptions;
using Melvemex.Apps.HttpCommunication.Extensions;
using Melvemex.Apps.HttpCommunication.WebProxy;
using Melvemex.ErrataGarden;
using Melvemex.ErrataGarden.ExceptionHandler;
using Melvemex.ErrorHandler.Utils;
using Melvemex.Infrastructure;
using Melvemex.R2M.Dependencies.Contracts.Factories;
using Melvemex.R2M.Dependencies.Contracts.Providers;
using Melvemex.R2M.Dependencies.Contracts.Services;

namespace Melvemex.R2M.Resources.ErrorHandling
{
  /// <summary>
  /// Holds no instance state; apart from the constructor every member is static, so the
  /// registration can be called without creating an instance.
  /// </summary>
  public class CommandExceptionHandlingDefinition
  {
    public CommandExceptionHandlingDefinition()
    {
      // Runs on each construction; the static SetCommandExceptionHandlingDefinition does not pass
      // through here, so calling it alone does not trigger this initialization.
      RuntimeInitializer.Initialize();
    }

    /// <summary>
    /// Sets the exception handling defined in this class in DI framework.
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the main window handle is zero</exception>
    public static void SetCommandExceptionHandlingDefinition(
      string forCommandNamespace, 
      nint revitMainWindowHandle)
    {
      // The check runs before anything is built, so a zero handle leaves whatever handling was
      // registered before unchanged; the nint parameter compares directly with IntPtr.Zero.
      if (revitMainWindowHandle == IntPtr.Zero)
        throw new ArgumentOutOfRangeException(Localization.Get(6958));

      // Order is important! Specific exceptions must be in front of general ones (like Exception). 
      ExceptionHandling.SetCommandExceptionHandling(
        new ExceptionHandlingDefinition(
          Localization.Get(2972),
          new List<ExceptionHandlingDefinitionEntry>
          {
            new(
              exceptionType: typeof(ProxyException),
              action: PostHandlingAction.None,
              logChainList: new List<LogChain>
              {
                new LogToProtocolLoggerFactoryInstance(),
                new SetExceptionAsHandled(logAction: ProxyExceptionLoggerHandled)
              }
            ),

            new(
              exceptionType: typeof(DRAVEVIOSwissRackConfigurationInternalException),
              action: PostHandlingAction.None,
              logChainList: new List<LogChain>
              {
                new LogToProtocolLoggerFactoryInstance(),
                new SetExceptionAsHandled(logAction: InternalExceptionInformationLoggerHandled)
              }
            ),

            new(
              exceptionType: typeof(MelvemexUtilsApiInternalServerException),
              action: PostHandlingAction.None,
              logChainList: new List<LogChain>
              {
                new SetExceptionAsHandled(logAction: MelvemexApiInternalServerExceptionLoggerHandled)
              }
            ),

            new(
              exceptionType: typeof(MelvemexUtilsApiBaseException),
              action: PostHandlingAction.None,
              logChainList: new List<LogChain>
              {
                new LogToProtocolLoggerFactoryInstance(),
                new SetExceptionAsHandled(logAction: MelvemexApiExceptionLoggerHandled),
              }
            ),

            new(
              exceptionType: typeof(MelvemexApiUnauthorizedException),
              action: PostHandlingAction.None,
              logChainList: new List<LogChain>
              {
                new LogToProtocolLoggerFactoryInstance(),
                new SetExceptionAsHandled(logAction: MelvemexApiUnauthorizedExceptionLoggerHandled)
              }
            ),

            new(
              typeof(FirewallManagerNotActiveException),
              PostHandlingAction.None,
              new SetExceptionAsHandled(logAction: FirewallManagerNotActivelyUserExceptionLoggerHandled)
            ),

            new(
              exceptionType: typeof(HttpRequestException),
              action: PostHandlingAction.None,
              logChainList: new List<LogChain>
              {
                new LogToProtocolLoggerFactoryInstance(),
                new SetExceptionAsHandled(logAction: MelvemexApiExceptionLoggerHandled)
              }
            ),

            new(
              exceptionType: typeof(Autodesk.Revit.Exceptions.ApplicationException),
              action: PostHandlingAction.None,
              logChainList: new List<LogChain>
              {
                new LogToProtocolLoggerFactoryInstance(),
                new SetExceptionAsHandled(logAction: GenericUserExceptionInformationLoggerHandled)
              }
            ),

            new(
              exceptionType: typeof(UserException),
              action: PostHandlingAction.None,
              logChainList: new List<LogChain>
              {
                new LogToProtocolLoggerFactoryInstance(),
                new SetExceptionAsHandled(logAction: UserExceptionInformationLoggerHandled)
              }
            ),

            new(
              exceptionType: typeof(AccessForbiddenException),
              action: PostHandlingAction.None,
              logChainList: new List<LogChain>
              {
                new LogToProtocolLoggerFactoryInstance(),
                new SetExceptionAsHandled(logAction: AccessForbiddenExceptionLoggerHandled)
              }
            ),

            new(
              exceptionType: typeof(UserInformationException),
              action: PostHandlingAction.None,
              logChainList: new List<LogChain>
              {
                new LogToProtocolLoggerFactoryInstance(),
                new SetExceptionAsHandled(logAction: UserExceptionInformationLoggerHandled)
              }
            ),

            new(
              exceptionType: typeof(UserWarningException),
              action: PostHandlingAction.None,
              logChainList: new List<LogChain>
              {
                new LogToProtocolLoggerFactoryInstance(),
                new SetExceptionAsHandled(logAction: UserExceptionInformationLoggerHandled)
              }
            ),

            new(
              exceptionType: typeof(DRAVEVIOSwissRackConfigurationCommonUserException),
              action: PostHandlingAction.None,
              logChainList: new List<LogChain>
              {
                new LogToProtocolLoggerFactoryInstance(),
                new SetExceptionAsHandled(logAction: DRAVEVIOSwissRackConfigurationCommonUserExceptionLoggerHandled)
              }
            ),

            new(
              exceptionType: typeof(MelvemexApiVersionNotSupportedException),
              action: PostHandlingAction.None,
              logChainList: new List<LogChain>
              {
                new LogToProtocolLoggerFactoryInstance(),
                new SetExceptionAsHandled(logAction: ApplicationExceptionLoggerHandled)
              }
            ),

            new(
              exceptionType: typeof(Exception),
              action: PostHandlingAction.None,
              logChainList: new List<LogChain>
              {
                new LogToProtocolLoggerFactoryInstance(),
                new ErrataGardenClientHandler(
                  VendorResources.Instance.Resolve<IApp>("Vocab2024").AppGenericName,
                  VendorResources.Instance.Resolve<ICultureProvider>("Vocab2024").Version,
                  forCommandNamespace,
                  revitMainWindowHandle,
                  GetUserInformationForErrataGarden,
                  VendorResources.Instance.Resolve<IApp>("Vocab2024").ErrataGardenAppName,
                  GetErrataGardenAdditionalInformation,
                  new ErrataGardenApiClient(new ErrataGardenHttpClient(new ProxyHttpClientHandler())),
                  AppAssets.ApplicationIcon)
              }
            )
          }
        )
      );
    }

    /// <summary>
    /// Handles ProxyException by showing its raw message and, only for proxy authentication
    /// failures, then asking the application service to enter proxy configuration.
    /// </summary>
    private static void ProxyExceptionLoggerHandled(Exception exception)
    {
      // The message box is shown before the proxy configuration call, so the user sees the error
      // text first.
      UserExceptionInformationLoggerHandled(exception: exception);

      // For any other exception type the as-cast yields null, the null-conditional gives null, and
      // the comparison is false, so nothing more happens.
      if ((exception as ProxyException)?.ErrorType == WebProxyErrorType.ProxyAuthentication)
      {
        VendorResources.Instance.Resolve<IApplicationService>("Vocab2024").EnterProxyConfiguration(false);
      }
    }

    /// <summary>
    /// Registered for MelvemexApiVersionNotSupportedException; refreshes the application, then lets
    /// the auto-update service decide whether any error message is still needed.
    /// </summary>
    private static void ApplicationExceptionLoggerHandled(Exception exception)
    {
      try
      {
        // Refresh runs before the update check, so the update service is queried after the
        // refresh.
        VendorResources.Instance.Resolve<IApplicationService>("Vocab2024").Refresh();
        // The returned status picks the outcome: an update dialog that was handled, or a mandatory
        // one, suppresses the error message.
        switch (VendorResources.Instance.Resolve<IAutoUpdateService>("Vocab2024").DisplayAppUpdateIfNewVersion())
        {
          // Handled and Mandatory both end here without showing the exception to the user.
          case AutoUpdate.UpdateStatus.Handled:
            break;

          case AutoUpdate.UpdateStatus.Mandatory:
            break;

          // Any other status, for example when no newer version is reported, falls back to showing
          // the exception message with the generic localized title.
          default:
            GenericUserExceptionInformationLoggerHandled(exception: exception);
            break;
        }
      }
      catch (Exception e)
      {
        // A failure inside refresh or the update check is passed back to ExceptionHandling under
        // the same definition name used at registration, instead of escaping this handler.
        ExceptionHandling.HandleException(Localization.Get(2972), e);
      }
    }

    /// <summary>
    /// Shared by the MelvemexUtilsApiBaseException and HttpRequestException entries; both branches
    /// use the same title key and differ only in the message key.
    /// </summary>
    private static void MelvemexApiExceptionLoggerHandled(Exception e)
    {
      // Table and culture provider are resolved per call; every lookup below passes
      // cultureProvider.Language so the text follows the current language.
      ILocalizationTable table = VendorResources.Instance.Resolve<ILocalizationTable>("Vocab2024");
      ICultureProvider cultureProvider = VendorResources.Instance.Resolve<ICultureProvider>("Vocab2024");
      MelvemexUtilsApiBaseException exception = e as MelvemexUtilsApiBaseException;
      MelvemexUtilsApiBaseException currentException = exception;

      // Only MelvemexUtilsApiBaseException carries an HTTP status, so an HttpRequestException
      // routed here fails the cast and always gets the general message. A 410 Gone status selects
      // its own message text.
      if (currentException != null && currentException.HttpStatusCode == HttpStatusCode.Gone)
      {
        // Gone case: a dedicated message key with the shared title, OK button and no icon.
        VendorResources.Instance.Resolve<IDialogService>("Vocab2024").ShowMessageBox(
          table.Get(1397883135, cultureProvider.Language), 
          table.Get(1095761921, cultureProvider.Language), 
          System.Windows.MessageBoxButton.OK,
          System.Windows.MessageBoxImage.None);
      }
      else
      {
        // Every other case, including a null cast result or any non-410 status such as 500, shows
        // the general message key.
        VendorResources.Instance.Resolve<IDialogService>("Vocab2024").ShowMessageBox(
          table.Get(1095761922, cultureProvider.Language),
          table.Get(1095761921, cultureProvider.Language),
          System.Windows.MessageBoxButton.OK,
          System.Windows.MessageBoxImage.None);
      }
    }

    /// <summary>
    /// Shows fixed localized message and title for the unauthorized entry; nothing from the
    /// exception itself is used.
    /// </summary>
    private static void MelvemexApiUnauthorizedExceptionLoggerHandled(Exception e)
    {
      ILocalizationTable table = VendorResources.Instance.Resolve<ILocalizationTable>("Vocab2024");
      ICultureProvider cultureProvider = VendorResources.Instance.Resolve<ICultureProvider>("Vocab2024");
      VendorResources.Instance.Resolve<IDialogService>("Vocab2024").ShowMessageBox(
        table.Get(1397883128, cultureProvider.Language), 
        table.Get(1095761929, cultureProvider.Language), 
        System.Windows.MessageBoxButton.OK,
        System.Windows.MessageBoxImage.None);
    }

    /// <summary>
    /// Shows the exception's own Message as text with the application's generic name as title; used
    /// by several entries directly and as the fallback of the proxy and common-user handlers.
    /// </summary>
    private static void UserExceptionInformationLoggerHandled(Exception exception)
    {
      VendorResources.Instance.Resolve<IDialogService>("Vocab2024").ShowMessageBox(
        exception.Message, 
        VendorResources.Instance.Resolve<IApp>("Vocab2024").AppGenericName, 
        System.Windows.MessageBoxButton.OK,
        System.Windows.MessageBoxImage.None);
    }

    /// <summary>
    /// The message key receives exception.Message as a formatting argument, so the raw text is
    /// embedded inside localized wording rather than shown alone.
    /// </summary>
    private static void InternalExceptionInformationLoggerHandled(Exception exception)
    {
      var translationTable = VendorResources.Instance.Resolve<ILocalizationTable>("Vocab2024");
      var cultureProvider = VendorResources.Instance.Resolve<ICultureProvider>("Vocab2024");
      VendorResources.Instance.Resolve<IDialogService>("Vocab2024").ShowMessageBox(
        translationTable.Get(1095761923, cultureProvider.Language, exception.Message), 
        translationTable.Get(1095761927, cultureProvider.Language), 
        System.Windows.MessageBoxButton.OK,
        System.Windows.MessageBoxImage.None);
    }

    /// <summary>
    /// Unlike UserExceptionInformationLoggerHandled, the title is the localized key 1095761927
    /// instead of the application name; used by the Revit ApplicationException entry and by the
    /// update-status fallback.
    /// </summary>
    private static void GenericUserExceptionInformationLoggerHandled(Exception exception)
    {
      var translationTable = VendorResources.Instance.Resolve<ILocalizationTable>("Vocab2024");
      var cultureProvider = VendorResources.Instance.Resolve<ICultureProvider>("Vocab2024");
      VendorResources.Instance.Resolve<IDialogService>("Vocab2024").ShowMessageBox(
        exception.Message, 
        translationTable.Get(1095761927, cultureProvider.Language), 
        System.Windows.MessageBoxButton.OK,
        System.Windows.MessageBoxImage.None);
    }

    /// <summary>
    /// Shows a fixed localized message for FirewallManagerNotActiveException; its entry uses the
    /// positional constructor with a single SetExceptionAsHandled and no protocol logging step.
    /// </summary>
    private static void FirewallManagerNotActivelyUserExceptionLoggerHandled(Exception exception)
    {
      var translationTable = VendorResources.Instance.Resolve<ILocalizationTable>("Vocab2024");
      var cultureProvider = VendorResources.Instance.Resolve<ICultureProvider>("Vocab2024");
      VendorResources.Instance.Resolve<IDialogService>("Vocab2024").ShowMessageBox(
        translationTable.Get(1397883129, cultureProvider.Language),
        translationTable.Get(1095761927, cultureProvider.Language),
        System.Windows.MessageBoxButton.OK,
        System.Windows.MessageBoxImage.None);
    }

    /// <summary>
    /// Reached only through its entry, which has no protocol logging step; the message key gets the
    /// application's generic name as its argument.
    /// </summary>
    private static void MelvemexApiInternalServerExceptionLoggerHandled(Exception exception)
    {
      var translationTable = VendorResources.Instance.Resolve<ILocalizationTable>("Vocab2024");
      var cultureProvider = VendorResources.Instance.Resolve<ICultureProvider>("Vocab2024");
      VendorResources.Instance.Resolve<IDialogService>("Vocab2024").ShowMessageBox(
        translationTable.Get(1095761930, cultureProvider.Language, VendorResources.Instance.Resolve<IApp>("Vocab2024").AppGenericName), 
        translationTable.Get(1095761927, cultureProvider.Language), 
        System.Windows.MessageBoxButton.OK,
        System.Windows.MessageBoxImage.None);
    }

    /// <summary>
    /// Both message and title come from their own keys, so this dialog does not share the title
    /// used by the generic, internal and firewall handlers.
    /// </summary>
    private static void AccessForbiddenExceptionLoggerHandled(Exception exception)
    {
      var translationTable = VendorResources.Instance.Resolve<ILocalizationTable>("Vocab2024");
      var cultureProvider = VendorResources.Instance.Resolve<ICultureProvider>("Vocab2024");
      VendorResources.Instance.Resolve<IDialogService>("Vocab2024").ShowMessageBox(
        translationTable.Get(1095761925, cultureProvider.Language), 
        translationTable.Get(1095761924, cultureProvider.Language), 
        System.Windows.MessageBoxButton.OK,
        System.Windows.MessageBoxImage.None);
    }
    
    /// <summary>
    /// Builds the message from the exception's own MessageCode, so each thrown instance chooses
    /// which localized text appears.
    /// </summary>
    private static void DRAVEVIOSwissRackConfigurationCommonUserExceptionLoggerHandled(Exception exception)
    {
      var translationTable = VendorResources.Instance.Resolve<ILocalizationTable>("Vocab2024");
      var cultureProvider = VendorResources.Instance.Resolve<ICultureProvider>("Vocab2024");
      var pvsUserException = exception as DRAVEVIOSwissRackConfigurationCommonUserException;
      // This handler is registered only for DRAVEVIOSwissRackConfigurationCommonUserException, so
      // the fallback covers a direct call with another type and shows the raw message.
      if(pvsUserException == null)
      {
        UserExceptionInformationLoggerHandled(exception: exception);

        return;

      }

      // Parameters chooses the lookup overload: null calls Get(code, language), otherwise
      // Get(code, language, Parameters) fills the placeholders; the title is the application's
      // generic name.
      VendorResources.Instance.Resolve<IDialogService>("Vocab2024").ShowMessageBox(
        pvsUserException.Parameters == null 
          ? translationTable.Get(pvsUserException.MessageCode, cultureProvider.Language) 
          : translationTable.Get(pvsUserException.MessageCode, cultureProvider.Language, pvsUserException.Parameters), 
        VendorResources.Instance.Resolve<IApp>("Vocab2024").AppGenericName, 
        System.Windows.MessageBoxButton.OK,
        System.Windows.MessageBoxImage.None);
    }

    /// <summary>
    /// Passed to ErrataGardenClientHandler as the user information callback; it returns an empty
    /// string on every call.
    /// </summary>
    private static string GetUserInformationForErrataGarden() => string.Empty;

    /// <summary>
    /// Passed to ErrataGardenClientHandler as the additional information callback; it supplies the
    /// user's "upn" claim value.
    /// </summary>
    private static string GetErrataGardenAdditionalInformation()
    {
      string result;

      // The claims are read on each call, so the value reflects the authentication state at the
      // time an exception is reported.
      IReadOnlyList<Claim> userInfoClaims = VendorResources.Instance.Resolve<IAuthenticationService>("Vocab2024")
        .GetClaims("upn");
      // The property pattern fails for a null list as well as an empty one; with two claims, for
      // example, only the first one's Value is used.
      if(userInfoClaims is { Count: > 0 })
      {
        result = userInfoClaims[0].Value;
      }
      else
      {
        // Both the null and the empty case end here and give an empty string rather than null.
        result = string.Empty;
      }

      return result;
    }
  }
}
