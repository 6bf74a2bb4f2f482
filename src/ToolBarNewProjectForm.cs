/*
 * Builds a flat toolbar on the input form and sends each click to one of that form's handlers,
 * chosen by the button's position.
 */
using System;
using System.Windows.Forms;

namespace PRINOTRA
{
	/// <summary>
	/// The input form's toolbar: each button runs the form's own menu item
	/// </summary>
	public class ToolBarNewProjectForm
	{
		NewProjectForm npf;
		public ToolBar tb = new ToolBar();

		public ToolBarNewProjectForm(NewProjectForm npf)
		{
			this.npf = npf;
			tb.Parent = npf;
			tb.Appearance = ToolBarAppearance.Flat;
			tb.TextAlign = ToolBarTextAlign.Right;
			foreach (string Text in new string[] { "Open", "Run", "Add Fuel", "Config", "Help", "Exit" })
				tb.Buttons.Add(Text);
			tb.ButtonClick += new ToolBarButtonClickEventHandler(Tb_ButtonClick);
		}

		private void Tb_ButtonClick(object obj, ToolBarButtonClickEventArgs e)
		{
			// Positions follow the order of the caption array, so the captions and the cases must
			// be changed together. A position outside 0 to 5 matches no case and does nothing.
			switch (tb.Buttons.IndexOf(e.Button))
			{
				case 0: npf.OpenProject_Clicked(obj, e); break;
				case 1: npf.BtAutoDesign_Click(obj, e); break;
				case 2: npf.AddFuel_Clicked(obj, e); break;
				case 3: npf.Config_Clicked(obj, e); break;
				case 4: npf.Help_Clicked(obj, e); break;
				case 5: npf.BtExit_Click(obj, e); break;
			}
		}
	}
}
