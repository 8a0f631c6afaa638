/*
 * Declares the contracts of attachments, catalogs, attachment links and EDMS attachments. Each
 * record interface extends a base that carries its integer key. The collection interfaces are
 * enumerable, and their bases carry an integer that selects the owning record.
 */
using System.Collections;
using Welririx.Core;

namespace Welririx.Core.Attachments
{
	public interface IAttachmentBase
	{
		int AttachmentKey { get; set; }
	}

	public interface IAttachment : IComponent, IAttachmentBase
	{
		string AttachmentID { get; set; }
		string AttachmentName { get; set; }
		IAttachmentsCatalog Catalog { get; set; }
		string Description { get; set; }
		string ThumbFile { get; set; }
		IComponent BusinessObject { get; set; }
		string EDMSFilename { get; set; }
		Result Add();
		Result Delete();
	}

	public interface IAttachmentCollectionBase
	{
		/// <summary>
		/// An int here, while IAttachment.Catalog is the catalog object itself.
		/// </summary>
		int Catalog { get; set; }
	}

	public interface IAttachmentCollection : IAttachmentCollectionBase, IEnumerable
	{
	}

	public interface IAttachmentsCatalogBase
	{
		int AttachmentsCatalogKey { get; set; }
	}

	public interface IAttachmentsCatalog : IComponent, IAttachmentsCatalogBase
	{
		string CatalogID { get; set; }
		string Provider { get; set; }
		IAttachmentCollection ATTCHMT { get; }
	}

	public interface IAttachmentsCatalogCollectionBase
	{
	}

	public interface IAttachmentsCatalogCollection : IAttachmentsCatalogCollectionBase
	{
	}

	public interface IAttachmentLink
	{
		IAttachment Attachment { get; }
		object PrimaryKey { get; set; }
		/// <summary>
		/// The flag asks for the link to be read again.
		/// </summary>
		Result Inquire(bool reload);
		Result Add();
	}

	public interface IAttachmentLinkCollection
	{
		IAttachmentLink Link { get; }
	}

	public interface IEDMSAttachmentBase
	{
	}

	public interface IEDMSAttachment : IEDMSAttachmentBase
	{
	}

	public interface IEDMSAttachmentCollectionBase
	{
		/// <summary>
		/// An int, while IAttachmentLink.Attachment gives the attachment object.
		/// </summary>
		int Attachment { get; set; }
	}

	public interface IEDMSAttachmentCollection : IEDMSAttachmentCollectionBase, IEnumerable
	{
	}
}
