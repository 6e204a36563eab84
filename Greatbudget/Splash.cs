using System;
using System.Drawing;
using System.Windows.Forms;

namespace Greatbudget
{
	/// <summary>
	/// The start-up window, shown on its own thread while the main window sets itself up.
	/// </summary>
	public class Splash : Form
	{
		private DateTime shownAt = DateTime.Now;

		public Splash()
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			TopMost = true;
			Size = new Size(400, 200);
			BackColor = SystemColors.Window;
			Label title = new Label();
			title.Text = Application.ProductName + "\n\nversion " + Application.ProductVersion + "\n\nLoading...";
			title.Font = new Font(Font.FontFamily, 14, FontStyle.Bold);
			title.TextAlign = ContentAlignment.MiddleCenter;
			title.Dock = DockStyle.Fill;
			title.BorderStyle = BorderStyle.FixedSingle;
			Controls.Add(title);
		}

		/// <summary>
		/// How long the splash has been up.
		/// </summary>
		public int GetUpMilliseconds()
		{
			return (int)(DateTime.Now - shownAt).TotalMilliseconds;
		}
	}
}
