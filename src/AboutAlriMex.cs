/*
 * Shows a fixed-size, centred dialog naming the program and what it designs, with one OK button
 * whose click handler closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PRINOTRA
{
	/// <summary>
	/// Names the program.
	/// </summary>
	public class AboutAlriMex: Form
	{
		public AboutAlriMex()
		{
			ClientSize = new Size(300,160);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "About AlriMex";
			// The icon file must sit in the executable's folder, because the Icon constructor
			// throws when it cannot read it, and then the dialog never appears.
			Icon = new Icon(Application.StartupPath + "\\icon1.ico");

			Label LblAbout = new Label();
			LblAbout.Location = new Point(20,20);
			LblAbout.Size = new Size(260,90);
			LblAbout.Text = "AlriMex\n\nDesign of water tube package boilers\n\nPRINOTRA";
			Controls.Add(LblAbout);

			Button BtOK = new Button();
			BtOK.Location = new Point(115,120);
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
