using Welririx.Core.AccessControl;

namespace Welririx.Core
{
	/// <summary>
	/// What every business object and every collection of them offers to other objects.
	/// </summary>
	public interface IComponent
	{
		string MonikerName { get; }
		object PrimaryKey { get; set; }
		IAccessUser UserInfo { get; }
		IComponent Parent { get; }
		bool IsLoaded { get; }
		bool IsNullRec { get; }
		bool IsEffective { get; }

		Result Load();
		Result LoadByKey();
		Result Update();
		Result CheckRequiredIDs();
		Result CheckInDatabase();
		Result BeginTransaction(string savePoint);
		Result CommitTransaction(string savePoint);
		Result RollBackTransaction(string savePoint);
	}
}
