/*
 * Drives NewProjectForm the way a user would, filling its text boxes and calling its click
 * handlers directly, and then checks the OutputForm that Auto Design opens. Message boxes and
 * dialogs raised along the way are answered through ModalDialogs. A new output form is found by
 * counting Application.OpenForms before and after. Tests that write Fuel.xml or a saved project
 * keep the original bytes and write them back in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PRINOTRA;
using Xunit;

// The input form as the program starts it: Auto Design, its refusals, units, fuels
public class InputFormTests
{
	/// <summary>
	/// StartupFolder.Path is called first so that Fuel.xml and the other data files are already
	/// beside Application.StartupPath when the form's constructor reads them.
	/// </summary>
	public static NewProjectForm NewForm()
	{
		StartupFolder.Path("Fuel.xml");
		return new NewProjectForm();
	}

	static void FillIn(NewProjectForm npf, string Capacity, string Pressure, string StmTemp, string Title)
	{
		npf.TbStmCapacity.Text = Capacity;
		npf.TbStmPressure.Text = Pressure;
		npf.TbStmTemp.Text = StmTemp;
		npf.TbBackEndTemp.Text = "180";
		npf.TbTitle.Text = Title;
	}

	// Auto Design; the output form it opens
	static OutputForm AutoDesign(NewProjectForm npf)
	{
		// Auto Design must add exactly one form, and it is taken at the old count, the end of the
		// list, so any stray form left open by an earlier step would break the cast.
		int Count = Application.OpenForms.Count;
		npf.BtAutoDesign_Click(null, EventArgs.Empty);
		Assert.Equal(Count + 1, Application.OpenForms.Count);
		return (OutputForm)Application.OpenForms[Count];
	}

	[Fact]
	public void AutoDesignOfAnOilFiredBoilerWithFinnedEconomiserSavesAndOpensAgain()
	{
		NewProjectForm npf = NewForm();
		FillIn(npf, "30000", "17.5", "250", "Auto oil");
		// Index 1 is the finned economiser, which later shows up as "Finned Tube". The first fin
		// in the list fills a fin height of 19.05 mm.
		npf.CbEconomiserType.SelectedIndex = 1;
		npf.CbSelectFin.SelectedIndex = 0;
		Assert.Equal("19.05", npf.TbFinHeight.Text);
		Assert.NotEqual("0", npf.TbFinUnitArea.Text);

		OutputForm Out1 = AutoDesign(npf);
		Assert.False(npf.Visible);
		Assert.True(Out1.Input.SuperHeaterPresent);
		Assert.Equal("Finned Tube", Out1.Input.EconomiserType);
		Assert.Equal(19.05, Out1.Input.FinHeight);
		Assert.InRange(Out1.Comb.EfficiencyGCV, 84, 90);
		Assert.InRange(Out1.Furn.FurnaceExitGasTemp, 950, 1300);
		Assert.InRange(Out1.BB.SH.SteamOutletTempActual, 245, 270);
		// a section's tubes: header to header, down to the 20 degree incline over the bank, the incline, across the bank
		SuperHeater SH = Out1.BB.SH;
		// Rise is the height the 20 degree incline gains over Span; 3.1416 / 180 turns degrees
		// into radians. Because the comparison is to 6 places, this sum has to follow
		// SuperHeater's own geometry step for step.
		double Span = Out1.BB.BoilerBankWidth - SH.Hx - SH.LeftMargin, Rise = Span * Math.Tan(20 * 3.1416 / 180), Length = 0;
		double Drop = Out1.Furn.DrumCenterToCenter - SH.Hy - Out1.Furn.TopDrumID / 2 - SH.TopMargin;
		// Tube i is nested i pitches St inside the outer tube. Its first vertical leg is shorter
		// by i*St, and its second vertical leg and its run across the bank are each shorter by
		// 2*i*St.
		for (int i = 0; i < SH.NoOfTubesPerCrossSection; i++)
			Length += (Drop - SH.HeaderToHeaderDist - i * SH.St) + (Drop - Rise - 2 * i * SH.St) + Math.Sqrt(Span * Span + Rise * Rise)
				+ (Out1.BB.BoilerBankWidth - SH.LeftMargin - SH.RightMargin - 2 * i * SH.St);
		Assert.Equal(Length, SH.TotalTubeLengthPerSection, 6);
		Assert.True(Out1.BB.SH.GasOutletTempActual < Out1.BB.ScreenExitGasTemp && Out1.BB.ExitGasTemp < Out1.BB.SH.GasOutletTempActual);
		Assert.InRange(Out1.Econ.WaterOutletTempActual, Out1.Input.WaterInletTemp, Out1.HL.SatTemp);
		// The economiser design has to bring the gas to the requested back-end temperature within
		// 2 degrees.
		Assert.InRange(Out1.Input.BET - Out1.Input.GasOutletTemp, -2, 2);
		// Treats water's specific heat as 1 in MKS, so the heat load is flow times temperature
		// rise, within 5%.
		Assert.Equal(Out1.Econ.HeatLoad, Out1.HL.WaterFlow * (Out1.Econ.WaterOutletTempActual - Out1.Input.WaterInletTemp), Out1.Econ.HeatLoad * 0.05);
		// inline solid and serrated fins (ESCOA): the draft loss per row grows with the longitudinal pitch
		foreach (string FinType in new string[] { "SERRATED", "SOLID" })
		{
			Out1.Input.FinType = FinType;
			Out1.Econ.Run();
			double DraftLoss = Out1.Econ.DraftLoss;
			// Raises the longitudinal pitch by half. Dividing by 1.5 afterwards puts it back, so
			// the second fin type starts from the same pitch.
			Out1.Econ.Sl *= 1.5;
			Out1.Econ.Run();
			Assert.True(Out1.Econ.DraftLoss > DraftLoss);
			Out1.Econ.Sl /= 1.5;
		}
		// The economiser tab is selected before its Redesign is clicked, and the summary tab is
		// selected again before saving. After the redesign, the economiser's tube OD is expected
		// to be copied back into the input.
		Out1.Tabs.SelectedTab = Out1.TabEconomiser;
		ModalDialogs.CloseMessageBox(delegate { Out1.edf.BtRedesign.PerformClick(); });
		Assert.Equal(Out1.Econ.TubeOD, Out1.Input.FinTubeOD);
		Out1.Tabs.SelectedTab = Out1.TabSummary;

		string File1 = StartupFolder.Path("XML/Auto oil.wtp");
		// The old file is deleted first, so File.Exists then proves that this save wrote it.
		File.Delete(File1);
		ModalDialogs.OnOpen("SaveDialogForm", delegate(Form f)
		{
			((SaveDialogForm)f).TbFileName.Text = "Auto oil";
			((SaveDialogForm)f).BtSaveFileName_Click(null, EventArgs.Empty);
		}, delegate { Out1.BtSave.PerformClick(); });
		Assert.True(File.Exists(File1));
		Assert.True(File.Exists(Path.ChangeExtension(File1, ".Rep")));

		// The constructor opens the saved project in a new OutputForm, which is the last form in
		// the list.
		new ExistPrjForm(File1);
		OutputForm Out2 = (OutputForm)Application.OpenForms[Application.OpenForms.Count - 1];
		Assert.Equal("Auto oil", Out2.Input.Title);
		Assert.Equal(Out1.Econ.NoOfRowsDeep, Out2.Econ.NoOfRowsDeep);
		Assert.Equal(Out1.Input.FinTubeOD, Out2.Input.FinTubeOD);
		Assert.Equal(Out1.LblEffGCVVal.Text, Out2.LblEffGCVVal.Text);
	}

	[Fact]
	public void AutoDesignOfAGasFiredBoilerWithAirHeater()
	{
		NewProjectForm npf = NewForm();
		// Fuel index 2 is natural gas and heat-recovery index 1 is the air heater. With an air
		// heater, no economiser object is built.
		npf.CbFuel.SelectedIndex = 2;
		Assert.Equal("Natural Gas", npf.CbFuel.Text);
		npf.CbHeatRecovery.SelectedIndex = 1;
		// A steam temperature of "0" gives a boiler with no superheater.
		FillIn(npf, "120000", "40", "0", "Auto gas");
		OutputForm Out1 = AutoDesign(npf);
		Assert.False(Out1.Input.SuperHeaterPresent);
		Assert.Null(Out1.Econ);
		Assert.Equal("GAS", Out1.Input.FuelType);
		Assert.InRange(Out1.Comb.EfficiencyGCV, 80, 88);
		Assert.True(Out1.AH.TubesideOutletTempActual < Out1.BB.ExitGasTemp);
		Assert.InRange(Out1.Input.HotAirTemp, Out1.Input.AmbientTemp + 30, Out1.BB.ExitGasTemp);
		Assert.True(Out1.Tabs.TabPages.Contains(Out1.TabAirHeater));
	}

	[Fact]
	public void AutoDesignRefusesWhatItCannotDesign()
	{
		NewProjectForm npf = NewForm();
		FillIn(npf, "50000", "17.5", "250", "Refused");
		// Each refusal shows its message box and opens no form, which is why the count stays
		// unchanged at the end. Each step corrects the cause of the previous refusal so that the
		// next check is reached: capacity, then title, then FGR of 50% or more, then a composition
		// not totalling 100.
		int Count = Application.OpenForms.Count;
		Assert.Equal("This is Demo. Steam Capacity can be 30000 or 120000 only", ModalDialogs.CloseMessageBox(delegate { npf.BtAutoDesign_Click(null, EventArgs.Empty); }));
		npf.TbStmCapacity.Text = "30000";
		npf.TbTitle.Text = "";
		Assert.Equal("Pl enter Title of the project", ModalDialogs.CloseMessageBox(delegate { npf.BtAutoDesign_Click(null, EventArgs.Empty); }));
		npf.TbTitle.Text = "Refused";
		npf.TbFGR.Text = "60";
		Assert.Equal("Flue Gas Recirculation should be less than 50%", ModalDialogs.CloseMessageBox(delegate { npf.BtAutoDesign_Click(null, EventArgs.Empty); }));
		npf.TbFGR.Text = "0";
		npf.TbC.Text = "85";
		Assert.Equal("Total Fuel Composition should be 100. Pl. check Fuel data.", ModalDialogs.CloseMessageBox(delegate { npf.BtAutoDesign_Click(null, EventArgs.Empty); }));
		// An empty carbon field is refused the same way as a wrong total.
		npf.TbC.Text = "";
		Assert.Equal("Total Fuel Composition should be 100. Pl. check Fuel data.", ModalDialogs.CloseMessageBox(delegate { npf.BtAutoDesign_Click(null, EventArgs.Empty); }));
		Assert.Equal(Count, Application.OpenForms.Count);
	}

	[Fact]
	public void EditedCompositionAsksForItsGCVAndCalculatesIt()
	{
		NewProjectForm npf = NewForm();
		FillIn(npf, "30000", "17.5", "250", "Edited");
		npf.TbC.Text = "83";
		// Raises a key press on TbH through Control's non-public OnKeyPress, as typing would,
		// before its text is set.
		typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(npf.TbH, new object[] { new KeyPressEventArgs('3') });
		npf.TbH.Text = "13";
		Assert.Contains("Fuel composition is edited", ModalDialogs.CloseMessageBox(delegate { npf.BtAutoDesign_Click(null, EventArgs.Empty); }));
		npf.CbGCVType.SelectedIndex = 1;
		Assert.Equal("CALCULATED", npf.CbGCVType.Text);
		// Dulong, from the composition shown: C 83, H 13, O 1, S 2.2
		Assert.Equal(Math.Round((14600 * 83 + 62000 * (13 - 1 / 8.0) + 4050 * 2.2) / 1.8 / 100, 2).ToString(), npf.TbGCV.Text);
		// The design keeps the selected fuel's name even though its composition was edited.
		Assert.Equal("Furnace Oil", AutoDesign(npf).Input.FuelName);
	}

	[Fact]
	public void DataConversionInputTakesFPSAndSIToMKS()
	{
		NewProjectForm npf = NewForm();
		// Index 2 is FPS. The defaults are converted at once: 10500 x 1.8 = 18900, 30 C = 86 F,
		// and 19.05 mm = 0.75 in.
		npf.CbUnits.SelectedIndex = 2;
		Assert.Equal("18900", npf.TbGCV.Text);
		Assert.Equal("86", npf.TbAmbientTemp.Text);
		npf.CbEconomiserType.SelectedIndex = 1;
		npf.CbSelectFin.SelectedIndex = 0;
		Assert.Equal("0.75", npf.TbFinHeight.Text);
		// The FPS entries convert back to the MKS design values: 66120 / 2.204 = 30000, 248.9 /
		// 14.223 = 17.5, 482 F = 250 C and 221 F = 105 C.
		FillIn(npf, "66120", "248.9", "482", "Units");
		npf.TbWaterInletTemp.Text = "221";
		npf.TbBackEndTemp.Text = "356";
		DataConversionInput FPS = new DataConversionInput(npf);
		Assert.Equal(30000, FPS.StmCapacity, 6);
		Assert.Equal(17.5, FPS.StmPressure, 2);
		Assert.Equal(250, FPS.StmTemp, 6);
		Assert.Equal(105, FPS.WaterInletTemp, 6);
		Assert.Equal(180, FPS.BackEndTemp, 6);
		Assert.Equal(30, FPS.AmbientTemp, 6);
		Assert.Equal(10500, FPS.GCV, 6);
		Assert.Equal(19.05, FPS.FinHeight, 6);
		Assert.Equal(197, FPS.FinDensity, 0);

		// Index 1 is SI, where 1.71675 / 0.0981 = 17.5 kg/cm2. The back-end temperature typed
		// under FPS comes back as 356, unconverted.
		npf.CbUnits.SelectedIndex = 1;
		npf.TbStmPressure.Text = "1.71675";
		DataConversionInput SI = new DataConversionInput(npf);
		Assert.Equal(17.5, SI.StmPressure, 6);
		Assert.Equal(10500, SI.GCV, 2);
		Assert.Equal(356, SI.BackEndTemp);
	}

	[Fact]
	public void AddedFuelJoinsTheListAndDeleteFuelRemovesIt()
	{
		string FuelFile = StartupFolder.Path("Fuel.xml");
		byte[] Saved = File.ReadAllBytes(FuelFile);
		try
		{
			NewProjectForm npf = NewForm();
			int Count = npf.CbFuel.Items.Count;
			// The add-fuel dialog is filled and saved from inside its own modal loop, while
			// AddFuel_Clicked is still waiting for it to close.
			ModalDialogs.OnOpen("SaveAddFuel", delegate(Form f)
			{
				SaveAddFuel AddFuel = (SaveAddFuel)f;
				AddFuel.TbFuelName.Text = "Test Oil";
				AddFuel.CbFuelType.SelectedIndex = 1;
				string[] Oil = { "86", "12", "0.5", "0.5", "0.8", "0.1", "0.1" };
				for (int i = 0; i < Oil.Length; i++)
					AddFuel.TbComp[i].Text = Oil[i];
				AddFuel.TbGCV.Text = "10400";
				AddFuel.BtSave_Click(null, EventArgs.Empty);
			}, delegate { npf.AddFuel_Clicked(null, EventArgs.Empty); });
			Assert.Equal(Count + 1, npf.CbFuel.Items.Count);
			// The added fuel is appended at the end, at the old item count.
			npf.CbFuel.SelectedIndex = Count;
			Assert.Equal("Test Oil", npf.CbFuel.Text);
			Assert.Equal("86", npf.TbC.Text);
			Assert.Equal("10400", npf.TbGCV.Text);

			Assert.Contains(npf.panel.Controls.OfType<LinkLabel>(), l => l.Text == "Delete Fuel");
			npf.Show();
			// The panel is scrolled first, so the distance checked after the delete shows that the
			// rows did not shift.
			npf.panel.AutoScrollPosition = new System.Drawing.Point(0, 100);
			Assert.NotEqual(0, npf.panel.AutoScrollPosition.Y);
			int FuelRow = npf.CbFuel.Top - npf.CbSelectFin.Top;
			// The confirmation is answered Yes. Its text names the fuel being deleted.
			string Msg = ModalDialogs.CloseMessageBox(delegate { npf.LlblDeleteFuel_Click(null, EventArgs.Empty); }, DialogResult.Yes);
			Assert.Contains("Test Oil", Msg);
			Assert.Equal(Count, npf.CbFuel.Items.Count);
			Assert.DoesNotContain("Test Oil", File.ReadAllText(FuelFile));
			// A new form reading Fuel.xml again gets the original count, so the delete reached the
			// file and not just the list.
			Assert.Equal(new NewProjectForm().CbFuel.Items.Count, Count);
			Assert.Equal(FuelRow, npf.CbFuel.Top - npf.CbSelectFin.Top);
			Assert.Equal("Furnace Oil", npf.CbFuel.Text);
			// After the delete, the selection falls back to Furnace Oil and reloads its
			// composition.
			Assert.Equal("84.0", npf.TbC.Text);
			FillIn(npf, "30000", "17.5", "250", "After delete");
			Assert.Equal("Furnace Oil", AutoDesign(npf).Input.FuelName);
		}
		finally
		{
			File.WriteAllBytes(FuelFile, Saved);
		}
	}
}
