/*
 * Configures the server application from an XML file, either the first argument or
 * attachments.config.xml beside the executable, then runs one catalog through a sequence of steps.
 * The steps are: add the catalog, add two attachments and list them, send one attachment's file to
 * the EDMS, read the inquire-button info and the viewable providers, then rename and delete the
 * catalog. Each step's Result passes through Print, and its success is ANDed into one flag that
 * becomes the exit code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Welririx.Core;
using Welririx.Core.AccessControl;
using Welririx.Core.Attachments;
using Welririx.Stubs;

namespace Welririx.Example
{
	/// <summary>The formula that the configuration names: a catalog's metadata for the EDMS.</summary>
	public static class Formulas
	{
		/// <summary>
		/// Writes the catalog's ID under the key "Catalog", replacing any value already there; the
		/// cast throws InvalidCastException when the business object is not an IAttachmentsCatalog.
		/// </summary>
		public static void CatalogMetadata(IComponent businessObject, SortedDictionary<string, string> metadata)
		{
			metadata["Catalog"] = ((IAttachmentsCatalog)businessObject).CatalogID;
		}
	}

	/// <summary>
	/// A caller of the attachments module: a catalog with its access group, two attachments, one of
	/// them sent to the EDMS stand-in, the inquire-button info, then the catalog renamed and deleted.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			string folder = AppContext.BaseDirectory;
			ServerApplication.Configure(args.Length > 0 ? args[0] : Path.Combine(folder, "attachments.config.xml"));
			IAccessUser user = new StandInUser("admin");
			bool success = true;

			AttachmentsCatalog catalog = (AttachmentsCatalog)ServerApplication.NewComponent("Welririx.Core.Attachments.AttachmentsCatalog", user);
			catalog.CatalogID = "PERMITS";
			catalog.Description = "Building permits";
			catalog.Provider = "DocuVault";
			// The catalog passes itself as the record to add; both remaining arguments are null.
			success &= Print("Add catalog PERMITS with its access group", catalog.Add(catalog, null, null));

			Attachment permit = NewAttachment(user, catalog, "PERMIT-42", "permit.txt");
			success &= Print("Add attachment PERMIT-42", permit.Add());
			success &= Print("Add attachment PLAN-42", NewAttachment(user, catalog, "PLAN-42", "plan.txt").Add());
			foreach (IAttachment attachment in catalog.ATTCHMT)
			{
				Console.WriteLine("    in PERMITS: " + attachment.AttachmentID + " (" + attachment.AttachmentName + ")");
			}

			// The copy overwrites any earlier upload, and CreateDirectory does nothing when the
			// folder exists, so the program can run again over old output.
			string upload = Path.Combine(folder, "upload", "permit.txt");
			Directory.CreateDirectory(Path.GetDirectoryName(upload));
			File.Copy(Path.Combine(folder, "permit.txt"), upload, true);
			// The attachment gets the catalog as its business object and the uploaded file as its
			// EDMS file before the EDMS record is added.
			permit.BusinessObject = catalog;
			permit.EDMSFilename = upload;
			EDMSAttachment edms = (EDMSAttachment)ServerApplication.NewComponent("Welririx.Core.Attachments.EDMSAttachment", user);
			edms.Attachment = permit;
			success &= Print("Send PERMIT-42 to DocuVault", edms.Add());
			string document = Path.Combine(folder, "edms", "C1", "permit.txt");
			Console.WriteLine("    document in the container: " + (File.Exists(document) ? document : "missing"));
			// The file's presence counts toward success as a step of its own, apart from the Add
			// result.
			success &= File.Exists(document);

			int providerCount, catalogCount;
			string toolTip;
			bool visible, enabled;
			success &= Print("Inquire-button info", new AttachmentsCatalogFunctions(user).GetInfoForAttachmentControlInquireButton(
				user, out providerCount, out catalogCount, out toolTip, out visible, out enabled));
			Console.WriteLine("    visible " + visible + ", enabled " + enabled + ": " + toolTip);
			AttachmentsCatalogCollection catalogs = (AttachmentsCatalogCollection)ServerApplication.NewComponent("Welririx.Core.Attachments.AttachmentsCatalogCollection", user);
			foreach (string provider in catalogs.GetUserViewableEDMSProviderNames())
			{
				Console.WriteLine("    viewable EDMS provider: " + provider);
			}

			// Changing CatalogID on the loaded catalog and then calling Update performs the
			// rename.
			catalog.CatalogID = "LICENSES";
			success &= Print("Rename catalog PERMITS to LICENSES", catalog.Update(catalog, null, null));
			success &= Print("Delete catalog LICENSES with its attachments and group", catalog.Delete(catalog));
			// Exit code 0 only when every step succeeded; otherwise 1.
			return success ? 0 : 1;
		}

		/// <summary>
		/// Builds an attachment without storing it; the caller must call Add. The thumb file name
		/// is the file name plus ".png", for example "plan.txt.png".
		/// </summary>
		private static Attachment NewAttachment(IAccessUser user, IAttachmentsCatalog catalog, string attachmentID, string name)
		{
			Attachment attachment = (Attachment)ServerApplication.NewComponent("Welririx.Core.Attachments.Attachment", user);
			attachment.AttachmentID = attachmentID;
			attachment.AttachmentName = name;
			attachment.Description = attachmentID + " of the permits office";
			attachment.ThumbFile = name + ".png";
			attachment.Catalog = catalog;
			return attachment;
		}

		private static bool Print(string step, Result result)
		{
			Console.WriteLine(step + ": " + (result.IsSuccess ? "success" : "failure"));
			// A nonzero code prints the result's text even on success, so warnings show too; every
			// line of the text is indented four spaces.
			if (result.Code != 0)
			{
				Console.WriteLine("    " + result.ToString().Replace(Environment.NewLine, Environment.NewLine + "    "));
			}
			return result.IsSuccess;
		}
	}
}
