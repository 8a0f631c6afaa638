/*
 * These tests check how the catalog collection and AttachmentsCatalogFunctions report EDMS
 * providers and catalogs to the user admin. Catalogs stored through StoredWithGroup are the ones
 * the viewable lists and the inquire button count. Catalogs stored with a plain Add show up among
 * EDMS catalogs but not as viewable. TestHost.Start sets the configured providers for each case.
 */
using System.Collections.Specialized;
using Welririx.Core.Attachments;
using Xunit;

namespace Welririx.Core.Attachments.Tests
{
	public class ProviderTests
	{
		private static string Names(StringCollection names)
		{
			string[] items = new string[names.Count];
			names.CopyTo(items, 0);
			return string.Join(";", items);
		}

		private static void StoredWithGroup(string catalogID, string provider)
		{
			AttachmentsCatalog catalog = TestHost.NewCatalog(catalogID, provider);
			// Uses the three-argument Add overload. Catalogs stored this way count as viewable for
			// admin, while those stored with plain Add do not.
			Assert.True(catalog.Add(catalog, null, null).IsSuccess);
		}

		private static string InquireButton(AttachmentsCatalogFunctions functions)
		{
			int providerCount, catalogCount;
			string toolTip;
			bool visible, enabled;
			Assert.True(functions.GetInfoForAttachmentControlInquireButton(TestHost.Admin, out providerCount, out catalogCount, out toolTip, out visible, out enabled).IsSuccess);
			// Joins provider count, catalog count, visible, enabled and tooltip into one string,
			// for example "2 1 True True Search for documents in DocuVault.".
			return providerCount + " " + catalogCount + " " + visible + " " + enabled + " " + toolTip;
		}

		private static string InquireButton()
		{
			// A new AttachmentsCatalogFunctions on each call, so the answer reflects the store at
			// that moment.
			return InquireButton(new AttachmentsCatalogFunctions(TestHost.Admin));
		}

		[Fact]
		public void ProviderAndCatalogListsFollowTheConfigurationAndTheStoredCatalogs()
		{
			TestHost.Start();
			StoredWithGroup("PERMITS", "DocuVault");
			TestHost.StoredCatalog("LICENSES", "Archive");
			TestHost.StoredCatalog("LOCAL");

			AttachmentsCatalogCollection catalogs = TestHost.New<AttachmentsCatalogCollection>();
			// Only EDMS-type providers are listed, in configuration order, and the File-type
			// provider is left out. The catalog names likewise skip LOCAL, whose provider is the
			// file server.
			Assert.Equal("DocuVault;Archive", Names(catalogs.GetEDMSProviderNames()));
			Assert.Equal("PERMITS;LICENSES", Names(catalogs.GetEDMSCatalogNames()));
			// LICENSES was stored with a plain Add, so Archive is not yet viewable.
			Assert.Equal("DocuVault", Names(catalogs.GetUserViewableEDMSProviderNames()));

			StoredWithGroup("SCANS", "Archive");
			Assert.Equal("PERMITS;LICENSES;SCANS", Names(catalogs.GetEDMSCatalogNames()));
			Assert.Equal("DocuVault;Archive", Names(catalogs.GetUserViewableEDMSProviderNames()));
		}

		[Fact]
		public void InquireButtonTellsWhatTheUserCanSearch()
		{
			TestHost.Start(TestHost.Provider("Fileserver Provider", "File"));
			// With only a File-type provider, the button is hidden and disabled.
			Assert.Equal("0 0 False False No EDMS Providers exist in this system.", InquireButton());

			TestHost.Start();
			TestHost.StoredCatalog("LOCAL");
			// The file server catalog LOCAL does not count, so there are 2 providers and 0
			// catalogs, and the button is visible but disabled.
			Assert.Equal("2 0 True False No Catalogs exist that use an EDMS Provider.", InquireButton());
			TestHost.StoredCatalog("HIDDEN", "DocuVault");
			// HIDDEN exists but was stored with a plain Add, which changes the message to one
			// about access.
			Assert.Equal("2 0 True False No access to Catalogs that use an EDMS Provider.", InquireButton());
			StoredWithGroup("PERMITS", "DocuVault");
			Assert.Equal("2 1 True True Search for documents in DocuVault.", InquireButton());

			AttachmentsCatalogFunctions functions = new AttachmentsCatalogFunctions(TestHost.Admin);
			string first = InquireButton(functions);
			StoredWithGroup("LICENSES", "Archive");
			// An existing instance keeps returning what it first reported. Only a new instance
			// sees the second viewable catalog and the multiple-systems tooltip.
			Assert.Equal(first, InquireButton(functions));
			Assert.Equal("2 2 True True Search for documents in multiple EDMS systems.", InquireButton());
		}
	}
}
