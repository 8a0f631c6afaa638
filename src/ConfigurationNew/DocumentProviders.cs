/*
 * Holds the document providers part of the configuration. ServerApplication.Configure builds one
 * DocumentProviderElement for each provider element and adds it to a DocumentProviderList. It then
 * wraps that list in a section and the section in a configuration, which it keeps as
 * ServerApplication.DocumentProviders.
 */
using System.Collections.Generic;

namespace Welririx.Core.ConfigurationNew.Derived.DocumentProviders
{
	/// <summary>One document provider of the configuration file.</summary>
	public class DocumentProviderElement
	{
		public string Name { get; set; }
		public string Type { get; set; }
		/// <summary>
		/// Configure joins this path to the configuration file's folder, and leaves it null when
		/// the attribute is missing.
		/// </summary>
		public string AssemblyLocation { get; set; }
		public string ProviderFullClassName { get; set; }
		/// <summary>
		/// Configure sets this and the next key to 0 when their attributes are absent.
		/// </summary>
		public int AddFormulaKey { get; set; }
		public int AddContainerSearchFormulaKey { get; set; }
	}

	/// <summary>The document providers part of the configuration, as read at start.</summary>
	public class DocumentProviderConfiguration
	{
		public DocumentProviderConfiguration(DocumentProvidersSection config)
		{
			Config = config;
		}

		public DocumentProvidersSection Config { get; private set; }
	}

	public class DocumentProvidersSection
	{
		public DocumentProvidersSection(DocumentProviderList list)
		{
			List = list;
		}

		public DocumentProviderList List { get; private set; }
	}

	public class DocumentProviderList
	{
		public List<DocumentProviderElement> DocumentProviders { get; } = new List<DocumentProviderElement>();
	}
}
