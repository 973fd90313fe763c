/*
 * Drives the launcher window only through its controls, using the clicks, selections, label edits
 * and dialog answers of FormTest, then checks both the controls and Form.MainModList. Each test
 * starts from a new window with no saved list. The mod settings controls edit whichever mod is
 * selected, so the tests select the mod, or rely on a newly added mod being selected, before
 * typing into them.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace D2ModLauncher.Tests
{
	/// <summary>
	/// One test a job of the window, through its own controls.
	/// </summary>
	public class JobTests : FormTest
	{
		/// <summary>
		/// Looked up on every use, so it still finds the combo after a test replaces Form with a
		/// reopened window.
		/// </summary>
		ComboBox Versions { get { return Find<ComboBox>("VersionComboBox"); } }

		[Fact]
		public void StartShowsBothTabsWithNoSavedList()
		{
			Assert.Equal(new[] { "Mod List", "Version Manager" }, Find<TabControl>("MainTabControl").TabPages.Cast<TabPage>().Select(p => p.Text));
			Assert.Empty(Texts("ModListListView"));
			// With no versions added, the combo shows only Default.
			Assert.Equal("Default", Versions.Text);
		}

		[Fact]
		public void AddNamesTheModWithTheLowestFreeNumberAndShowsIt()
		{
			// Trace: Mod 1 gets the typed folder, Mod 2 and Mod 3 follow, and Mod 2 is deleted, so
			// the last add reuses the free number 2 and goes at the end.
			Click("AddModButton");
			Find<TextBox>("ModFolderTextBox").Text = Folder;
			Click("AddModButton");
			Click("AddModButton");
			Select("ModListListView", 1);
			Click("DeleteModButton");
			Click("AddModButton");

			Assert.Equal(new[] { "Mod 1", "Mod 3", "Mod 2" }, Texts("ModListListView"));
			Assert.Equal(2, Find<ListView>("ModListListView").SelectedIndices[0]);
			Assert.True(Find<TabControl>("ModSettingsTabControl").Enabled);
			// The new mod's folder box is empty although Mod 1 had a folder, which shows the box
			// is refilled for the selected mod.
			Assert.Equal("", Find<TextBox>("ModFolderTextBox").Text);
		}

		[Fact]
		public void RenameKeepsTheNameWhenTheEditIsCancelledAndDeleteRemovesTheMod()
		{
			Click("AddModButton");
			Click("AddModButton");
			Select("ModListListView", 0);
			Rename("ModListListView", "First");
			// A null label is a cancelled edit, so the name stays First.
			Rename("ModListListView", null);
			Assert.Equal("First", Form.MainModList.Items[0].Name);

			// Deletes the selected first mod, leaving only Mod 2.
			Click("DeleteModButton");
			Assert.Equal(new[] { "Mod 2" }, Texts("ModListListView"));
			Assert.Equal("Mod 2", Form.MainModList.Items.Single().Name);
		}

		[Fact]
		public void MovingAndAlphabetizingModsKeepsTheirSettings()
		{
			foreach (string name in new[] { "C", "A", "B" })
			{
				Click("AddModButton");
				// Each added mod is the selected one, so the rename and the folder both apply to
				// it.
				Rename("ModListListView", name);
				Find<TextBox>("ModFolderTextBox").Text = "/mods/" + name;
			}
			Select("ModListListView", 0);
			// C goes from index 0 to index 1, and the up click then moves it back, since it is
			// still the selected mod.
			Click("MoveModDownButton");
			Assert.Equal(new[] { "A", "C", "B" }, Form.MainModList.Items.Select(m => m.Name));
			Click("MoveModUpButton");
			Assert.Equal(new[] { "C", "A", "B" }, Form.MainModList.Items.Select(m => m.Name));

			Click("AlphabetizeModListButton");
			Assert.Equal(new[] { "A", "B", "C" }, Texts("ModListListView"));
			// The folders are reordered with their mods, not left in their old places.
			Assert.Equal(new[] { "/mods/A", "/mods/B", "/mods/C" }, Form.MainModList.Items.Select(m => m.ModFolderPath));
			Assert.Equal("/mods/A", Find<TextBox>("ModFolderTextBox").Text);
		}

		[Fact]
		public void EachModKeepsItsFolderAndVersion()
		{
			Click("AddModButton");
			// Open Folder with no folder yet tells the user, and the window stays.
			Assert.True(Answer(() => Click("OpenModFolderLabel"), box => box.Close()));
			// The combo now holds Default, Version 1 and Version 2, so index 2 picks Version 2.
			Click("AddVersionButton");
			Click("AddVersionButton");
			Browse("BrowseForModFolderButton");
			Versions.SelectedIndex = 2;
			Click("AddModButton");
			Find<TextBox>("ModFolderTextBox").Text = "/mods/typed";
			Versions.SelectedIndex = 1;

			Select("ModListListView", 0);
			Assert.Equal(Folder, Find<TextBox>("ModFolderTextBox").Text);
			Assert.Equal("Version 2", Versions.Text);
			Select("ModListListView", 1);
			Assert.Equal("/mods/typed", Find<TextBox>("ModFolderTextBox").Text);
			Assert.Equal("Version 1", Form.MainModList.Items[1].Version);
		}

		[Fact]
		public void ParametersAreBuiltFromTheBoxesAndSplitBackIntoThem()
		{
			Click("AddModButton");
			Find<CheckBox>("UseParametersCheckBox").Checked = true;
			Find<CheckBox>("UseDirectParameterCheckBox").Checked = true;
			Find<CheckBox>("UseWindowParameterCheckBox").Checked = true;
			Find<TextBox>("OtherParametersTextBox").Text = "-ns";
			// The string puts -direct before -w, with the free text last, joined by single spaces.
			Assert.Equal("-direct -w -ns", Form.MainModList.Items[0].Parameters);

			Click("AddModButton");
			// Selecting another mod and then coming back splits the stored string into the boxes
			// again, so Text stays unchecked.
			Select("ModListListView", 0);
			Assert.True(Find<CheckBox>("UseParametersCheckBox").Checked);
			Assert.True(Find<CheckBox>("UseDirectParameterCheckBox").Checked);
			Assert.False(Find<CheckBox>("UseTextParameterCheckBox").Checked);
			Assert.True(Find<CheckBox>("UseWindowParameterCheckBox").Checked);
			Assert.Equal("-ns", Find<TextBox>("OtherParametersTextBox").Text);
			Assert.Equal("-direct -w -ns", Form.MainModList.Items[0].Parameters);
		}

		[Fact]
		public void SaveFolderIsInTheModFolderOrASpecificOneAndStaysWithItsMod()
		{
			Click("AddModButton");
			Find<TextBox>("ModFolderTextBox").Text = "/mods/A";
			Find<CheckBox>("UseOwnSaveFolderCheckBox").Checked = true;
			Click("AddModButton");
			Find<TextBox>("ModFolderTextBox").Text = "/mods/B";
			Find<CheckBox>("UseOwnSaveFolderCheckBox").Checked = true;
			Find<RadioButton>("UseSpecificSaveFolderRadioButton").Checked = true;
			Browse("SpecificSaveFolderBrowseButton");
			Click("AddModButton");
			Select("ModListListView", 1);
			Assert.Equal(Folder, Find<TextBox>("SpecificSaveFolderTextBox").Text);

			Select("ModListListView", 0);
			Assert.True(Find<RadioButton>("UseModSaveFolderRadioButton").Checked);
			Select("ModListListView", 1);
			Assert.True(Find<RadioButton>("UseSpecificSaveFolderRadioButton").Checked);
			Assert.Equal(Folder, Find<TextBox>("SpecificSaveFolderTextBox").Text);
			// Mod A uses its own folder plus a backslash and save, mod B uses the browsed folder,
			// and the third mod, with no own save folder, gets an empty string.
			Assert.Equal(new[] { @"/mods/A\save", Folder, "" }, Form.MainModList.Items.Select(m => m.SaveFolderPath));
		}

		[Fact]
		public void VersionsAreAddedRenamedGivenPathsReorderedAlphabetizedAndDeleted()
		{
			// A mod is selected, so the version combo shows a selection while it is rebuilt.
			Click("AddModButton");
			Click("AddVersionButton");
			Click("AddVersionButton");
			Click("AddVersionButton");
			Versions.SelectedIndex = 1;
			Select("VersionListView", 0);
			Rename("VersionListView", "Zeta");
			// The mod stores the version's name, so renaming the version also changes the mod.
			Assert.Equal("Zeta", Form.MainModList.Items[0].Version);
			Rename("VersionListView", null);
			Find<TextBox>("VersionPathTextBox").Text = "/versions/zeta";
			// Default always comes first, followed by the versions in list order.
			Assert.Equal(new[] { "Default", "Zeta", "Version 2", "Version 3" }, Versions.Items.Cast<string>());

			Click("MoveVersionDownButton");
			Assert.Equal(new[] { "Version 2", "Zeta", "Version 3" }, Form.MainModList.D2Versions.Select(v => v.Text));
			Click("MoveVersionUpButton");
			// After the up click Zeta is first again, so index 2 is Version 3, and that version
			// gets the browsed folder.
			Select("VersionListView", 2);
			Browse("BrowseForVersionFolderButton");
			Click("AlphabetizeVersionListButton");
			Assert.Equal(new[] { "Version 2", "Version 3", "Zeta" }, Texts("VersionListView"));
			// The paths follow their versions when the list is sorted, and Version 2 still has an
			// empty path.
			Assert.Equal(new[] { "", Folder, "/versions/zeta" }, Form.MainModList.D2Versions.Select(v => v.Path));

			// A mod whose version is deleted falls back to Default.
			Versions.SelectedIndex = 1;
			// The mod was given Version 2, which is now at index 0 of the version list, and that
			// version is deleted.
			Select("VersionListView", 0);
			Click("DeleteVersionButton");
			Assert.Equal(new[] { "Default", "Version 3", "Zeta" }, Versions.Items.Cast<string>());
			// The mod is unselected and selected again so that its controls are read back from the
			// list.
			Find<ListView>("ModListListView").Items[0].Selected = false;
			Select("ModListListView", 0);
			Assert.Equal("Default", Versions.Text);
			Assert.Equal("Default", Form.MainModList.Items[0].Version);
		}

		[Fact]
		public void ClosingSavesEverythingForTheNextStart()
		{
			Click("AddVersionButton");
			Find<TextBox>("VersionPathTextBox").Text = "/versions/1";
			Click("AddModButton");
			Rename("ModListListView", "Kept");
			Find<TextBox>("ModFolderTextBox").Text = "/mods/kept";
			Versions.SelectedIndex = 1;
			Find<CheckBox>("UseParametersCheckBox").Checked = true;
			Find<CheckBox>("UseTextParameterCheckBox").Checked = true;
			Find<CheckBox>("UseOwnSaveFolderCheckBox").Checked = true;
			Find<RadioButton>("UseSpecificSaveFolderRadioButton").Checked = true;
			Find<TextBox>("SpecificSaveFolderTextBox").Text = "/saves";
			// Closing writes ModList.xml, and the window that is opened next reads it back.
			Form.Close();
			// The reopened window replaces Form, so Dispose closes this one.
			Form = Open();

			Assert.Equal(new[] { "Kept" }, Texts("ModListListView"));
			Assert.Equal(new[] { "Version 1" }, Texts("VersionListView"));
			Find<TabControl>("MainTabControl").SelectedIndex = 1;
			Assert.Equal("/versions/1", Find<TextBox>("VersionPathTextBox").Text);
			Assert.Equal("/mods/kept", Find<TextBox>("ModFolderTextBox").Text);
			Assert.Equal("Version 1", Versions.Text);
			Assert.True(Find<CheckBox>("UseParametersCheckBox").Checked);
			Assert.True(Find<CheckBox>("UseTextParameterCheckBox").Checked);
			Assert.True(Find<CheckBox>("UseOwnSaveFolderCheckBox").Checked);
			Assert.Equal("/saves", Find<TextBox>("SpecificSaveFolderTextBox").Text);
		}
	}
}
