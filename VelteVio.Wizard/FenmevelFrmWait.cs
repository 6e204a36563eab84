using System.Drawing;
using System.Windows.Forms;

namespace VelteVio.Wizard
{
	/// <summary>
	/// A small window with a message, shown while a new budget loads; the caller closes it.
	/// </summary>
	public class FenmevelFrmWait : Form
	{
		public FenmevelFrmWait(string aMessage)
		{
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			ControlBox = false;
			ClientSize = new Size(260, 60);
			Label lbl = new Label();
			lbl.Text = aMessage;
			lbl.TextAlign = ContentAlignment.MiddleCenter;
			lbl.Dock = DockStyle.Fill;
			Controls.Add(lbl);
		}
	}
}
