/*
 * These tests cover EDMSAttachment, which sends an attachment's uploaded file into a container
 * under the host's edms folder and stores a link row. Start writes numbered container folders C1
 * to Cn, each holding a container.metadata file with the moniker and primary key of the CASES
 * catalog, which serves as the business object. Prepare points an attachment at that business
 * object and writes its upload file. The tests expect the document to land in the one matching
 * container, with a metadata file beside it. The failure tests check that no link row remains
 * afterwards.
 */
using System.Collections.Generic;
using System.IO;
using Welririx.Core;
using Welririx.Core.Attachments;
using Xunit;

namespace Welririx.Core.Attachments.Tests
{
	/// <summary>Formulas that the test configurations name by key.</summary>
	public static class Formulas
	{
		/// <summary>
		/// The metadata dictionary is filled in place. The test expects the file to hold this Case
		/// entry and the description, without the container's Moniker and PrimaryKey lines.
		/// </summary>
		public static void FillMetadata(IComponent businessObject, SortedDictionary<string, string> metadata)
		{
			metadata["Case"] = "Case " + businessObject.PrimaryKey;
		}

		/// <summary>
		/// Returns error code 7. The add's combined result is expected to end with an entry of code
		/// 2031 instead.
		/// </summary>
		public static Result Fail(IComponent businessObject, SortedDictionary<string, string> metadata)
		{
			return new Result(7, ResultSeverity.Error, "The formula failed.");
		}
	}

	public class EdmsTests
	{
		/// <summary>
		/// The root folder of the host from the latest Start. It holds the upload files and the
		/// edms containers that the assertions read.
		/// </summary>
		private string m_Folder;
		/// <summary>
		/// The CASES catalog from the latest Start, against whose key the containers are matched.
		/// </summary>
		private AttachmentsCatalog m_BusinessObject;

		/// <summary>
		/// Filled with string.Format: {0} is the formula key, which must equal the provider's
		/// addFormulaKey, and {1} is a method name in Formulas.
		/// </summary>
		private const string Formula = "<formula key=\"{0}\" type=\"Welririx.Core.Attachments.Tests.Formulas, Welririx.Core.Attachments.Tests\" method=\"{1}\" />";

		/// <summary>A fresh host with catalog PERMITS on DocuVault and a business object (catalog CASES) with containers for it.</summary>
		private AttachmentsCatalog Start(int containers = 1, string providers = null, string formulas = "")
		{
			m_Folder = TestHost.Start(providers, formulas);
			AttachmentsCatalog permits = TestHost.StoredCatalog("PERMITS", "DocuVault");
			m_BusinessObject = TestHost.StoredCatalog("CASES");
			// With 0 containers there is no match for the business object, and with 2 there are
			// two matching folders. The failure test uses both cases.
			for (int index = 1; index <= containers; index++)
			{
				Directory.CreateDirectory(Path.Combine(m_Folder, "edms", "C" + index));
				File.WriteAllLines(Path.Combine(m_Folder, "edms", "C" + index, "container.metadata"),
					new[] { "Moniker=Welririx.Core.Attachments.AttachmentsCatalog", "PrimaryKey=" + m_BusinessObject.AttachmentsCatalogKey });
			}
			return permits;
		}

		/// <summary>
		/// The upload file must exist when the add runs. A successful add removes it and stores its
		/// path as the row's FileSpecification.
		/// </summary>
		private Attachment Prepare(Attachment attachment)
		{
			attachment.BusinessObject = m_BusinessObject;
			attachment.EDMSFilename = Path.Combine(m_Folder, "upload-" + attachment.AttachmentID + ".txt");
			File.WriteAllText(attachment.EDMSFilename, "scanned permit");
			return attachment;
		}

		private static int RowCount(Attachment attachment)
		{
			// Enumerating the EDMSAttachments collection is enough to load it, so this is the
			// number of stored link rows.
			return TestHost.Count(attachment.EDMSAttachments);
		}

		private Result AddToEDMS(Attachment attachment)
		{
			EDMSAttachment edms = TestHost.New<EDMSAttachment>();
			edms.Attachment = attachment;
			return edms.Add();
		}

		[Fact]
		public void AddSendsTheDocumentToItsContainerAndStoresTheRow()
		{
			Attachment attachment = Prepare(TestHost.StoredAttachment(Start(), "A-1"));
			string upload = attachment.EDMSFilename;
			EDMSAttachment edms = TestHost.New<EDMSAttachment>();
			edms.Attachment = attachment;
			Result result = edms.Add();
			Assert.True(result.IsSuccess, result.ToString());

			// The document is named after AttachmentName (A-1.pdf), not after the upload file, and
			// keeps the upload's content.
			Assert.Equal("scanned permit", File.ReadAllText(Path.Combine(m_Folder, "edms", "C1", "A-1.pdf")));
			Assert.Equal(new[] { "description=The A-1", "Moniker=Welririx.Core.Attachments.AttachmentsCatalog", "PrimaryKey=" + m_BusinessObject.AttachmentsCatalogKey },
				File.ReadAllLines(Path.Combine(m_Folder, "edms", "C1", "A-1.pdf.metadata")));
			Assert.False(File.Exists(upload));

			Attachment read = TestHost.New<Attachment>();
			read.AttachmentKey = attachment.AttachmentKey;
			foreach (EDMSAttachment row in read.EDMSAttachments)
			{
				Assert.Equal(edms.EDMSAttachmentKey, row.EDMSAttachmentKey);
				// CatalogID is that of the attachment's catalog, PERMITS, not that of the business
				// object.
				Assert.Equal("PERMITS", row.CatalogID);
				Assert.Equal(upload, row.FileSpecification);
			}
			Assert.Equal(1, RowCount(read));
		}

		[Fact]
		public void FailuresAreReportedAndRolledBack()
		{
			// Each case calls Start again, so every case reuses ID A-1 on a fresh database.
			Attachment missing = TestHost.StoredAttachment(Start(), "A-1");
			Prepare(missing);
			File.Delete(missing.EDMSFilename);
			Result result = AddToEDMS(missing);
			// A missing upload file is reported at Critical severity with its path in the message.
			Assert.Equal(ResultSeverity.Critical, result.Severity);
			Assert.Equal("The document " + missing.EDMSFilename + " was not found.", result.Description);
			Assert.Equal(0, RowCount(missing));

			Attachment noContainer = Prepare(TestHost.StoredAttachment(Start(0), "A-1"));
			result = AddToEDMS(noContainer);
			Assert.StartsWith("No container was found for:", result.Description);
			// The message lists the metadata searched for as Key/Value pairs.
			Assert.Contains("Key: PrimaryKey Value: " + m_BusinessObject.AttachmentsCatalogKey, result.Description);
			Assert.Equal(0, RowCount(noContainer));

			Attachment twoContainers = Prepare(TestHost.StoredAttachment(Start(2), "A-1"));
			Assert.StartsWith("More than one container was found for:", AddToEDMS(twoContainers).Description);
			Assert.Equal(0, RowCount(twoContainers));

			// The returned PERMITS catalog is not used here. The attachment goes into CASES, whose
			// provider is the file server one, so the add is refused.
			Start();
			Attachment onFileServer = Prepare(TestHost.StoredAttachment(m_BusinessObject, "A-1"));
			Assert.Equal("Catalog not associated to a EDMS provider", AddToEDMS(onFileServer).Description);
			Assert.Equal(0, RowCount(onFileServer));
		}

		[Fact]
		public void TheProvidersFormulaFillsTheMetadata()
		{
			// This string replaces the default providers, so only DocuVault is configured, with
			// formula key 5.
			string providers = TestHost.Provider("DocuVault", "EDMS", 5);
			Attachment attachment = Prepare(TestHost.StoredAttachment(Start(1, providers, string.Format(Formula, 5, "FillMetadata")), "A-1"));
			Assert.True(AddToEDMS(attachment).IsSuccess);
			Assert.Equal(new[] { "Case=Case " + m_BusinessObject.AttachmentsCatalogKey, "description=The A-1" },
				File.ReadAllLines(Path.Combine(m_Folder, "edms", "C1", "A-1.pdf.metadata")));

			attachment = Prepare(TestHost.StoredAttachment(Start(1, providers, string.Format(Formula, 5, "Fail")), "A-1"));
			Result result = AddToEDMS(attachment);
			Assert.False(result.IsSuccess);
			// The formula's failure makes the add fail, and no link row is kept.
			Assert.Equal(2031, result[result.Count - 1].Code);
			Assert.Equal(0, RowCount(attachment));
		}

		[Fact]
		public void StoredRowsAreChangedAndDeleted()
		{
			Attachment attachment = Prepare(TestHost.StoredAttachment(Start(), "A-1"));
			EDMSAttachment edms = TestHost.New<EDMSAttachment>();
			edms.Attachment = attachment;
			edms.Add();

			// The row is read by key on a new object before it is changed. Only FileSpecification
			// is altered and confirmed through a third object.
			EDMSAttachment read = TestHost.New<EDMSAttachment>();
			read.EDMSAttachmentKey = edms.EDMSAttachmentKey;
			read.FileSpecification = "/archive/A-1.txt";
			Assert.True(read.Update().IsSuccess);
			EDMSAttachment again = TestHost.New<EDMSAttachment>();
			again.EDMSAttachmentKey = edms.EDMSAttachmentKey;
			Assert.Equal("/archive/A-1.txt", again.FileSpecification);
			Assert.True(again.Delete().IsSuccess);
			Assert.True(again.LoadByKey().IsNoDataFound);
		}

		[Fact]
		public void ALinkCollectionGivesNewLinksAndAddsThem()
		{
			AttachmentsCatalog permits = Start();
			Attachment owner = TestHost.StoredAttachment(permits, "A-1");
			// An attachment's EDMSAttachments collection works as a link collection. Its Link is a
			// new EDMSAttachment already pointing at the owner attachment.
			IAttachmentLinkCollection links = (IAttachmentLinkCollection)owner.EDMSAttachments;
			EDMSAttachment link = Assert.IsType<EDMSAttachment>(links.Link);
			Attachment linked = (Attachment)((IAttachmentLink)link).Attachment;
			Assert.Equal(owner.AttachmentKey, linked.AttachmentKey);
			Prepare(linked);
			// Adding through the collection stores the pending link and gives it a key.
			Assert.True(((AttachmentLinkCollection)links).Add().IsSuccess);
			Assert.True(link.EDMSAttachmentKey > 1);

			Attachment other = TestHost.StoredAttachment(permits, "B-1");
			AttachmentLinkCollection otherLinks = (AttachmentLinkCollection)other.EDMSAttachments;
			AttachmentLink newLink = (AttachmentLink)((IAttachmentLinkCollection)otherLinks).Link;
			// The link's attachment is replaced by one that is not yet stored. The collection's
			// Add then stores N-1 too, with its link row under N-1 rather than B-1.
			newLink.Attachment = Prepare(TestHost.NewAttachment(permits, "N-1"));
			Result result = otherLinks.Add();
			Assert.True(result.IsSuccess, result.ToString());
			AttachmentCollection stored = TestHost.New<AttachmentCollection>();
			stored.AttachmentID = "N-1";
			Assert.Equal(1, TestHost.Count(stored));
			foreach (Attachment attachment in stored)
			{
				Assert.Equal("N-1.pdf", attachment.AttachmentName);
				Assert.Equal(1, RowCount(attachment));
			}
		}

		[Fact]
		public void ALinkCollectionReportsANewAttachmentThatFails()
		{
			AttachmentsCatalog permits = Start();
			AttachmentLinkCollection links = (AttachmentLinkCollection)TestHost.StoredAttachment(permits, "A-1").EDMSAttachments;
			Attachment withoutThumb = Prepare(TestHost.NewAttachment(permits, "N-1"));
			// A new attachment without a thumb file makes the collection's Add return the
			// attachment's own NOThumbFile code.
			withoutThumb.ThumbFile = null;
			((AttachmentLink)((IAttachmentLinkCollection)links).Link).Attachment = withoutThumb;
			Assert.Equal(AttachmentErrors.NOThumbFile, links.Add().Code);
		}

		[Fact]
		public void ALinkCollectionOfTheNullRecordHasNoData()
		{
			Start();
			EDMSAttachmentCollection links = TestHost.New<EDMSAttachmentCollection>();
			// Key 1 is the null record, so a link collection filtered on it loads no data.
			links.Attachment = 1;
			Assert.True(links.Load().IsNoDataFound);
		}
	}
}
