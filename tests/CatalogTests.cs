/*
 * These tests run AttachmentsCatalog through the same cycle as attachments. They cover a round
 * trip that includes PhysicalPath and IsEnsureUniqueFileName, listing the stored catalogs, and
 * rejecting an add with a missing ID, a missing provider or an ID already taken. They also check
 * the error a mistyped SetDataValue returns. Each test begins with TestHost.Start, so the store
 * holds only the catalogs that test adds.
 */
using Welririx.Core;
using Welririx.Core.Attachments;
using Xunit;

namespace Welririx.Core.Attachments.Tests
{
	public class CatalogTests
	{
		[Fact]
		public void CatalogIsAddedReadChangedAndDeleted()
		{
			TestHost.Start();
			AttachmentsCatalog catalog = TestHost.NewCatalog("PERMITS");
			catalog.PhysicalPath = "/srv/permits";
			catalog.IsEnsureUniqueFileName = true;
			Assert.True(catalog.Add().IsSuccess);
			// The key must be greater than 1: 0 would mean not stored, and 1 is the null record
			// that the listing test expects to be left out.
			Assert.True(catalog.AttachmentsCatalogKey > 1);

			AttachmentsCatalog read = TestHost.New<AttachmentsCatalog>();
			read.AttachmentsCatalogKey = catalog.AttachmentsCatalogKey;
			Assert.Equal("PERMITS", read.CatalogID);
			Assert.Equal("PERMITS documents", read.Description);
			Assert.Equal("Fileserver Provider", read.Provider);
			Assert.Equal("/srv/permits", read.PhysicalPath);
			Assert.True(read.IsEnsureUniqueFileName);

			read.Description = "Building permits";
			Assert.True(read.Update().IsSuccess);
			AttachmentsCatalog again = TestHost.New<AttachmentsCatalog>();
			again.AttachmentsCatalogKey = catalog.AttachmentsCatalogKey;
			Assert.Equal("Building permits", again.Description);

			Assert.True(again.Delete().IsSuccess);
			Assert.True(again.LoadByKey().IsNoDataFound);
		}

		[Fact]
		public void CollectionListsTheStoredCatalogsWithoutTheNullRecord()
		{
			TestHost.Start();
			TestHost.StoredCatalog("PERMITS");
			TestHost.StoredCatalog("LICENSES");

			AttachmentsCatalogCollection catalogs = TestHost.New<AttachmentsCatalogCollection>();
			Assert.True(catalogs.Load().IsSuccess);
			string ids = "";
			foreach (AttachmentsCatalog catalog in catalogs)
			{
				ids += catalog.CatalogID + ";";
			}
			// Only the two added catalogs appear, in insertion order, so the collection leaves out
			// the null record.
			Assert.Equal("PERMITS;LICENSES;", ids);
		}

		[Fact]
		public void AddWithoutRequiredValuesOrWithATakenCatalogIDStoresNothing()
		{
			TestHost.Start();
			// With a null ID, NewCatalog still sets the description to " documents". Only the
			// missing ID makes the add fail.
			AttachmentsCatalog noID = TestHost.NewCatalog(null);
			Result result = noID.Add();
			Assert.False(result.IsSuccess);
			Assert.Equal(AttachmentsCatalogErrors.NOCatalogID, result.Code);

			AttachmentsCatalog noProvider = TestHost.NewCatalog("PERMITS", null);
			result = noProvider.Add();
			Assert.Equal(AttachmentsCatalogErrors.NOProvider, result.Code);
			// A failed add leaves the key at 0.
			Assert.Equal(0, noProvider.AttachmentsCatalogKey);

			TestHost.StoredCatalog("PERMITS");
			// A second PERMITS is rejected because the catalog ID is already taken.
			Assert.False(TestHost.NewCatalog("PERMITS").Add().IsSuccess);

			// The count of 1 shows that none of the three failed adds left a row.
			Assert.Equal(1, TestHost.Count(TestHost.New<AttachmentsCatalogCollection>()));
		}

		[Fact]
		public void DataValuesAreSetAndReadByColumnName()
		{
			TestHost.Start();
			AttachmentsCatalog catalog = TestHost.NewCatalog("PERMITS");
			// Setting the int 5 into the string column CATID fails with 28011. The description
			// names the column, the expected type System.String and the quoted value, and the
			// stored ID stays PERMITS.
			Result result = catalog.SetDataValue("CATID", 5);
			Assert.Equal(28011, result.Code);
			Assert.Contains("CATID", result.Description);
			Assert.Contains("System.String", result.Description);
			Assert.Contains("'5'", result.Description);
			Assert.Equal("PERMITS", catalog.GetDataValue("CATID"));
		}
	}
}
