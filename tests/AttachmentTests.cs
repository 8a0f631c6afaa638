/*
 * These tests run the Attachment business object against a freshly started host. They cover the
 * add, read, update and delete round trip, the overloads that take path, file and extra arguments,
 * validation failures on add, and the provider check on delete. They also cover listing by catalog
 * or by ID, and the column-level data value and schema helpers. Each test first calls
 * TestHost.Start, so it works on its own new database and configuration. Reads set only the key on
 * a new object and then read properties with no load call, so the assertions rely on the object
 * filling itself from the stored row.
 */
using System.Collections.Generic;
using Welririx.Core;
using Welririx.Core.Attachments;
using Welririx.Core.Data;
using Xunit;

namespace Welririx.Core.Attachments.Tests
{
	public class AttachmentTests
	{
		[Fact]
		public void AttachmentIsAddedReadChangedAndDeleted()
		{
			TestHost.Start();
			AttachmentsCatalog catalog = TestHost.StoredCatalog("PERMITS");
			Attachment attachment = TestHost.StoredAttachment(catalog, "A-1");
			// The key must be greater than 1, not just nonzero. A key of 0 means nothing was
			// stored, as the validation tests check, and key 1 is what the link-collection test
			// treats as the null record.
			Assert.True(attachment.AttachmentKey > 1);

			// A separate object with only the key set shows that the values come from storage, not
			// from the object that was added.
			Attachment read = TestHost.New<Attachment>();
			read.AttachmentKey = attachment.AttachmentKey;
			Assert.Equal("A-1", read.AttachmentID);
			Assert.Equal("A-1.pdf", read.AttachmentName);
			Assert.Equal("The A-1", read.Description);
			Assert.Equal("A-1.png", read.ThumbFile);
			// The Catalog reference comes back as a catalog with its own stored ID and the default
			// provider name that TestHost.NewCatalog gives.
			Assert.Equal(catalog.AttachmentsCatalogKey, read.Catalog.AttachmentsCatalogKey);
			Assert.Equal("PERMITS", read.Catalog.CatalogID);
			Assert.Equal("Fileserver Provider", read.Catalog.Provider);

			read.Description = "Changed";
			Assert.True(read.Update().IsSuccess);
			// A third object is read after Update, so the change is confirmed in storage rather
			// than only on the in-memory object.
			Attachment again = TestHost.New<Attachment>();
			again.AttachmentKey = attachment.AttachmentKey;
			Assert.Equal("Changed", again.Description);

			Assert.True(again.Delete().IsSuccess);
			// After Delete, a load by the same key reports no data rather than an error.
			Assert.True(again.LoadByKey().IsNoDataFound);
		}

		[Fact]
		public void TheOtherFormsAddUpdateAndDelete()
		{
			TestHost.Start();
			AttachmentsCatalog catalog = TestHost.StoredCatalog("PERMITS");
			Attachment first = TestHost.NewAttachment(catalog, "A-1");
			// Each attachment uses a different pair of add and update overloads. An empty
			// dictionary here and null in the other calls are both accepted.
			Assert.True(first.Add("/tmp", "a.pdf", "desc", new Dictionary<string, string>(), null).IsSuccess);
			Attachment second = TestHost.NewAttachment(catalog, "A-2");
			Assert.True(second.AddAttachment(catalog, second, "/tmp", null, null).IsSuccess);
			Attachment third = TestHost.NewAttachment(catalog, "A-3");
			Assert.True(third.AddAttachment("/tmp", "c.pdf", "desc", null, null).IsSuccess);

			// The thumb files are set on the objects before each update call. The listing below
			// expects exactly these values, so every overload must write the object's properties.
			first.ThumbFile = "one.png";
			Assert.True(first.Update("/tmp", "a.pdf", "desc", null, null).IsSuccess);
			second.ThumbFile = "two.png";
			Assert.True(second.UpdateAttachment(catalog, second, "/tmp", null, null).IsSuccess);
			third.ThumbFile = "three.png";
			Assert.True(third.UpdateAttachment("/tmp", "c.pdf", "desc", null, null).IsSuccess);
			AttachmentCollection stored = TestHost.New<AttachmentCollection>();
			// The collection is filtered by the catalog's key value, not by the catalog object.
			stored.Catalog = catalog.AttachmentsCatalogKey;
			string thumbs = "";
			foreach (IAttachment attachment in stored)
			{
				thumbs += attachment.ThumbFile + ";";
			}
			// The expected string also fixes the order: attachments come back in the order they
			// were added.
			Assert.Equal("one.png;two.png;three.png;", thumbs);

			Assert.True(first.Delete(catalog, first).IsSuccess);
			Assert.True(second.DeleteAttachment(catalog, second).IsSuccess);
			Assert.True(third.DeleteAttachment().IsSuccess);
			// An unfiltered collection counts every stored attachment, so 0 shows that all three
			// delete overloads removed their rows.
			Assert.Equal(0, TestHost.Count(TestHost.New<AttachmentCollection>()));
		}

		/// <summary>
		/// Each row blanks one required column through SetDataValue with an empty string. The empty
		/// string is treated as a missing value and yields that column's error code.
		/// </summary>
		[Theory]
		[InlineData("ATTCHMTID", AttachmentErrors.NOAttachmentID)]
		[InlineData("ATTCHMTNAME", AttachmentErrors.NOAttachmentName)]
		[InlineData("ATTCHMTDESC", AttachmentErrors.NODescription)]
		[InlineData("THUMBFILE", AttachmentErrors.NOThumbFile)]
		public void AddWithoutARequiredValueStoresNothing(string column, long code)
		{
			TestHost.Start();
			Attachment attachment = TestHost.NewAttachment(TestHost.StoredCatalog("PERMITS"), "A-1");
			attachment.SetDataValue(column, "");
			Result result = attachment.Add();
			Assert.False(result.IsSuccess);
			Assert.Equal(code, result.Code);
			// A failed Add leaves the key at 0 and stores no row.
			Assert.Equal(0, attachment.AttachmentKey);
			Assert.Equal(0, TestHost.Count(TestHost.New<AttachmentCollection>()));
		}

		[Fact]
		public void AddWithoutACatalogOrWithAnUnstoredOneStoresNothing()
		{
			TestHost.Start();
			Attachment noCatalog = TestHost.NewAttachment(null, "A-1");
			Result result = noCatalog.Add();
			// A null catalog fails with NOCatalog before anything is stored.
			Assert.Equal(AttachmentErrors.NOCatalog, result.Code);

			AttachmentsCatalog unstored = TestHost.New<AttachmentsCatalog>();
			// Key 999 is set on a catalog that was never added. INVALIDCatalog shows that Add
			// checks the key exists in storage, not only that it is set.
			unstored.AttachmentsCatalogKey = 999;
			Attachment wrongCatalog = TestHost.NewAttachment(unstored, "A-2");
			result = wrongCatalog.Add();
			Assert.Equal(AttachmentErrors.INVALIDCatalog, result.Code);
			Assert.Equal(0, TestHost.Count(TestHost.New<AttachmentCollection>()));
		}

		[Fact]
		public void DeleteAsksTheProviderUnlessTheCatalogIsOnTheFileServer()
		{
			TestHost.Start();
			// The provider name "EDMS" matches none of the providers that TestHost.Start
			// configures. Deleting an attachment in this catalog therefore fails with NOProvider
			// through both Delete overloads.
			AttachmentsCatalog edms = TestHost.StoredCatalog("SCANS", "EDMS");
			Result result = TestHost.StoredAttachment(edms, "A-1").Delete();
			Assert.Equal(AttachmentsCatalogErrors.NOProvider, result.Code);
			Assert.Equal("No Attachments Catalog Provider", result.Description);
			Attachment other = TestHost.StoredAttachment(edms, "A-2");
			Assert.Equal("No Attachments Catalog Provider", other.Delete(edms, other).Description);

			AttachmentsCatalog files = TestHost.StoredCatalog("PERMITS");
			Attachment local = TestHost.StoredAttachment(files, "A-3");
			// An attachment in a file server catalog deletes with code 0 through the same overload
			// that failed above.
			Assert.Equal(0, local.Delete(files, local).Code);
		}

		[Fact]
		public void ACatalogListsItsOwnAttachmentsAndACollectionSelectsByID()
		{
			TestHost.Start();
			AttachmentsCatalog permits = TestHost.StoredCatalog("PERMITS");
			AttachmentsCatalog licenses = TestHost.StoredCatalog("LICENSES");
			TestHost.StoredAttachment(permits, "A-1");
			TestHost.StoredAttachment(permits, "A-2");
			// A second A-1 is allowed under LICENSES because the unique constraint checked below
			// spans ID, name and catalog together.
			TestHost.StoredAttachment(licenses, "A-1");

			AttachmentsCatalog read = TestHost.New<AttachmentsCatalog>();
			read.AttachmentsCatalogKey = permits.AttachmentsCatalogKey;
			read.LoadByKey();
			string ids = "";
			// The catalog's ATTCHMT list holds only its own two attachments, in insertion order,
			// each pointing back to PERMITS.
			foreach (IAttachment attachment in read.ATTCHMT)
			{
				ids += attachment.AttachmentID + "@" + attachment.Catalog.CatalogID + ";";
			}
			Assert.Equal("A-1@PERMITS;A-2@PERMITS;", ids);

			AttachmentCollection byID = TestHost.New<AttachmentCollection>();
			byID.AttachmentID = "A-1";
			Assert.Equal("A-1", byID.AttachmentID);
			// Filtering by AttachmentID alone crosses catalogs, so both A-1 rows are counted.
			Assert.Equal(2, TestHost.Count(byID));
		}

		[Fact]
		public void DataValuesAndSchemaAreWhatTheFilesBuild()
		{
			TestHost.Start();
			Attachment attachment = TestHost.NewAttachment(TestHost.StoredCatalog("PERMITS"), "A-1");
			Assert.True(attachment.SetDataValue("ATTCHMTDESC", "By name").IsSuccess);
			Assert.Equal("By name", attachment.Description);
			// Setting a string on the catalog key column fails with 28011, the same code the
			// catalog test gets for a mistyped value. The next assertion shows the stored key is
			// left unchanged.
			Assert.Equal(28011, attachment.SetDataValue("ATTCHMTCATKEY", "x").Code);
			Assert.Equal(attachment.Catalog.AttachmentsCatalogKey, attachment.GetDataValue("ATTCHMTCATKEY"));

			SchemaTable table;
			Assert.True(AttachmentBase.GetSchemaTable(out table).IsSuccess);
			Assert.Equal("ATTCHMT", table.Name);
			// The key column refers to the ZEQ_ATTCHMT table.
			Assert.Equal("ZEQ_ATTCHMT", table.Columns["ATTCHMTKEY"].RefTable);
			Assert.Equal(new[] { "AttachmentID", "AttachmentName", "Catalog" }, table.UniqueConstraintColl);
			RelationPool relations = new RelationPool();
			AttachmentBase.GetFKRelationships(ref relations);
			Assert.Equal("Core.Attachments.ATTCHMTCAT", relations["FK_ATTCHMT_ATTCHMTCATKEY1"].ToProdFamAndTable);
			// Child collection property names map to product family and table names, including one
			// from the Incident family.
			Assert.Equal("Core.Attachments.EDMSAttachment", AttachmentBase.GetTableNameOfChildCollection("EDMSAttachments"));
			Assert.Equal("Incident.IncidentAttachment", AttachmentBase.GetTableNameOfChildCollection("IncidentAttachments"));
		}
	}
}
