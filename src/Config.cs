/*
 * Lets the user pick the default unit system and stores it as the DEFAULTUNITS element of
 * Config.xml in the program folder. The constructor reads any existing file to preselect the
 * current choice. Save rewrites the file with the chosen name and closes, while Cancel closes
 * without writing. UnitsIndex holds the loaded index and, after Save, the chosen one, for a caller
 * to read once the form has closed.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;

namespace PRINOTRA
{
	/// <summary>
	/// Chooses the default units. The choice is written to Config.xml,
	/// where NewProjectForm.DefaultUnitsIndex finds it at the next start.
	/// </summary>
	public class Config: Form
	{
		public ComboBox CbUnits = new ComboBox();
		public int UnitsIndex = 0;
		string ConfigFileName = Application.StartupPath + "\\Config.xml";

		public Config()
		{
			ClientSize = new Size(230,100);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Config";
			Icon = new Icon(Application.StartupPath + "\\icon1.ico");

			Label LblUnits = new Label();
			LblUnits.Location = new Point(20,20);
			LblUnits.Size = new Size(90,20);
			LblUnits.Text = "Default Units";
			Controls.Add(LblUnits);

			// the current default, as DefaultUnitsIndex reads it
			if (File.Exists(ConfigFileName))
			{
				XmlDocument doc = new XmlDocument();
				// A null resolver stops the loader from fetching any DTD or external entity that
				// the file refers to.
				doc.XmlResolver = null;
				doc.Load(ConfigFileName);
				XmlNode units = doc.SelectSingleNode("//DEFAULTUNITS");
				// A missing element leaves MKS. IndexOf gives -1 for text outside the three names,
				// and Math.Max turns that into 0, so unknown text also selects MKS; for example,
				// "FPS" gives 2.
				if (units != null)
					UnitsIndex = Math.Max(Array.IndexOf(new string[] { "MKS","SI","FPS" },units.InnerText.Trim()),0);
			}

			CbUnits.Location = new Point(120,20);
			CbUnits.Size = new Size(80,20);
			CbUnits.DropDownStyle = ComboBoxStyle.DropDownList;
			CbUnits.ForeColor = Color.DarkBlue;
			CbUnits.Items.AddRange(new string[] { "MKS","SI","FPS" });
			CbUnits.SelectedIndex = UnitsIndex;
			Controls.Add(CbUnits);

			Button BtSave = new Button();
			Button BtCancel = new Button();
			AddButton(BtSave,new Point(40,60),new Size(60,25),"&Save");
			AddButton(BtCancel,new Point(110,60),new Size(70,25),"&Cancel");
			BtSave.Click += new EventHandler(BtSave_Click);
			BtCancel.Click += new EventHandler(BtCancel_Click);
		}

		public void AddButton(Button BtName,Point BtPoint,Size BtSize,string BtText)
		{
			BtName.Location = BtPoint;
			BtName.Size = BtSize;
			BtName.Text = BtText;
			BtName.BackColor = Color.White;
			BtName.ForeColor = Color.Black;
			BtName.FlatStyle = FlatStyle.Flat;
			Controls.Add(BtName);
		}

		public void BtSave_Click(object obj,EventArgs e)
		{
			UnitsIndex = CbUnits.SelectedIndex;
			XmlDocument doc = new XmlDocument();
			// The new document holds only this element, so Save replaces any earlier file content
			// rather than merging with it.
			doc.LoadXml("<CONFIG><DEFAULTUNITS>" + CbUnits.Text + "</DEFAULTUNITS></CONFIG>");
			doc.Save(ConfigFileName);
			Console.WriteLine("Default units " + CbUnits.Text + " saved to " + ConfigFileName);
			Close();
		}

		public void BtCancel_Click(object obj,EventArgs e)
		{
			Close();
		}
	}
}
