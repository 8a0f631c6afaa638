// Stand-in for the suite's sign-in: a user known by name alone, with no password and no sign-in
// service behind it. Its rights are not its own; they are read from the access-control tables.
using Welririx.Core;
using Welririx.Core.AccessControl;

namespace Welririx.Stubs
{
	public class StandInUser : IAccessUser
	{
		public StandInUser(string userName)
		{
			UserName = userName;
		}

		public string UserName { get; private set; }

		public int GetGroupId(string path, ref Result result)
		{
			return AccessGroup.GetGroupKey(path, ref result);
		}

		public int GetAccessId(string path, ref Result result)
		{
			return AccessItem.GetAccessKey(path, ref result);
		}

		public bool HaveAccRight(string right, string rightAgain)
		{
			return AccessItem.IsGranted(UserName, right) || AccessItem.IsGranted(UserName, rightAgain);
		}
	}
}
