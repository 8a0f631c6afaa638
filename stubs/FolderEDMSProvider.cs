// Stand-in for a document-management (EDMS) server, which can't be had here: the containers are
// the folders under one root folder (the setting "EDMSRoot" of the configuration file, relative to
// that file), each described by the key=value lines of its file "container.metadata". A document
// is stored in its container under its name, with its metadata beside it in "<name>.metadata".
using System.Collections.Generic;
using System.IO;
using Welririx.Core;
using Welririx.Core.DocumentManagement;

namespace Welririx.Stubs
{
	public class FolderEDMSProvider : IEDMSProvider
	{
		private const string ContainerMetadataFile = "container.metadata";

		private static string Root
		{
			get { return Path.Combine(Path.GetDirectoryName(ServerApplication.ConfigurationFile), ServerApplication.GetSetting("EDMSRoot")); }
		}

		public List<Container> SearchForContainer(SortedDictionary<string, string> criteria)
		{
			List<Container> containers = new List<Container>();
			foreach (string folder in Directory.GetDirectories(Root))
			{
				Dictionary<string, string> metadata = ReadMetadata(Path.Combine(folder, ContainerMetadataFile));
				bool matches = true;
				foreach (KeyValuePair<string, string> criterion in criteria)
				{
					string value;
					matches &= metadata.TryGetValue(criterion.Key, out value) && value == criterion.Value;
				}
				if (matches)
				{
					containers.Add(new Container { ContainerID = Path.GetFileName(folder) });
				}
			}
			return containers;
		}

		public void AddDocument(Container container, string fileSpec, string name, SortedDictionary<string, string> metadata)
		{
			string folder = Path.Combine(Root, container.ContainerID);
			File.Copy(fileSpec, Path.Combine(folder, name), true);
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> entry in metadata)
			{
				lines.Add(entry.Key + "=" + entry.Value);
			}
			File.WriteAllLines(Path.Combine(folder, name + ".metadata"), lines);
		}

		private static Dictionary<string, string> ReadMetadata(string file)
		{
			Dictionary<string, string> metadata = new Dictionary<string, string>();
			if (File.Exists(file))
			{
				foreach (string line in File.ReadAllLines(file))
				{
					int split = line.IndexOf('=');
					if (split > 0)
					{
						metadata[line.Substring(0, split)] = line.Substring(split + 1);
					}
				}
			}
			return metadata;
		}
	}
}
