using System;

namespace D2ModLauncher
{
	/// <summary>
	/// How a mod's files or folders are loaded: not at all, all of them, only the listed ones,
	/// or all but the listed ones.
	/// </summary>
	public enum LoadMethod
	{
		None, AllItems, OnlyTheseItems, AllButTheseItems
	}
}
