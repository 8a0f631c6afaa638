using System;

using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;

namespace Welririx.Core.Attachments
{
    /// <summary>
    /// Represents a collection of EDMSAttachments
    /// </summary>
    [Serializable()]
    public class EDMSAttachmentCollection : EDMSAttachmentCollectionBase, IEDMSAttachmentCollection
    {

        #region Constructors

        /// <summary>
        /// Constructor for EDMSAttachmentCollection. 
        /// </summary>
        public EDMSAttachmentCollection()
        { }


        /// <summary>
        /// Deserialization constructor for EDMSAttachmentCollection.
        /// </summary>
        public EDMSAttachmentCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }


        #endregion


    }
}
