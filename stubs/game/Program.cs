// A plain stand-in for the game, not the game. It lets the launcher's Run button be tried here:
// "game.exe --install FOLDER" does what the game's installer leaves for the launcher, and a
// start by the launcher writes what the game was handed to game.log in its install folder.
using System;
using System.IO;
using Microsoft.Win32;

namespace Game
{
	class Program
	{
		static void Main(string[] args)
		{
			RegistryKey Key = Registry.CurrentUser.CreateSubKey(@"Software\Blizzard Entertainment\Diablo II");

			if (args.Length == 2 && args[0] == "--install")
			{
				string InstallPath = Path.GetFullPath(args[1]);
				File.Copy(typeof(Program).Assembly.Location, Path.Combine(InstallPath, "game.exe"), true);
				Key.SetValue("InstallPath", InstallPath);
				Key.SetValue("Save Path", Path.Combine(InstallPath, "save"));
				Key.Flush();
				return;
			}

			// Under Mono a program started by a backslash path has no usable path of its own, so
			// the install folder is found through the registry.
			string Folder = Key.GetValue("InstallPath").ToString();
			using (StreamWriter Log = File.AppendText(Path.Combine(Folder, "game.log")))
			{
				Log.WriteLine("arguments: " + String.Join(" ", args));
				Log.WriteLine("working folder: " + Environment.CurrentDirectory);
				Log.WriteLine("save path: " + Key.GetValue("Save Path"));
				foreach (string File in Directory.GetFiles(Folder))
				{
					Log.WriteLine("file: " + Path.GetFileName(File) + " " + new FileInfo(File).Length);
				}
			}
		}
	}
}
