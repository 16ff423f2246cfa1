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

	/// <summary>
	/// Reads the application settings from an exe-style config file. Missing keys throw
	/// NullReferenceException, except ExchangeIMAPPort, which falls back to 993.
	/// </summary>
	public static class Settings
	{
		public static void SetLogOperations(bool log)
		{
			LogOperations = log;
		}

		public static string URLEmailGateway()
		{
			string setting = config.AppSettings.Settings["URLEmailGateway"].Value.ToString();
			return setting;
		}

		public static string ExchangeGateway()
		{
			string setting = config.AppSettings.Settings["ExchangeGateway"].Value.ToString();
			return setting;
		}

		public static string ExchangeGatewayPort()
		{
			string setting = config.AppSettings.Settings["ExchangeGatewayPort"].Value.ToString();
			return setting;
		}

		public static string ExchangeGatewayUserName()
		{
			string setting = config.AppSettings.Settings["ExchangeGatewayUserName"].Value.ToString();
			return setting;
		}

		public static string ExchangeGatewayUserPassword()
		{
			string setting = config.AppSettings.Settings["ExchangeGatewayUserPassword"].Value.ToString();
			return setting;
		}

		public static bool LogMailKitOperations()
		{
			string setting = config.AppSettings.Settings["MailKitLogging"].Value.ToString();
			// Only the exact string "1" counts as true. "true" or "yes" read as false.
			return (setting == "1") ? true : false;
		}

		public static bool ConnectMailKitOverSSL()
		{
			string setting = config.AppSettings.Settings["ConnectMailKitOverSSL"].Value.ToString();
			return (setting == "1") ? true : false;
		}

		public static bool ConnectMailKitOverTLS()
		{
			string setting = config.AppSettings.Settings["ConnectMailKitOverTLS"].Value.ToString();
			return (setting == "1") ? true : false;
		}

		public static bool ConnectMailKitAndCheckCapabilities()
		{
			string setting = config.AppSettings.Settings["ConnectMailKitAndCheckCapabilities"].Value.ToString();
			return (setting == "1") ? true : false;
		}

		public static string ExchangeIMAPPort()
		{
			if (config.AppSettings.Settings.AllKeys.Any((string k) => k.Equals("ExchangeIMAPPort")))
			{
				string setting = config.AppSettings.Settings["ExchangeIMAPPort"].Value.ToString();
				return setting;
			}
			return "993";
		}

		private static string CurrentMethod([CallerMemberName] string callingMethodName = "")
		{
			return callingMethodName;
		}

		private static string codeBase = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;

		private static UriBuilder uri = new UriBuilder(codeBase);

		/// <summary>
		/// The local file path of the assembly's code base. It is used only under ASP.NET, where
		/// assemblies may be shadow-copied.
		/// </summary>
		private static string path = Uri.UnescapeDataString(uri.Path).Replace('/', '\\');

		private static System.Configuration.Configuration config = null;

		private static bool LogOperations = false;

		static Settings()
		{
			Settings.codeBase = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
			Settings.uri = new UriBuilder(Settings.codeBase);
			Settings.config = null;
			// Under ASP.NET, the config is opened beside the code-base location. Otherwise it is
			// opened beside the executing assembly's location.
			if (System.Web.HttpRuntime.AppDomainAppId != null)
			{
				Settings.config = System.Configuration.ConfigurationManager.OpenExeConfiguration(Settings.path);
				return;
			}
			Settings.config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Reflection.Assembly.GetExecutingAssembly().Location);
		}
	}
}
