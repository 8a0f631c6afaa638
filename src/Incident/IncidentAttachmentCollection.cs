/*
 * Selects the INCATTCHMT links of one attachment. It shares IncidentAttachment's table, key
 * column, ATTCHMTKEY linkage and schema, but keeps its own IncidentAttachmentData for the
 * selection values. Its members are created under IncidentAttachment's moniker.
 */
using System;
using Welririx.Core;
using Welririx.Core.Attachments;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Incident
{
	public interface IIncidentAttachmentCollectionBase
	{
		int IncidentAttachmentKey { set; }
	}

	public interface IIncidentAttachmentCollection : IIncidentAttachmentCollectionBase, System.Collections.IEnumerable
	{
	}

	/// <summary>
	/// The incident links of one attachment: <c>IncidentAttachmentKey</c> selects them by ATTCHMTKEY.
	/// </summary>
	[Serializable]
	public class IncidentAttachmentCollection : AttachmentLinkCollection, IIncidentAttachmentCollection
	{
		private IncidentAttachment.IncidentAttachmentData _incidentAttachmentData = new IncidentAttachment.IncidentAttachmentData();

		public IncidentAttachmentCollection()
		{
			m_sTableName = "INCATTCHMT";
			KeyColumns.Add(new DBRef(m_sTableName, "INCATTCHMTKEY"));
			ParentLinkages.Add(new DBParentLinkage("ATTCHMTKEY", "ATTCHMTKEY", "ATTCHMT"));
			SetDefaultValues();
		}

		protected override string ChildMoniker
		{
			get { return "Welririx.Incident.IncidentAttachment"; }
		}

		/// <summary>
		/// Despite its name, this sets ATTCHMTKEY, the attachment's key, and not INCATTCHMTKEY;
		/// there is no getter.
		/// </summary>
		public virtual int IncidentAttachmentKey
		{
			set { SetDataValue("ATTCHMTKEY", value); }
		}

		public override string SystemLicense
		{
			get { return ""; }
		}

		public override IComponentData UnderlyingDataStore
		{
			get { return _incidentAttachmentData; }
		}

		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			// Reuses IncidentAttachment's static schema so the link and its collection describe
			// the same table.
			return IncidentAttachment.GetSchemaTable(out oTable);
		}
	}
}
