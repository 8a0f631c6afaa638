namespace Welririx.Core.AccessControl
{
	/// <summary>The signed-in user, whose rights come from the access-control tables.</summary>
	public interface IAccessUser
	{
		/// <summary>The key of the group at a path such as "Resource/Attachments Catalog/PERMITS"; 0 and code 2934001 when there is none.</summary>
		int GetGroupId(string path, ref Result result);

		/// <summary>The ID of the item at a path such as "Resource/Attachments Catalog/PERMITS/View Attachment"; 0 and code 2934001 when there is none.</summary>
		int GetAccessId(string path, ref Result result);

		bool HaveAccRight(string right, string rightAgain);
	}

	public interface IAccessGroup : IComponent
	{
		IAccessGroup AccessGroupParent { get; }
		int AccessGroupKey { get; set; }
		string AccessGroupName { get; set; }
		int SourceGroupKey { get; set; }
		bool Display { get; set; }
		Result addAccessGrp(ref int id);
		Result DeleteAccessGrp(int groupKey);
	}

	public interface IAccessGroupCollection
	{
		Result CopyGroups(int sourceGroupKey, int targetGroupKey, ref int copiedRowCount);
	}

	public interface IAccessItem
	{
		int AccessId { get; set; }
		IAccessGroup AccessGroup { get; }
		string AccessName { get; set; }
	}
}
