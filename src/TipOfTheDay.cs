/*
 * Shows one tip from a fixed list, chosen from the day of the year so that the same tip appears
 * all day, with a Close button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PRINOTRA
{
	/// <summary>
	/// Shows a tip on using AlriMex, one for each day.
	/// </summary>
	public class TipOfTheDay: Form
	{
		/// <summary>
		/// A tip is picked by its position, so reordering, adding or removing tips changes which
		/// tip each day shows.
		/// </summary>
		string[] Tips =
		{
			"Choose the Units (MKS, SI or FPS) first. Config sets the units the Input Form opens with.",
			"Add Fuel saves a fuel of your own to Fuel.xml; it then appears in the Fuel list.",
			"GCV: DATABASE takes the stored value of the fuel, CALCULATED works it out from the composition.",
			"The fuel composition must add up to 100 %. If you change it, enter the GCV, or 0 to let AlriMex calculate it.",
			"Enter a Steam Temp of 0 for saturated steam.",
			"For a finned or gilled economiser choose the Econ Type, then a fin or gill: its dimensions fill in.",
			"File - View Design Reports opens the design reports (*.Rep) saved in the XML folder."
		};
		Label LblTip = new Label();

		public TipOfTheDay()
		{
			ClientSize = new Size(340,140);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Tip of the Day";
			Icon = new Icon(Application.StartupPath + "\\icon1.ico");

			LblTip.Location = new Point(20,20);
			LblTip.Size = new Size(300,60);
			LblTip.ForeColor = Color.DarkBlue;
			// DayOfYear runs from 1 to 366, so with seven tips day 45 gives 45 % 7 = 3, the fourth
			// tip, and January 1 shows the second tip.
			LblTip.Text = Tips[DateTime.Now.DayOfYear % Tips.Length];
			Controls.Add(LblTip);

			Button BtClose = new Button();
			AddButton(BtClose,new Point(135,100),new Size(70,25),"&Close");
			BtClose.Click += new EventHandler(BtClose_Click);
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

		public void BtClose_Click(object obj,EventArgs e)
		{
			Close();
		}
	}
}
