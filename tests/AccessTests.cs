/*
 * Checks that adding, renaming and deleting an attachments catalog keeps its access group and
 * access items under "Resource/Attachments Catalog/<catalog ID>" in step. It also checks that a
 * failed delete leaves everything stored. Each test starts the test host first.
 */
using Welririx.Core;
using Welririx.Core.AccessControl;
using Welririx.Core.Attachments;
using Welririx.Stubs;
using Xunit;

namespace Welririx.Core.Attachments.Tests
{
	public class AccessTests
	{
		private const string Catalogs = "Resource/Attachments Catalog/";

		/// <summary>
		/// GetAccessId reports through a ref result, so this starts it at Success and hands it
		/// back. That lets tests read its code after a miss, when 0 is returned.
		/// </summary>
		private static int AccessId(string path, out Result result)
		{
			result = Result.Success;
			return TestHost.Admin.GetAccessId(path, ref result);
		}

		[Fact]
		public void AddingACatalogGivesItAGroupWithTheSourceGroupsRights()
		{
			TestHost.Start();
			AttachmentsCatalog catalog = TestHost.NewCatalog("PERMITS");
			Assert.True(catalog.Add(catalog, null, null).IsSuccess);
			Assert.True(catalog.AttachmentsCatalogKey > 1);

			Result result = Result.Success;
			Assert.True(TestHost.Admin.GetGroupId(Catalogs + "PERMITS", ref result) > 0);
			Assert.True(AccessId(Catalogs + "PERMITS/PERMITS", out result) > 0);
			// The admin gets View Attachment on the new catalog. The user "clerk", whose rights
			// are read from the same access tables by name, does not.
			Assert.True(TestHost.Admin.HaveAccRight(Catalogs + "PERMITS/View Attachment", Catalogs + "PERMITS/View Attachment"));
			Assert.False(new StandInUser("clerk").HaveAccRight(Catalogs + "PERMITS/View Attachment", Catalogs + "PERMITS/View Attachment"));
		}

		[Fact]
		public void UpdatingTheCatalogIDRenamesItsGroupOrCreatesAMissingOne()
		{
			TestHost.Start();
			AttachmentsCatalog catalog = TestHost.NewCatalog("PERMITS");
			catalog.Add(catalog, null, null);
			catalog.CatalogID = "LICENSES";
			Assert.True(catalog.Update(catalog, null, null).IsSuccess);

			AttachmentsCatalog read = TestHost.New<AttachmentsCatalog>();
			read.AttachmentsCatalogKey = catalog.AttachmentsCatalogKey;
			Assert.Equal("LICENSES", read.CatalogID);
			Result result;
			Assert.True(AccessId(Catalogs + "LICENSES/LICENSES", out result) > 0);
			Assert.True(TestHost.Admin.GetGroupId(Catalogs + "LICENSES", ref result) > 0);
			// After the rename the old access item is gone: the lookup gives 0 and the result code
			// 2934001.
			Assert.Equal(0, AccessId(Catalogs + "PERMITS/PERMITS", out result));
			Assert.Equal(2934001, result.Code);

			// A catalog stored without an access item gets one on its next Update.
			AttachmentsCatalog plain = TestHost.StoredCatalog("PLAIN");
			Assert.Equal(0, AccessId(Catalogs + "PLAIN/PLAIN", out result));
			Assert.True(plain.Update(plain, null, null).IsSuccess);
			Assert.True(AccessId(Catalogs + "PLAIN/PLAIN", out result) > 0);
		}

		[Fact]
		public void DeletingACatalogRemovesItsAttachmentsAndItsGroup()
		{
			TestHost.Start();
			AttachmentsCatalog catalog = TestHost.NewCatalog("PERMITS");
			catalog.Add(catalog, null, null);
			TestHost.StoredAttachment(catalog, "A-1");
			TestHost.StoredAttachment(catalog, "A-2");
			Assert.True(catalog.Delete(catalog).IsSuccess);

			// After Delete, the catalog row, every attachment, the catalog's group and the admin's
			// right are all gone.
			Assert.True(catalog.LoadByKey().IsNoDataFound);
			Assert.Empty(TestHost.New<AttachmentCollection>());
			Result result = Result.Success;
			Assert.Equal(0, TestHost.Admin.GetGroupId(Catalogs + "PERMITS", ref result));
			Assert.False(TestHost.Admin.HaveAccRight(Catalogs + "PERMITS/View Attachment", Catalogs + "PERMITS/View Attachment"));

			AttachmentsCatalog plain = TestHost.StoredCatalog("PLAIN");
			Assert.True(plain.Delete(plain).IsSuccess);
			Assert.True(plain.LoadByKey().IsNoDataFound);
		}

		[Fact]
		public void AMissingParentGroupStoresTheCatalogWithoutAGroup()
		{
			TestHost.Start();
			// With group 1453 deleted, Add still succeeds but its result also holds a NoDataFound
			// warning, which IsSuccess lets through, and no group is made.
			TestHost.New<AccessGroup>().DeleteAccessGrp(1453);
			AttachmentsCatalog catalog = TestHost.NewCatalog("PERMITS");
			Result result = catalog.Add(catalog, null, null);
			Assert.True(result.IsSuccess);
			Assert.True(result.IsNoDataFound);
			Assert.True(catalog.CheckInDatabase().IsSuccess);
			Assert.Equal(0, TestHost.Admin.GetGroupId(Catalogs + "PERMITS", ref result));
		}

		[Fact]
		public void AFailingAttachmentDeleteKeepsTheWholeCatalog()
		{
			TestHost.Start();
			// Deleting this catalog, made with "EDMS", fails. Afterwards the catalog, its
			// attachment and its group must all still be stored.
			AttachmentsCatalog catalog = TestHost.NewCatalog("SCANS", "EDMS");
			catalog.Add(catalog, null, null);
			Attachment attachment = TestHost.StoredAttachment(catalog, "A-1");
			Assert.False(catalog.Delete(catalog).IsSuccess);

			Assert.True(catalog.CheckInDatabase().IsSuccess);
			Assert.True(attachment.CheckInDatabase().IsSuccess);
			Result result = Result.Success;
			Assert.True(TestHost.Admin.GetGroupId(Catalogs + "SCANS", ref result) > 0);
		}
	}
}
