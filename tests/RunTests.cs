using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace D2ModLauncher.Tests
{
	/// <summary>
	/// The Run job, with the stand-in game installed in a folder of the test's own, and the path
	/// rules that it rests on.
	/// </summary>
	public class RunTests : FormTest
	{
		/// <summary>
		/// Opens the game's key afresh: under Mono, the launcher's closing of its own handle to it
		/// leaves the others stale.
		/// </summary>
		static RegistryKey Key()
		{
			return Registry.CurrentUser.CreateSubKey(@"Software\Blizzard Entertainment\Diablo II");
		}

		[Fact]
		public void RunStartsTheGameWithTheModsSettingsAndPutsEverythingBack()
		{
			string install = Directory.CreateDirectory(Path.Combine(Folder, "install")).FullName;
			string version = Directory.CreateDirectory(Path.Combine(Folder, "version")).FullName;
			string mod = Directory.CreateDirectory(Path.Combine(Folder, "mod")).FullName;
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "game.exe"), Path.Combine(install, "game.exe"));
			File.WriteAllText(Path.Combine(install, "Patch.dat"), "game's");
			File.WriteAllText(Path.Combine(version, "Patch.dat"), "the version's");
			File.WriteAllText(Path.Combine(version, "Extra.dat"), "added");

			RegistryKey key = Key();
			object oldInstallPath = key.GetValue("InstallPath"), oldSavePath = key.GetValue("Save Path");
			try
			{
				key.SetValue("InstallPath", install);
				key.SetValue("Save Path", "game's save");
				key.Flush();

				Click("AddVersionButton");
				Find<TextBox>("VersionPathTextBox").Text = version;
				Click("AddModButton");
				Find<TextBox>("ModFolderTextBox").Text = mod;
				Find<ComboBox>("VersionComboBox").SelectedIndex = 1;
				Find<CheckBox>("UseParametersCheckBox").Checked = true;
				Find<CheckBox>("UseDirectParameterCheckBox").Checked = true;
				Find<CheckBox>("UseWindowParameterCheckBox").Checked = true;
				Find<CheckBox>("UseOwnSaveFolderCheckBox").Checked = true;
				Click("RunModButton");

				string[] log = File.ReadAllLines(Path.Combine(install, "game.log"));
				Assert.Contains("arguments: -direct -w", log);
				Assert.Contains("working folder: " + mod, log);
				Assert.Contains("save path: " + mod + @"\save", log);
				Assert.Contains("file: Patch.dat.d2l 6", log);
				Assert.Contains("file: Patch.dat 13", log);
				Assert.Contains("file: Extra.dat 5", log);
				Assert.Equal("game's", File.ReadAllText(Path.Combine(install, "Patch.dat")));
				Assert.False(File.Exists(Path.Combine(install, "Patch.dat.d2l")));
				Assert.False(File.Exists(Path.Combine(install, "Extra.dat")));
				Assert.Equal("game's save", Key().GetValue("Save Path"));

				// Without Use Parameters the game gets no arguments.
				Find<CheckBox>("UseParametersCheckBox").Checked = false;
				Click("RunModButton");
				Assert.Equal("arguments: ", File.ReadAllLines(Path.Combine(install, "game.log")).Last(l => l.StartsWith("arguments:")));

				// A game that fails to start is told of, and the window and Save Path come back.
				File.Delete(Path.Combine(install, "game.exe"));
				Assert.True(Answer(() => Click("RunModButton"), box => box.Close()));
				Assert.Equal(FormWindowState.Normal, Form.WindowState);
				Assert.Equal("game's save", Key().GetValue("Save Path"));
				Assert.Equal("game's", File.ReadAllText(Path.Combine(install, "Patch.dat")));
			}
			finally
			{
				key = Key();
				foreach (var value in new[] { Tuple.Create("InstallPath", oldInstallPath), Tuple.Create("Save Path", oldSavePath) })
				{
					if (value.Item2 == null) key.DeleteValue(value.Item1, false);
					else key.SetValue(value.Item1, value.Item2);
				}
				key.Flush();
			}
		}

		[Theory]
		[InlineData(@" C:/Games\\\D2\\ ", @"C:\Games\D2")]
		[InlineData("  ", "")]
		public void FixFolderPathTurnsSlashesFoldsRepeatedSeparatorsAndDropsTrailingOnes(string folderPath, string expected)
		{
			Assert.Equal(expected, Form.FixFolderPath(folderPath));
		}
	}
}
