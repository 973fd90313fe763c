/*
 * Windows Forms launcher window that keeps a list of mods and a list of game version folders in
 * one ModList object, shows them in two list views, and writes every settings edit straight back
 * into the selected mod or version. Selecting an entry copies its stored settings into the
 * controls, and setting those controls fires change handlers that write back to the item at
 * MainModListIndex or MainModListVersionIndex, so the index is always set before the controls are
 * filled. Running a mod reads the install folder from the registry and can point the save path at
 * the mod. It then copies the chosen version's files over the install folder, keeping displaced
 * files under a .d2l suffix. It starts game.exe, blocks until the game exits, and then undoes each
 * of these changes. The list is loaded when the form loads and saved when it closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using System.Collections.Generic;

namespace D2ModLauncher
{
	/// <summary>
	/// The Main Form for the Diablo 2 Mod Launcher
	/// </summary>
	public class frmMain : System.Windows.Forms.Form
	{
		// General controls
		private System.Windows.Forms.Button RunModButton;
		private System.Windows.Forms.Button AddModButton;
		private System.Windows.Forms.Button DeleteModButton;
		private System.Windows.Forms.TabControl ModSettingsTabControl;
		private System.Windows.Forms.TabPage LoadSettingsTabPage;
		private System.Windows.Forms.TabPage ParametersTabPage;
		private System.Windows.Forms.TabPage SaveFolderTabPage;
		private System.Windows.Forms.CheckBox UseParametersCheckBox;
		private System.Windows.Forms.TextBox OtherParametersTextBox;
		private System.Windows.Forms.Label DirectParameterLabel;
		private System.Windows.Forms.Label TextParameterLabel;
		private System.Windows.Forms.Label WindowParameterLabel;
		private System.Windows.Forms.Label OtherParametersLabel;
		private System.Windows.Forms.Label ModFolderLabel;
		private System.Windows.Forms.TextBox ModFolderTextBox;
		private System.Windows.Forms.Button BrowseForModFolderButton;
		private System.Windows.Forms.CheckBox LoadFilesCheckBox;
		private System.Windows.Forms.RadioButton LoadAllFilesRadioButton;
		private System.Windows.Forms.RadioButton LoadOnlyTheseFilesRadioButton;
		private System.Windows.Forms.RadioButton LoadAllExceptTheseFilesRadioButton;
		private System.Windows.Forms.TextBox LoadOnlyTheseFilesTextBox;
		private System.Windows.Forms.TextBox LoadAllExceptTheseFilesTextBox;
		private System.Windows.Forms.TextBox LoadAllExceptTheseFoldersTextBox;
		private System.Windows.Forms.TextBox LoadOnlyTheseFoldersTextBox;
		private System.Windows.Forms.RadioButton LoadAllExceptTheseFoldersRadioButton;
		private System.Windows.Forms.RadioButton LoadOnlyTheseFoldersRadioButton;
		private System.Windows.Forms.RadioButton LoadAllFoldersRadioButton;
		private System.Windows.Forms.CheckBox UseOwnSaveFolderCheckBox;
		private System.Windows.Forms.RadioButton UseModSaveFolderRadioButton;
		private System.Windows.Forms.RadioButton UseSpecificSaveFolderRadioButton;
		private System.Windows.Forms.Panel LoadFilesPanel;
		private System.Windows.Forms.Panel ParametersPanel;
		private System.Windows.Forms.Panel SaveFolderPanel;
		private System.Windows.Forms.ListView ModListListView;
		private System.Windows.Forms.ColumnHeader ModListColumnHeader;
		private System.Windows.Forms.CheckBox LoadFoldersCheckBox;
		private System.Windows.Forms.CheckBox UseDirectParameterCheckBox;
		private System.Windows.Forms.CheckBox UseTextParameterCheckBox;
		private System.Windows.Forms.CheckBox UseWindowParameterCheckBox;
		private System.Windows.Forms.Panel LoadFoldersPanel;
		private System.Windows.Forms.FolderBrowserDialog BrowseFolderDialog;
		private System.Windows.Forms.Label OpenModFolderLabel;
		private System.Windows.Forms.Label OpenModSaveFolderLabel;
		private System.Windows.Forms.Button MoveModDownButton;
		private System.Windows.Forms.Button MoveModUpButton;
		private System.Windows.Forms.Button AlphabetizeModListButton;
		private System.Windows.Forms.Button SpecificSaveFolderBrowseButton;
		private System.Windows.Forms.TextBox SpecificSaveFolderTextBox;
		private System.Windows.Forms.Panel SpecificSaveFolderPanel;
		private System.Windows.Forms.ComboBox VersionComboBox;
		private System.Windows.Forms.Label VersionLabel;
		private System.Windows.Forms.TabControl MainTabControl;
		private System.Windows.Forms.TabPage ModListTabPage;
		private System.Windows.Forms.TabPage VersionManagerTabPage;
		private System.Windows.Forms.Label OpenVersionFolderLabel;
		private System.Windows.Forms.Button BrowseForVersionFolderButton;
		private System.Windows.Forms.TextBox VersionPathTextBox;
		private System.Windows.Forms.Label VersionPathLabel;
		private System.Windows.Forms.Button AlphabetizeVersionListButton;
		private System.Windows.Forms.Button MoveVersionUpButton;
		private System.Windows.Forms.Button MoveVersionDownButton;
		public System.Windows.Forms.ListView VersionListView;
		private System.Windows.Forms.Button DeleteVersionButton;
		private System.Windows.Forms.Button AddVersionButton;
		private System.Windows.Forms.ColumnHeader VersionLabelColumnHeader;
		private System.ComponentModel.Container components = null;

		// Non-GUI
		public ModList MainModList = new ModList();
		/// <summary>
		/// Index into MainModList.Items of the mod the settings controls show; every mod change
		/// handler writes to the item at this index, so it must match the list view's selection.
		/// </summary>
		public int MainModListIndex = 0;
		/// <summary>
		/// Index into MainModList.D2Versions of the version whose path the Version Manager tab
		/// shows, used by the path, open-folder, move and rename handlers.
		/// </summary>
		public int MainModListVersionIndex = 0;

		/// <summary>
		/// Initializes the window and all of the controls in it
		/// </summary>
		public frmMain()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Cleans up resources
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// THIS MUST NOT BE EDITED BY HAND.
		/// 
		/// This function was automatically generated by the Visual Studio .NET Forms Designer
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.RunModButton = new System.Windows.Forms.Button();
			this.AddModButton = new System.Windows.Forms.Button();
			this.DeleteModButton = new System.Windows.Forms.Button();
			this.ModSettingsTabControl = new System.Windows.Forms.TabControl();
			this.LoadSettingsTabPage = new System.Windows.Forms.TabPage();
			this.VersionLabel = new System.Windows.Forms.Label();
			this.VersionComboBox = new System.Windows.Forms.ComboBox();
			this.OpenModFolderLabel = new System.Windows.Forms.Label();
			this.LoadFoldersPanel = new System.Windows.Forms.Panel();
			this.LoadAllExceptTheseFoldersTextBox = new System.Windows.Forms.TextBox();
			this.LoadAllFoldersRadioButton = new System.Windows.Forms.RadioButton();
			this.LoadOnlyTheseFoldersRadioButton = new System.Windows.Forms.RadioButton();
			this.LoadAllExceptTheseFoldersRadioButton = new System.Windows.Forms.RadioButton();
			this.LoadOnlyTheseFoldersTextBox = new System.Windows.Forms.TextBox();
			this.LoadFilesPanel = new System.Windows.Forms.Panel();
			this.LoadOnlyTheseFilesTextBox = new System.Windows.Forms.TextBox();
			this.LoadAllExceptTheseFilesTextBox = new System.Windows.Forms.TextBox();
			this.LoadOnlyTheseFilesRadioButton = new System.Windows.Forms.RadioButton();
			this.LoadAllFilesRadioButton = new System.Windows.Forms.RadioButton();
			this.LoadAllExceptTheseFilesRadioButton = new System.Windows.Forms.RadioButton();
			this.LoadFoldersCheckBox = new System.Windows.Forms.CheckBox();
			this.LoadFilesCheckBox = new System.Windows.Forms.CheckBox();
			this.BrowseForModFolderButton = new System.Windows.Forms.Button();
			this.ModFolderTextBox = new System.Windows.Forms.TextBox();
			this.ModFolderLabel = new System.Windows.Forms.Label();
			this.ParametersTabPage = new System.Windows.Forms.TabPage();
			this.ParametersPanel = new System.Windows.Forms.Panel();
			this.TextParameterLabel = new System.Windows.Forms.Label();
			this.WindowParameterLabel = new System.Windows.Forms.Label();
			this.UseDirectParameterCheckBox = new System.Windows.Forms.CheckBox();
			this.UseTextParameterCheckBox = new System.Windows.Forms.CheckBox();
			this.DirectParameterLabel = new System.Windows.Forms.Label();
			this.UseWindowParameterCheckBox = new System.Windows.Forms.CheckBox();
			this.OtherParametersTextBox = new System.Windows.Forms.TextBox();
			this.OtherParametersLabel = new System.Windows.Forms.Label();
			this.UseParametersCheckBox = new System.Windows.Forms.CheckBox();
			this.SaveFolderTabPage = new System.Windows.Forms.TabPage();
			this.SaveFolderPanel = new System.Windows.Forms.Panel();
			this.UseModSaveFolderRadioButton = new System.Windows.Forms.RadioButton();
			this.SpecificSaveFolderPanel = new System.Windows.Forms.Panel();
			this.SpecificSaveFolderBrowseButton = new System.Windows.Forms.Button();
			this.SpecificSaveFolderTextBox = new System.Windows.Forms.TextBox();
			this.UseSpecificSaveFolderRadioButton = new System.Windows.Forms.RadioButton();
			this.OpenModSaveFolderLabel = new System.Windows.Forms.Label();
			this.UseOwnSaveFolderCheckBox = new System.Windows.Forms.CheckBox();
			this.ModListListView = new System.Windows.Forms.ListView();
			this.ModListColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.BrowseFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.MoveModDownButton = new System.Windows.Forms.Button();
			this.MoveModUpButton = new System.Windows.Forms.Button();
			this.AlphabetizeModListButton = new System.Windows.Forms.Button();
			this.MainTabControl = new System.Windows.Forms.TabControl();
			this.ModListTabPage = new System.Windows.Forms.TabPage();
			this.VersionManagerTabPage = new System.Windows.Forms.TabPage();
			this.OpenVersionFolderLabel = new System.Windows.Forms.Label();
			this.BrowseForVersionFolderButton = new System.Windows.Forms.Button();
			this.VersionPathTextBox = new System.Windows.Forms.TextBox();
			this.VersionPathLabel = new System.Windows.Forms.Label();
			this.AlphabetizeVersionListButton = new System.Windows.Forms.Button();
			this.MoveVersionUpButton = new System.Windows.Forms.Button();
			this.MoveVersionDownButton = new System.Windows.Forms.Button();
			this.VersionListView = new System.Windows.Forms.ListView();
			this.VersionLabelColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.DeleteVersionButton = new System.Windows.Forms.Button();
			this.AddVersionButton = new System.Windows.Forms.Button();
			this.ModSettingsTabControl.SuspendLayout();
			this.LoadSettingsTabPage.SuspendLayout();
			this.LoadFoldersPanel.SuspendLayout();
			this.LoadFilesPanel.SuspendLayout();
			this.ParametersTabPage.SuspendLayout();
			this.ParametersPanel.SuspendLayout();
			this.SaveFolderTabPage.SuspendLayout();
			this.SaveFolderPanel.SuspendLayout();
			this.SpecificSaveFolderPanel.SuspendLayout();
			this.MainTabControl.SuspendLayout();
			this.ModListTabPage.SuspendLayout();
			this.VersionManagerTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// RunModButton
			// 
			this.RunModButton.Enabled = false;
			this.RunModButton.Location = new System.Drawing.Point(672, 248);
			this.RunModButton.Name = "RunModButton";
			this.RunModButton.Size = new System.Drawing.Size(56, 24);
			this.RunModButton.TabIndex = 50;
			this.RunModButton.Text = "Run";
			this.RunModButton.Click += new System.EventHandler(this.RunModButton_Click);
			// 
			// AddModButton
			// 
			this.AddModButton.Location = new System.Drawing.Point(8, 248);
			this.AddModButton.Name = "AddModButton";
			this.AddModButton.Size = new System.Drawing.Size(48, 24);
			this.AddModButton.TabIndex = 2;
			this.AddModButton.Text = "Add";
			this.AddModButton.Click += new System.EventHandler(this.AddModButton_Click);
			// 
			// DeleteModButton
			// 
			this.DeleteModButton.Enabled = false;
			this.DeleteModButton.Location = new System.Drawing.Point(88, 248);
			this.DeleteModButton.Name = "DeleteModButton";
			this.DeleteModButton.Size = new System.Drawing.Size(48, 23);
			this.DeleteModButton.TabIndex = 3;
			this.DeleteModButton.Text = "Delete";
			this.DeleteModButton.Click += new System.EventHandler(this.DeleteModButton_Click);
			// 
			// ModSettingsTabControl
			// 
			this.ModSettingsTabControl.Controls.Add(this.LoadSettingsTabPage);
			this.ModSettingsTabControl.Controls.Add(this.ParametersTabPage);
			this.ModSettingsTabControl.Controls.Add(this.SaveFolderTabPage);
			this.ModSettingsTabControl.Enabled = false;
			this.ModSettingsTabControl.Location = new System.Drawing.Point(168, 8);
			this.ModSettingsTabControl.Name = "ModSettingsTabControl";
			this.ModSettingsTabControl.SelectedIndex = 0;
			this.ModSettingsTabControl.Size = new System.Drawing.Size(560, 232);
			this.ModSettingsTabControl.TabIndex = 7;
			// 
			// LoadSettingsTabPage
			// 
			this.LoadSettingsTabPage.Controls.Add(this.VersionLabel);
			this.LoadSettingsTabPage.Controls.Add(this.VersionComboBox);
			this.LoadSettingsTabPage.Controls.Add(this.OpenModFolderLabel);
			this.LoadSettingsTabPage.Controls.Add(this.LoadFoldersPanel);
			this.LoadSettingsTabPage.Controls.Add(this.LoadFilesPanel);
			this.LoadSettingsTabPage.Controls.Add(this.LoadFoldersCheckBox);
			this.LoadSettingsTabPage.Controls.Add(this.LoadFilesCheckBox);
			this.LoadSettingsTabPage.Controls.Add(this.BrowseForModFolderButton);
			this.LoadSettingsTabPage.Controls.Add(this.ModFolderTextBox);
			this.LoadSettingsTabPage.Controls.Add(this.ModFolderLabel);
			this.LoadSettingsTabPage.Location = new System.Drawing.Point(4, 22);
			this.LoadSettingsTabPage.Name = "LoadSettingsTabPage";
			this.LoadSettingsTabPage.Size = new System.Drawing.Size(552, 206);
			this.LoadSettingsTabPage.TabIndex = 0;
			this.LoadSettingsTabPage.Text = "Load Settings";
			// 
			// VersionLabel
			// 
			this.VersionLabel.AutoSize = true;
			this.VersionLabel.Location = new System.Drawing.Point(184, 36);
			this.VersionLabel.Name = "VersionLabel";
			this.VersionLabel.Size = new System.Drawing.Size(87, 16);
			this.VersionLabel.TabIndex = 18;
			this.VersionLabel.Text = "Diablo 2 Version";
			// 
			// VersionComboBox
			// 
			this.VersionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.VersionComboBox.Items.AddRange (new object[] {
																"Default"});
			this.VersionComboBox.Location = new System.Drawing.Point(280, 32);
			this.VersionComboBox.Name = "VersionComboBox";
			this.VersionComboBox.Size = new System.Drawing.Size(184, 21);
			this.VersionComboBox.TabIndex = 17;
			this.VersionComboBox.SelectedIndexChanged += new System.EventHandler(this.VersionComboBox_SelectedIndexChanged);
			// 
			// OpenModFolderLabel
			// 
			this.OpenModFolderLabel.AutoSize = true;
			this.OpenModFolderLabel.ForeColor = System.Drawing.Color.Blue;
			this.OpenModFolderLabel.Location = new System.Drawing.Point(480, 32);
			this.OpenModFolderLabel.Name = "OpenModFolderLabel";
			this.OpenModFolderLabel.Size = new System.Drawing.Size(67, 16);
			this.OpenModFolderLabel.TabIndex = 10;
			this.OpenModFolderLabel.Text = "Open Folder";
			this.OpenModFolderLabel.Click += new System.EventHandler(this.OpenModFolderLabel_Click);
			// 
			// LoadFoldersPanel
			// 
			this.LoadFoldersPanel.Controls.Add(this.LoadAllExceptTheseFoldersTextBox);
			this.LoadFoldersPanel.Controls.Add(this.LoadAllFoldersRadioButton);
			this.LoadFoldersPanel.Controls.Add(this.LoadOnlyTheseFoldersRadioButton);
			this.LoadFoldersPanel.Controls.Add(this.LoadAllExceptTheseFoldersRadioButton);
			this.LoadFoldersPanel.Controls.Add(this.LoadOnlyTheseFoldersTextBox);
			this.LoadFoldersPanel.Enabled = false;
			this.LoadFoldersPanel.Location = new System.Drawing.Point(16, 136);
			this.LoadFoldersPanel.Name = "LoadFoldersPanel";
			this.LoadFoldersPanel.Size = new System.Drawing.Size(536, 64);
			this.LoadFoldersPanel.TabIndex = 16;
			this.LoadFoldersPanel.Visible = false;
			// 
			// LoadAllExceptTheseFoldersTextBox
			// 
			this.LoadAllExceptTheseFoldersTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.LoadAllExceptTheseFoldersTextBox.Location = new System.Drawing.Point(184, 40);
			this.LoadAllExceptTheseFoldersTextBox.Name = "LoadAllExceptTheseFoldersTextBox";
			this.LoadAllExceptTheseFoldersTextBox.Size = new System.Drawing.Size(344, 13);
			this.LoadAllExceptTheseFoldersTextBox.TabIndex = 14;
			this.LoadAllExceptTheseFoldersTextBox.Text = "";
			this.LoadAllExceptTheseFoldersTextBox.TextChanged += new System.EventHandler(this.LoadAllExceptTheseFoldersTextBox_TextChanged);
			// 
			// LoadAllFoldersRadioButton
			// 
			this.LoadAllFoldersRadioButton.Checked = true;
			this.LoadAllFoldersRadioButton.Location = new System.Drawing.Point(8, 8);
			this.LoadAllFoldersRadioButton.Name = "LoadAllFoldersRadioButton";
			this.LoadAllFoldersRadioButton.Size = new System.Drawing.Size(176, 16);
			this.LoadAllFoldersRadioButton.TabIndex = 10;
			this.LoadAllFoldersRadioButton.TabStop = true;
			this.LoadAllFoldersRadioButton.Text = "Load All Folders";
			this.LoadAllFoldersRadioButton.CheckedChanged += new System.EventHandler(this.LoadAllFoldersRadioButton_CheckedChanged);
			// 
			// LoadOnlyTheseFoldersRadioButton
			// 
			this.LoadOnlyTheseFoldersRadioButton.Location = new System.Drawing.Point(8, 24);
			this.LoadOnlyTheseFoldersRadioButton.Name = "LoadOnlyTheseFoldersRadioButton";
			this.LoadOnlyTheseFoldersRadioButton.Size = new System.Drawing.Size(176, 16);
			this.LoadOnlyTheseFoldersRadioButton.TabIndex = 11;
			this.LoadOnlyTheseFoldersRadioButton.Text = "Load Only These Folders";
			this.LoadOnlyTheseFoldersRadioButton.CheckedChanged += new System.EventHandler(this.LoadOnlyTheseFoldersRadioButton_CheckedChanged);
			// 
			// LoadAllExceptTheseFoldersRadioButton
			// 
			this.LoadAllExceptTheseFoldersRadioButton.Location = new System.Drawing.Point(8, 40);
			this.LoadAllExceptTheseFoldersRadioButton.Name = "LoadAllExceptTheseFoldersRadioButton";
			this.LoadAllExceptTheseFoldersRadioButton.Size = new System.Drawing.Size(176, 16);
			this.LoadAllExceptTheseFoldersRadioButton.TabIndex = 12;
			this.LoadAllExceptTheseFoldersRadioButton.Text = "Load All Except These Folders";
			this.LoadAllExceptTheseFoldersRadioButton.CheckedChanged += new System.EventHandler(this.LoadAllExceptTheseFoldersRadioButton_CheckedChanged);
			// 
			// LoadOnlyTheseFoldersTextBox
			// 
			this.LoadOnlyTheseFoldersTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.LoadOnlyTheseFoldersTextBox.Location = new System.Drawing.Point(184, 24);
			this.LoadOnlyTheseFoldersTextBox.Name = "LoadOnlyTheseFoldersTextBox";
			this.LoadOnlyTheseFoldersTextBox.Size = new System.Drawing.Size(344, 13);
			this.LoadOnlyTheseFoldersTextBox.TabIndex = 13;
			this.LoadOnlyTheseFoldersTextBox.Text = "";
			this.LoadOnlyTheseFoldersTextBox.TextChanged += new System.EventHandler(this.LoadOnlyTheseFoldersTextBox_TextChanged);
			// 
			// LoadFilesPanel
			// 
			this.LoadFilesPanel.Controls.Add(this.LoadOnlyTheseFilesTextBox);
			this.LoadFilesPanel.Controls.Add(this.LoadAllExceptTheseFilesTextBox);
			this.LoadFilesPanel.Controls.Add(this.LoadOnlyTheseFilesRadioButton);
			this.LoadFilesPanel.Controls.Add(this.LoadAllFilesRadioButton);
			this.LoadFilesPanel.Controls.Add(this.LoadAllExceptTheseFilesRadioButton);
			this.LoadFilesPanel.Enabled = false;
			this.LoadFilesPanel.Location = new System.Drawing.Point(16, 56);
			this.LoadFilesPanel.Name = "LoadFilesPanel";
			this.LoadFilesPanel.Size = new System.Drawing.Size(536, 64);
			this.LoadFilesPanel.TabIndex = 15;
			this.LoadFilesPanel.Visible = false;
			// 
			// LoadOnlyTheseFilesTextBox
			// 
			this.LoadOnlyTheseFilesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.LoadOnlyTheseFilesTextBox.Location = new System.Drawing.Point(184, 24);
			this.LoadOnlyTheseFilesTextBox.Name = "LoadOnlyTheseFilesTextBox";
			this.LoadOnlyTheseFilesTextBox.Size = new System.Drawing.Size(344, 13);
			this.LoadOnlyTheseFilesTextBox.TabIndex = 8;
			this.LoadOnlyTheseFilesTextBox.Text = "";
			this.LoadOnlyTheseFilesTextBox.TextChanged += new System.EventHandler(this.LoadOnlyTheseFilesTextBox_TextChanged);
			// 
			// LoadAllExceptTheseFilesTextBox
			// 
			this.LoadAllExceptTheseFilesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.LoadAllExceptTheseFilesTextBox.Location = new System.Drawing.Point(184, 40);
			this.LoadAllExceptTheseFilesTextBox.Name = "LoadAllExceptTheseFilesTextBox";
			this.LoadAllExceptTheseFilesTextBox.Size = new System.Drawing.Size(344, 13);
			this.LoadAllExceptTheseFilesTextBox.TabIndex = 9;
			this.LoadAllExceptTheseFilesTextBox.Text = "";
			this.LoadAllExceptTheseFilesTextBox.TextChanged += new System.EventHandler(this.LoadAllExceptTheseFilesTextBox_TextChanged);
			// 
			// LoadOnlyTheseFilesRadioButton
			// 
			this.LoadOnlyTheseFilesRadioButton.Location = new System.Drawing.Point(8, 24);
			this.LoadOnlyTheseFilesRadioButton.Name = "LoadOnlyTheseFilesRadioButton";
			this.LoadOnlyTheseFilesRadioButton.Size = new System.Drawing.Size(176, 16);
			this.LoadOnlyTheseFilesRadioButton.TabIndex = 6;
			this.LoadOnlyTheseFilesRadioButton.Text = "Load Only These Files";
			this.LoadOnlyTheseFilesRadioButton.CheckedChanged += new System.EventHandler(this.LoadOnlyTheseFilesRadioButton_CheckedChanged);
			// 
			// LoadAllFilesRadioButton
			// 
			this.LoadAllFilesRadioButton.Checked = true;
			this.LoadAllFilesRadioButton.Location = new System.Drawing.Point(8, 8);
			this.LoadAllFilesRadioButton.Name = "LoadAllFilesRadioButton";
			this.LoadAllFilesRadioButton.Size = new System.Drawing.Size(176, 16);
			this.LoadAllFilesRadioButton.TabIndex = 5;
			this.LoadAllFilesRadioButton.TabStop = true;
			this.LoadAllFilesRadioButton.Text = "Load All Files";
			this.LoadAllFilesRadioButton.CheckedChanged += new System.EventHandler(this.LoadAllFilesRadioButton_CheckedChanged);
			// 
			// LoadAllExceptTheseFilesRadioButton
			// 
			this.LoadAllExceptTheseFilesRadioButton.Location = new System.Drawing.Point(8, 40);
			this.LoadAllExceptTheseFilesRadioButton.Name = "LoadAllExceptTheseFilesRadioButton";
			this.LoadAllExceptTheseFilesRadioButton.Size = new System.Drawing.Size(176, 16);
			this.LoadAllExceptTheseFilesRadioButton.TabIndex = 7;
			this.LoadAllExceptTheseFilesRadioButton.Text = "Load All Except These Files";
			this.LoadAllExceptTheseFilesRadioButton.CheckedChanged += new System.EventHandler(this.LoadAllExceptTheseFilesRadioButton_CheckedChanged);
			// 
			// LoadFoldersCheckBox
			// 
			this.LoadFoldersCheckBox.Location = new System.Drawing.Point(8, 120);
			this.LoadFoldersCheckBox.Name = "LoadFoldersCheckBox";
			this.LoadFoldersCheckBox.Size = new System.Drawing.Size(104, 16);
			this.LoadFoldersCheckBox.TabIndex = 4;
			this.LoadFoldersCheckBox.Text = "Load Folders";
			this.LoadFoldersCheckBox.Visible = false;
			this.LoadFoldersCheckBox.CheckedChanged += new System.EventHandler(this.LoadFoldersCheckBox_CheckedChanged);
			// 
			// LoadFilesCheckBox
			// 
			this.LoadFilesCheckBox.Location = new System.Drawing.Point(8, 40);
			this.LoadFilesCheckBox.Name = "LoadFilesCheckBox";
			this.LoadFilesCheckBox.Size = new System.Drawing.Size(104, 16);
			this.LoadFilesCheckBox.TabIndex = 3;
			this.LoadFilesCheckBox.Text = "Load Files";
			this.LoadFilesCheckBox.Visible = false;
			this.LoadFilesCheckBox.CheckedChanged += new System.EventHandler(this.LoadFilesCheckBox_CheckedChanged);
			// 
			// BrowseForModFolderButton
			// 
			this.BrowseForModFolderButton.Location = new System.Drawing.Point(480, 8);
			this.BrowseForModFolderButton.Name = "BrowseForModFolderButton";
			this.BrowseForModFolderButton.Size = new System.Drawing.Size(64, 24);
			this.BrowseForModFolderButton.TabIndex = 9;
			this.BrowseForModFolderButton.Text = "Browse";
			this.BrowseForModFolderButton.Click += new System.EventHandler(this.BrowseForModFolderButton_Click);
			// 
			// ModFolderTextBox
			// 
			this.ModFolderTextBox.Location = new System.Drawing.Point(56, 8);
			this.ModFolderTextBox.Name = "ModFolderTextBox";
			this.ModFolderTextBox.Size = new System.Drawing.Size(416, 20);
			this.ModFolderTextBox.TabIndex = 8;
			this.ModFolderTextBox.Text = "";
			this.ModFolderTextBox.TextChanged += new System.EventHandler(this.ModFolderTextBox_TextChanged);
			// 
			// ModFolderLabel
			// 
			this.ModFolderLabel.Location = new System.Drawing.Point(8, 8);
			this.ModFolderLabel.Name = "ModFolderLabel";
			this.ModFolderLabel.Size = new System.Drawing.Size(40, 16);
			this.ModFolderLabel.TabIndex = 0;
			this.ModFolderLabel.Text = "Folder";
			// 
			// ParametersTabPage
			// 
			this.ParametersTabPage.Controls.Add(this.ParametersPanel);
			this.ParametersTabPage.Controls.Add(this.UseParametersCheckBox);
			this.ParametersTabPage.Location = new System.Drawing.Point(4, 22);
			this.ParametersTabPage.Name = "ParametersTabPage";
			this.ParametersTabPage.Size = new System.Drawing.Size(552, 206);
			this.ParametersTabPage.TabIndex = 2;
			this.ParametersTabPage.Text = "Parameters";
			// 
			// ParametersPanel
			// 
			this.ParametersPanel.Controls.Add(this.TextParameterLabel);
			this.ParametersPanel.Controls.Add(this.WindowParameterLabel);
			this.ParametersPanel.Controls.Add(this.UseDirectParameterCheckBox);
			this.ParametersPanel.Controls.Add(this.UseTextParameterCheckBox);
			this.ParametersPanel.Controls.Add(this.DirectParameterLabel);
			this.ParametersPanel.Controls.Add(this.UseWindowParameterCheckBox);
			this.ParametersPanel.Controls.Add(this.OtherParametersTextBox);
			this.ParametersPanel.Controls.Add(this.OtherParametersLabel);
			this.ParametersPanel.Enabled = false;
			this.ParametersPanel.Location = new System.Drawing.Point(16, 32);
			this.ParametersPanel.Name = "ParametersPanel";
			this.ParametersPanel.Size = new System.Drawing.Size(536, 152);
			this.ParametersPanel.TabIndex = 9;
			// 
			// TextParameterLabel
			// 
			this.TextParameterLabel.Enabled = false;
			this.TextParameterLabel.Location = new System.Drawing.Point(88, 24);
			this.TextParameterLabel.Name = "TextParameterLabel";
			this.TextParameterLabel.Size = new System.Drawing.Size(440, 16);
			this.TextParameterLabel.TabIndex = 7;
			this.TextParameterLabel.Text = "Forces D2 to generate .bin files from the .txt spreadsheets in the excel directo" +
				"ry.";
			// 
			// WindowParameterLabel
			// 
			this.WindowParameterLabel.Enabled = false;
			this.WindowParameterLabel.Location = new System.Drawing.Point(88, 40);
			this.WindowParameterLabel.Name = "WindowParameterLabel";
			this.WindowParameterLabel.Size = new System.Drawing.Size(440, 16);
			this.WindowParameterLabel.TabIndex = 8;
			this.WindowParameterLabel.Text = "Loads D2 in a window instead of fullscreen.";
			// 
			// UseDirectParameterCheckBox
			// 
			this.UseDirectParameterCheckBox.Location = new System.Drawing.Point(8, 8);
			this.UseDirectParameterCheckBox.Name = "UseDirectParameterCheckBox";
			this.UseDirectParameterCheckBox.Size = new System.Drawing.Size(72, 16);
			this.UseDirectParameterCheckBox.TabIndex = 10;
			this.UseDirectParameterCheckBox.Text = "-direct";
			this.UseDirectParameterCheckBox.CheckedChanged += new System.EventHandler(this.UseDirectParameterCheckBox_CheckedChanged);
			// 
			// UseTextParameterCheckBox
			// 
			this.UseTextParameterCheckBox.Location = new System.Drawing.Point(8, 24);
			this.UseTextParameterCheckBox.Name = "UseTextParameterCheckBox";
			this.UseTextParameterCheckBox.Size = new System.Drawing.Size(72, 16);
			this.UseTextParameterCheckBox.TabIndex = 11;
			this.UseTextParameterCheckBox.Text = "-txt";
			this.UseTextParameterCheckBox.CheckedChanged += new System.EventHandler(this.UseTextParameterCheckBox_CheckedChanged);
			// 
			// DirectParameterLabel
			// 
			this.DirectParameterLabel.Enabled = false;
			this.DirectParameterLabel.Location = new System.Drawing.Point(88, 8);
			this.DirectParameterLabel.Name = "DirectParameterLabel";
			this.DirectParameterLabel.Size = new System.Drawing.Size(440, 16);
			this.DirectParameterLabel.TabIndex = 6;
			this.DirectParameterLabel.Text = "Mods using a data folder require this in order for D2 to load their data files.";
			// 
			// UseWindowParameterCheckBox
			// 
			this.UseWindowParameterCheckBox.Location = new System.Drawing.Point(8, 40);
			this.UseWindowParameterCheckBox.Name = "UseWindowParameterCheckBox";
			this.UseWindowParameterCheckBox.Size = new System.Drawing.Size(72, 16);
			this.UseWindowParameterCheckBox.TabIndex = 12;
			this.UseWindowParameterCheckBox.Text = "-w";
			this.UseWindowParameterCheckBox.CheckedChanged += new System.EventHandler(this.UseWindowParameterCheckBox_CheckedChanged);
			// 
			// OtherParametersTextBox
			// 
			this.OtherParametersTextBox.Location = new System.Drawing.Point(16, 88);
			this.OtherParametersTextBox.Name = "OtherParametersTextBox";
			this.OtherParametersTextBox.Size = new System.Drawing.Size(496, 20);
			this.OtherParametersTextBox.TabIndex = 13;
			this.OtherParametersTextBox.Text = "";
			this.OtherParametersTextBox.TextChanged += new System.EventHandler(this.OtherParametersTextBox_TextChanged);
			// 
			// OtherParametersLabel
			// 
			this.OtherParametersLabel.Location = new System.Drawing.Point(16, 112);
			this.OtherParametersLabel.Name = "OtherParametersLabel";
			this.OtherParametersLabel.Size = new System.Drawing.Size(496, 16);
			this.OtherParametersLabel.TabIndex = 9;
			this.OtherParametersLabel.Text = "If your mod supports any other parameters, you can create a string here to inclu" +
				"de them.";
			// 
			// UseParametersCheckBox
			// 
			this.UseParametersCheckBox.Location = new System.Drawing.Point(8, 8);
			this.UseParametersCheckBox.Name = "UseParametersCheckBox";
			this.UseParametersCheckBox.Size = new System.Drawing.Size(192, 16);
			this.UseParametersCheckBox.TabIndex = 8;
			this.UseParametersCheckBox.Text = "Use Paremeters";
			this.UseParametersCheckBox.CheckedChanged += new System.EventHandler(this.UseParametersCheckBox_CheckedChanged);
			// 
			// SaveFolderTabPage
			// 
			this.SaveFolderTabPage.Controls.Add(this.SaveFolderPanel);
			this.SaveFolderTabPage.Controls.Add(this.UseOwnSaveFolderCheckBox);
			this.SaveFolderTabPage.Location = new System.Drawing.Point(4, 22);
			this.SaveFolderTabPage.Name = "SaveFolderTabPage";
			this.SaveFolderTabPage.Size = new System.Drawing.Size(552, 206);
			this.SaveFolderTabPage.TabIndex = 3;
			this.SaveFolderTabPage.Text = "Save Folder";
			// 
			// SaveFolderPanel
			// 
			this.SaveFolderPanel.Controls.Add(this.UseModSaveFolderRadioButton);
			this.SaveFolderPanel.Controls.Add(this.SpecificSaveFolderPanel);
			this.SaveFolderPanel.Controls.Add(this.UseSpecificSaveFolderRadioButton);
			this.SaveFolderPanel.Controls.Add(this.OpenModSaveFolderLabel);
			this.SaveFolderPanel.Enabled = false;
			this.SaveFolderPanel.Location = new System.Drawing.Point(16, 32);
			this.SaveFolderPanel.Name = "SaveFolderPanel";
			this.SaveFolderPanel.Size = new System.Drawing.Size(536, 72);
			this.SaveFolderPanel.TabIndex = 9;
			// 
			// UseModSaveFolderRadioButton
			// 
			this.UseModSaveFolderRadioButton.Checked = true;
			this.UseModSaveFolderRadioButton.Location = new System.Drawing.Point(8, 8);
			this.UseModSaveFolderRadioButton.Name = "UseModSaveFolderRadioButton";
			this.UseModSaveFolderRadioButton.Size = new System.Drawing.Size(272, 16);
			this.UseModSaveFolderRadioButton.TabIndex = 10;
			this.UseModSaveFolderRadioButton.TabStop = true;
			this.UseModSaveFolderRadioButton.Text = "Place the save folder inside of the mod directory";
			this.UseModSaveFolderRadioButton.CheckedChanged += new System.EventHandler(this.UseModSaveFolderRadioButton_CheckedChanged);
			// 
			// SpecificSaveFolderPanel
			// 
			this.SpecificSaveFolderPanel.Controls.Add(this.SpecificSaveFolderBrowseButton);
			this.SpecificSaveFolderPanel.Controls.Add(this.SpecificSaveFolderTextBox);
			this.SpecificSaveFolderPanel.Enabled = false;
			this.SpecificSaveFolderPanel.Location = new System.Drawing.Point(16, 40);
			this.SpecificSaveFolderPanel.Name = "SpecificSaveFolderPanel";
			this.SpecificSaveFolderPanel.Size = new System.Drawing.Size(520, 24);
			this.SpecificSaveFolderPanel.TabIndex = 12;
			// 
			// SpecificSaveFolderBrowseButton
			// 
			this.SpecificSaveFolderBrowseButton.Location = new System.Drawing.Point(448, 0);
			this.SpecificSaveFolderBrowseButton.Name = "SpecificSaveFolderBrowseButton";
			this.SpecificSaveFolderBrowseButton.Size = new System.Drawing.Size(64, 24);
			this.SpecificSaveFolderBrowseButton.TabIndex = 14;
			this.SpecificSaveFolderBrowseButton.Text = "Browse";
			this.SpecificSaveFolderBrowseButton.Click += new System.EventHandler(this.SpecificSaveFolderBrowseButton_Click);
			// 
			// SpecificSaveFolderTextBox
			// 
			this.SpecificSaveFolderTextBox.Location = new System.Drawing.Point(8, 0);
			this.SpecificSaveFolderTextBox.Name = "SpecificSaveFolderTextBox";
			this.SpecificSaveFolderTextBox.Size = new System.Drawing.Size(432, 20);
			this.SpecificSaveFolderTextBox.TabIndex = 13;
			this.SpecificSaveFolderTextBox.Text = "";
			this.SpecificSaveFolderTextBox.TextChanged += new System.EventHandler(this.SpecificSaveFolderTextBox_TextChanged);
			// 
			// UseSpecificSaveFolderRadioButton
			// 
			this.UseSpecificSaveFolderRadioButton.Location = new System.Drawing.Point(8, 24);
			this.UseSpecificSaveFolderRadioButton.Name = "UseSpecificSaveFolderRadioButton";
			this.UseSpecificSaveFolderRadioButton.Size = new System.Drawing.Size(272, 16);
			this.UseSpecificSaveFolderRadioButton.TabIndex = 11;
			this.UseSpecificSaveFolderRadioButton.Text = "Specify your own save folder";
			this.UseSpecificSaveFolderRadioButton.CheckedChanged += new System.EventHandler(this.UseSpecificSaveFolderRadioButton_CheckedChanged);
			// 
			// OpenModSaveFolderLabel
			// 
			this.OpenModSaveFolderLabel.AutoSize = true;
			this.OpenModSaveFolderLabel.ForeColor = System.Drawing.Color.Blue;
			this.OpenModSaveFolderLabel.Location = new System.Drawing.Point(464, 8);
			this.OpenModSaveFolderLabel.Name = "OpenModSaveFolderLabel";
			this.OpenModSaveFolderLabel.Size = new System.Drawing.Size(67, 16);
			this.OpenModSaveFolderLabel.TabIndex = 15;
			this.OpenModSaveFolderLabel.Text = "Open Folder";
			this.OpenModSaveFolderLabel.Click += new System.EventHandler(this.OpenModSaveFolderLabel_Click);
			// 
			// UseOwnSaveFolderCheckBox
			// 
			this.UseOwnSaveFolderCheckBox.Location = new System.Drawing.Point(8, 8);
			this.UseOwnSaveFolderCheckBox.Name = "UseOwnSaveFolderCheckBox";
			this.UseOwnSaveFolderCheckBox.Size = new System.Drawing.Size(328, 16);
			this.UseOwnSaveFolderCheckBox.TabIndex = 8;
			this.UseOwnSaveFolderCheckBox.Text = "Give the mod it\'s own save folder";
			this.UseOwnSaveFolderCheckBox.CheckedChanged += new System.EventHandler(this.UseOwnSaveFolderCheckBox_CheckedChanged);
			// 
			// ModListListView
			// 
			this.ModListListView.AutoArrange = false;
			this.ModListListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																	this.ModListColumnHeader});
			this.ModListListView.FullRowSelect = true;
			this.ModListListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.ModListListView.HideSelection = false;
			this.ModListListView.LabelEdit = true;
			this.ModListListView.Location = new System.Drawing.Point(8, 8);
			this.ModListListView.MultiSelect = false;
			this.ModListListView.Name = "ModListListView";
			this.ModListListView.Size = new System.Drawing.Size(128, 240);
			this.ModListListView.TabIndex = 1;
			this.ModListListView.View = System.Windows.Forms.View.Details;
			this.ModListListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.ModListListView_AfterLabelEdit);
			this.ModListListView.SelectedIndexChanged += new System.EventHandler(this.ModListListView_SelectedIndexChanged);
			// 
			// ModListColumnHeader
			// 
			this.ModListColumnHeader.Text = "Mod List";
			this.ModListColumnHeader.Width = 124;
			// 
			// MoveModDownButton
			// 
			this.MoveModDownButton.Enabled = false;
			this.MoveModDownButton.Image = ((System.Drawing.Image)(resources.GetObject("MoveModDownButton.Image")));
			this.MoveModDownButton.Location = new System.Drawing.Point(136, 120);
			this.MoveModDownButton.Name = "MoveModDownButton";
			this.MoveModDownButton.Size = new System.Drawing.Size(24, 24);
			this.MoveModDownButton.TabIndex = 5;
			this.MoveModDownButton.Click += new System.EventHandler(this.MoveModDownButton_Click);
			// 
			// MoveModUpButton
			// 
			this.MoveModUpButton.Enabled = false;
			this.MoveModUpButton.Image = ((System.Drawing.Image)(resources.GetObject("MoveModUpButton.Image")));
			this.MoveModUpButton.Location = new System.Drawing.Point(136, 96);
			this.MoveModUpButton.Name = "MoveModUpButton";
			this.MoveModUpButton.Size = new System.Drawing.Size(24, 24);
			this.MoveModUpButton.TabIndex = 4;
			this.MoveModUpButton.Click += new System.EventHandler(this.MoveModUpButton_Click);
			// 
			// AlphabetizeModListButton
			// 
			this.AlphabetizeModListButton.Enabled = false;
			this.AlphabetizeModListButton.Image = ((System.Drawing.Image)(resources.GetObject("AlphabetizeModListButton.Image")));
			this.AlphabetizeModListButton.Location = new System.Drawing.Point(136, 224);
			this.AlphabetizeModListButton.Name = "AlphabetizeModListButton";
			this.AlphabetizeModListButton.Size = new System.Drawing.Size(24, 24);
			this.AlphabetizeModListButton.TabIndex = 6;
			this.AlphabetizeModListButton.Click += new System.EventHandler(this.AlphabetizeModListButton_Click);
			// 
			// MainTabControl
			// 
			this.MainTabControl.Controls.Add(this.ModListTabPage);
			this.MainTabControl.Controls.Add(this.VersionManagerTabPage);
			this.MainTabControl.Location = new System.Drawing.Point(8, 8);
			this.MainTabControl.Name = "MainTabControl";
			this.MainTabControl.SelectedIndex = 0;
			this.MainTabControl.Size = new System.Drawing.Size(744, 304);
			this.MainTabControl.TabIndex = 51;
			// 
			// ModListTabPage
			// 
			this.ModListTabPage.Controls.Add(this.ModSettingsTabControl);
			this.ModListTabPage.Controls.Add(this.DeleteModButton);
			this.ModListTabPage.Controls.Add(this.AddModButton);
			this.ModListTabPage.Controls.Add(this.RunModButton);
			this.ModListTabPage.Controls.Add(this.MoveModDownButton);
			this.ModListTabPage.Controls.Add(this.MoveModUpButton);
			this.ModListTabPage.Controls.Add(this.AlphabetizeModListButton);
			this.ModListTabPage.Controls.Add(this.ModListListView);
			this.ModListTabPage.Location = new System.Drawing.Point(4, 22);
			this.ModListTabPage.Name = "ModListTabPage";
			this.ModListTabPage.Size = new System.Drawing.Size(736, 278);
			this.ModListTabPage.TabIndex = 0;
			this.ModListTabPage.Text = "Mod List";
			// 
			// VersionManagerTabPage
			// 
			this.VersionManagerTabPage.Controls.Add(this.OpenVersionFolderLabel);
			this.VersionManagerTabPage.Controls.Add(this.BrowseForVersionFolderButton);
			this.VersionManagerTabPage.Controls.Add(this.VersionPathTextBox);
			this.VersionManagerTabPage.Controls.Add(this.VersionPathLabel);
			this.VersionManagerTabPage.Controls.Add(this.AlphabetizeVersionListButton);
			this.VersionManagerTabPage.Controls.Add(this.MoveVersionUpButton);
			this.VersionManagerTabPage.Controls.Add(this.MoveVersionDownButton);
			this.VersionManagerTabPage.Controls.Add(this.VersionListView);
			this.VersionManagerTabPage.Controls.Add(this.DeleteVersionButton);
			this.VersionManagerTabPage.Controls.Add(this.AddVersionButton);
			this.VersionManagerTabPage.Location = new System.Drawing.Point(4, 22);
			this.VersionManagerTabPage.Name = "VersionManagerTabPage";
			this.VersionManagerTabPage.Size = new System.Drawing.Size(736, 278);
			this.VersionManagerTabPage.TabIndex = 1;
			this.VersionManagerTabPage.Text = "Version Manager";
			// 
			// OpenVersionFolderLabel
			// 
			this.OpenVersionFolderLabel.AutoSize = true;
			this.OpenVersionFolderLabel.Enabled = false;
			this.OpenVersionFolderLabel.ForeColor = System.Drawing.Color.Blue;
			this.OpenVersionFolderLabel.Location = new System.Drawing.Point(648, 128);
			this.OpenVersionFolderLabel.Name = "OpenVersionFolderLabel";
			this.OpenVersionFolderLabel.Size = new System.Drawing.Size(67, 16);
			this.OpenVersionFolderLabel.TabIndex = 29;
			this.OpenVersionFolderLabel.Text = "Open Folder";
			this.OpenVersionFolderLabel.Click += new System.EventHandler(this.OpenVersionFolderLabel_Click);
			// 
			// BrowseForVersionFolderButton
			// 
			this.BrowseForVersionFolderButton.Enabled = false;
			this.BrowseForVersionFolderButton.Location = new System.Drawing.Point(648, 100);
			this.BrowseForVersionFolderButton.Name = "BrowseForVersionFolderButton";
			this.BrowseForVersionFolderButton.Size = new System.Drawing.Size(64, 24);
			this.BrowseForVersionFolderButton.TabIndex = 28;
			this.BrowseForVersionFolderButton.Text = "Browse";
			this.BrowseForVersionFolderButton.Click += new System.EventHandler(this.BrowseForVersionFolderButton_Click);
			// 
			// VersionPathTextBox
			// 
			this.VersionPathTextBox.Enabled = false;
			this.VersionPathTextBox.Location = new System.Drawing.Point(224, 102);
			this.VersionPathTextBox.Name = "VersionPathTextBox";
			this.VersionPathTextBox.Size = new System.Drawing.Size(416, 20);
			this.VersionPathTextBox.TabIndex = 27;
			this.VersionPathTextBox.Text = "";
			this.VersionPathTextBox.TextChanged += new System.EventHandler(this.VersionPathTextBox_TextChanged);
			// 
			// VersionPathLabel
			// 
			this.VersionPathLabel.Enabled = false;
			this.VersionPathLabel.Location = new System.Drawing.Point(176, 104);
			this.VersionPathLabel.Name = "VersionPathLabel";
			this.VersionPathLabel.Size = new System.Drawing.Size(40, 16);
			this.VersionPathLabel.TabIndex = 26;
			this.VersionPathLabel.Text = "Path";
			// 
			// AlphabetizeVersionListButton
			// 
			this.AlphabetizeVersionListButton.Enabled = false;
			this.AlphabetizeVersionListButton.Image = ((System.Drawing.Image)(resources.GetObject("AlphabetizeVersionListButton.Image")));
			this.AlphabetizeVersionListButton.Location = new System.Drawing.Point(136, 224);
			this.AlphabetizeVersionListButton.Name = "AlphabetizeVersionListButton";
			this.AlphabetizeVersionListButton.Size = new System.Drawing.Size(24, 24);
			this.AlphabetizeVersionListButton.TabIndex = 25;
			this.AlphabetizeVersionListButton.Click += new System.EventHandler(this.AlphabetizeVersionListButton_Click);
			// 
			// MoveVersionUpButton
			// 
			this.MoveVersionUpButton.Enabled = false;
			this.MoveVersionUpButton.Image = ((System.Drawing.Image)(resources.GetObject("MoveVersionUpButton.Image")));
			this.MoveVersionUpButton.Location = new System.Drawing.Point(136, 96);
			this.MoveVersionUpButton.Name = "MoveVersionUpButton";
			this.MoveVersionUpButton.Size = new System.Drawing.Size(24, 24);
			this.MoveVersionUpButton.TabIndex = 23;
			this.MoveVersionUpButton.Click += new System.EventHandler(this.MoveVersionUpButton_Click);
			// 
			// MoveVersionDownButton
			// 
			this.MoveVersionDownButton.Enabled = false;
			this.MoveVersionDownButton.Image = ((System.Drawing.Image)(resources.GetObject("MoveVersionDownButton.Image")));
			this.MoveVersionDownButton.Location = new System.Drawing.Point(136, 120);
			this.MoveVersionDownButton.Name = "MoveVersionDownButton";
			this.MoveVersionDownButton.Size = new System.Drawing.Size(24, 24);
			this.MoveVersionDownButton.TabIndex = 24;
			this.MoveVersionDownButton.Click += new System.EventHandler(this.MoveVersionDownButton_Click);
			// 
			// VersionListView
			// 
			this.VersionListView.AutoArrange = false;
			this.VersionListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																	   this.VersionLabelColumnHeader});
			this.VersionListView.FullRowSelect = true;
			this.VersionListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.VersionListView.HideSelection = false;
			this.VersionListView.LabelEdit = true;
			this.VersionListView.Location = new System.Drawing.Point(8, 8);
			this.VersionListView.MultiSelect = false;
			this.VersionListView.Name = "VersionListView";
			this.VersionListView.Size = new System.Drawing.Size(128, 240);
			this.VersionListView.TabIndex = 20;
			this.VersionListView.View = System.Windows.Forms.View.Details;
			this.VersionListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.VersionListView_AfterLabelEdit);
			this.VersionListView.SelectedIndexChanged += new System.EventHandler(this.VersionListView_SelectedIndexChanged);
			// 
			// VersionLabelColumnHeader
			// 
			this.VersionLabelColumnHeader.Text = "Label";
			this.VersionLabelColumnHeader.Width = 124;
			// 
			// DeleteVersionButton
			// 
			this.DeleteVersionButton.Enabled = false;
			this.DeleteVersionButton.Location = new System.Drawing.Point(88, 248);
			this.DeleteVersionButton.Name = "DeleteVersionButton";
			this.DeleteVersionButton.Size = new System.Drawing.Size(48, 23);
			this.DeleteVersionButton.TabIndex = 22;
			this.DeleteVersionButton.Text = "Delete";
			this.DeleteVersionButton.Click += new System.EventHandler(this.DeleteVersionButton_Click);
			// 
			// AddVersionButton
			// 
			this.AddVersionButton.Location = new System.Drawing.Point(8, 248);
			this.AddVersionButton.Name = "AddVersionButton";
			this.AddVersionButton.Size = new System.Drawing.Size(48, 24);
			this.AddVersionButton.TabIndex = 21;
			this.AddVersionButton.Text = "Add";
			this.AddVersionButton.Click += new System.EventHandler(this.AddVersionButton_Click);
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(754, 317);
			this.Controls.Add(this.MainTabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmMain";
			this.Text = "D2 Mod Launcher (Beta C)";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.ModSettingsTabControl.ResumeLayout(false);
			this.LoadSettingsTabPage.ResumeLayout(false);
			this.LoadFoldersPanel.ResumeLayout(false);
			this.LoadFilesPanel.ResumeLayout(false);
			this.ParametersTabPage.ResumeLayout(false);
			this.ParametersPanel.ResumeLayout(false);
			this.SaveFolderTabPage.ResumeLayout(false);
			this.SaveFolderPanel.ResumeLayout(false);
			this.SpecificSaveFolderPanel.ResumeLayout(false);
			this.MainTabControl.ResumeLayout(false);
			this.ModListTabPage.ResumeLayout(false);
			this.VersionManagerTabPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the form's message loop; the STAThread attribute on Main is what lets shell
			// dialogs such as FolderBrowserDialog work on this thread.
			Application.Run(new frmMain());
		}

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			// The model is filled before either view is built from it.
			MainModList.Load();

			// Versions come first because this also rebuilds VersionComboBox, which the mod
			// selection handler searches for each mod's version label; with only "Default" in the
			// combo, a mod's custom version would be reset to "Default".
			RefreshVersionListView();
			if (VersionListView.Items.Count > 0)
			{
				// Selecting fires VersionListView_SelectedIndexChanged, which fills the path box
				// and sets the button states.
				VersionListView.Items[0].Selected = true;
			}

			RefreshModListView();
			if (ModListListView.Items.Count > 0)
			{
				ModListListView.Items[0].Selected = true;
			}
			else
			{
				// With no mods, the combo shows "Default"; its handler stores nothing because no
				// mod is selected.
				VersionComboBox.SelectedIndex = 0;
			}
		}

		// User interface functions

		/// <summary>
		/// Returns an available name for a mod
		/// </summary>
		/// <returns>The default name for a new mod</returns>
		public string GetAvailableModName()
		{
			// Tries "Mod 1", "Mod 2", ... and returns the first name no mod has, by exact
			// case-sensitive match; with "Mod 1" and "Mod 3" taken it returns "Mod 2". The empty
			// check reads the list view while the search reads MainModList, which holds because
			// the two are kept in the same order and count.
			int ModNum = 0;
			string ModName = "";
			bool IsAlreadyInList = false;

			// Create default name
			if (ModListListView.Items.Count == 0)
			{
				ModName = "Mod 1";
			}
			else
			{
				do
				{
					ModNum++;
					ModName = "Mod " + ModNum;
					IsAlreadyInList = false;

					for (int i = 0; i < MainModList.Length; i++)
					{
						if (MainModList.Items[i].Name == ModName)
						{
							IsAlreadyInList = true;
							break;
						}
					}
				}
				while (IsAlreadyInList);
			}

			return ModName;
		}

		/// <summary>
		/// Returns an available name for a custom version
		/// </summary>
		/// <returns>A default name</returns>
		public string GetAvailableVersionName()
		{
			// Same search as GetAvailableModName over version labels: with "Version 1" and
			// "Version 2" taken it returns "Version 3".
			int VersionNum = 0;
			string VersionName = "";
			bool IsAlreadyInList = false;

			if (VersionListView.Items.Count == 0)
			{
				VersionName = "Version 1";
			}
			else
			{
				do
				{
					VersionNum++;
					VersionName = "Version " + VersionNum;
					IsAlreadyInList = false;

					for (int i = 0; i < MainModList.D2VersionLength; i++)
					{
						if (MainModList.D2Versions[i].Text == VersionName)
						{
							IsAlreadyInList = true;
							break;
						}
					}
				}
				while (IsAlreadyInList);
			}

			return VersionName;
		}

		/// <summary>
		/// Adds a mod to the list and gives it focus
		/// </summary>
		/// <param name="ModName">The name of the mod to add</param>
		/// <returns>True if the mod was added to the list</returns>
		public bool AddMod(string ModName)
		{
			// Both the model and the view append at the end, so their indices stay equal;
			// selecting the new item fires the selection handler, which points MainModListIndex at
			// it and loads its settings into the controls. Always returns true.
			MainModList.Add(ModName);
			ModListListView.Items.Add(ModName).Selected = true;
			return true;
		}

		/// <summary>
		/// Adds a new version and gives it focus
		/// </summary>
		/// <param name="versionName">The label of the version to add</param>
		/// <returns>True if the version is added</returns>
		public bool AddVersion(string versionName)
		{
			// The new version is added with an empty string as the first argument and the label as
			// the second, then appended to the view at the same index as in the model.
			MainModList.AddVersion("", versionName);
			VersionListView.Items.Add(versionName).Selected = true;
			// Rebuilt so the new label can be chosen for a mod.
			RefreshVersionComboBox();
			return true;
		}

		/// <summary>
		/// Updates the mod list with values from the object list
		/// </summary>
		public void RefreshModListView()
		{
			// Items are removed from the end so the remaining indices stay valid while deleting.
			// They are then re-added in model order, so list index i is always
			// MainModList.Items[i].
			for (int i = ModListListView.Items.Count - 1; i >= 0; i--)
			{
				ModListListView.Items[i].Remove();
			}

			for (int i = 0; i < MainModList.Length; i++)
			{
				ModListListView.Items.Add(MainModList.Items[i].Name);
			}
		}

		/// <summary>
		/// Updates the version list with values from the version list.
		/// </summary>
		public void RefreshVersionListView()
		{
			for (int i = VersionListView.Items.Count - 1; i >= 0; i--)
			{
				VersionListView.Items[i].Remove();
			}

			for (int i = 0; i < MainModList.D2VersionLength; i++)
			{
				VersionListView.Items.Add(MainModList.D2Versions[i].Text);
			}

			RefreshVersionComboBox();
		}

		/// <summary>
		/// Refreshes the combo box used to pick a version for a mod.
		/// </summary>
		public void RefreshVersionComboBox()
		{
			// clear out the items
			for (int i = VersionComboBox.Items.Count - 1; i >= 0; i--)
			{
				// Emptied from the end. "Default" is then always at index 0, followed by the
				// versions in list order, so combo index i + 1 is D2Versions[i] and index 0 is the
				// fallback the selection handler uses.
				VersionComboBox.Items.Remove(VersionComboBox.Items[i]);
			}

			// add a default version and the user's versions
			VersionComboBox.Items.Add("Default");
			for (int i = 0; i < MainModList.D2VersionLength; i++)	
			{
				VersionComboBox.Items.Add(MainModList.D2Versions[i].Text);
			}
		}

		/// <summary>
		/// Deletes a mod from the mod list
		/// </summary>
		/// <param name="index">The index to delete</param>
		/// <returns>True if the mod was deleted</returns>
		public bool DeleteMod(int index)
		{
			// The whole view is rebuilt, not one item removed, so its indices line up with the
			// model again after the entries below the deleted one shift up.
			MainModList.Remove(index);
			RefreshModListView();
			return true;
		}

		/// <summary>
		/// Deletes a version from the version list
		/// </summary>
		/// <param name="index">The index to delete</param>
		/// <returns>True if the version deleted</returns>
		public bool DeleteVersion(int index)
		{
			// The rebuild also refreshes the combo, so the deleted label can no longer be picked;
			// a mod still naming it falls back to "Default" the next time it is selected.
			MainModList.RemoveVersion(index);
			RefreshVersionListView();		
			return true;
		}
		
		/// <summary>
		/// Adds a new mod to the mod list
		/// </summary>
		private void AddModButton_Click(object sender, System.EventArgs e)
		{
			AddMod(GetAvailableModName());
		}

		/// <summary>
		/// Adds a new version to the version list
		/// </summary>
		private void AddVersionButton_Click(object sender, System.EventArgs e)
		{
			AddVersion(GetAvailableVersionName());
		}

		/// <summary>
		/// Displays the mod settings for the selected entry in the mod list
		/// </summary>
		private void ModListListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// MultiSelect is off, so the count is 0 or 1; ListView raises this event with nothing
			// selected while the selection moves from one item to another, and that pass disables
			// the settings.
			bool ModSelected = false;

			if (ModListListView.SelectedIndices.Count == 1)
			{
				ModSelected = true;
				// Set before any control is filled, because every change handler fired below
				// writes into the item at this index.
				MainModListIndex = ModListListView.SelectedIndices[0];

				ModObject Mod = MainModList.Items[MainModListIndex];
				// Filling in the folder and save folder controls below fires handlers that
				// rewrite SaveFolderPath, so the stored path is read first.
				string SaveFolderPath = Mod.SaveFolderPath;

				// Main tab is load settings, so open that first
				ModFolderTextBox.Text = Mod.ModFolderPath;

				// Each assignment fires the check box and radio handlers, which write
				// FileLoadMethod back. For AllButTheseItems, checking the box first stores
				// whichever radio was checked before; checking the radio then stores
				// AllButTheseItems, so the stored value ends unchanged. For None the radio is
				// reset to "all" as the shown default.
				switch (Mod.FileLoadMethod)
				{
					case LoadMethod.None:
						LoadFilesCheckBox.Checked = false;
						LoadAllFilesRadioButton.Checked = true;
						break;
					case LoadMethod.AllItems:
						LoadFilesCheckBox.Checked = true;
						LoadAllFilesRadioButton.Checked = true;
						break;
					case LoadMethod.OnlyTheseItems:
						LoadFilesCheckBox.Checked = true;
						LoadOnlyTheseFilesRadioButton.Checked = true;
						break;
					case LoadMethod.AllButTheseItems:
						LoadFilesCheckBox.Checked = true;
						LoadAllExceptTheseFilesRadioButton.Checked = true;
						break;
				}

				// Their TextChanged handlers store the same text back into the mod.
				LoadOnlyTheseFilesTextBox.Text = Mod.FilesToLoad;
				LoadAllExceptTheseFilesTextBox.Text = Mod.FilesToSkip;

				// Same scheme for folders; these controls are hidden by the designer, but their
				// values are still loaded and stored.
				switch (Mod.FolderLoadMethod)
				{
					case LoadMethod.None:
						LoadFoldersCheckBox.Checked = false;
						LoadAllFoldersRadioButton.Checked = true;
						break;
					case LoadMethod.AllItems:
						LoadFoldersCheckBox.Checked = true;
						LoadAllFoldersRadioButton.Checked = true;
						break;
					case LoadMethod.OnlyTheseItems:
						LoadFoldersCheckBox.Checked = true;
						LoadOnlyTheseFoldersRadioButton.Checked = true;
						break;
					case LoadMethod.AllButTheseItems:
						LoadFoldersCheckBox.Checked = true;
						LoadAllExceptTheseFoldersRadioButton.Checked = true;
						break;
				}

				LoadOnlyTheseFoldersTextBox.Text = Mod.FoldersToLoad;
				LoadAllExceptTheseFoldersTextBox.Text = Mod.FoldersToSkip;

				// Next tab is parameters
				UseParametersCheckBox.Checked = Mod.UseParameters;

				// Splits the stored string into the three known flags and the rest. Each flag is
				// searched case-insensitively in what is left, and when found its box is checked
				// and that occurrence cut out. For example, "-direct -txt -ns" checks -direct and
				// -txt, leaves -w unchecked, and leaves "-ns" as the other parameters. Only this
				// local copy is cut; the box handlers edit Mod.Parameters itself.
				int ParameterIndex = 0;
				string ParameterString = Mod.Parameters;
				string[] BaseParameters = new string[] {"-direct", "-txt", "-w"};
				System.Windows.Forms.CheckBox[] BaseParameterCheckBoxes = new System.Windows.Forms.CheckBox[] {UseDirectParameterCheckBox, UseTextParameterCheckBox, UseWindowParameterCheckBox};

				for (int i = 0; i < BaseParameters.Length; i++) 
				{
					ParameterString = ParameterString.Trim();
					ParameterIndex = ParameterString.ToLower().IndexOf(BaseParameters[i]);
					if (ParameterIndex > -1)
					{
						BaseParameterCheckBoxes[i].Checked = true;
						ParameterString = ParameterString.Substring(0, ParameterIndex) + ParameterString.Substring(ParameterIndex + BaseParameters[i].Length);
					}
					else
					{
						BaseParameterCheckBoxes[i].Checked = false;
					}
				}

				// Setting this fires OtherParametersTextBox_TextChanged. That handler rebuilds
				// Mod.Parameters from the three boxes in a fixed order plus this text, so a stored
				// "-w -direct" becomes "-direct -w".
				OtherParametersTextBox.Text = ParameterString.Trim();

				// Last tab is save folder
				UseOwnSaveFolderCheckBox.Checked = Mod.UseSaveFolder;

				// Case-insensitive match on the mod folder plus "\save", e.g. folder "C:\Mods\X"
				// with save "c:\mods\x\save", selects the mod-folder option. Setting
				// UseOwnSaveFolderCheckBox above has just rewritten SaveFolderPath to that form
				// through the radio toggle. The else branch puts the stored path back: the radio
				// handler first writes the old text box text, then setting the text box writes
				// SaveFolderPath.
				if (SaveFolderPath.ToLower() == Mod.ModFolderPath.ToLower() + @"\save")
				{
					UseModSaveFolderRadioButton.Checked = true;
				}
				else
				{
					UseSpecificSaveFolderRadioButton.Checked = true;
					SpecificSaveFolderTextBox.Text = SaveFolderPath;
				}

				// check the version combo box
				bool versionFound = false;
				// Matched by exact label text; index 0 is "Default".
				for (int i = 0; i < VersionComboBox.Items.Count; i++)
				{
					if (VersionComboBox.Items[i].ToString() == Mod.Version)
					{
						VersionComboBox.SelectedIndex = i;
						versionFound = true;
						break;
					}
				}
				// A version label that no longer exists, for example after a delete, falls back to
				// "Default" and is written back to the mod.
				if (!versionFound)
				{
					Mod.Version = "Default";
					VersionComboBox.SelectedIndex = 0;
				}
			}

			// Delete, the settings tabs and Run follow whether exactly one mod is selected.
			DeleteModButton.Enabled = ModSelected;
			ModSettingsTabControl.Enabled = ModSelected;
			RunModButton.Enabled = ModSelected;

			// Moving and sorting need at least two mods. Up is off at the top and down off at the
			// bottom, so the move handlers never swap out of range.
			if (ModSelected && MainModList.Length > 1)
			{
				// ModList stuff
				AlphabetizeModListButton.Enabled = true;

				if (MainModListIndex == 0)
				{
					MoveModUpButton.Enabled = false;
				}
				else
				{
					MoveModUpButton.Enabled = true;
				}

				if (MainModListIndex == MainModList.Length - 1)
				{
					MoveModDownButton.Enabled = false;
				}
				else
				{
					MoveModDownButton.Enabled = true;
				}
			}
			else
			{
				MoveModUpButton.Enabled = false;
				MoveModDownButton.Enabled = false;
				AlphabetizeModListButton.Enabled = false;
			}
		}

		private void VersionListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same scheme as the mod list, for the Version Manager tab.
			bool VersionSelected = false;

			if (VersionListView.SelectedIndices.Count == 1)
			{
				VersionSelected = true;
				MainModListVersionIndex = VersionListView.SelectedIndices[0];

				D2Version version = MainModList.D2Versions[MainModListVersionIndex];

				// Fires VersionPathTextBox_TextChanged, which writes the same path back into the
				// version at the index just set.
				VersionPathTextBox.Text = version.Path;
			}

			DeleteVersionButton.Enabled = VersionSelected;
			VersionPathLabel.Enabled = VersionSelected;
			VersionPathTextBox.Enabled = VersionSelected;
			BrowseForVersionFolderButton.Enabled = VersionSelected;
			OpenVersionFolderLabel.Enabled = VersionSelected;

			// At least two versions are needed to move or sort; the edge checks keep
			// MoveVersionUp/Down within range.
			if (VersionSelected && MainModList.D2VersionLength > 1)
			{
				// ModList stuff
				AlphabetizeVersionListButton.Enabled = true;

				if (MainModListVersionIndex == 0)
				{
					MoveVersionUpButton.Enabled = false;
				}
				else
				{
					MoveVersionUpButton.Enabled = true;
				}

				if (MainModListVersionIndex == MainModList.D2VersionLength - 1)
				{
					MoveVersionDownButton.Enabled = false;
				}
				else
				{
					MoveVersionDownButton.Enabled = true;
				}
			}
			else
			{
				MoveVersionUpButton.Enabled = false;
				MoveVersionDownButton.Enabled = false;
				AlphabetizeVersionListButton.Enabled = false;
			}
		}

		/// <summary>
		/// Deletes the selected mod
		/// </summary>
		private void DeleteModButton_Click(object sender, System.EventArgs e)
		{
			// The button is enabled only while one mod is selected, so SelectedIndices[0] exists.
			DeleteMod(ModListListView.SelectedIndices[0]);
		}

		/// <summary>
		/// Deletes the selected version
		/// </summary>
		private void DeleteVersionButton_Click(object sender, System.EventArgs e)
		{
			DeleteVersion(VersionListView.SelectedIndices[0]);
		}

		/// <summary>
		/// Saves the mod list
		/// </summary>
		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The model is saved only here, so edits made since the form loaded persist only once
			// the window closes.
			MainModList.Save();
		}

		/// <summary>
		/// Enables the panel that contains the list of files to load
		/// </summary>
		private void LoadFilesCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Enables the panel and recomputes FileLoadMethod from the radios: unchecked always
			// gives None whichever radio is on, checked maps the checked radio. The radio handlers
			// write only while this box is checked, so None survives radio changes.
			LoadFilesPanel.Enabled = LoadFilesCheckBox.Checked;

			if (!LoadFilesCheckBox.Checked) 
			{
				MainModList.Items[MainModListIndex].FileLoadMethod = LoadMethod.None;
			}
			else if (LoadAllFilesRadioButton.Checked)
			{
				MainModList.Items[MainModListIndex].FileLoadMethod = LoadMethod.AllItems;
			}
			else if (LoadOnlyTheseFilesRadioButton.Checked)
			{
				MainModList.Items[MainModListIndex].FileLoadMethod = LoadMethod.OnlyTheseItems;
			}
			else if (LoadAllExceptTheseFilesRadioButton.Checked)
			{
				MainModList.Items[MainModListIndex].FileLoadMethod = LoadMethod.AllButTheseItems;
			}
		}

		/// <summary>
		/// Enables the panel that contains the list of folders to load in
		/// </summary>
		private void LoadFoldersCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same rules as LoadFilesCheckBox_CheckedChanged, applied to FolderLoadMethod.
			LoadFoldersPanel.Enabled = LoadFoldersCheckBox.Checked;

			if (!LoadFoldersCheckBox.Checked) 
			{
				MainModList.Items[MainModListIndex].FolderLoadMethod = LoadMethod.None;
			}
			else if (LoadAllFoldersRadioButton.Checked)
			{
				MainModList.Items[MainModListIndex].FolderLoadMethod = LoadMethod.AllItems;
			}
			else if (LoadOnlyTheseFoldersRadioButton.Checked)
			{
				MainModList.Items[MainModListIndex].FolderLoadMethod = LoadMethod.OnlyTheseItems;
			}
			else if (LoadAllExceptTheseFoldersRadioButton.Checked)
			{
				MainModList.Items[MainModListIndex].FolderLoadMethod = LoadMethod.AllButTheseItems;
			}
		}

		/// <summary>
		/// Toggles the enabled status of the parameters panel
		/// </summary>
		private void UseParametersCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// The chained assignment stores the flag on the mod and enables the panel in one step.
			// The Parameters string is kept when unchecked; RunModButton_Click passes it only
			// while this flag is true.
			ParametersPanel.Enabled = MainModList.Items[MainModListIndex].UseParameters = UseParametersCheckBox.Checked;
		}

		/// <summary>
		/// Enables or disables the panel for editing save folder path
		/// </summary>
		private void UseOwnSaveFolderCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// disable panel so save folder browse button is disabled if folder path has not been set
			SaveFolderPanel.Enabled = MainModList.Items[MainModListIndex].UseSaveFolder = UseOwnSaveFolderCheckBox.Checked;
			
			// refresh in case radio buttons don't change
			UseModSaveFolderRadioButton.Checked = false;
			// Net effect of toggling the box: SaveFolderPath is reset to the mod folder plus
			// "\save", e.g. "C:\Mods\X\save", and the specific-folder radio is cleared, since
			// checking one radio in the panel unchecks its sibling.
			UseModSaveFolderRadioButton.Checked = true;
		}

		/// <summary>
		/// Toggles the enabled status of the specific save folder panel
		/// </summary>
		private void UseSpecificSaveFolderRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Choosing the specific folder copies the text box's current text into SaveFolderPath;
			// choosing the mod folder is handled by UseModSaveFolderRadioButton_CheckedChanged.
			SpecificSaveFolderPanel.Enabled = UseSpecificSaveFolderRadioButton.Checked;

			if (UseSpecificSaveFolderRadioButton.Checked)
			{
				MainModList.Items[MainModListIndex].SaveFolderPath = SpecificSaveFolderTextBox.Text;
			}
		}

		/// <summary>
		/// Brings up a dialog to pick the mod folder path
		/// </summary>
		private void BrowseForModFolderButton_Click(object sender, System.EventArgs e)
		{
			// The dialog opens at the current text. Its result is not checked, so only a non-empty
			// SelectedPath is copied back.
			BrowseFolderDialog.Description = "Browse to your mod's folder...";
			BrowseFolderDialog.RootFolder = Environment.SpecialFolder.MyComputer;
			BrowseFolderDialog.ShowNewFolderButton = true;
			BrowseFolderDialog.SelectedPath = ModFolderTextBox.Text;
			BrowseFolderDialog.ShowDialog();

			if (BrowseFolderDialog.SelectedPath.Length > 0)
			{
				// Assigning fires ModFolderTextBox_TextChanged, which stores the path on the mod.
				ModFolderTextBox.Text = BrowseFolderDialog.SelectedPath;
			}
		}

		/// <summary>
		/// Opens a dialog so the user may browse for a version's path.
		/// </summary>
		private void BrowseForVersionFolderButton_Click(object sender, System.EventArgs e)
		{
			// Same browse pattern as the mod folder, feeding VersionPathTextBox and through it the
			// version's Path.
			BrowseFolderDialog.Description = "Browse to your version's folder...";
			BrowseFolderDialog.RootFolder = Environment.SpecialFolder.MyComputer;
			BrowseFolderDialog.ShowNewFolderButton = true;
			BrowseFolderDialog.SelectedPath = VersionPathTextBox.Text;
			BrowseFolderDialog.ShowDialog();

			if (BrowseFolderDialog.SelectedPath.Length > 0)
			{
				VersionPathTextBox.Text = BrowseFolderDialog.SelectedPath;
			}
		}

		/// <summary>
		/// Updates the path to the mod. If UseModSaveFolderRadioButton is selected,
		/// the save folder path will also update.
		/// </summary>
		private void ModFolderTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Stored as typed, without FixFolderPath. While the mod-folder save option is on, the
			// save path follows it, e.g. "C:\Mods\X" gives "C:\Mods\X\save".
			MainModList.Items[MainModListIndex].ModFolderPath = ModFolderTextBox.Text;

			if (UseModSaveFolderRadioButton.Checked)
			{
				MainModList.Items[MainModListIndex].SaveFolderPath = ModFolderTextBox.Text + @"\save";
			}
		}

		/// <summary>
		/// Updates the version's path.
		/// </summary>
		private void VersionPathTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Written to the version at MainModListVersionIndex.
			MainModList.D2Versions[MainModListVersionIndex].Path = VersionPathTextBox.Text;
		}

		private void LoadAllFilesRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// This fires both for the radio being cleared and for the one being checked. The
			// Checked test lets only the newly checked one write, and the check box test keeps
			// None while file loading is off.
			if (LoadAllFilesRadioButton.Checked && LoadFilesCheckBox.Checked) 
			{
				MainModList.Items[MainModListIndex].FileLoadMethod = LoadMethod.AllItems;
			}
		}

		private void LoadOnlyTheseFilesRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (LoadOnlyTheseFilesRadioButton.Checked && LoadFilesCheckBox.Checked) 
			{
				MainModList.Items[MainModListIndex].FileLoadMethod = LoadMethod.OnlyTheseItems;
			}
		}

		private void LoadAllExceptTheseFilesRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (LoadAllExceptTheseFilesRadioButton.Checked && LoadFilesCheckBox.Checked) 
			{
				MainModList.Items[MainModListIndex].FileLoadMethod = LoadMethod.AllButTheseItems;
			}
		}

		private void LoadAllFoldersRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (LoadAllFoldersRadioButton.Checked && LoadFoldersCheckBox.Checked) 
			{
				MainModList.Items[MainModListIndex].FolderLoadMethod = LoadMethod.AllItems;
			}
		}

		private void LoadOnlyTheseFoldersRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (LoadOnlyTheseFoldersRadioButton.Checked && LoadFoldersCheckBox.Checked) 
			{
				MainModList.Items[MainModListIndex].FolderLoadMethod = LoadMethod.OnlyTheseItems;
			}
		}

		private void LoadAllExceptTheseFoldersRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (LoadAllExceptTheseFoldersRadioButton.Checked && LoadFoldersCheckBox.Checked) 
			{
				MainModList.Items[MainModListIndex].FolderLoadMethod = LoadMethod.AllButTheseItems;
			}
		}

		/// <summary>
		/// The lists are stored as typed, whichever load method is chosen.
		/// </summary>
		private void LoadOnlyTheseFilesTextBox_TextChanged(object sender, System.EventArgs e)
		{
			MainModList.Items[MainModListIndex].FilesToLoad = LoadOnlyTheseFilesTextBox.Text;
		}

		private void LoadAllExceptTheseFilesTextBox_TextChanged(object sender, System.EventArgs e)
		{
			MainModList.Items[MainModListIndex].FilesToSkip = LoadAllExceptTheseFilesTextBox.Text;
		}

		private void LoadOnlyTheseFoldersTextBox_TextChanged(object sender, System.EventArgs e)
		{
			MainModList.Items[MainModListIndex].FoldersToLoad = LoadOnlyTheseFoldersTextBox.Text;
		}

		private void LoadAllExceptTheseFoldersTextBox_TextChanged(object sender, System.EventArgs e)
		{
			MainModList.Items[MainModListIndex].FoldersToSkip = LoadAllExceptTheseFoldersTextBox.Text;
		}

		/// <summary>
		/// Adds or removes the -direct parameter
		/// </summary>
		private void UseDirectParameterCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking appends " -direct" unless a case-sensitive search already finds it.
			// Unchecking removes every occurrence and trims, so "-txt -direct -w" becomes "-txt
			// -w" with two spaces between.
			if (UseDirectParameterCheckBox.Checked)
			{
				if (MainModList.Items[MainModListIndex].Parameters.IndexOf("-direct") == -1)
				{
					MainModList.Items[MainModListIndex].Parameters += " -direct";
				}
			}
			else
			{
				MainModList.Items[MainModListIndex].Parameters = MainModList.Items[MainModListIndex].Parameters.Replace("-direct", "").Trim();
			}
		}

		/// <summary>
		/// Adds or removes the -txt parameter
		/// </summary>
		private void UseTextParameterCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (UseTextParameterCheckBox.Checked)
			{
				// Same add and remove rules as -direct, for "-txt".
				if (MainModList.Items[MainModListIndex].Parameters.IndexOf("-txt") == -1)
				{
					MainModList.Items[MainModListIndex].Parameters += " -txt";
				}
			}
			else
			{
				MainModList.Items[MainModListIndex].Parameters = MainModList.Items[MainModListIndex].Parameters.Replace("-txt", "").Trim();
			}
		}

		/// <summary>
		/// Adds or removes the -w parameter
		/// </summary>
		private void UseWindowParameterCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (UseWindowParameterCheckBox.Checked)
			{
				// Same add and remove rules, for "-w"; Replace removes every "-w" substring in the
				// string.
				if (MainModList.Items[MainModListIndex].Parameters.IndexOf("-w") == -1)
				{
					MainModList.Items[MainModListIndex].Parameters += " -w";
				}
			}
			else
			{
				MainModList.Items[MainModListIndex].Parameters = MainModList.Items[MainModListIndex].Parameters.Replace("-w", "").Trim();
			}
		}

		private void OtherParametersTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Rebuilds the whole string in a fixed order: -direct and -w checked with " -ns "
			// typed gives "-direct -w -ns" after the final trim.
			string Params = "";

			if (UseDirectParameterCheckBox.Checked) { Params += " -direct"; }
			if (UseTextParameterCheckBox.Checked) { Params += " -txt"; }
			if (UseWindowParameterCheckBox.Checked) { Params += " -w"; }

			if (OtherParametersTextBox.Text.Length > 0) { Params += " " + OtherParametersTextBox.Text.Trim(); }

			Params = Params.Trim();

			MainModList.Items[MainModListIndex].Parameters = Params;
		}

		/// <summary>
		/// Changes the save folder path
		/// </summary>
		private void UseModSaveFolderRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Derived from the stored mod folder, so it stays in step with
			// ModFolderTextBox_TextChanged.
			if (UseModSaveFolderRadioButton.Checked)
			{
				MainModList.Items[MainModListIndex].SaveFolderPath = MainModList.Items[MainModListIndex].ModFolderPath + @"\save";
			}
		}

		private void SpecificSaveFolderTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Stored as typed, not passed through FixFolderPath.
			MainModList.Items[MainModListIndex].SaveFolderPath = SpecificSaveFolderTextBox.Text;
		}

		private void SpecificSaveFolderBrowseButton_Click(object sender, System.EventArgs e)
		{
			// Same browse pattern as the mod folder; the chosen path reaches SaveFolderPath
			// through the text box handler.
			BrowseFolderDialog.Description = "Browse to your mod's save folder...";
			BrowseFolderDialog.RootFolder = Environment.SpecialFolder.MyComputer;
			BrowseFolderDialog.ShowNewFolderButton = true;
			BrowseFolderDialog.SelectedPath = SpecificSaveFolderTextBox.Text;
			BrowseFolderDialog.ShowDialog();

			if (BrowseFolderDialog.SelectedPath.Length > 0)
			{
				SpecificSaveFolderTextBox.Text = BrowseFolderDialog.SelectedPath;
			}
		}

		/// <summary>
		/// Trims, turns forward slashes into backslashes, collapses repeated backslashes and strips
		/// trailing ones: " C:/Games//Diablo II/ " becomes "C:\Games\Diablo II". Whitespace-only
		/// input gives "", and a null argument throws at Trim.
		/// </summary>
		public string FixFolderPath(string FolderPath)
		{
			FolderPath = FolderPath.Trim();

			if (FolderPath.Length == 0)
			{
				return "";
			}

			FolderPath = FolderPath.Replace("/", @"\");

			// Repeated because one Replace pass turns three backslashes into two, which needs
			// another pass.
			while (FolderPath.IndexOf(@"\\") > -1)
			{
				FolderPath = FolderPath.Replace(@"\\", @"\");
			}

			while (FolderPath.Length > 0 && FolderPath.Substring(FolderPath.Length - 1) == @"\")
			{
				FolderPath = FolderPath.Substring(0, FolderPath.Length - 1);
			}

			return FolderPath;
		}

		/// <summary>
		/// Returns the file path to the version with version = version.
		/// </summary>
		private string GetVersionPath(string version)
		{
			// find the path the specific version
			for(int i = 0; i < MainModList.D2VersionLength; i++)
			{
				// The first version whose label matches exactly wins. With no match the result is
				// "", and Directory.Exists("") is false, so no version files are copied.
				if(MainModList.D2Versions[i].Text == version)
				{
					return MainModList.D2Versions[i].Path;
				}
			}
			return "";
		}

		/// <summary>
		/// Moves .d2l files back to the original file
		/// </summary>
		private void RemoveMod(string Diablo2Path)
		{
			// Looks at the top level of the install folder only. Each file ending in ".d2l"
			// (case-sensitive) gets its suffix stripped: "x.dll.d2l" goes back to "x.dll",
			// replacing whatever now has that name.
			string[] Files = Directory.GetFiles(Diablo2Path);
			string OldFile;

			// locate all .d2l files and restore them to their original names
			foreach (string file in Files)
			{
                if (file.Substring(file.Length - 4) == ".d2l")
				{
					// remove the extension
					OldFile = file.Substring(0, file.Length - 4);

					// restore the file
					if (File.Exists(OldFile))
					{
						// File.Move throws when the destination exists, so the copied version file
						// is deleted first.
						File.Delete(OldFile);
					}
					File.Move(file, OldFile);
				}
			}
		}

		/// <summary>
		/// Launches a mod
		/// </summary>
		private void RunModButton_Click(object sender, System.EventArgs e)
		{
			// Steps run in a fixed order: save path swapped, leftover .d2l files restored, version
			// files swapped in, game run and awaited. Then the save path is restored, the
			// originals are put back and the added files are deleted.
			string DefaultSavePath = "";
			string RegKey = @"Software\Blizzard Entertainment\Diablo II";

			Process NewD2Process = new Process();
			bool Started = false;
			// Version files that the install folder did not have, deleted after the game exits.
			List<string> AddedFiles = new List<string>();
			ModObject CurrentMod = MainModList.Items[MainModListIndex];
			// Read from the current user's hive. If the key or "InstallPath" is missing, the null
			// returned makes the next call throw before anything is changed.
			RegistryKey D2Key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegKey);
			string Diablo2Path = D2Key.GetValue("InstallPath").ToString();
			D2Key.Close();
			Diablo2Path = FixFolderPath(Diablo2Path);
			// For example "C:\Games\Diablo II\game.exe" after FixFolderPath.
			string Diablo2File = Diablo2Path + "\\game.exe";

			// The key is opened writable here. The old "Save Path" is kept in DefaultSavePath so
			// it can be written back after the game exits.
			if (CurrentMod.UseSaveFolder)
			{
				RegistryKey SaveKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegKey, true);
				DefaultSavePath = SaveKey.GetValue("Save Path").ToString();
				SaveKey.SetValue("Save Path", CurrentMod.SaveFolderPath);
				// Closing writes the value out now, before the game starts and reads it.
				SaveKey.Close();
			}

			// remove the previous mod's files
			RemoveMod(Diablo2Path);

			// move files from the D2Version back into the main D2 folder.
			if((CurrentMod.Version != "Default"))
			{
				// For each top-level file in the version folder, an install file of the same name
				// is renamed to name.d2l, and a name the install folder lacked is recorded in
				// AddedFiles; then the version's file is copied in. With version files "a.dll" and
				// "b.txt" and only a.dll installed, a.dll becomes a.dll.d2l and b.txt is recorded.
				string versionPath = FixFolderPath(GetVersionPath(CurrentMod.Version));
				if(Directory.Exists(versionPath))
				{
					string[] files = Directory.GetFiles(versionPath);
					// move all the files over
					foreach(string file in files)
					{
						string filename = Path.GetFileName(file);
						string target = Diablo2Path+@"\"+filename;
						string dest = target + ".d2l";
						// save existing files
						if(File.Exists(target))
						{
							// RemoveMod has just renamed every .d2l file back, so no leftover from
							// an earlier launch holds the name.d2l destination.
							File.Move(target, dest);
						}
						else
						{
							AddedFiles.Add(target);
						}
						// copy version
						File.Copy(file, target, true);
					}
				}
			}

			// The mod's parameters are passed as typed, e.g. "-direct -txt -w", when Use Parameters
			// is checked.
			NewD2Process.StartInfo.Arguments = CurrentMod.UseParameters ? CurrentMod.Parameters : "";
			// The executable comes from the install folder, but the game runs with the mod folder
			// as its current directory.
			NewD2Process.StartInfo.CreateNoWindow = false;
			NewD2Process.StartInfo.ErrorDialog = true;
			// With shell execute on, a failed start shows the system error dialog owned by this
			// window.
			NewD2Process.StartInfo.ErrorDialogParentHandle = this.Handle;
			NewD2Process.StartInfo.FileName = Diablo2File;
			NewD2Process.StartInfo.UseShellExecute = true;
			NewD2Process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
			NewD2Process.StartInfo.WorkingDirectory = CurrentMod.ModFolderPath;
			
			try
			{
				// A thrown error is shown as a message and leaves Started false, so the wait below
				// is skipped and the restore steps still run.
				Started = NewD2Process.Start();
			}
			catch (Exception err)
			{
				MessageBox.Show(err.ToString());
			}

			// Minimize the launcher
			this.WindowState = FormWindowState.Minimized;
			this.ShowInTaskbar = false;

			// Wait for D2 to close; a game that failed to start has nothing to wait for.
			if (Started)
			{
				// WaitForExit blocks the UI thread, so the launcher stays minimized and
				// unresponsive until the game exits.
				NewD2Process.WaitForExit();
			}

			// Restore the launcher
			this.ShowInTaskbar = true;
			this.WindowState = FormWindowState.Normal;

			if (CurrentMod.UseSaveFolder)
			{
				RegistryKey RestoreKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegKey, true);
				// Writes back the value read before launch.
				RestoreKey.SetValue("Save Path", DefaultSavePath);
				RestoreKey.Close();
			}

			// Every swapped file is restored, and every added one deleted, after the game exits,
			// so the install folder ends up as it was before launch.
			RemoveMod(Diablo2Path);
			// RemoveMod ignores these files because they carry no .d2l suffix, so they are deleted
			// here by the paths recorded during the copy.
			foreach (string file in AddedFiles)
			{
				File.Delete(file);
			}
		}

		/// <summary>
		/// Renames an entry
		/// </summary>
		private void ModListListView_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			// The edited name is copied to the model so the list view and MainModList stay in
			// step. A cancelled or unchanged edit gives a null label and keeps the old name.
			if (e.Label != null)
			{
				// The name is written to the mod at MainModListIndex, which relies on the edited
				// item being the selected one.
				MainModList.Items[MainModListIndex].Name = e.Label;
			}
		}

		/// <summary>
		/// Opens the mod folder in Explorer
		/// </summary>
		private void OpenModFolderLabel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Process.Start on a folder path opens it through the shell; an empty or missing
				// path raises an error that is shown as a message.
				Process.Start(MainModList.Items[MainModListIndex].ModFolderPath);
			}
			catch (Exception err)
			{
				MessageBox.Show(err.ToString());
			}
		}

		/// <summary>
		/// Opens the version folder in Explorer
		/// </summary>
		private void OpenVersionFolderLabel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Same shell open, for the version's Path.
				Process.Start(MainModList.D2Versions[MainModListVersionIndex].Path);
			}
			catch (Exception err)
			{
				MessageBox.Show(err.ToString());
			}
		}

		/// <summary>
		/// Opens the save folder in Explorer
		/// </summary>
		private void OpenModSaveFolderLabel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Same shell open, for the mod's current save folder.
				Process.Start(MainModList.Items[MainModListIndex].SaveFolderPath);
			}
			catch (Exception err)
			{
				MessageBox.Show(err.ToString());
			}
		}

		/// <summary>
		/// Swaps the position of the mods in the mod list
		/// </summary>
		private void SwapModItems(int i, int j)
		{
			// Swaps in the model and rebuilds the view, which leaves nothing selected, so callers
			// reselect afterwards.
			ModObject temp = MainModList.Items[i];
			MainModList.Items[i] = MainModList.Items[j];
			MainModList.Items[j] = temp;

			RefreshModListView();
		}

		/// <summary>
		/// Swaps the position of the versions in the version list
		/// </summary>
		private void SwapVersions(int i, int j)
		{
			// Same swap for versions; the rebuild also reorders the combo, and mods are unaffected
			// because they store labels.
			D2Version temp = MainModList.D2Versions[i];
			MainModList.D2Versions[i] = MainModList.D2Versions[j];
			MainModList.D2Versions[j] = temp;

			RefreshVersionListView();
		}

		private void MoveModUpButton_Click(object sender, System.EventArgs e)
		{
			// The button is enabled only when the index is above 0, so index - 1 is valid.
			// Reselecting at the new position fires the selection handler, which reloads the same
			// mod; Select() focuses the list so the highlight shows.
			SwapModItems(MainModListIndex, MainModListIndex - 1);
			MainModListIndex--;
			ModListListView.Items[MainModListIndex].Selected = true;
			ModListListView.Select();
		}

		private void MoveVersionUpButton_Click(object sender, System.EventArgs e)
		{
			// Same as MoveModUpButton_Click, for the version list.
			SwapVersions(MainModListVersionIndex, MainModListVersionIndex - 1);
			MainModListVersionIndex--;
			VersionListView.Items[MainModListVersionIndex].Selected = true;
			VersionListView.Select();
		}

		private void MoveModDownButton_Click(object sender, System.EventArgs e)
		{
			// The button is enabled only when the index is below the last, so index + 1 is valid.
			SwapModItems(MainModListIndex, MainModListIndex + 1);
			MainModListIndex++;
			ModListListView.Items[MainModListIndex].Selected = true;
			ModListListView.Select();
		}

		private void MoveVersionDownButton_Click(object sender, System.EventArgs e)
		{
			// Same as MoveModDownButton_Click, for the version list.
			SwapVersions(MainModListVersionIndex, MainModListVersionIndex + 1);
			MainModListVersionIndex++;
			VersionListView.Items[MainModListVersionIndex].Selected = true;
			VersionListView.Select();
		}

		private void AlphabetizeModListButton_Click(object sender, System.EventArgs e)
		{
			// create a string array with all of the mods and alphabetize them
			string[] ModNames = new string[MainModList.Length];
			// Copies the names and sorts the copy with Array.Sort's default string comparison.
			for(int i = 0; i < MainModList.Length; i++)
			{
				ModNames[i] = MainModList.Items[i].Name;
			}
			Array.Sort(ModNames);

			// loop through both lists, swapping until they are in the same order
			for(int i = 0; i < MainModList.Length; i++)
			{
				// Moves into each position i the first mod at or after i whose name matches the
				// i-th sorted name. ["b","c","a"] becomes ["a","c","b"] at i = 0, then
				// ["a","b","c"] at i = 1. Starting the search at i keeps duplicate names from
				// being swapped twice.
				for(int j = i; j < MainModList.Length; j++)
				{
					if(MainModList.Items[j].Name == ModNames[i])
					{
						SwapModItems(i, j);
						break;
					}
				}
			}

			// The button is enabled only with at least two mods, so item 0 exists; selecting it
			// reloads the controls for the new first mod.
			ModListListView.Items[0].Selected = true;
			ModListListView.Select();
		}

		private void AlphabetizeVersionListButton_Click(object sender, System.EventArgs e)
		{
			// create a string array with all of the versions and alphabetize them
			string[] VersionNames = new string[MainModList.D2VersionLength];
			for(int i = 0; i < MainModList.D2VersionLength; i++)
			{
				VersionNames[i] = MainModList.D2Versions[i].Text;
			}
			Array.Sort(VersionNames);

			// loop through both lists, swapping until they are in the same order
			for(int i = 0; i < MainModList.D2VersionLength; i++)
			{
				// Same matching and swapping as the mod list sort, over version labels; each
				// SwapVersions call rebuilds the view and combo.
				for(int j = i; j < MainModList.D2VersionLength; j++)
				{
					if(MainModList.D2Versions[j].Text == VersionNames[i])
					{
						SwapVersions(i, j);
						break;
					}
				}
			}

			// The button is enabled only with at least two versions, so item 0 exists.
			VersionListView.Items[0].Selected = true;
			VersionListView.Select();
		}

		private void VersionListView_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			if (e.Label != null)
			{
				// Mods that use the version follow it to its new label.
				foreach (ModObject Mod in MainModList.Items)
				{
					// Compared against the old label, which is only replaced on the next step;
					// renaming first would match no mod.
					if (Mod.Version == MainModList.D2Versions[MainModListVersionIndex].Text)
					{
						Mod.Version = e.Label;
					}
				}
				MainModList.D2Versions[MainModListVersionIndex].Text = e.Label;
				// Rebuilt to show the new label; the mods' Version values were already renamed, so
				// selecting one finds its entry.
				RefreshVersionComboBox();
			}
		}

		private void VersionComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The label text is stored, not the index, so reordering versions does not change
			// which one a mod uses. A rebuild of the combo leaves no item selected, and with no
			// mod selected there is nothing to store it on.
			if (ModListListView.SelectedIndices.Count == 1 && VersionComboBox.SelectedItem != null)
			{
				// Stored on the mod at MainModListIndex.
				MainModList.Items[MainModListIndex].Version = VersionComboBox.SelectedItem.ToString();
			}
		}
	}
}
