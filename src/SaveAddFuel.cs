/*
 * Collects a fuel's name, type, composition and GCV and appends it as a new FUEL element under the
 * root of Fuel.xml in the program folder. A grid of 16 label and text-box pairs is built once.
 * Choosing a type relabels the grid and shows only that type's components: seven for SOLID and
 * LIQUID, and all sixteen for GAS. Save loads the current file, adds the element and writes the
 * file back, so earlier fuels are kept, while Cancel writes nothing.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;

namespace PRINOTRA
{
	/// <summary>
	/// Adds a fuel to Fuel.xml: the name as the FUEL element's text, then TYPE,
	/// the composition and GCV as attributes in the column order NewProjectForm.Fuel() reads.
	/// </summary>
	public class SaveAddFuel: Form
	{
		public TextBox TbFuelName = new TextBox();
		public ComboBox CbFuelType = new ComboBox();
		public TextBox TbGCV = new TextBox();
		/// <summary>
		/// The boxes are shared by all fuel types, and index i holds the i-th name of whichever
		/// composition list is active.
		/// </summary>
		public TextBox[] TbComp = new TextBox[16];
		Label[] LblComp = new Label[16];
		Label LblComposition = new Label();

		string[] SolidComp = { "C","H","N","O","S","H2O","ASH" };
		string[] GasComp = { "CH4","C2H4","C2H6","C3H6","C3H8","C4H10","C5H12","C6H6","H2","CO","H2S","H2O","SO2","CO2","N2","O2" };

		public SaveAddFuel()
		{
			ClientSize = new Size(310,360);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Add Fuel";
			Icon = new Icon(Application.StartupPath + "\\icon1.ico");

			AddLabel(new Label(),new Point(20,20),new Size(80,20),"Fuel Name");
			TbFuelName.Location = new Point(110,20);
			TbFuelName.Size = new Size(170,20);
			Controls.Add(TbFuelName);

			AddLabel(new Label(),new Point(20,45),new Size(80,20),"Fuel Type");
			CbFuelType.Location = new Point(110,45);
			CbFuelType.Size = new Size(80,20);
			CbFuelType.DropDownStyle = ComboBoxStyle.DropDownList;
			CbFuelType.Items.AddRange(new string[] { "SOLID","LIQUID","GAS" });
			Controls.Add(CbFuelType);

			AddLabel(LblComposition,new Point(20,75),new Size(200,20),"");
			for (int i=0;i<16;i++)
			{
				LblComp[i] = new Label();
				TbComp[i] = new TextBox();
				// The grid has two columns of eight. i/8 picks the column, 140 pixels apart, and
				// i%8 picks the row, 25 pixels apart; for example, i = 9 lands at x 160, y 125,
				// the second row of the right column.
				AddLabel(LblComp[i],new Point(20+(i/8)*140,100+(i%8)*25),new Size(50,20),"");
				TbComp[i].Location = new Point(75+(i/8)*140,100+(i%8)*25);
				TbComp[i].Size = new Size(60,20);
				// Every box starts at 0, so a component left untouched is saved as 0 rather than
				// as an empty attribute.
				TbComp[i].Text = "0";
				Controls.Add(TbComp[i]);
			}

			AddLabel(new Label(),new Point(20,305),new Size(85,20),"GCV (kcal/kg)");
			TbGCV.Location = new Point(110,305);
			TbGCV.Size = new Size(80,20);
			TbGCV.Text = "0";
			Controls.Add(TbGCV);

			Button BtSave = new Button();
			Button BtCancel = new Button();
			AddButton(BtSave,new Point(200,300),new Size(50,25),"&Save");
			AddButton(BtCancel,new Point(200,330),new Size(70,25),"&Cancel");
			BtSave.Click += new EventHandler(BtSave_Click);
			BtCancel.Click += new EventHandler(BtCancel_Click);

			// The handler is attached before the index is set, so the move from no selection to
			// SOLID fires it and labels the grid for the first time.
			CbFuelType.SelectedIndexChanged += new EventHandler(CbFuelType_Selected);
			CbFuelType.SelectedIndex = 0;
		}

		public void AddLabel(Label LblName,Point LblPoint,Size LblSize,string LblText)
		{
			LblName.Location = LblPoint;
			LblName.Size = LblSize;
			LblName.Text = LblText;
			Controls.Add(LblName);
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

		// composition of the chosen type: % wt for solid/liquid, % vol for gas
		string[] CompNames()
		{
			return CbFuelType.Text == "GAS" ? GasComp : SolidComp;
		}

		public void CbFuelType_Selected(object obj,EventArgs e)
		{
			string[] names = CompNames();
			LblComposition.Text = CbFuelType.Text == "GAS" ? "Composition (% vol)" : "Composition (% wt)";
			for (int i=0;i<16;i++)
			{
				// Hidden boxes keep their text, so switching from GAS to SOLID and back shows the
				// earlier gas values again.
				LblComp[i].Text = i < names.Length ? names[i] : "";
				LblComp[i].Visible = i < names.Length;
				TbComp[i].Visible = i < names.Length;
			}
		}

		public void BtSave_Click(object obj,EventArgs e)
		{
			if (TbFuelName.Text.Trim() == "")
			{
				MessageBox.Show("Pl. enter fuel name","Add Fuel",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			string FileName = Application.StartupPath + "\\Fuel.xml";
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(FileName);

			XmlElement fuel = doc.CreateElement("FUEL");
			fuel.InnerText = TbFuelName.Text.Trim();
			fuel.SetAttribute("TYPE",CbFuelType.Text);
			string[] names = CompNames();
			// Only the first names.Length boxes, the visible ones, are written, each as an
			// attribute named after its component and holding the trimmed text as typed.
			for (int i=0;i<names.Length;i++)
				fuel.SetAttribute(names[i],TbComp[i].Text.Trim());
			fuel.SetAttribute("GCV",TbGCV.Text.Trim());

			doc.DocumentElement.AppendChild(fuel);
			doc.Save(FileName);
			Console.WriteLine("Fuel added to " + FileName + ": " + fuel.OuterXml);
			Close();
		}

		public void BtCancel_Click(object obj,EventArgs e)
		{
			Close();
		}
	}
}
