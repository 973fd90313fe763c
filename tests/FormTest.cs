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
			Control control = Find<Control>(name);
			for (Control c = control; c != null; c = c.Parent)
			{
				if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
			}
			if (control is Button) ((Button)control).PerformClick();
			else typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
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
		/// Does act and, in the dialog that it shows, does inDialog; tells whether one was shown.
		/// </summary>
		protected bool Answer(Action act, Action<Form> inDialog)
		{
			bool shown = false;
			Timer timer = new Timer();
			timer.Tick += delegate
			{
				timer.Stop();
				shown = true;
				inDialog(Application.OpenForms[Application.OpenForms.Count - 1]);
			};
			timer.Start();
			act();
			timer.Stop();
			return shown;
		}

		/// <summary>
		/// Clicks a Browse button and, in the folder dialog, opens the tree down to Folder and
		/// presses OK.
		/// </summary>
		protected void Browse(string button)
		{
			Answer(() => Click(button), dialog =>
			{
				TreeView tree = dialog.Controls.OfType<TreeView>().First();
				TreeNode node = tree.Nodes[0].Nodes[0];
				foreach (string part in Folder.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
				{
					node.Expand();
					node = node.Nodes.Cast<TreeNode>().First(n => n.Text == part);
				}
				tree.SelectedNode = node;
				dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
			});
		}

		public void Dispose()
		{
			Form.Dispose();
			File.Delete(SavedList);
			Directory.Delete(Folder, true);
		}
	}
}
