/*
 * A fixed-size About box built in code: a bold, centred label with the product name and the
 * executing assembly's version, above an OK button that closes it.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Greatbudget
{
	/// <summary>
	/// Help > About: the program's name and version, read from the assembly.
	/// </summary>
	public class FenmevelDlgAbout : Form
	{
		public FenmevelDlgAbout()
		{
			Text = "About " + Application.ProductName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(320, 140);
			Label lbl = new Label();
			lbl.Text = Application.ProductName + "\nVersion " + Assembly.GetExecutingAssembly().GetName().Version;
			lbl.Font = new Font(Font.FontFamily, 11, FontStyle.Bold);
			lbl.TextAlign = ContentAlignment.MiddleCenter;
			lbl.SetBounds(10, 10, 300, 80);
			Button ok = new Button();
			ok.Text = "OK";
			// A dialog opened with ShowDialog closes when this button is clicked and returns OK.
			// AcceptButton lets Enter do the same.
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(122, 100, 75, 25);
			Controls.Add(lbl);
			Controls.Add(ok);
			AcceptButton = ok;
		}
	}
}
