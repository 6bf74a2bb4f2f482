/*
 * Builds the results window for one boiler design and reruns that design on request. The
 * constructor stores the section objects it is given and adds a tab for each section present. It
 * builds one DataConversionOutput (dco) from them, lays out the summary page and creates one data
 * form per present section, then fills every page through ShowResults. Redesign reruns the section
 * chain until the back end temperature settles, rebuilds dco and repeats ShowResults, so dco
 * always holds the latest design. Save writes the project and its report beside each other, and
 * closing or Exit ends the application.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using ZenriTia;

namespace PRINOTRA
{
	/// <summary>
	/// Shows a design: its summary, and a page for each section that the section's form fills.
	/// Redesigns the boiler, saves the project and its report.
	/// </summary>
	public class OutputForm : Form
	{
		/// <summary>
		/// These are the same instances the section forms receive, so Redesign's runs change what
		/// every page shows.
		/// </summary>
		public InputData Input;
		public Furnace Furn;
		public BoilerBank BB;
		public Economiser Econ;
		public AirHeater AH;
		public HeatLoad HL;
		public Combustion Comb;
		/// <summary>
		/// Replaced after each Redesign; ShowResults hands the new one to every section form.
		/// </summary>
		public DataConversionOutput dco;
		public string OpenProjectFileName;
		/// <summary>
		/// Static so that SaveDialogForm can clear it; BtSave_Click sets it true before the dialog
		/// and reads it afterwards.
		/// </summary>
		public static bool FileIsNotExisting;
		public System.ComponentModel.IContainer components;

		/// <summary>
		/// Only fdf and bbdf are always created; the other three stay null when their section is
		/// absent, and ShowResults checks for that.
		/// </summary>
		public FurnaceDataForm fdf;
		public BoilerBankDataForm bbdf;
		public SuperHeaterDataForm sdf;
		public EconomiserDataForm edf;
		public AirHeaterDataForm adf;

		public TabControl Tabs = new TabControl();
		public TabPage TabSummary = new TabPage("Summary");
		public TabPage TabFurnace = new TabPage("Furnace");
		public TabPage TabBoilerBank = new TabPage("Boiler Bank");
		public TabPage TabSuperHeater = new TabPage("SuperHeater");
		public TabPage TabEconomiser = new TabPage("Economiser");
		public TabPage TabAirHeater = new TabPage("AirHeater");

		public Label LblFuelNameVal = new Label(), LblFuelGCVVal = new Label(), LblFuelNCVVal = new Label();
		public Label LblEffGCVVal = new Label(), LblEffNCVVal = new Label(), LblFuelConsVal = new Label();
		public Label LblHeatOPVal = new Label(), LblGrossHeatIPVal = new Label(), LblNetHeatIPVal = new Label();
		public Label LblBETVal = new Label(), LblBlrExitTempVal = new Label(), LblTotalHSAVal = new Label(), LblPressureDropVal = new Label();
		public Label LblDGLossVal = new Label(), LblMoistPFLossVal = new Label(), LblMoistAirLossVal = new Label(), LblUnBurntLossVal = new Label();
		public Label LblMarginLossVal = new Label(), LblRadLossVal = new Label(), LblTotalLossVal = new Label();
		public Label LblExcessAirVal = new Label(), LblUnitWetGasVal = new Label(), LblUnitWetAirVal = new Label();
		public Label LblGasMassFlowVal = new Label(), LblFGR = new Label(), LblFGRVal = new Label(), LblGasNVolFlowVal = new Label();
		public Label LblCO2Val = new Label(), LblH2OVal = new Label(), LblSO2Val = new Label(), LblN2Val = new Label(), LblO2Val = new Label();
		public Label LblCO2WtVal = new Label(), LblH2OWtVal = new Label(), LblSO2WtVal = new Label(), LblN2WtVal = new Label(), LblO2WtVal = new Label();

		public ListView LvwData = new ListView();
		public TextBox TbOPCapacityVal = new TextBox();
		public TextBox TbOPPressureVal = new TextBox();
		public Button BtRedesign = new Button();
		public Button BtSave = new Button();
		public Button BtExit = new Button();

		public OutputForm(InputData Input, Furnace Furn, BoilerBank BB, Economiser Econ, AirHeater AH, HeatLoad HL, Combustion Comb)
		{
			Console.WriteLine("***************** Output Form *******************");
			this.Input = Input;
			this.Furn = Furn;
			this.BB = BB;
			this.Econ = Econ;
			this.AH = AH;
			this.HL = HL;
			this.Comb = Comb;
			components = new System.ComponentModel.Container();
			ClientSize = new Size(760, 500);
			StartPosition = FormStartPosition.CenterScreen;
			// icon1.ico must sit in the application's startup folder for this form to open.
			Icon = new Icon(Application.StartupPath + "\\icon1.ico");
			Text = "AlriMex - Output Form - " + Input.Title;

			// The pages must be added before AddSummary, which builds one list column per
			// non-summary page in this same order.
			Tabs.Dock = DockStyle.Fill;
			Controls.Add(Tabs);
			Tabs.TabPages.Add(TabSummary);
			Tabs.TabPages.Add(TabFurnace);
			Tabs.TabPages.Add(TabBoilerBank);
			if (Input.SuperHeaterPresent)
				Tabs.TabPages.Add(TabSuperHeater);
			if (HasEconomiser())
				Tabs.TabPages.Add(TabEconomiser);
			if (HasAirHeater())
				Tabs.TabPages.Add(TabAirHeater);

			// The section forms and ShowResults read this, so it is built before either.
			dco = new DataConversionOutput(Input, Comb, HL, Furn, BB.SH, BB, Econ, AH);
			AddSummary();
			fdf = new FurnaceDataForm(this, Furn, dco, Input);
			bbdf = new BoilerBankDataForm(this, BB, dco, Input);
			if (Input.SuperHeaterPresent)
				sdf = new SuperHeaterDataForm(this, BB, dco, Input);
			if (HasEconomiser())
				edf = new EconomiserDataForm(this, Econ, dco, Input);
			if (HasAirHeater())
				adf = new AirHeaterDataForm(this, AH, dco, Input);
			// Called only after every present section form exists, because it redisplays each of
			// them.
			ShowResults();
			new GetToolTipsOP(this, Input);
		}

		private bool HasEconomiser()
		{
			// Case and surrounding spaces are ignored, and "BOTH" counts for the economiser as
			// well as for the air heater.
			return Input.HeatRecovery.ToUpper().Trim() == "ECONOMISER" || Input.HeatRecovery.ToUpper().Trim() == "BOTH";
		}

		private bool HasAirHeater()
		{
			return Input.HeatRecovery.ToUpper().Trim() == "AIRHEATER" || Input.HeatRecovery.ToUpper().Trim() == "BOTH";
		}

		#region Summary
		/// <summary>
		/// Rows sit 20 pixels apart starting 20 pixels down, so row 12 ends near the 285-pixel
		/// height of the two tall boxes.
		/// </summary>
		private void AddSummary()
		{
			GroupBox GbPerformance = AddGroupBox(new Point(10, 5), new Size(240, 285), "Performance");
			AddRow(GbPerformance, 0, "Fuel", LblFuelNameVal);
			AddRow(GbPerformance, 1, "GCV", LblFuelGCVVal);
			AddRow(GbPerformance, 2, "NCV", LblFuelNCVVal);
			AddRow(GbPerformance, 3, "Efficiency on GCV", LblEffGCVVal);
			AddRow(GbPerformance, 4, "Efficiency on NCV", LblEffNCVVal);
			AddRow(GbPerformance, 5, "Fuel Consumption", LblFuelConsVal);
			AddRow(GbPerformance, 6, "Heat Output", LblHeatOPVal);
			AddRow(GbPerformance, 7, "Gross Heat Input", LblGrossHeatIPVal);
			AddRow(GbPerformance, 8, "Net Heat Input", LblNetHeatIPVal);
			AddRow(GbPerformance, 9, "Back End Temp", LblBETVal);
			AddRow(GbPerformance, 10, "Boiler Exit Temp", LblBlrExitTempVal);
			AddRow(GbPerformance, 11, "Total H.S.Area", LblTotalHSAVal);
			AddRow(GbPerformance, 12, "Gas Pressure Drop", LblPressureDropVal);

			GroupBox GbLosses = AddGroupBox(new Point(260, 5), new Size(240, 285), "Losses and Flows");
			AddRow(GbLosses, 0, "Dry Gas Loss", LblDGLossVal);
			AddRow(GbLosses, 1, "Moisture in/from Fuel", LblMoistPFLossVal);
			AddRow(GbLosses, 2, "Moisture in Air Loss", LblMoistAirLossVal);
			AddRow(GbLosses, 3, "UnBurnt Loss", LblUnBurntLossVal);
			AddRow(GbLosses, 4, "Margin (UnAccounted)", LblMarginLossVal);
			AddRow(GbLosses, 5, "Radiation Loss", LblRadLossVal);
			AddRow(GbLosses, 6, "Total Loss", LblTotalLossVal);
			AddRow(GbLosses, 7, "Excess Air", LblExcessAirVal);
			AddRow(GbLosses, 8, "Unit Wet Gas", LblUnitWetGasVal);
			AddRow(GbLosses, 9, "Unit Wet Air", LblUnitWetAirVal);
			AddRow(GbLosses, 10, "Gas Mass Flow", LblGasMassFlowVal);
			// The FGR name uses its own label at row 11's position (11*20+20 = 240), so the row
			// below passes an empty name to skip a second name label.
			AddLabel(LblFGR, new Point(10, 11 * 20 + 20), new Size(130, 20), GbLosses, "FGR Flow");
			AddRow(GbLosses, 11, "", LblFGRVal);
			AddRow(GbLosses, 12, "Gas Normal Vol Flow", LblGasNVolFlowVal);

			GroupBox GbGas = AddGroupBox(new Point(510, 5), new Size(235, 145), "Flue Gas  %Vol  %Wt");
			AddRow(GbGas, 0, "CO2", LblCO2Val, LblCO2WtVal);
			AddRow(GbGas, 1, "H2O", LblH2OVal, LblH2OWtVal);
			AddRow(GbGas, 2, "SO2", LblSO2Val, LblSO2WtVal);
			AddRow(GbGas, 3, "N2", LblN2Val, LblN2WtVal);
			AddRow(GbGas, 4, "O2", LblO2Val, LblO2WtVal);

			GroupBox GbRedesign = AddGroupBox(new Point(510, 155), new Size(235, 135), "Redesign");
			AddLabel(new Label(), new Point(10, 20), new Size(110, 20), GbRedesign, "Steam Capacity");
			AddTextBox(TbOPCapacityVal, new Point(130, 20), new Size(90, 20), GbRedesign);
			AddLabel(new Label(), new Point(10, 45), new Size(110, 20), GbRedesign, "Stm Pressure(g)");
			AddTextBox(TbOPPressureVal, new Point(130, 45), new Size(90, 20), GbRedesign);
			AddButton(BtRedesign, new Point(10, 80), new Size(70, 22), GbRedesign, "&Redesign");
			AddButton(BtSave, new Point(85, 80), new Size(60, 22), GbRedesign, "&Save");
			AddButton(BtExit, new Point(150, 80), new Size(60, 22), GbRedesign, "E&xit");
			BtExit.ForeColor = Color.DarkRed;
			BtRedesign.Click += new EventHandler(BtRedesign_Click);
			BtSave.Click += new EventHandler(BtSave_Click);
			BtExit.Click += new EventHandler(BtExit_Click);

			LvwData.Location = new Point(10, 300);
			LvwData.Size = new Size(735, 165);
			LvwData.View = View.Details;
			LvwData.FullRowSelect = true;
			LvwData.GridLines = true;
			LvwData.ForeColor = Color.DarkBlue;
			LvwData.Columns.Add("Item", 150, HorizontalAlignment.Left);
			// The columns after Item follow the tab order, which lets LvwData_ColumnClick map a
			// column index straight to a tab index.
			foreach (TabPage Page in Tabs.TabPages)
				if (Page != TabSummary)
					LvwData.Columns.Add(Page.Text, 110, HorizontalAlignment.Right);
			LvwData.ColumnClick += new ColumnClickEventHandler(LvwData_ColumnClick);
			TabSummary.Controls.Add(LvwData);
		}

		// the section pages follow the summary in the order of the list's columns
		private void LvwData_ColumnClick(object obj, ColumnClickEventArgs e)
		{
			// Column 0 is the Item column and has no page, so it is ignored.
			if (e.Column > 0)
				Tabs.SelectedIndex = e.Column;
		}

		// shows dco's results on the summary, the list and every section page
		private void ShowResults()
		{
			TbOPCapacityVal.Text = Math.Round(dco.InputStmCapacity, 2).ToString();
			TbOPPressureVal.Text = Math.Round(dco.InputStmPressure, 2).ToString();
			LblFuelNameVal.Text = dco.InputFuelName;
			SetVal(LblFuelGCVVal, dco.CombGCV);
			SetVal(LblFuelNCVVal, dco.CombNCV);
			SetVal(LblEffGCVVal, dco.CombEfficiencyGCV);
			SetVal(LblEffNCVVal, dco.CombEfficiencyNCV);
			SetVal(LblFuelConsVal, dco.HLFuelConsumption);
			SetVal(LblHeatOPVal, dco.HLTotalHeatLoad);
			SetVal(LblGrossHeatIPVal, dco.HLGrossHeatInput);
			SetVal(LblNetHeatIPVal, dco.HLNetHeatInput);
			SetVal(LblBETVal, dco.InputBET);
			SetVal(LblBlrExitTempVal, dco.InputGasOutletTemp);
			// The total is the sum of all five section surfaces as dco reports them.
			SetVal(LblTotalHSAVal, dco.FurnFurnaceRadiantSurface + dco.BBTotalBoilerBankSurfaceArea + dco.BBSHHSARedesigned + dco.EconHSARedesigned + dco.AHHSARedesigned);
			SetVal(LblPressureDropVal, dco.TotalDraftLoss);
			SetVal(LblDGLossVal, dco.CombDryGasLoss);
			SetVal(LblMoistPFLossVal, dco.CombMoistLoss);
			SetVal(LblMoistAirLossVal, dco.CombMoistAirLoss);
			SetVal(LblUnBurntLossVal, dco.InputUnBurnt);
			SetVal(LblMarginLossVal, dco.InputUnAccounted);
			SetVal(LblRadLossVal, dco.InputRadiationLoss);
			SetVal(LblTotalLossVal, dco.CombTotalLoss);
			SetVal(LblExcessAirVal, dco.InputExcessAir);
			SetVal(LblUnitWetGasVal, dco.CombUnitWetGas);
			SetVal(LblUnitWetAirVal, dco.CombUnitWetActAir);
			// dco.HLGasFlow is taken as the flow including recirculated gas; dividing by 1 +
			// FGRPercent/100 leaves the fresh gas, and the next line shows the rest as FGR flow.
			// With 10% and 11000 kg/hr, these give 10000 and 1000.
			SetVal(LblGasMassFlowVal, dco.HLGasFlow / (1 + Input.FGRPercent / 100));
			SetVal(LblFGRVal, dco.HLGasFlow - dco.HLGasFlow / (1 + Input.FGRPercent / 100));
			SetVal(LblGasNVolFlowVal, dco.FurnGasNormalFlow);
			SetVal(LblCO2Val, dco.CombCO2ByVol);
			SetVal(LblH2OVal, dco.CombH2OByVol);
			SetVal(LblSO2Val, dco.CombSO2ByVol);
			SetVal(LblN2Val, dco.CombN2ByVol);
			SetVal(LblO2Val, dco.CombO2ByVol);
			SetVal(LblCO2WtVal, dco.CombCO2ByWt);
			SetVal(LblH2OWtVal, dco.CombH2OByWt);
			SetVal(LblSO2WtVal, dco.CombSO2ByWt);
			SetVal(LblN2WtVal, dco.CombN2ByWt);
			SetVal(LblO2WtVal, dco.CombO2ByWt);

			// The list is cleared first because ShowResults runs again after every redesign.
			LvwData.Items.Clear();
			AddListRow("Gas Inlet Temp", dco.FurnFurnaceExitGasTemp, dco.BBGasInletTemp, dco.BBSHGasInletTemp, dco.EconGasInletTemp, dco.AHTubesideInletTemp);
			AddListRow("Gas Outlet Temp", dco.FurnFurnaceExitGasTemp, dco.BBExitGasTemp, dco.BBSHGasOutletTempActual, dco.EconGasOutletTempActual, dco.AHTubesideOutletTempActual);
			AddListRow("Heating Surface", dco.FurnFurnaceRadiantSurface, dco.BBTotalBoilerBankSurfaceArea, dco.BBSHHSARedesigned, dco.EconHSARedesigned, dco.AHHSARedesigned);
			AddListRow("Overall H.T.Coeff", 0, dco.BBU, dco.BBSHU, dco.EconU, dco.AHU);
			AddListRow("Gas Draft Loss", 0, dco.BBDraftLossScreen + dco.BBDraftLossBB, dco.BBSHDraftLoss, dco.EconDraftLoss, dco.AHPressureDrop);
			AddListRow("Water/Steam/Air Out", dco.BBHLSatTemp, dco.BBHLSatTemp, dco.BBSHSteamOutletTempActual, dco.EconWaterOutletTempActual, dco.AHShellsideOutletTempActual);

			// Each form keeps its own dco reference, so it has to be replaced before RedisplayForm
			// or the form would show the previous design.
			fdf.dco = dco;
			fdf.RedisplayForm();
			bbdf.dco = dco;
			bbdf.RedisplayForm();
			if (sdf != null)
			{
				sdf.dco = dco;
				sdf.RedisplayForm();
			}
			if (edf != null)
			{
				edf.dco = dco;
				edf.RedisplayForm();
			}
			if (adf != null)
			{
				adf.dco = dco;
				adf.RedisplayForm();
			}
		}

		/// <summary>
		/// Values for absent sections are dropped under the same tests the constructor used for the
		/// tabs, which keeps each cell under its matching column.
		/// </summary>
		private void AddListRow(string Item, double Furnace, double BoilerBank, double SuperHeater, double Economiser, double AirHeater)
		{
			ListViewItem Row = new ListViewItem(Item);
			Row.SubItems.Add(Math.Round(Furnace, 2).ToString());
			Row.SubItems.Add(Math.Round(BoilerBank, 2).ToString());
			if (Input.SuperHeaterPresent)
				Row.SubItems.Add(Math.Round(SuperHeater, 2).ToString());
			if (HasEconomiser())
				Row.SubItems.Add(Math.Round(Economiser, 2).ToString());
			if (HasAirHeater())
				Row.SubItems.Add(Math.Round(AirHeater, 2).ToString());
			LvwData.Items.Add(Row);
		}

		private void SetVal(Label LblName, double Val)
		{
			// Large values are shown in millions. For example, 2345678 becomes "2.346e06", while
			// exactly 100000 still prints as 100000.
			if (Val > 100000)
				LblName.Text = Math.Round(Val / 1000000, 3).ToString() + "e06";
			else
				LblName.Text = Math.Round(Val, 2).ToString();
		}
		#endregion

		#region Redesign, Save, Exit
		// runs the design again with the values the section forms or this form have put in, and shows it
		public void Redesign()
		{
			Console.WriteLine("***************** Redesign *******************");
			// Each pass reruns the chain and then compares the back end temperature assumed in
			// Input.BET with Input.GasOutletTemp as it stands after the runs. If they differ by
			// more than 5, BET moves to their mean and the chain runs again. For example, BET 180
			// and outlet 200 give a new BET of 190.
			bool looptest = false;
			while (!looptest)
			{
				// Comb must run before HL, because HeatLoad.Run reads Comb's efficiency, calorific
				// values and unit air and gas quantities.
				Comb.Run();
				HL.Run();
				Furn.Run();
				BB.Run();
				// Economiser and air heater are run only when HeatRecovery names them, under the
				// same tests used for the tabs.
				if (HasEconomiser())
					Econ.Run();
				if (HasAirHeater())
					AH.Run();

				Console.WriteLine("input bet,3-exit temp=" + Input.BET + "-" + Input.GasOutletTemp);
				if (Math.Abs(Input.BET - Input.GasOutletTemp) > 5)
					Input.BET = (Input.BET + Input.GasOutletTemp) / 2;
				else
					looptest = true;
			}
			dco = new DataConversionOutput(Input, Comb, HL, Furn, BB.SH, BB, Econ, AH);
			ShowResults();

			// An empty ErrorMsg means no limit was exceeded, and then no warning is shown.
			CheckLimitingValues Check = new CheckLimitingValues(this, Input, Furn, BB, Econ, AH);
			if (Check.ErrorMsg != "")
				MessageBox.Show(Check.ErrorMsg, "Check the design", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public void BtRedesign_Click(object obj, EventArgs e)
		{
			// A redesign goes ahead only for a capacity of 30000 or 120000. Text that isn't a
			// number makes Double.Parse throw before this check can report anything.
			if (Double.Parse(TbOPCapacityVal.Text) != 30000 && Double.Parse(TbOPCapacityVal.Text) != 120000)
			{
				MessageBox.Show("This is Demo. Steam Capacity can be 30000 or 120000 only", "Output Form", MessageBoxButtons.OK, MessageBoxIcon.Error);
				TbOPCapacityVal.Focus();
				return;
			}
			// This runs before Redesign, so any values it moves into Input are in place for the
			// rerun.
			new DataConversionRedesign(this, this, null, Input);
			Redesign();
		}

		// saves the project as XML\NAME.wtp and its report as XML\NAME.Rep; an opened project saves to its own file
		public void BtSave_Click(object obj, EventArgs e)
		{
			// A new project asks for a name once and then keeps it, so later saves go to the same
			// file without asking again.
			if (OpenProjectFileName == null)
			{
				FileIsNotExisting = true;
				SaveDialogForm SaveDialog = new SaveDialogForm();
				SaveDialog.ShowDialog();
				// Nothing is saved if the dialog cleared the flag or the name is blank after
				// trimming.
				if (!FileIsNotExisting || SaveDialog.TbFileName.Text.Trim() == "")
					return;
				OpenProjectFileName = Application.StartupPath + "\\XML\\" + SaveDialog.TbFileName.Text.Trim() + ".wtp";
			}
			Console.WriteLine("Save " + OpenProjectFileName);
			new SaveOutputData(OpenProjectFileName, Input, Furn, BB, Econ, AH);
			// The report takes the project's path with its extension changed, so XML\Boiler1.wtp
			// gives XML\Boiler1.Rep.
			new SaveOutputReport(Path.ChangeExtension(OpenProjectFileName, ".Rep"), Input, dco, Furn);
		}

		public void BtExit_Click(object obj, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Closing this window ends the whole application, just as the Exit button does.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			Application.Exit();
		}
		#endregion

		#region Add Form Controls
		private GroupBox AddGroupBox(Point GbPoint, Size GbSize, string GbText)
		{
			GroupBox Gb = new GroupBox();
			Gb.Location = GbPoint;
			Gb.Size = GbSize;
			Gb.Text = GbText;
			TabSummary.Controls.Add(Gb);
			return Gb;
		}

		// a row of a group box: its name and one or two value labels
		private void AddRow(GroupBox Gb, int Row, string Name, Label LblVal)
		{
			// An empty name skips the name label and places only the value label at the row's
			// height.
			if (Name != "")
				AddLabel(new Label(), new Point(10, Row * 20 + 20), new Size(130, 20), Gb, Name);
			AddLabel(LblVal, new Point(145, Row * 20 + 20), new Size(90, 20), Gb, "");
			LblVal.ForeColor = Color.DarkBlue;
		}

		private void AddRow(GroupBox Gb, int Row, string Name, Label LblVol, Label LblWt)
		{
			AddLabel(new Label(), new Point(10, Row * 20 + 20), new Size(60, 20), Gb, Name);
			AddLabel(LblVol, new Point(75, Row * 20 + 20), new Size(70, 20), Gb, "");
			AddLabel(LblWt, new Point(150, Row * 20 + 20), new Size(70, 20), Gb, "");
			LblVol.ForeColor = LblWt.ForeColor = Color.DarkBlue;
		}

		private void AddLabel(Label LblName, Point LblPoint, Size LblSize, GroupBox Gb, string LblText)
		{
			LblName.Location = LblPoint;
			LblName.Size = LblSize;
			LblName.Text = LblText;
			Gb.Controls.Add(LblName);
		}

		private void AddTextBox(TextBox TbName, Point TbPoint, Size TbSize, GroupBox Gb)
		{
			TbName.Location = TbPoint;
			TbName.Size = TbSize;
			TbName.BorderStyle = BorderStyle.FixedSingle;
			TbName.ForeColor = Color.DarkBlue;
			Gb.Controls.Add(TbName);
		}

		private void AddButton(Button BtName, Point BtPoint, Size BtSize, GroupBox Gb, string BtText)
		{
			BtName.Location = BtPoint;
			BtName.Size = BtSize;
			BtName.Text = BtText;
			BtName.BackColor = Color.White;
			BtName.ForeColor = Color.Black;
			BtName.FlatStyle = FlatStyle.Flat;
			Gb.Controls.Add(BtName);
		}
		#endregion

		/// <summary>
		/// Disposes the component container when disposing from code, then lets the base form
		/// release the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
