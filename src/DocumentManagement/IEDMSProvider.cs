using System.Collections.Generic;

namespace Welririx.Core.DocumentManagement
{
	/// <summary>
	/// A document-management (EDMS) system that holds documents in containers described by metadata.
	/// </summary>
	public interface IEDMSProvider
	{
		List<Container> SearchForContainer(SortedDictionary<string, string> criteria);
		void AddDocument(Container container, string fileSpec, string name, SortedDictionary<string, string> metadata);
	}

	/// <summary>A container of an EDMS provider, known by the provider's own ID for it.</summary>
	public class Container
	{
		public string ContainerID { get; set; }
	}
}
