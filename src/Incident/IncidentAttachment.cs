/*
 * Maps rows of INCATTCHMT, each pairing an incident key with an attachment key, onto a data store
 * of three int columns. The constructor names the table, its key column and the ATTCHMTKEY linkage
 * to ATTCHMT. The schema comes from SchemaTable.Keyed.
 */
using System;
using Welririx.Core;
using Welririx.Core.Attachments;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Incident
{
	/// <summary>
	/// The link of an incident to an attachment (table INCATTCHMT).
	/// </summary>
	[Serializable]
	public class IncidentAttachment : AttachmentLink
	{
		private IncidentAttachmentData _incidentAttachmentData = new IncidentAttachmentData();

		public IncidentAttachment()
		{
			m_sTableName = "INCATTCHMT";
			KeyColumns.Add(new DBRef(m_sTableName, "INCATTCHMTKEY"));
			ParentLinkages.Add(new DBParentLinkage("ATTCHMTKEY", "ATTCHMTKEY", "ATTCHMT"));
			SetDefaultValues();
		}

		public virtual int IncidentAttachmentKey
		{
			get { return (int)GetDataValue("INCATTCHMTKEY"); }
			set { SetDataValue("INCATTCHMTKEY", value); }
		}

		public virtual int IncidentKey
		{
			get { return (int)GetDataValue("INCKEY"); }
			set { SetDataValue("INCKEY", value); }
		}

		public override string SystemLicense
		{
			get { return ""; }
		}

		public override IComponentData UnderlyingDataStore
		{
			get { return _incidentAttachmentData; }
		}

		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			// The moniker is the class's full name, which is what NewComponent looks up, and the
			// key generator becomes ZEQ_INCATTCHMT.
			oTable = SchemaTable.Keyed("INCATTCHMT", "Welririx.Incident.IncidentAttachment", "INCATTCHMTKEY");
			return Result.Success;
		}

		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			return GetSchemaTable(out oTable);
		}

		[Serializable]
		public class IncidentAttachmentData : ComponentData<IncidentAttachmentData>
		{
			/// <summary>
			/// Columns are matched as name.ToUpper(), so field names stay upper case. Sorted by
			/// metadata token these give ATTCHMTKEY 0, INCATTCHMTKEY 1 and INCKEY 2.
			/// </summary>
			public int ATTCHMTKEY;
			public int INCATTCHMTKEY;
			public int INCKEY;

			/// <summary>
			/// The 3 sizes the null and dirty flag arrays and has to match the three public fields.
			/// </summary>
			public IncidentAttachmentData() : base(3)
			{
			}
		}
	}
}
