using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Xml.Linq;
using Welririx.Core.AccessControl;
using Welririx.Core.Business;
using Welririx.Core.ConfigurationNew.Derived.DocumentProviders;
using Welririx.Core.Data;

namespace Welririx.Core
{
	/// <summary>
	/// The application that hosts the business objects: its configuration file (database file,
	/// document providers, formulas and settings), its local strings, and the creation of
	/// components by moniker. The host names the configuration file once, with <c>Configure</c>.
	/// </summary>
	public static class ServerApplication
	{
		#region Result codes

		private const long RESULT_FORMULANOTFOUND = 2934101;
		private const long RESULT_FORMULAFAILED = 2934102;

		#endregion

		private static readonly Dictionary<int, XElement> s_Formulas = new Dictionary<int, XElement>();
		private static readonly Dictionary<string, string> s_Settings = new Dictionary<string, string>();

		#region Configuration

		/// <summary>
		/// Reads the configuration file. Relative paths in it are taken relative to the file itself.
		/// </summary>
		public static void Configure(string configurationFile)
		{
			ConfigurationFile = Path.GetFullPath(configurationFile);
			string folder = Path.GetDirectoryName(ConfigurationFile);
			XElement root = XDocument.Load(ConfigurationFile).Root;

			Database.Open(Path.Combine(folder, (string)root.Element("database").Attribute("file")));

			DocumentProviderList list = new DocumentProviderList();
			foreach (XElement provider in root.Elements("documentProviders").Elements("provider"))
			{
				DocumentProviderElement element = new DocumentProviderElement();
				element.Name = (string)provider.Attribute("name");
				element.Type = (string)provider.Attribute("type");
				string assemblyLocation = (string)provider.Attribute("assemblyLocation");
				element.AssemblyLocation = assemblyLocation == null ? null : Path.Combine(folder, assemblyLocation);
				element.ProviderFullClassName = (string)provider.Attribute("providerFullClassName");
				element.AddFormulaKey = (int?)provider.Attribute("addFormulaKey") ?? 0;
				element.AddContainerSearchFormulaKey = (int?)provider.Attribute("addContainerSearchFormulaKey") ?? 0;
				list.DocumentProviders.Add(element);
			}
			DocumentProviders = new DocumentProviderConfiguration(new DocumentProvidersSection(list));

			s_Formulas.Clear();
			foreach (XElement formula in root.Elements("formulas").Elements("formula"))
			{
				s_Formulas[(int)formula.Attribute("key")] = formula;
			}
			s_Settings.Clear();
			foreach (XElement setting in root.Elements("settings").Elements("setting"))
			{
				s_Settings[(string)setting.Attribute("name")] = (string)setting.Attribute("value");
			}
		}

		public static string ConfigurationFile { get; private set; }

		public static DocumentProviderConfiguration DocumentProviders { get; private set; }

		public static LocalStrings Strings { get; } = new LocalStrings();

		/// <summary>The value of a setting of the configuration file, or null.</summary>
		public static string GetSetting(string name)
		{
			string value;
			return s_Settings.TryGetValue(name, out value) ? value : null;
		}

		#endregion

		#region Components

		public static object NewComponent(string moniker, IAccessUser user)
		{
			return NewComponent(moniker, null, user);
		}

		/// <summary>Creates the component whose class has the moniker as its full name; null when there is none.</summary>
		public static object NewComponent(string moniker, IComponent parent, IAccessUser user)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(moniker);
				if (type != null && !type.IsAbstract)
				{
					Component component = (Component)Activator.CreateInstance(type);
					component.UserInfo = user;
					component.Parent = parent;
					return component;
				}
			}
			return null;
		}

		#endregion

		#region Formulas

		/// <summary>
		/// Runs the formula configured under that key: the method of a class, called with the given arguments.
		/// A formula that returns a <c>Result</c> gives it back; one that throws gives an error.
		/// </summary>
		public static Result InvokeSpecificEvent(int eventKey, IAccessUser user, ref object returnValue, object[] args)
		{
			XElement formula;
			if (!s_Formulas.TryGetValue(eventKey, out formula))
			{
				return new Result(RESULT_FORMULANOTFOUND, ResultSeverity.Error, "No formula is configured under key " + eventKey + ".");
			}
			try
			{
				Type type = Type.GetType((string)formula.Attribute("type"), true);
				MethodInfo method = type.GetMethod((string)formula.Attribute("method"));
				returnValue = method.Invoke(method.IsStatic ? null : Activator.CreateInstance(type), args);
				return returnValue as Result ?? Result.Success;
			}
			catch (Exception exception)
			{
				return new Result(RESULT_FORMULAFAILED, ResultSeverity.Error, exception.InnerException ?? exception);
			}
		}

		#endregion
	}

	/// <summary>
	/// The library's local strings (Strings.resx), with their arguments formatted in.
	/// </summary>
	public class LocalStrings
	{
		private readonly ResourceManager m_Resources = new ResourceManager("Welririx.Core.Strings", typeof(LocalStrings).Assembly);

		public string LoadLocalString(string id, CultureInfo culture, params object[] args)
		{
			return string.Format(culture ?? CultureInfo.CurrentCulture, m_Resources.GetString(id, culture) ?? id, args);
		}
	}
}
