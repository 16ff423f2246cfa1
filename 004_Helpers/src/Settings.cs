/*
 * Reads mail settings from an application configuration file that the static constructor opens
 * once, and exposes them as static getters. Each getter reads one appSettings key on every call.
 * String getters return the raw value, and flag getters are true only for the exact text "1".
 */
namespace Helpers
{
	using System;
	using System.Linq;
	using MailKit;
	using MailKit.Security;
	using MimeKit;
	using System.IO;
	using System.Security.Cryptography.X509Certificates;
	using System.Net.Security;
	using System.Net.Http;
	using System.Runtime.CompilerServices;
	using MimeKit.Encodings;
	using MailKit.Net.Imap;
	using MailKit.Net.Smtp;
	using MailKit.Search;
	using Newtonsoft.Json;
	using Helpers.ExchangeAPI;
	using Helpers.ExchangeAPI.Outlook;

	public static class Settings
	{
		public static void SetLogOperations(bool log)
		{
			LogOperations = log;
		}

		public static string URLEmailGateway()
		{
			// A missing key makes the indexer return null, so .Value throws
			// NullReferenceException; this holds for every getter except ExchangeIMAPPort.
			return config.AppSettings.Settings["URLEmailGateway"].Value;
		}

		public static string ExchangeGateway()
		{
			return config.AppSettings.Settings["ExchangeGateway"].Value;
		}

		public static string ExchangeGatewayPort()
		{
			return config.AppSettings.Settings["ExchangeGatewayPort"].Value;
		}

		public static string ExchangeGatewayUserName()
		{
			return config.AppSettings.Settings["ExchangeGatewayUserName"].Value;
		}

		public static string ExchangeGatewayUserPassword()
		{
			return config.AppSettings.Settings["ExchangeGatewayUserPassword"].Value;
		}

		public static bool LogMailKitOperations()
		{
			string setting = config.AppSettings.Settings["MailKitLogging"].Value;
			return setting == "1";
		}

		public static bool ConnectMailKitOverSSL()
		{
			string setting = config.AppSettings.Settings["ConnectMailKitOverSSL"].Value;
			return setting == "1";
		}

		public static bool ConnectMailKitOverTLS()
		{
			string setting = config.AppSettings.Settings["ConnectMailKitOverTLS"].Value;
			return setting == "1";
		}

		public static bool ConnectMailKitAndCheckCapabilities()
		{
			string setting = config.AppSettings.Settings["ConnectMailKitAndCheckCapabilities"].Value;
			return setting == "1";
		}

		public static string ExchangeIMAPPort()
		{
			// Checks the key list first, so a missing key falls back to "993" instead of throwing.
			if (config.AppSettings.Settings.AllKeys.Any((string k) => k.Equals("ExchangeIMAPPort")))
			{
				return config.AppSettings.Settings["ExchangeIMAPPort"].Value;
			}
			return "993";
		}

		/// <summary>
		/// Returns the calling member's name, which the compiler fills in through CallerMemberName.
		/// </summary>
		private static string CurrentMethod([CallerMemberName] string callingMethodName = "")
		{
			return callingMethodName;
		}

		private static string codeBase = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;

		private static UriBuilder uri = new UriBuilder(codeBase);

		/// <summary>
		/// Built from the assembly's code base URI, with escapes such as %20 decoded and forward
		/// slashes turned into backslashes. Field initializers run before the static constructor
		/// body, so this value is ready when the constructor uses it.
		/// </summary>
		private static string path = Uri.UnescapeDataString(uri.Path).Replace('/', '\\');

		private static System.Configuration.Configuration config = null;

		private static bool LogOperations = false;

		static Settings()
		{
			Settings.codeBase = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
			Settings.uri = new UriBuilder(Settings.codeBase);
			Settings.config = null;
			// AppDomainAppId is non-null only under ASP.NET hosting. There the file is located
			// from the code base path; otherwise it is located from the loaded assembly's
			// Location. OpenExeConfiguration reads the file named after the given path with
			// ".config" appended.
			if (System.Web.HttpRuntime.AppDomainAppId != null)
			{
				Settings.config = System.Configuration.ConfigurationManager.OpenExeConfiguration(Settings.path);
				return;
			}
			Settings.config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Reflection.Assembly.GetExecutingAssembly().Location);
		}
	}
}
