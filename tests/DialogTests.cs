using System;
using System.IO;
using System.Windows.Forms;
using PRINOTRA;
using Xunit;

// The dialogs and data files that NewProjectForm opens and reads beside the program
// (Application.StartupPath, see StartupFolder); a test that changes a file there puts it back.
public class DialogTests
{
	[Fact]
	public void ConfigChangesTheUnitsNowAndAtTheNextStart()
	{
		string file = StartupFolder.Path("Config.xml");
		// Saving the config rewrites this file, so its bytes are restored afterwards.
		byte[] saved = File.ReadAllBytes(file);
		try
		{
			NewProjectForm npf = InputFormTests.NewForm();
			ModalDialogs.OnOpen("Config", delegate(Form f)
			{
				((Config)f).CbUnits.SelectedIndex = 2;
				((Config)f).BtSave_Click(null,EventArgs.Empty);
			}, delegate { npf.Config_Clicked(null,EventArgs.Empty); });
			Assert.Equal("FPS",npf.CbUnits.Text);
			// A fresh form reads the saved config, so FPS survives a restart.
			Assert.Equal("FPS",InputFormTests.NewForm().CbUnits.Text);
		}
		finally
		{
			File.WriteAllBytes(file,saved);
		}
	}

	[Fact]
	public void AddFuelRefusesAnEmptyName()
	{
		string file = StartupFolder.Path("Fuel.xml");
		byte[] saved = File.ReadAllBytes(file);
		string message = null;
		bool open = false;
		try
		{
			SaveAddFuel addfuel = new SaveAddFuel();
			ModalDialogs.ShowDialog(addfuel,delegate
			{
				// A blank name (whitespace only) must be refused like an empty one.
				addfuel.TbFuelName.Text = " ";
				message = ModalDialogs.CloseMessageBox(delegate { addfuel.BtSave_Click(null,EventArgs.Empty); });
				// The dialog must still be open after the refusal and Fuel.xml unchanged.
				open = addfuel.Visible;
			});
			Assert.Equal("Pl. enter fuel name",message);
			Assert.True(open);
			Assert.Equal(saved,File.ReadAllBytes(file));
		}
		finally
		{
			File.WriteAllBytes(file,saved);
		}
	}

	[Fact]
	public void BuiltInAndShippedFuelsAndFinsLoadIntoTheInputForm()
	{
		NewProjectForm npf = null;
		Assert.Null(ModalDialogs.CloseMessageBox(delegate { npf = InputFormTests.NewForm(); }));	// no bad number in Fuel.xml
		StdFuels std = new StdFuels();
		Assert.NotEqual("GAS",std.StdFuelData[0,1]);	// the input form opens on it and reads its sulphur
		Assert.Equal(std.StdFuelData[0,0],npf.CbFuel.Items[0]);
		// Fuels shipped in Fuel.xml follow the built-in ones, so the list is longer.
		Assert.True(npf.CbFuel.Items.Count > std.StdFuelData.GetLength(0));
		npf.TbStmCapacity.Text = "1";
		npf.TbStmPressure.Text = "10";
		npf.TbBackEndTemp.Text = "180";
		npf.TbTitle.Text = "Fuels";
		for (int i = 0; i < npf.CbFuel.Items.Count; i++)
		{
			npf.CbFuel.SelectedIndex = i;
			Assert.True(double.Parse(npf.TbGCV.Text) > 0);
			// past the composition total of 100, Auto Design's next refusal is the demo capacity
			Assert.StartsWith("This is Demo",ModalDialogs.CloseMessageBox(delegate { npf.BtAutoDesign_Click(null,EventArgs.Empty); }));
		}
		foreach (int type in new int[] { 1,2 })
		{
			npf.CbEconomiserType.SelectedIndex = type;
			Assert.True(npf.CbSelectFin.Items.Count > 1);
			for (int i = 0; i < npf.CbSelectFin.Items.Count; i++)
			{
				npf.CbSelectFin.SelectedIndex = i;
				Assert.True(double.Parse(npf.TbFinUnitArea.Text) > 0);
			}
		}
	}
}
