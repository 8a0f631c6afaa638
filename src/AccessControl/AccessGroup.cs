/*
 * Maps rows of ACCGRP onto Component, keyed by ACCGRPKEY, with PARENTKEY pointing at the parent
 * group. A path resolves by walking from parent key 0 one name at a time. Adding a group also
 * stores an access item named like the group. Deleting removes the group's grants, items and row
 * in one batch. The collection copies one group's items and their grants into another group.
 */
using System;
using System.Collections.Generic;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Core.AccessControl
{
	/// <summary>
	/// A group of access items (table ACCGRP). Groups form a tree; a group's path is the names from
	/// the root down, joined by "/".
	/// </summary>
	[Serializable]
	public class AccessGroup : Component, IAccessGroup
	{
		/// <summary>
		/// Warning code shared with AccessItem.GetAccessKey for a path that resolves to nothing.
		/// </summary>
		internal const long RESULT_PATHNOTFOUND = 2934001;

		private AccessGroupData _accessGroupData = new AccessGroupData();

		/// <summary>
		/// The table name is set before the key column's DBRef is built from it; SetDefaultValues
		/// runs last and marks every column null and unchanged.
		/// </summary>
		public AccessGroup()
		{
			m_sTableName = "ACCGRP";
			KeyColumns.Add(new DBRef(m_sTableName, "ACCGRPKEY"));
			ParentLinkages.Add(new DBParentLinkage("PARENTKEY", "ACCGRPKEY", "ACCGRP"));
			SetDefaultValues();
		}

		#region Properties

		public virtual int AccessGroupKey
		{
			get { return (int)GetDataValue("ACCGRPKEY"); }
			set { SetDataValue("ACCGRPKEY", value); }
		}

		public virtual IAccessGroup AccessGroupParent
		{
			get
			{
				IComponent parentGroup = null;
				// On first use GetChild creates the parent group and returns code 30, and the key
				// is then filled from PARENTKEY; later calls return the held child unchanged.
				Result result = GetChild("Welririx.Core.AccessControl.AccessGroup", "AccessGroupParent", ref parentGroup, true);
				if (result[0].Code == RESULT_ACCESSKEYMISSING)
				{
					((IAccessGroup)parentGroup).AccessGroupKey = (int)GetDataValue("PARENTKEY");
				}
				return (IAccessGroup)parentGroup;
			}
		}

		public virtual string AccessGroupName
		{
			get { return (string)GetDataValue("ACCGRPNAME"); }
			set { SetDataValue("ACCGRPNAME", value); }
		}

		public virtual int SourceGroupKey
		{
			get { return (int)GetDataValue("SOURCEKEY"); }
			set { SetDataValue("SOURCEKEY", value); }
		}

		public virtual bool Display
		{
			// Stored as 1 or 0; any value other than 1 reads as false.
			get { return (int)GetDataValue("DISPLAY") == 1; }
			set { SetDataValue("DISPLAY", value ? 1 : 0); }
		}

		public override string SystemLicense
		{
			get { return ""; }
		}

		public override IComponentData UnderlyingDataStore
		{
			get { return _accessGroupData; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Stores this group under <c>AccessGroupParent</c>, with an access item of the group's own name,
		/// and gives its key.
		/// </summary>
		public Result addAccessGrp(ref int id)
		{
			// PARENTKEY is copied from the AccessGroupParent child, so a parent key set on that
			// child before the call is the one stored.
			SetDataValue("PARENTKEY", AccessGroupParent.AccessGroupKey);
			Result result = AddInternal();
			if (result.IsSuccess)
			{
				// The item is added only after the group row is stored, because it needs the
				// group's new key; id is set even when the item's Add fails.
				AccessItem item = new AccessItem();
				item.AccessName = AccessGroupName;
				item.AccessGroupKey = AccessGroupKey;
				result = result.Add(item.Add());
				id = AccessGroupKey;
			}
			return result;
		}

		/// <summary>Removes a group with its items and their grants.</summary>
		public Result DeleteAccessGrp(int groupKey)
		{
			int rowCount;
			// Grants go first because they are found through the items' ACCESSID; once the items
			// are gone, that subquery would match nothing. The three statements share @p0.
			return Database.Execute("DELETE FROM ACCGRANT WHERE ACCESSID IN (SELECT ACCESSID FROM ACCITEM WHERE ACCGRPKEY = @p0);"
				+ " DELETE FROM ACCITEM WHERE ACCGRPKEY = @p0; DELETE FROM ACCGRP WHERE ACCGRPKEY = @p0;", out rowCount, groupKey);
		}

		/// <summary>The key of the group at a path; 0 and a warning 2934001 when there is none.</summary>
		public static int GetGroupKey(string path, ref Result result)
		{
			// Root groups have PARENTKEY 0. For "Resource/Attachments Catalog" the first lookup
			// takes PARENTKEY 0 and name "Resource"; the key it finds becomes the parent for
			// "Attachments Catalog".
			int groupKey = 0;
			foreach (string name in path.Split('/'))
			{
				groupKey = Convert.ToInt32(Database.Scalar("SELECT ACCGRPKEY FROM ACCGRP WHERE PARENTKEY = @p0 AND ACCGRPNAME = @p1", groupKey, name));
				// A lookup that gives 0 ends the walk, so the warning names the whole path and the
				// method returns 0.
				if (groupKey == 0)
				{
					result += new Result(RESULT_PATHNOTFOUND, ResultSeverity.Warning, "No access group at " + path + ".");
					break;
				}
			}
			return groupKey;
		}

		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			oTable = SchemaTable.Keyed("ACCGRP", "Welririx.Core.AccessControl.AccessGroup", "ACCGRPKEY");
			return Result.Success;
		}

		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			return GetSchemaTable(out oTable);
		}

		#endregion

		[Serializable]
		public class AccessGroupData : ComponentData<AccessGroupData>
		{
			/// <summary>
			/// The five column fields match the count passed to the base constructor.
			/// </summary>
			public int ACCGRPKEY;
			public int PARENTKEY;
			public string ACCGRPNAME = NullDefault.StringDefault;
			public int DISPLAY;
			public int SOURCEKEY;

			public AccessGroupData() : base(5)
			{
			}
		}
	}

	/// <summary>
	/// Access groups; copies a group's items, with their grants, into another group.
	/// </summary>
	[Serializable]
	public class AccessGroupCollection : ComponentCollection, IAccessGroupCollection
	{
		/// <summary>
		/// Non-null columns of this store become equality filters when the collection loads.
		/// </summary>
		private AccessGroup.AccessGroupData _accessGroupData = new AccessGroup.AccessGroupData();

		public AccessGroupCollection()
		{
			m_sTableName = "ACCGRP";
			KeyColumns.Add(new DBRef(m_sTableName, "ACCGRPKEY"));
			SetDefaultValues();
		}

		protected override string ChildMoniker
		{
			get { return "Welririx.Core.AccessControl.AccessGroup"; }
		}

		public override string SystemLicense
		{
			get { return ""; }
		}

		public override IComponentData UnderlyingDataStore
		{
			get { return _accessGroupData; }
		}

		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			return AccessGroup.GetSchemaTable(out oTable);
		}

		public Result CopyGroups(int sourceGroupKey, int targetGroupKey, ref int copiedRowCount)
		{
			Result result = Result.Success;
			List<object[]> items = new List<object[]>();
			// All source items are read into a list first, and the copies are made after the read
			// finishes.
			Database.Read("SELECT ACCESSID, ACCESSNAME FROM ACCITEM WHERE ACCGRPKEY = @p0", new object[] { sourceGroupKey },
				reader => items.Add(new object[] { reader.GetInt32(0), reader.GetString(1) }));
			foreach (object[] item in items)
			{
				AccessItem copy = new AccessItem();
				copy.AccessName = (string)item[1];
				copy.AccessGroupKey = targetGroupKey;
				// Each copy gets a new ACCESSID from Add, and the grants are then copied under
				// that ID. A failed item Add stops the loop; a failed grant insert does not.
				result = result.Add(copy.Add());
				if (!result.IsSuccess)
				{
					break;
				}
				int rowCount;
				result = result.Add(Database.Execute("INSERT INTO ACCGRANT (USERNAME, ACCESSID) SELECT USERNAME, @p0 FROM ACCGRANT WHERE ACCESSID = @p1",
					out rowCount, copy.AccessId, item[0]));
				// Counts items, not grants, and adds to the caller's value: two items copied from
				// a start of 0 give 2.
				copiedRowCount++;
			}
			return result;
		}
	}
}
