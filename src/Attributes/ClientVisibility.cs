using System;

namespace Welririx.Core.Attributes
{
	/// <summary>
	/// Marks how far a member is shown to clients.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
	public class ClientVisibility : Attribute
	{
		public enum VisibilityLevel
		{
			Private,
			VisibilityInternal,
			Package,
			AttributeOnly,
			MoniContext,
			Customization
		}

		public ClientVisibility(VisibilityLevel level)
		{
			Level = level;
		}

		public VisibilityLevel Level { get; private set; }
	}
}
