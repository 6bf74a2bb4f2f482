/*
 * Shows a fixed-size, centred dialog with the demo licence text and an OK button that closes it.
 * The text is only displayed, and nothing here checks the steam capacity it mentions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PRINOTRA
{
	/// <summary>
	/// Shows the licence terms of this demo copy of AlriMex.
	/// </summary>
	public class License: Form
	{
		public License()
		{
			ClientSize = new Size(360,210);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "AlriMex - License";
			Icon = new Icon(Application.StartupPath + "\\icon1.ico");

			Label LblLicense = new Label();
			LblLicense.Location = new Point(20,20);
			LblLicense.Size = new Size(320,130);
			// The text wraps inside a 320 by 130 pixel label, so longer terms need a larger label
			// and form to stay fully visible.
			LblLicense.Text = "AlriMex - Water Tube Package Boiler Design, by PRINOTRA.\n\n"
				+ "This is a demo licence. It lets you design with all the program's functions, "
				+ "with a Steam Capacity of 30000 or 120000 only (kg/hr, or Lb/hr in FPS units).\n\n"
				+ "The designs are for evaluation. Check them before you build to them.";
			Controls.Add(LblLicense);

			Button BtOK = new Button();
			BtOK.Location = new Point(145,165);
			BtOK.Size = new Size(70,25);
			BtOK.Text = "&OK";
			BtOK.BackColor = Color.White;
			BtOK.FlatStyle = FlatStyle.Flat;
			BtOK.Click += new EventHandler(BtOK_Click);
			Controls.Add(BtOK);
		}

		public void BtOK_Click(object obj,EventArgs e)
		{
			Close();
		}
	}
}
