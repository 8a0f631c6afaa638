using Welririx.Core.Business;
using Welririx.Core.AccessControl;
using Welririx.Core.Data;

namespace Welririx.Core.Attachments
{
	/// <summary>
	/// Represents Errors class of Attachments Module
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft - Metadata.CodeGeneration.Templates ", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("Welririx.Core.Attachments.AttachmentsCatalogErrors")]
	public struct AttachmentsCatalogErrors
	{
        public const long NOAttachmentsCatalogKey		= 598157287031171L;
        public const long NOCatalogID		= 598157287031172L;
        public const long NOProvider		= 598157287031173L;
	}
}
