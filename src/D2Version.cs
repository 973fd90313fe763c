/*
 * Holds two public string fields, a path and a text, both initialized to empty strings.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace D2ModLauncher
{
	public class D2Version
	{
		public String Path = "", Text = "";
	}
}
