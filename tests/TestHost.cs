/*
 * Starts the library for each test and builds its records. Start writes a new configuration and
 * empty database into a unique temporary folder and configures the static ServerApplication from
 * it. The other helpers create components for the admin user and fill or store catalogs and
 * attachments with values derived from an ID, which the tests assert against. Because every Start
 * reconfigures process-wide state, test parallelization is turned off for the assembly.
 */
using System;
using System.IO;
using Welririx.Core;
using Welririx.Core.AccessControl;
using Welririx.Core.Attachments;
using Welririx.Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Welririx.Core.Attachments.Tests
{
	/// <summary>
	/// Starts the library as a host program does: a fresh folder with its configuration file and an
	/// empty database, the EDMS stand-in's root folder "edms", and the user "admin".
	/// </summary>
	internal static class TestHost
	{
		/// <summary>
		/// The default user for every component created through New.
		/// </summary>
		public static readonly IAccessUser Admin = new StandInUser("admin");

		public static string Start(string providers = null, string formulas = "")
		{
			// A new GUID folder per call, so no test sees another test's database or edms
			// containers.
			string folder = Path.Combine(Path.GetTempPath(), "welririx-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(folder, "edms"));
			// A null providers argument gives DocuVault and Archive as EDMS providers plus
			// Fileserver Provider as File type. A non-null string replaces all three.
			File.WriteAllText(Path.Combine(folder, "config.xml"),
				"<configuration><database file=\"test.db\" /><documentProviders>"
				+ (providers ?? Provider("DocuVault", "EDMS") + Provider("Archive", "EDMS") + Provider("Fileserver Provider", "File"))
				+ "</documentProviders><formulas>" + formulas + "</formulas>"
				+ "<settings><setting name=\"EDMSRoot\" value=\"edms\" /></settings></configuration>");
			ServerApplication.Configure(Path.Combine(folder, "config.xml"));
			// Clears the EDMS catalog cache after configuring, so the new database is not paired
			// with catalogs cached under an earlier Start.
			new AttachmentsCatalogCollection().ClearEDMSCatalogCache();
			return folder;
		}

		public static string Provider(string name, string type, int addFormulaKey = 0)
		{
			// Every provider, whatever its type, points at FolderEDMSProvider in the stubs
			// assembly. An addFormulaKey of 0 is the default.
			return "<provider name=\"" + name + "\" type=\"" + type + "\" assemblyLocation=\"" + typeof(FolderEDMSProvider).Assembly.Location
				+ "\" providerFullClassName=\"Welririx.Stubs.FolderEDMSProvider\" addFormulaKey=\"" + addFormulaKey + "\" />";
		}

		public static T New<T>(IAccessUser user = null)
		{
			// Components are created by full type name through ServerApplication, with admin as
			// the user unless another is given.
			return (T)ServerApplication.NewComponent(typeof(T).FullName, user ?? Admin);
		}

		public static AttachmentsCatalog NewCatalog(string catalogID, string provider = "Fileserver Provider")
		{
			AttachmentsCatalog catalog = New<AttachmentsCatalog>();
			catalog.CatalogID = catalogID;
			// For example, "PERMITS" gives the description "PERMITS documents". Provider defaults
			// to the file server one.
			catalog.Description = catalogID + " documents";
			catalog.Provider = provider;
			return catalog;
		}

		public static AttachmentsCatalog StoredCatalog(string catalogID, string provider = "Fileserver Provider")
		{
			AttachmentsCatalog catalog = NewCatalog(catalogID, provider);
			// Asserts the add succeeded, so a failing setup stops the test here rather than later.
			Assert.True(catalog.Add().IsSuccess);
			return catalog;
		}

		public static int Count(System.Collections.IEnumerable items)
		{
			int count = 0;
			// Counts by enumerating. The tests never call Load before counting, so they rely on
			// enumeration to fetch the rows.
			foreach (object item in items)
			{
				count++;
			}
			return count;
		}

		public static Attachment NewAttachment(IAttachmentsCatalog catalog, string attachmentID)
		{
			Attachment attachment = New<Attachment>();
			attachment.AttachmentID = attachmentID;
			// For "A-1" this gives name "A-1.pdf", description "The A-1" and thumb "A-1.png",
			// which the tests assert against. The catalog may be null.
			attachment.AttachmentName = attachmentID + ".pdf";
			attachment.Description = "The " + attachmentID;
			attachment.ThumbFile = attachmentID + ".png";
			attachment.Catalog = catalog;
			return attachment;
		}

		public static Attachment StoredAttachment(IAttachmentsCatalog catalog, string attachmentID)
		{
			Attachment attachment = NewAttachment(catalog, attachmentID);
			Result result = attachment.Add();
			// The result's text becomes the failure message when the add does not succeed.
			Assert.True(result.IsSuccess, result.ToString());
			return attachment;
		}
	}
}
