/*
 * Maps rows of ACCITEM, each linked to its group by ACCGRPKEY. A path resolves by splitting at the
 * last "/" into a group path and an item name, and a grant check looks for an ACCGRANT row that
 * pairs the user name with the resolved ID.
 */
using System;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Core.AccessControl
{
	/// <summary>
	/// An access item (table ACCITEM): a right in a group, granted to users in ACCGRANT.
	/// Its path is its group's path, "/", and its name.
	/// </summary>
	[Serializable]
	public class AccessItem : Component, IAccessItem
	{
		private AccessItemData _accessItemData = new AccessItemData();

		public AccessItem()
		{
			m_sTableName = "ACCITEM";
			KeyColumns.Add(new DBRef(m_sTableName, "ACCESSID"));
			ParentLinkages.Add(new DBParentLinkage("ACCGRPKEY", "ACCGRPKEY", "ACCGRP"));
			SetDefaultValues();
		}

		#region Properties

		public virtual int AccessId
		{
			get { return (int)GetDataValue("ACCESSID"); }
			set { SetDataValue("ACCESSID", value); }
		}

		public virtual int AccessGroupKey
		{
			get { return (int)GetDataValue("ACCGRPKEY"); }
			set { SetDataValue("ACCGRPKEY", value); }
		}

		public virtual IAccessGroup AccessGroup
		{
			get
			{
				IComponent group = null;
				// Same pattern as the parent group: a newly created child takes its key from this
				// item's ACCGRPKEY.
				Result result = GetChild("Welririx.Core.AccessControl.AccessGroup", "AccessGroup", ref group, true);
				if (result[0].Code == RESULT_ACCESSKEYMISSING)
				{
					((IAccessGroup)group).AccessGroupKey = AccessGroupKey;
				}
				return (IAccessGroup)group;
			}
		}

		public virtual string AccessName
		{
			get { return (string)GetDataValue("ACCESSNAME"); }
			set { SetDataValue("ACCESSNAME", value); }
		}

		public override string SystemLicense
		{
			get { return ""; }
		}

		public override IComponentData UnderlyingDataStore
		{
			get { return _accessItemData; }
		}

		#endregion

		#region Methods

		/// <summary>The ID of the item at a path; 0 and a warning 2934001 when there is none.</summary>
		public static int GetAccessKey(string path, ref Result result)
		{
			// "Resource/Attachments Catalog/PERMITS/View Attachment" splits into group path
			// "Resource/Attachments Catalog/PERMITS" and name "View Attachment". With no "/",
			// split is -1, the group key is 0, and the whole path is the name.
			int split = path.LastIndexOf('/');
			int groupKey = split < 0 ? 0 : Welririx.Core.AccessControl.AccessGroup.GetGroupKey(path.Substring(0, split), ref result);
			int accessId = Convert.ToInt32(Database.Scalar("SELECT ACCESSID FROM ACCITEM WHERE ACCGRPKEY = @p0 AND ACCESSNAME = @p1", groupKey, path.Substring(split + 1)));
			// A missing group has already added its warning in GetGroupKey; a path without "/"
			// that finds no item adds no warning.
			if (accessId == 0 && groupKey != 0)
			{
				result += new Result(Welririx.Core.AccessControl.AccessGroup.RESULT_PATHNOTFOUND, ResultSeverity.Warning, "No access item at " + path + ".");
			}
			return accessId;
		}

		/// <summary>Whether the user holds a grant of the item at a path.</summary>
		public static bool IsGranted(string userName, string path)
		{
			Result result = Result.Success;
			int accessId = GetAccessKey(path, ref result);
			// An ID of 0 short-circuits, so no grant query runs for an item that does not exist.
			return accessId > 0 && Convert.ToInt64(Database.Scalar("SELECT COUNT(*) FROM ACCGRANT WHERE USERNAME = @p0 AND ACCESSID = @p1", userName, accessId)) > 0;
		}

		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			oTable = SchemaTable.Keyed("ACCITEM", "Welririx.Core.AccessControl.AccessItem", "ACCESSID");
			return Result.Success;
		}

		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			return GetSchemaTable(out oTable);
		}

		#endregion

		[Serializable]
		public class AccessItemData : ComponentData<AccessItemData>
		{
			public int ACCESSID;
			public int ACCGRPKEY;
			public string ACCESSNAME = NullDefault.StringDefault;

			/// <summary>
			/// The three column fields match the count passed to the base constructor.
			/// </summary>
			public AccessItemData() : base(3)
			{
			}
		}
	}
}
