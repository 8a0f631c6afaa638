using Welririx.Core.Business;
using Welririx.Core.AccessControl;
using Welririx.Core.Data;

namespace Welririx.Core.Attachments
{
	/// <summary>
	/// Represents Errors class of Attachment Module
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft - Metadata.CodeGeneration.Templates ", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("Welririx.Core.Attachments.AttachmentErrors")]
	public struct AttachmentErrors
	{
        public const long NOAttachmentID		= 598151981926378L;
        public const long NOAttachmentKey		= 598151981926379L;
        public const long NOAttachmentName		= 598151981926380L;
        public const long NOCatalog		= 598151981926381L;
        public const long NODescription		= 598151981926382L;
        public const long NOThumbFile		= 598151981926383L;
        public const long INVALIDCatalog		= 598151981926384L;
	}
}
