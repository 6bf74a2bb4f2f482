using System;
using System.Windows.Forms;

namespace PRINOTRA
{
	/// <summary>
	/// The start: the input form
	/// </summary>
	public class AlriMex
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new NewProjectForm());
		}
	}
}
