using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace D2ModLauncher
{
	/// <summary>
	/// The mods and the versions, kept in ModList.xml beside the program.
	/// </summary>
	public class ModList
	{
		public List<ModObject> Items = new List<ModObject>();
		public List<D2Version> D2Versions = new List<D2Version>();

		public int Length { get { return Items.Count; } }
		public int D2VersionLength { get { return D2Versions.Count; } }

		/// <summary>
		/// The file the whole list is saved to and loaded from.
		/// </summary>
		private static string FilePath { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModList.xml"); } }

		/// <summary>
		/// Adds a new mod with default settings at the end of the list
		/// </summary>
		public void Add(string name)
		{
			ModObject mod = new ModObject();
			mod.Name = name;
			Items.Add(mod);
		}

		/// <summary>
		/// Adds a new version at the end of the version list
		/// </summary>
		public void AddVersion(string path, string label)
		{
			D2Version version = new D2Version();
			version.Path = path;
			version.Text = label;
			D2Versions.Add(version);
		}

		public void Remove(int index)
		{
			Items.RemoveAt(index);
		}

		public void RemoveVersion(int index)
		{
			D2Versions.RemoveAt(index);
		}

		/// <summary>
		/// Reads the saved list; with no file yet both lists stay empty
		/// </summary>
		public void Load()
		{
			if (!File.Exists(FilePath)) return;

			using (StreamReader reader = new StreamReader(FilePath))
			{
				ModList saved = (ModList)new XmlSerializer(typeof(ModList)).Deserialize(reader);
				Items = saved.Items;
				D2Versions = saved.D2Versions;
			}
		}

		/// <summary>
		/// Writes every mod and version to the file
		/// </summary>
		public void Save()
		{
			using (StreamWriter writer = new StreamWriter(FilePath))
			{
				new XmlSerializer(typeof(ModList)).Serialize(writer, this);
			}
		}
	}
}
