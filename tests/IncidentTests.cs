/*
 * These tests store IncidentAttachment links that tie an attachment to an incident key. StoredLink
 * adds one link and asserts that it succeeded. Links reads the attachment again by key and lists
 * the incident keys of its links in order. The tests check that an attachment lists only its own
 * links, and that changed and deleted links show up that way.
 */
using Welririx.Core.Attachments;
using Welririx.Incident;
using Xunit;

namespace Welririx.Core.Attachments.Tests
{
	public class IncidentTests
	{
		private static IncidentAttachment StoredLink(Attachment attachment, int incidentKey)
		{
			IncidentAttachment link = TestHost.New<IncidentAttachment>();
			link.IncidentKey = incidentKey;
			link.Attachment = attachment;
			Assert.True(link.Add().IsSuccess);
			return link;
		}

		private static string Links(Attachment attachment)
		{
			// A new object is read by key, so the links come from storage rather than from any
			// collection already on the passed attachment.
			Attachment fresh = TestHost.New<Attachment>();
			fresh.AttachmentKey = attachment.AttachmentKey;
			string links = "";
			foreach (IncidentAttachment link in fresh.IncidentAttachments)
			{
				// Every listed link must point back to the attachment it was read through.
				Assert.Equal(attachment.AttachmentKey, link.Attachment.AttachmentKey);
				links += link.IncidentKey + ";";
			}
			return links;
		}

		[Fact]
		public void AnAttachmentListsItsOwnIncidentLinks()
		{
			TestHost.Start();
			AttachmentsCatalog catalog = TestHost.StoredCatalog("PERMITS");
			Attachment first = TestHost.StoredAttachment(catalog, "A-1");
			Attachment second = TestHost.StoredAttachment(catalog, "B-1");
			StoredLink(first, 101);
			StoredLink(first, 102);
			StoredLink(second, 201);
			// Link 201 belongs to B-1 and is left out.
			Assert.Equal("101;102;", Links(first));
		}

		[Fact]
		public void IncidentLinksAreChangedAndDeleted()
		{
			TestHost.Start();
			Attachment attachment = TestHost.StoredAttachment(TestHost.StoredCatalog("PERMITS"), "A-1");
			IncidentAttachment changed = StoredLink(attachment, 101);
			IncidentAttachment deleted = StoredLink(attachment, 102);
			changed.IncidentKey = 103;
			Assert.True(changed.Update().IsSuccess);
			Assert.True(deleted.Delete().IsSuccess);
			// Only the changed key remains, so both the update and the delete reached storage.
			Assert.Equal("103;", Links(attachment));
		}
	}
}
