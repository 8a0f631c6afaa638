using Welririx.Core.Business;
using Welririx.Core.AccessControl;
using Welririx.Core.Data;

namespace Welririx.Core.Attachments
{
	/// <summary>
	/// Represents Errors class of Attachment Module
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft - Metadata.CodeGeneration.Templates ", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute("Welririx.Core.Attachments.EDMSAttachmentErrors")]
	public struct EDMSAttachmentErrors
	{
        public const long NOAttachment		= 598154071767801L;
        public const long NOEDMSAttachmentKey		= 598154071767802L;
        public const long INVALIDAttachment		= 598154071767803L;
	}
}
