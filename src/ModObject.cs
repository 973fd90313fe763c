using System;

namespace D2ModLauncher
{
	/// <summary>
	/// One mod's launch settings. Strings start empty rather than null, so reads never hit null.
	/// </summary>
	public class ModObject
	{
		public String Name = "", ModFolderPath = "", Parameters = "", SaveFolderPath = "", Version = "";
		public String FilesToLoad = "", FilesToSkip = "", FoldersToLoad = "", FoldersToSkip = "";
		public LoadMethod FileLoadMethod, FolderLoadMethod;
		public bool UseParameters, UseSaveFolder;
	}
}
