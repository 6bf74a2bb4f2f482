/*
 * Opens saved projects from tests/data through ExistPrjForm and checks the OutputForm it shows:
 * the values shown, Redesign, saving, unit conversion, reading the file, and limit checks. Open
 * writes a temporary copy with its UNITS tag replaced, so the same MKS fixture is shown in MKS, SI
 * or FPS without changing it. Most tests dispose the form they opened at the end.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PRINOTRA;
using Xunit;

// Saved projects opened through ExistPrjForm, as the input form's Open Project does
public class OutputFormTests
{
	// opens tests/data/NAME.wtp, in the units given, and returns the output form that ExistPrjForm shows
	public static OutputForm Open(string Name, string Units)
	{
		// The name includes the units, so each unit system gets its own copy in the temp folder.
		string File1 = Path.Combine(Path.GetTempPath(), Name + "-" + Units + ".wtp");
		string Project = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", Name + ".wtp"));
		File.WriteAllText(File1, Project.Replace("<UNITS>MKS</UNITS>", "<UNITS>" + Units + "</UNITS>"));
		// Prepares the startup folder, icon1.ico among its files, before ExistPrjForm builds the
		// form.
		StartupFolder.Path("icon1.ico");
		new ExistPrjForm(File1);
		OutputForm Out1 = (OutputForm)Application.OpenForms[Application.OpenForms.Count - 1];
		// The form remembers the path it was opened from, which Save writes back to later.
		Assert.Equal(File1, Out1.OpenProjectFileName);
		return Out1;
	}

	[Fact]
	public void OpenedProjectShowsItsDesign()
	{
		OutputForm Out1 = Open("Oil", "MKS");
		Assert.Equal("30000", Out1.TbOPCapacityVal.Text);
		Assert.Equal("Fuel Oil", Out1.LblFuelNameVal.Text);
		Assert.InRange(Double.Parse(Out1.LblEffGCVVal.Text), 84, 90);
		Assert.Equal(5, Out1.Tabs.TabPages.Count);
		Assert.Equal("2200", Out1.fdf.TbFurnaceWidth.Text);
		// In MKS, the display copy held by dco equals the furnace's own value.
		Assert.Equal(Out1.Furn.ApertureWallWidth, Out1.dco.FurnApertureWallWidth);
		Assert.Equal(Math.Round(Out1.Furn.FurnaceExitGasTemp, 2).ToString(), Out1.fdf.LblFEGTVal.Text);
		Assert.Equal(Out1.BB.NoOfRowsNew.ToString(), Out1.bbdf.TbNoOfRows.Text);
		Assert.Equal(Math.Round(Out1.Econ.WaterOutletTempActual, 2).ToString(), Out1.edf.LblWaterOutletTempVal.Text);
		Out1.Dispose();
	}

	[Fact]
	public void FurnaceRedesignChangesTheResults()
	{
		OutputForm Out1 = Open("Oil", "MKS");
		double FEGT = Out1.Furn.FurnaceExitGasTemp;
		Out1.Tabs.SelectedTab = Out1.TabFurnace;
		Out1.fdf.TbFurnaceDepth.Text = "8000";
		ModalDialogs.CloseMessageBox(delegate { Out1.fdf.BtRedesign.PerformClick(); });
		Assert.Equal(8000, Out1.Furn.FurnaceDepth);
		// A deeper furnace has more surface to cool the gas, and the test requires a drop of more
		// than 10 degrees.
		Assert.True(Out1.Furn.FurnaceExitGasTemp < FEGT - 10);
		Assert.Equal(Math.Round(Out1.Furn.FurnaceExitGasTemp, 2).ToString(), Out1.fdf.LblFEGTVal.Text);
		Out1.Dispose();
	}

	[Fact]
	public void RedesignOfPressureRecomputesAndOtherCapacityIsRefused()
	{
		OutputForm Out1 = Open("Oil", "MKS");
		double SatTemp = Out1.HL.SatTemp;
		Out1.TbOPPressureVal.Text = "30";
		ModalDialogs.CloseMessageBox(delegate { Out1.BtRedesign.PerformClick(); });
		Assert.Equal(30, Out1.Input.StmPressure);
		// Redesign at 30 kg/cm2 recomputes the heat load, and the saturation temperature rises by
		// more than 20 degrees.
		Assert.True(Out1.HL.SatTemp > SatTemp + 20);

		Out1.TbOPCapacityVal.Text = "50000";
		// A capacity other than the demo values is refused, and the input keeps 30000.
		string Msg = ModalDialogs.CloseMessageBox(delegate { Out1.BtRedesign.PerformClick(); });
		Assert.Contains("Demo", Msg);
		Assert.Equal(30000, Out1.Input.StmCapacity);
		Out1.Dispose();
	}

	[Fact]
	public void SaveWritesTheProjectBackAndAReport()
	{
		OutputForm Out1 = Open("Oil", "MKS");
		// The project is read before the redesign, and the file is deleted before saving, so After
		// can only come from the new save.
		ReadOutputData Before = new ReadOutputData(Out1.OpenProjectFileName);
		Out1.Tabs.SelectedTab = Out1.TabEconomiser;
		ModalDialogs.CloseMessageBox(delegate { Out1.edf.BtRedesign.PerformClick(); });
		Out1.Tabs.SelectedTab = Out1.TabSummary;
		File.Delete(Out1.OpenProjectFileName);
		Out1.BtSave.PerformClick();
		ReadOutputData After = new ReadOutputData(Out1.OpenProjectFileName);
		Assert.Equal(Before.StmCapacity, After.StmCapacity);
		Assert.Equal(Before.StmPressure, After.StmPressure);
		Assert.Equal(Before.FuelC, After.FuelC);
		Assert.Equal(Before.FurnaceDepth, After.FurnaceDepth);
		Assert.Equal(Before.BBNoOfRowsNew, After.BBNoOfRowsNew);
		Assert.Equal(Before.SHNoOfPasses, After.SHNoOfPasses);
		Assert.Equal(Before.EconNoOfRowsDeep, After.EconNoOfRowsDeep);
		string Report = File.ReadAllText(Path.ChangeExtension(Out1.OpenProjectFileName, ".Rep"));
		Assert.Contains("Oil test", Report);
		Assert.Contains("End of Report", Report);
		new ExistPrjForm(Out1.OpenProjectFileName);
		// The economiser type is read back in upper case.
		Assert.Equal("BARE TUBE", ((OutputForm)Application.OpenForms[Application.OpenForms.Count - 1]).Input.EconomiserType);

		// The folder does not exist. Both writers report the failure in a message box instead of
		// letting an exception escape.
		string Missing = Path.Combine(Path.GetTempPath(), "AlriMex-no-such-folder", "Oil.wtp");
		Assert.NotNull(ModalDialogs.CloseMessageBox(delegate { new SaveOutputData(Missing, Out1.Input, Out1.Furn, Out1.BB, Out1.Econ, Out1.AH); }));
		Assert.NotNull(ModalDialogs.CloseMessageBox(delegate { new SaveOutputReport(Path.ChangeExtension(Missing, ".Rep"), Out1.Input, Out1.dco, Out1.Furn); }));
		Out1.Dispose();
	}

	[Fact]
	public void SIAndFPSShowConvertedValues()
	{
		OutputForm SI = Open("Oil", "SI");
		// 17.5 x 0.0981 = 1.71675, which shows as 1.72. 10500 x 4.186 gives a GCV of about 43953.
		Assert.Equal(Math.Round(17.5 * 0.0981, 2).ToString(), SI.TbOPPressureVal.Text);
		Assert.Equal(Math.Round(10500 * 4.186, 2), Double.Parse(SI.LblFuelGCVVal.Text), 0);
		// 1.16278 turns the heat load from kcal/h to W.
		Assert.Equal(SI.dco.HLTotalHeatLoad, SI.HL.TotalHeatLoad * 1.16278, 0);
		Assert.Equal(SI.Econ.PressureDrop * 0.0981, SI.dco.EconPressureDrop, 9);
		Assert.Equal(SI.BB.SH.PressureDrop * 0.0981, SI.dco.BBSHPressureDrop, 9);
		SI.Dispose();

		OutputForm FPS = Open("Oil", "FPS");
		// 30000 x 2.204 = 66120, 17.5 x 14.223 = 248.9025, which shows as 248.9, and 2200 mm /
		// 304.8 = 7.22 ft.
		Assert.Equal(Math.Round(30000 * 2.204, 2).ToString(), FPS.TbOPCapacityVal.Text);
		Assert.Equal(Math.Round(17.5 * 14.223, 2).ToString(), FPS.TbOPPressureVal.Text);
		Assert.Equal(Math.Round(FPS.Furn.FurnaceExitGasTemp * 1.8 + 32, 2).ToString(), FPS.fdf.LblFEGTVal.Text);
		Assert.Equal(Math.Round(2200 / 304.8, 2).ToString(), FPS.fdf.TbFurnaceWidth.Text);
		Assert.Equal(Math.Round(FPS.Input.BET * 1.8 + 32, 2).ToString(), FPS.LblBETVal.Text);
		FPS.Dispose();
	}

	[Fact]
	public void ReadsGasAndSolidFuelProjects()
	{
		string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
		ReadOutputData Oil = new ReadOutputData(Path.Combine(Data, "Oil.wtp"));
		Assert.Equal("LIQUID", Oil.FuelType);
		Assert.Equal(85.5, Oil.FuelC);
		Assert.Equal(2.3, Oil.FuelS);
		Assert.Equal(15, Oil.ExcessAir);
		// Components that a fuel does not have read as 0: CH4 for the oil and carbon for the gas.
		Assert.Equal(0, Oil.FuelCH4);

		ReadOutputData Gas = new ReadOutputData(Path.Combine(Data, "Gas.wtp"));
		Assert.Equal("GAS", Gas.FuelType);
		Assert.Equal(90, Gas.FuelCH4);
		Assert.Equal(2, Gas.FuelN2);
		Assert.Equal(10, Gas.ExcessAir);
		Assert.Equal("Gaseous", Gas.MoistureInFuel);
		Assert.Equal(0, Gas.FuelC);
		Assert.False(Gas.SuperHeaterPresent);
		Assert.Equal(10, Gas.FGRPercent);

		string Unspaced = Path.Combine(Path.GetTempPath(), "Unspaced.wtp");
		// All on one line with no whitespace, and the tags are still found.
		File.WriteAllText(Unspaced, "<INPUT-WTPB><TITLE>Unspaced</TITLE><UNITS>SI</UNITS><FUELNAME>LPG</FUELNAME><FUELTYPE>GAS</FUELTYPE></INPUT-WTPB>");
		ReadOutputData Read = new ReadOutputData(Unspaced);
		Assert.Equal("SI", Read.Units);
		Assert.Equal("GAS", Read.FuelType);
	}

	[Fact]
	public void OpenedGasProjectHasEconomiserAndAirHeater()
	{
		OutputForm Out1 = Open("Gas", "MKS");
		Assert.Equal("120000", Out1.TbOPCapacityVal.Text);
		Assert.Equal(5, Out1.Tabs.TabPages.Count);
		Assert.False(Out1.Tabs.TabPages.Contains(Out1.TabSuperHeater));
		Assert.True(Out1.AH.ShellsideOutletTempActual > Out1.Input.AmbientTemp + 30);
		Assert.Equal(Math.Round(Out1.AH.ShellsideOutletTempActual, 2).ToString(), Out1.adf.LblShellsideOutletTempVal.Text);
		// The label shows the flow as a number with "e06". Dividing the stored gas flow by 1.1
		// takes out the gas project's 10% recirculation. The tolerance is 1000.
		Assert.Equal(Out1.dco.HLGasFlow / 1.1, Double.Parse(Out1.LblGasMassFlowVal.Text.Replace("e06", "")) * 1e6, 1000.0);
		Out1.Dispose();
	}

	[Fact]
	public void CheckLimitingValuesNamesWhatIsOutOfLimits()
	{
		OutputForm Out1 = Open("Oil", "MKS");
		// The saved design is within every limit, so the message is empty. Three values are then
		// pushed out of range, and each is named while the untouched FEGT is not.
		Assert.Equal("", new CheckLimitingValues(Out1, Out1.Input, Out1.Furn, Out1.BB, Out1.Econ, Out1.AH).ErrorMsg);
		Out1.Furn.VolumetricHeatReleaseRateActual = 900000;
		Out1.BB.GasMassVelocityBB = 26000;
		Out1.Econ.GasMassVelocityActual = 5000;
		string Msg = new CheckLimitingValues(Out1, Out1.Input, Out1.Furn, Out1.BB, Out1.Econ, Out1.AH).ErrorMsg;
		Assert.Contains("Volumetric heat release rate is high", Msg);
		Assert.Contains("Gas Mass Velocity in Boiler Bank is high", Msg);
		Assert.Contains("Economiser Gas Mass Velocity is too low", Msg);
		Assert.DoesNotContain("FEGT", Msg);
		Out1.Dispose();
	}
}
