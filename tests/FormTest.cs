using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The form runs on WinForms' one thread under Mono, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace D2ModLauncher.Tests
{
	/// <summary>
	/// Opens frmMain as Main does, with no saved list, and acts on its controls as a user would.
	/// </summary>
	public class FormTest : IDisposable
	{
		protected static readonly string SavedList = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModList.xml");
		protected frmMain Form;
		protected string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

		public FormTest()
		{
			File.Delete(SavedList);
			Directory.CreateDirectory(Folder);
			Form = Open();
		}

		protected static frmMain Open()
		{
			frmMain form = new frmMain();
			form.Show();
			return form;
		}

		protected T Find<T>(string name) where T : Control
		{
			return (T)Form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Brings the button's tabs to the front, as a user must, and clicks it.
		/// </summary>
		protected void Click(string name)
		{
			Button button = Find<Button>(name);
			for (Control c = button; c != null; c = c.Parent)
			{
				if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
			}
			button.PerformClick();
		}

		protected void Select(string list, int index)
		{
			Find<ListView>(list).Items[index].Selected = true;
		}

		protected string[] Texts(string list)
		{
			return Find<ListView>(list).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
		}

		/// <summary>
		/// Ends a label edit of the selected item as the list view does; null is a cancelled edit.
		/// </summary>
		protected void Rename(string list, string label)
		{
			ListView view = Find<ListView>(list);
			typeof(ListView).GetMethod("OnAfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(view, new object[] { new LabelEditEventArgs(view.SelectedIndices[0], label) });
		}

		/// <summary>
		/// Clicks a Browse button and, in the folder dialog, opens the tree down to Folder and
		/// presses OK.
		/// </summary>
		protected void Browse(string button)
		{
			Timer timer = new Timer();
			timer.Tick += delegate
			{
				timer.Stop();
				Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
				TreeView tree = dialog.Controls.OfType<TreeView>().First();
				TreeNode node = tree.Nodes[0].Nodes[0];
				foreach (string part in Folder.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
				{
					node.Expand();
					node = node.Nodes.Cast<TreeNode>().First(n => n.Text == part);
				}
				tree.SelectedNode = node;
				dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
			};
			timer.Start();
			Click(button);
		}

		public void Dispose()
		{
			Form.Dispose();
			File.Delete(SavedList);
			Directory.Delete(Folder, true);
		}
	}
}
