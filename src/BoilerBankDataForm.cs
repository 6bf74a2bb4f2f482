/*
 * Shows the boiler bank and boiler bank screen design: the geometry as editable text boxes and
 * pitch combo boxes, and the calculated performance figures as labels, all read from a
 * DataConversionOutput. The constructor first creates every control object. It then positions them
 * in two group boxes that go onto the boiler bank tab of the OutputForm it is given, not onto this
 * form, and loads a picture that is painted on that tab. Clicking Redesign hands this form to
 * DataConversionRedesign, calls Out1.Redesign and closes the form, while RedisplayForm refreshes
 * the value labels from dco. A one-second timer keeps the date and time current in the form's own
 * status bar.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Resources;

namespace PRINOTRA
{
	public class BoilerBankDataForm : Form
	{
        Panel panel;
        /// <summary>
        /// Kept public and handed, together with this form, to DataConversionRedesign when Redesign
        /// is clicked; the form itself never reads it.
        /// </summary>
        public BoilerBank BB;
		/// <summary>
		/// Owner of the TabBoilerBank page; every group box, label, text box and button placed here
		/// is added to that tab's Controls, not to this form.
		/// </summary>
		OutputForm Out1;
		/// <summary>
		/// Supplies the starting value of every text box and the figures shown in the value labels;
		/// RedisplayForm reads it again to refresh those labels.
		/// </summary>
		public DataConversionOutput dco;
        public InputData Input;
        /// <summary>
        /// Owns the status bar timer, so disposing this container in Dispose also disposes that
        /// timer.
        /// </summary>
        public System.ComponentModel.IContainer components = null;
        // For Boiler Bank
        public Label LblTubeOD;
        public Label LblTubeThk;
        public Label LblAverageTubeHeight;
        public Label LblSt;
        public Label LblSl;
        public Label LblNoOfTubesPerRow;
        public Label LblNoOfRows;
        public Label LblWidth;
        public Label LblDepth;
        public Label LblScreenRows;

        public Label LblGasInletTemp;
        public Label LblGasOutletTemp;
        public Label LblSteamTemp;
        public Label LblHSA;
        public Label LblPitchType;
        public Label LblGMV;
        public Label LblBoilerBankTitle;
        public Label LblBoilerBankScreenTitle;
        public Label LblBoilerBankTitle1;
        public Label LblBoilerBankScreenTitle1;
        public Label LblDraftLoss;
        public Label LblU;
        public Label LblScreenUVal;
        public Label LblBBUVal;


        public TextBox TbTubeOD;
        public TextBox TbTubeThk;
        public TextBox TbAverageTubeHeight;
        public TextBox TbSt;
        public TextBox TbSl;
        public TextBox TbNoOfTubesPerRow;
        public TextBox TbNoOfRows;
        public TextBox TbWidth;
        public TextBox TbDepth;
        public TextBox TbScreenRows;

        public TextBox TbScreenTubeOD;
        public TextBox TbScreenTubeThk;
        public TextBox TbScreenHeight;
        public TextBox TbScreenSt;
        public TextBox TbScreenSl;
        public TextBox TbScreenNoOfTubesPerRow;
        public TextBox TbScreenNoOfRows;
        public TextBox TbScreenWidth;
        public TextBox TbScreenDepth;

        // For Boiler Bank
        public Label LblGasInletTempVal;
        public Label LblGasOutletTempVal;
        public Label LblSteamTempVal;
        public Label LblHSAVal;
        public Label LblDraftLossVal;
        public Label LblGMVVal;

        //For Boiler Bank screen
        public Label LblScreenGasInletTempVal;
        public Label LblScreenGasOutletTempVal;
        public Label LblScreenSteamTempVal;
        public Label LblScreenHSAVal;
        public Label LblScreenDraftLossVal;
        public Label LblScreenGMVVal;
        public ComboBox CbPitchType, CbScreenPitchType;

        // For Boiler Bank
        public Button BtRedesign, BtCancel;
        public GroupBox GbBBDetails, GbPerformanceDetails;
        private System.Drawing.Image BBImg;
        // For Status Bar
        private StatusBarPanel sbpDate, sbpTime, sbpMenuHelp;
        private StatusBar sb;
       
        // For Initial Values
        int x = 20; int y = 19;
        /// <summary>
        /// Of these fields only x, y and q are read, and only in AddButtons; AddBBDetails and
        /// AddGBPerformanceDetails declare locals with the same names that hide them.
        /// </summary>
        int p = 0; int q = 0;
        int wl = 100; int wt = 60; int d = 15;
        // Constructor with Input Parameter
        public BoilerBankDataForm(OutputForm Out1, BoilerBank BB, DataConversionOutput dco, InputData Input)
        {
            // The four references are stored first because the helper methods called below reach
            // Out1.TabBoilerBank and dco through these fields.
            this.Out1 = Out1;
            this.BB = BB;
            this.dco = dco;
            this.Input = Input;
            components = new System.ComponentModel.Container();
            // A 670 by 510 client area centred on the screen, with scroll bars if content
            // overflows.
            ClientSize = new Size(670, 510);
            StartPosition = FormStartPosition.CenterScreen;
            AutoScroll = true;
            // The icon file is read from the application's startup folder, so it must sit next to
            // the executable.
            Icon = new Icon(Application.StartupPath + "\\icon1.ico");
            Text = "Configure - Boiler Bank and Boiler Bank Screen";
            // The picture is drawn on the output form's tab, not on this form, so the handler is
            // attached to that tab's Paint event.
            Out1.TabBoilerBank.Paint += new PaintEventHandler(PaintBoilerBank);
            GetStatusBar();

            // Every control object must exist before the Add methods below run, since those
            // methods set position and text on the fields without creating them.
            CreateLabels();

            CreateTextBoxes();
            
            CreateButtons();
            CreateLabelVals();

            // Placement runs after creation; AddBBDetails also fills the pitch combo boxes and
            // text boxes from dco, and AddGBPerformanceDetails fills the value labels.
            AddButtons();
            AddBBDetails();
            AddGBPerformanceDetails();
            // Loads the picture that PaintBoilerBank draws; the tool tip object created next
            // receives this form after all controls are placed and is not kept.
            GetBBImage();
            // Adding Tool Tips
            new GetToolTipsBB(this, Input);
        }
        // Getting Image
		private void GetBBImage()
		{
			// Looks up the resource set named BBImg in the running assembly and takes the object
			// of the same name from it, cast to Image.
			System.Resources.ResourceManager imgs = new  System.Resources.ResourceManager("BBImg",System.Reflection.Assembly.GetExecutingAssembly());
			BBImg  = (Image)(imgs.GetObject("BBImg"));
		}
        // Creating Image
        public void PaintBoilerBank(object obj, PaintEventArgs pea)
		{
			Graphics g = pea.Graphics;
            // Fixed pixel rectangle at (395, 10) sized 303 by 321, to the right of the two group
            // boxes, which end at x = 350.
            g.DrawImage(BBImg, 395, 10, 303, 321);
			// Passes the tab's paint arguments on to this form's own OnPaint.
			base.OnPaint(pea);
		}
        // Add Buttons Cancel & Redesign
        private void AddButtons()
        {
            // Changes the p field only; the position below uses x, y and q. With x = 20, y = 19
            // and q = 0 the Redesign button lands at (440, 354).
            p = -50;
            // Only BtRedesign is placed on the tab here, though both buttons get Click handlers.
            AddButtons(BtRedesign, new System.Drawing.Point(x + 420, 16 * y + q + 50), new Size(100, 22), "Redesign");
            // Create Event For Redesign
            BtRedesign.Click += new EventHandler(BtRedesign_Clicked);
            // Create Event For Cancel
            BtCancel.Click += new EventHandler(BtCancel_Clicked);
        }
        // Redesign Button Clicked
        private void BtRedesign_Clicked(object obj, EventArgs e)
        {
            // The converter is built with this form while its text boxes and combo boxes still
            // hold the edited values, and before Out1.Redesign runs; closing comes last.
            new DataConversionRedesign(Out1, this, BB, Input);
            Out1.Redesign();
            Close();
        }
        // Cancel Button Clicked
        private void BtCancel_Clicked(object obj, EventArgs e)
        {
            Close();
	    }
        // To Add Boiler Bank Screen details in groupbox format
        private void AddBBDetails()
        {
            // Locals hide the class fields of the same names. Rows sit at k * y + q: with y = 20
            // and q = 50 the first geometry row is at 70 and the ninth at 230, inside the 260
            // pixel high group box.
            int x = 10; int y = 20;
            int p = 0, q = 25;
            int wl = 80; int wt = 60;
            int d = 20;
            GbBBDetails = new GroupBox();
            GbBBDetails.Location = new System.Drawing.Point(60, 10);
            GbBBDetails.Size = new Size(290,260);
            GbBBDetails.TabStop = false;
            GbBBDetails.Text = "Boiler Bank Details";
            // The group box goes onto the output form's tab, so its children show there rather
            // than on this form.
            Out1.TabBoilerBank.Controls.Add(GbBBDetails);
            // Creating Boiler Bank Details
            AddGBLabel(LblPitchType, new System.Drawing.Point(x + p, y + q), new Size(wl, d), GbBBDetails, "Pitch");
            // From here the nine geometry rows share the caption column at x = 10; the screen
            // column follows at x = 115 and the boiler bank column at x = 210.
            q = 50;
            AddGBLabel(LblTubeOD, new System.Drawing.Point(x + p, y + q), new Size(wl, d), GbBBDetails, "Tube OD");
            AddGBLabel(LblTubeThk, new System.Drawing.Point(x + p, 2 * y + q), new Size(wl, d), GbBBDetails, "Tube Thk");
            AddGBLabel(LblAverageTubeHeight, new System.Drawing.Point(x + p, 3 * y + q), new Size(wl, d), GbBBDetails, "Avg Tube Ht");
            AddGBLabel(LblSt, new System.Drawing.Point(x + p, 4 * y + q), new Size(wl, d), GbBBDetails, "Trans. Pitch");
            AddGBLabel(LblSl, new System.Drawing.Point(x + p, 5 * y + q), new Size(wl, d), GbBBDetails, "Long. Pitch");
            AddGBLabel(LblNoOfTubesPerRow, new System.Drawing.Point(x + p, 6 * y + q), new Size(wl, d), GbBBDetails, "Tubes wide");
            AddGBLabel(LblNoOfRows, new System.Drawing.Point(x + p, 7 * y + q), new Size(wl, d), GbBBDetails, "Rows deep");
            AddGBLabel(LblWidth, new System.Drawing.Point(x + p, 8 * y + q), new Size(wl, d), GbBBDetails, "Width");
            AddGBLabel(LblDepth, new System.Drawing.Point(x + p, 9 * y + q), new Size(wl, d), GbBBDetails, "Depth");
            // Creating Boiler Bank Screen Details
            x = 115; q = 25;
            // Column titles sit at y = 20, one row above the pitch selectors.
            AddGBLabel(LblBoilerBankScreenTitle1, new System.Drawing.Point(x + p, y), new Size(wt, d), GbBBDetails, "Screen");
            // Both choices are added and Inline (index 0) is selected; the next line switches to
            // Staggered only on a match.
            AddGBComboBox(CbScreenPitchType, new System.Drawing.Point(x + p, y + q - 3), new Size(wt + 10, d), 0, GbBBDetails, new string[] { "Inline", "Staggered" }, 0);
            // The comparison ignores case and surrounding spaces, so " staggered " selects index
            // 1; any other text leaves Inline.
            if (dco.BBScreenPitchType.ToUpper().Trim() == "STAGGERED") CbScreenPitchType.SelectedIndex = 1;
            q = 50;
            // Each text box shows its dco value rounded to two places and accepts only digits,
            // comma, full stop and backspace.
            AddGBTextBox(TbScreenTubeOD, new Point(x + p, y + q), new Size(wt, d), GbBBDetails, dco.BBScreenTubeOD);
            AddGBTextBox(TbScreenTubeThk, new Point(x + p, 2 * y + q), new Size(wt, d), GbBBDetails, dco.BBScreenTubeThk);
            AddGBTextBox(TbScreenHeight, new Point(x + p, 3 * y + q), new Size(wt, d), GbBBDetails, dco.BBScreenHeight);

            AddGBTextBox(TbScreenSt, new Point(x + p, 4 * y + q), new Size(wt, d), GbBBDetails, dco.BBScreenSt);
            AddGBTextBox(TbScreenSl, new Point(x + p, 5 * y + q), new Size(wt, d), GbBBDetails, dco.BBScreenSl);

            AddGBTextBox(TbScreenNoOfTubesPerRow, new Point(x + p, 6 * y + q), new Size(wt, d), GbBBDetails, dco.BBScreenNoOfTubesPerRow);
            AddGBTextBox(TbScreenNoOfRows, new Point(x + p, 7 * y + q), new Size(wt, d), GbBBDetails, dco.BBScreenNoOfRows);

            AddGBTextBox(TbScreenWidth, new Point(x + p, 8 * y + q), new Size(wt, d), GbBBDetails, dco.BBScreenWidth);
            // Screen depth is not read from dco but computed as rows times longitudinal pitch,
            // e.g. 4 rows at 0.1 give 0.4, and the box is disabled so it cannot be typed into.
            AddGBTextBox(TbScreenDepth, new Point(x + p, 9 * y + q), new Size(wt, d), GbBBDetails, dco.BBScreenNoOfRows * dco.BBScreenSl);
            TbScreenDepth.Enabled = false;
            // Creating Boiler Bank Details
            x = 210; q = 25;
            AddGBLabel(LblBoilerBankTitle1, new System.Drawing.Point(x + p, y), new Size(wt, d), GbBBDetails, "BoilerBank");
            // This combo box sits 10 pixels left of its column, at x = 200, while the text boxes
            // below stay at 210.
            AddGBComboBox(CbPitchType, new System.Drawing.Point(x + p - 10, y + q - 3), new Size(wt + 10, d), 0, GbBBDetails, new string[] { "Inline", "Staggered" }, 0);
            if (dco.BBPitchType.ToUpper().Trim() == "STAGGERED") CbPitchType.SelectedIndex = 1;
            // Writes the normalised pitch text to the console output.
            Console.WriteLine("dco.BBPitchType.ToUpper().Trim()=" + dco.BBPitchType.ToUpper().Trim());
            q = 50;
            AddGBTextBox(TbTubeOD, new Point(x + p, y + q), new Size(wt, d), GbBBDetails, dco.BBTubeOD);
            AddGBTextBox(TbTubeThk, new Point(x + p, 2 * y + q), new Size(wt, d), GbBBDetails, dco.BBTubeThk);
            AddGBTextBox(TbAverageTubeHeight, new Point(x + p, 3 * y + q), new Size(wt, d), GbBBDetails, dco.BBAverageTubeHeight);

            AddGBTextBox(TbSt, new Point(x + p, 4 * y + q), new Size(wt, d), GbBBDetails, dco.BBSt);
            AddGBTextBox(TbSl, new Point(x + p, 5 * y + q), new Size(wt, d), GbBBDetails, dco.BBSl);

            AddGBTextBox(TbNoOfTubesPerRow, new Point(x + p, 6 * y + q), new Size(wt, d), GbBBDetails, dco.BBNoOfTubesPerRow);
            // The row count comes from BBNoOfRowsNew, while the screen column uses
            // BBScreenNoOfRows.
            AddGBTextBox(TbNoOfRows, new Point(x + p, 7 * y + q), new Size(wt, d), GbBBDetails, dco.BBNoOfRowsNew);

            AddGBTextBox(TbWidth, new Point(x + p, 8 * y + q), new Size(wt, d), GbBBDetails, dco.BBBoilerBankWidth);
            // Unlike the screen depth, the boiler bank depth is an editable value taken straight
            // from dco.
            AddGBTextBox(TbDepth, new Point(x + p, 9 * y + q), new Size(wt, d), GbBBDetails, dco.BBBoilerBankDepth);
        }
        // To Add Performance details of BoilerBank and BoilerBank Screen in groupbox format
        private void AddGBPerformanceDetails()
        {
            // Rows sit at k * y with y = 18: titles at 18 and the seven value rows from 36 to 144,
            // inside the 166 pixel high box.
            int x = 10; int y = 18;
            int p = 0, q = 0;
            int wl = 90; int wt = 70;
            int d = 20;
            GbPerformanceDetails = new GroupBox();
            // Placed at y = 280, just below the details box, which spans 10 to 270.
            GbPerformanceDetails.Location = new System.Drawing.Point(60, 280);
            GbPerformanceDetails.Size = new Size(290, 166);
            GbPerformanceDetails.TabStop = false;
            GbPerformanceDetails.Text = "Performance Details";
            Out1.TabBoilerBank.Controls.Add(GbPerformanceDetails);
            // Captions fill the left column at x = 10, starting at the second row so the first row
            // holds only the column titles.
            AddGBLabel(LblGasInletTemp, new System.Drawing.Point(x + p, 2 * y + q), new Size(wl, d), GbPerformanceDetails, "Gas Inlet Temp");
            AddGBLabel(LblGasOutletTemp, new System.Drawing.Point(x + p, 3 * y + q), new Size(wl, d), GbPerformanceDetails, "Gas Out Temp");
            AddGBLabel(LblSteamTemp, new System.Drawing.Point(x + p, 4 * y + q), new Size(wl, d), GbPerformanceDetails, "Steam Temp");
            AddGBLabel(LblDraftLoss, new System.Drawing.Point(x + p, 5 * y + q), new Size(wl, d), GbPerformanceDetails, "Draft Loss");
            AddGBLabel(LblHSA, new System.Drawing.Point(x + p, 6 * y + q), new Size(wl, d), GbPerformanceDetails, "H.S.Area");
            AddGBLabel(LblGMV, new System.Drawing.Point(x + p, 7 * y + q), new Size(wl, d), GbPerformanceDetails, "Gas Mass Vel");
            AddGBLabel(LblU, new System.Drawing.Point(x + p, 8 * y + q), new Size(wl, d), GbPerformanceDetails, "Overall HTC");

            x = 110;
            AddGBLabel(LblBoilerBankScreenTitle, new System.Drawing.Point(x + p, y + q), new Size(wt, d), GbPerformanceDetails, "Screen");
            // The screen's gas inlet value is the furnace exit gas temperature.
            AddGBLabelVal(LblScreenGasInletTempVal, new System.Drawing.Point(x + p, 2 * y + q), new Size(wt, d), GbPerformanceDetails,dco.FurnFurnaceExitGasTemp); 
            AddGBLabelVal(LblScreenGasOutletTempVal, new System.Drawing.Point(x + p, 3 * y + q), new Size(wt, d), GbPerformanceDetails,dco.BBScreenExitGasTemp);
            // Both columns show the same saturation temperature, BBHLSatTemp.
            AddGBLabelVal(LblScreenSteamTempVal, new System.Drawing.Point(x + p, 4 * y + q), new Size(wt, d), GbPerformanceDetails, dco.BBHLSatTemp);
            AddGBLabelVal(LblScreenDraftLossVal, new System.Drawing.Point(x + p, 5 * y + q), new Size(wt, d), GbPerformanceDetails, dco.BBDraftLossScreen);
            // The last three value labels in each column are 85 pixels wide rather than 70.
            AddGBLabelVal(LblScreenHSAVal, new System.Drawing.Point(x + p, 6 * y + q), new Size(wt + 15, d), GbPerformanceDetails, dco.BBEffectiveScreenArea);
            AddGBLabelVal(LblScreenGMVVal, new System.Drawing.Point(x + p, 7 * y + q), new Size(wt + 15, d), GbPerformanceDetails, dco.BBGasMassVelocityScreen);
            AddGBLabelVal(LblScreenUVal, new System.Drawing.Point(x + p, 8 * y + q), new Size(wt + 15, d), GbPerformanceDetails, dco.BBUo_Screen);

            // Boiler bank values go in a third column at x = 200.
            x = 200;
            AddGBLabel(LblBoilerBankTitle, new System.Drawing.Point(x + p, y + q), new Size(wt, d), GbPerformanceDetails, "BoilerBank");
            AddGBLabelVal(LblGasInletTempVal, new System.Drawing.Point(x + p, 2 * y + q), new Size(wt, d), GbPerformanceDetails, dco.BBGasInletTemp);
            AddGBLabelVal(LblGasOutletTempVal, new System.Drawing.Point(x + p, 3 * y + q), new Size(wt, d), GbPerformanceDetails, dco.BBExitGasTemp);
            AddGBLabelVal(LblSteamTempVal, new System.Drawing.Point(x + p, 4 * y + q), new Size(wt, d), GbPerformanceDetails, dco.BBHLSatTemp);
            AddGBLabelVal(LblDraftLossVal, new System.Drawing.Point(x + p, 5 * y + q), new Size(wt, d), GbPerformanceDetails, dco.BBDraftLossBB);
            AddGBLabelVal(LblHSAVal, new System.Drawing.Point(x + p, 6 * y + q), new Size(wt + 15, d), GbPerformanceDetails, dco.BBTotalBoilerBankSurfaceArea);
            AddGBLabelVal(LblGMVVal, new System.Drawing.Point(x + p, 7 * y + q), new Size(wt + 15, d), GbPerformanceDetails, dco.BBGasMassVelocityBB);
            AddGBLabelVal(LblBBUVal, new System.Drawing.Point(x + p, 8 * y + q), new Size(wt + 15, d), GbPerformanceDetails, dco.BBU);
        }
        /// <summary>
        /// Refreshes only the value labels from dco; text boxes and combo boxes keep what the user
        /// typed. Every value is rounded to two places with no e06 or three-place forms, so 250000
        /// shows as 250000 and 0.0456 as 0.05.
        /// </summary>
        public void RedisplayForm()
        {
            LblScreenGasInletTempVal.Text = Math.Round(dco.FurnFurnaceExitGasTemp, 2).ToString();
            LblScreenGasOutletTempVal.Text = Math.Round(dco.BBScreenExitGasTemp, 2).ToString() ;
            LblScreenSteamTempVal.Text = Math.Round(dco.BBHLSatTemp, 2).ToString();
            LblScreenDraftLossVal.Text = Math.Round(dco.BBDraftLossScreen, 2).ToString();
            LblScreenHSAVal.Text = Math.Round(dco.BBEffectiveScreenArea, 2).ToString();
            LblScreenGMVVal.Text = Math.Round(dco.BBGasMassVelocityScreen, 2).ToString();
            LblScreenUVal.Text = Math.Round(dco.BBUo_Screen, 2).ToString();

            LblGasInletTempVal.Text = Math.Round(dco.BBGasInletTemp, 2).ToString();
            LblGasOutletTempVal.Text = Math.Round(dco.BBExitGasTemp, 2).ToString();
            LblSteamTempVal.Text = Math.Round(dco.BBHLSatTemp, 2).ToString();
            LblDraftLossVal.Text = Math.Round(dco.BBDraftLossBB, 2).ToString();
            LblHSAVal.Text = Math.Round(dco.BBTotalBoilerBankSurfaceArea, 2).ToString();
            LblGMVVal.Text = Math.Round(dco.BBGasMassVelocityBB, 2).ToString();
            LblBBUVal.Text = Math.Round(dco.BBU, 2).ToString();
        }

        // Creating Labels         
        private void CreateLabels()
        {
            // For Boiler Bank
            LblTubeOD = new Label();
            LblTubeThk = new Label();
            LblAverageTubeHeight = new Label();
            LblSt = new Label();
            LblSl = new Label();
            LblNoOfTubesPerRow = new Label();
            LblNoOfRows = new Label();
            LblWidth = new Label();
            LblDepth = new Label();
            LblGasInletTemp = new Label();
            LblGasOutletTemp = new Label();
            LblSteamTemp = new Label();
            LblHSA = new Label();
            LblScreenRows = new Label();
            LblPitchType = new Label();
            LblBoilerBankTitle = new Label();
            LblBoilerBankScreenTitle = new Label();
            LblBoilerBankTitle1 = new Label();
            LblBoilerBankScreenTitle1 = new Label();
            LblDraftLoss = new Label();
            LblGMV = new Label();
            LblU = new Label();
            // Only the four column titles are coloured dark red; the other captions keep the
            // default colour.
            LblBoilerBankTitle.ForeColor = Color.DarkRed;
            LblBoilerBankScreenTitle.ForeColor = Color.DarkRed;
            LblBoilerBankTitle1.ForeColor = Color.DarkRed;
            LblBoilerBankScreenTitle1.ForeColor = Color.DarkRed;
        }
        // Creating Label Values
        private void CreateLabelVals()
        {
            // For Boiler Bank
            LblGasInletTempVal = new Label();
            // Value labels are created empty; AddGBLabelVal later gives them text, location and
            // colour.
            LblGasOutletTempVal = new Label();
            LblSteamTempVal = new Label();
            LblHSAVal = new Label();
            LblDraftLossVal = new Label();
            LblGMVVal = new Label();
            // For Boiler Bank Screen
            LblScreenGasInletTempVal = new Label();
            LblScreenGasOutletTempVal = new Label();
            LblScreenSteamTempVal = new Label();
            LblScreenHSAVal = new Label();
            LblScreenDraftLossVal = new Label();
            LblScreenGMVVal = new Label();
            // The two labels for the Overall HTC row are created here with the other value labels.
            LblScreenUVal = new Label();
            LblBBUVal = new Label();
        }
        // Creating Buttons
        private void CreateButtons()
        {
            BtRedesign = new Button();
            BtCancel = new Button();
        }
        // Creating Text Box
        private void CreateTextBoxes()
        {
            // For Boiler Bank
            TbTubeOD = new TextBox();
            TbTubeThk = new TextBox();
            TbAverageTubeHeight = new TextBox();
            TbSt = new TextBox();
            TbSl = new TextBox();
            TbNoOfTubesPerRow = new TextBox();
            TbNoOfRows = new TextBox();
            TbWidth = new TextBox();
            TbDepth = new TextBox();
            // Each pitch combo box is created here with the text boxes of its column.
            CbPitchType = new ComboBox();
            // For Boiler Bank Screen
            TbScreenTubeOD = new TextBox();
            TbScreenTubeThk = new TextBox();
            TbScreenHeight = new TextBox();
            TbScreenSt = new TextBox();
            TbScreenSl = new TextBox();
            TbScreenNoOfTubesPerRow = new TextBox();
            TbScreenNoOfRows = new TextBox();
            TbScreenWidth = new TextBox();
            TbScreenDepth = new TextBox();
            CbScreenPitchType = new ComboBox();
        }
        // Add Label
        public void AddLabel(Label LblName, System.Drawing.Point LblPoint, Size LblSize, string LblText)
		{
			// Places a caption straight on the output form's tab, outside either group box.
			LblName.Location = LblPoint;
			LblName.Size = LblSize;
			LblName.Text = LblText;
			Out1.TabBoilerBank.Controls.Add(LblName);
		}
		// Add Label Value
		public void AddLabelVal(Label LblName, System.Drawing.Point LblPoint, Size LblSize, double LblText)
		{
			LblName.Location = LblPoint;
			LblName.Size = LblSize;
            // Values above 100000 are shown in millions with an e06 suffix: 2345678 becomes
            // 2.346e06. The float constant is widened to double for the comparison.
            if (LblText > 100000f)
            {
                LblText = LblText / 1000000.0f;
                LblName.Text = Math.Round(LblText, 3).ToString() + "e06";
            }
            else
            {
                // Everything up to 100000, negatives included, is rounded to two places.
                LblName.Text = Math.Round(LblText, 2).ToString();
            }
			// The second FlatStyle assignment overrides this one, so labels end up Flat.
			LblName.FlatStyle = FlatStyle.Popup;
			LblName.ForeColor = Color.DarkBlue;
			LblName.FlatStyle = FlatStyle.Flat;
			Out1.TabBoilerBank.Controls.Add(LblName);
        }
        // Add Text Box
        public void AddTextBox(TextBox TbName, System.Drawing.Point TbPoint, Size TbSize, double TbText)
		{
			TbName.Location = TbPoint;
			TbName.Size = TbSize;
			// The number is rounded to two places before display, so 12.3456 appears as 12.35 and
			// the box holds that rounded text.
			TbName.Text = Math.Round(TbText,2).ToString();
			// Each call attaches another handler, so adding the same box twice filters each key
			// twice with the same result.
			TbName.KeyPress += new KeyPressEventHandler(txt_KeyPress);
			TbName.BorderStyle = BorderStyle.FixedSingle;
			TbName.ForeColor = Color.DarkBlue;
			Out1.TabBoilerBank.Controls.Add(TbName);
		}
       
        public void AddGBLabel(Label LblName, Point LblPoint, Size LblSize, GroupBox Gb,string LblText)
        {
            // Positions and captions a label inside the given group box rather than directly on
            // the tab.
            LblName.Location = LblPoint;
            LblName.Size = LblSize;
            LblName.Text = LblText;
            LblName.FlatStyle = FlatStyle.Flat;
            Gb.Controls.Add(LblName);
        }
        public void AddGBLabelVal(Label LblName, Point LblPoint, Size LblSize, GroupBox Gb,double LblText)
        {
            LblName.Location = LblPoint;
            LblName.Size = LblSize;
            // Three display forms: above 100000 in millions with e06 (150000 gives 0.15e06), below
            // 1 with three places (0.04567 gives 0.046), otherwise two places (523.456 gives
            // 523.46).
            if (LblText > 100000.0f)
            {
                LblText = LblText / 1000000.0f;
                LblName.Text = Math.Round(LblText, 3).ToString() + "e06";
            }
            else if (LblText < 1.0f)
            {
                // Negative values also take this branch, so -12.3456 shows as -12.346.
                LblName.Text = Math.Round(LblText, 3).ToString();
            }
            else
            {
                LblName.Text = Math.Round(LblText, 2).ToString();
            }
            LblName.ForeColor = Color.DarkBlue;
            LblName.FlatStyle = FlatStyle.Flat;
            Gb.Controls.Add(LblName);
            
        }
        public void AddGBTextBox(TextBox TbName, Point TbPoint, Size TbSize, GroupBox Gb , double TbText)
        {
            // Same steps as AddTextBox, but the box is added to the given group box.
            TbName.Location = TbPoint;
            TbName.Size = TbSize;
            // The filter acts only on keystrokes, so setting Text on the next line is not affected
            // by it.
            TbName.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            TbName.Text = Math.Round(TbText,2).ToString();
            TbName.BorderStyle = BorderStyle.FixedSingle;
            TbName.ForeColor = Color.DarkBlue;
            Gb.Controls.Add(TbName);
        }
        public void AddGBComboBox(ComboBox CbName, System.Drawing.Point CbPoint, Size CbSize, int CbSelectedIndex, GroupBox Gb, string[] CbText, int SelIndex)
        {
            CbName.Location = CbPoint;
            CbName.Size = CbSize;
            CbName.ForeColor = Color.DarkBlue;
            // Items are appended, so calling this twice on one combo box lists each choice twice.
            for (int i = 0; i < CbText.Length; i++) CbName.Items.Add(CbText[i]);
            Gb.Controls.Add(CbName);
            // The index is set after the items are added, since a ComboBox rejects an index beyond
            // its item count.
            CbName.SelectedIndex = SelIndex;
        }
        private static bool CheckForNumeric(char ch)
        {
            // Character codes 48 to 57 are the digits 0 to 9; 44 is the comma, 46 the full stop
            // and 8 backspace, and everything else is rejected.
            int aicode = ch;
            // Each key is judged alone, without looking at the text already in the box.
            if ((aicode < 48 || aicode > 57) && (aicode != 44 && aicode != 46 && aicode != 8)) return false;
            return true;
        }
        // Accepting values only in numeric
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the event handled stops the rejected character from reaching the text box.
            if (CheckForNumeric(e.KeyChar) == false) e.Handled = true;
        }
        // Button Creation
        public void AddButtons(Button BtName, System.Drawing.Point BtPoint, Size BtSize, string BtText)
        {
            BtName.Location = BtPoint;
            BtName.Size = BtSize;
            BtName.Text = BtText;
            BtName.BackColor = Color.White;
            BtName.ForeColor = Color.Black;
            BtName.FlatStyle = FlatStyle.Flat;
            // Added to the output form's tab like the other controls.
            Out1.TabBoilerBank.Controls.Add(BtName);
        }
        public void AddLinkLabel(LinkLabel LlblName, Point LlblPoint, Size LlblSize, string LlblText)
        {
            // Link labels are coloured dark red like the column titles.
            LlblName.Location = LlblPoint;
            LlblName.Size = LlblSize;
            LlblName.Text = LlblText;
            LlblName.ForeColor = Color.DarkRed;
            Out1.TabBoilerBank.Controls.Add(LlblName);
        }
        // ComboBox Creation
        public void AddComboBox(ComboBox CbName, System.Drawing.Point CbPoint, Size CbSize, int CbSelectedIndex, string[] CbText,int SelIndex)
        {
            // Same steps as AddGBComboBox, but the combo box goes directly onto the tab and its
            // colour is left unchanged.
            CbName.Location = CbPoint;
            CbName.Size = CbSize;
            for (int i = 0; i < CbText.Length; i++)  CbName.Items.Add(CbText[i]);
            Out1.TabBoilerBank.Controls.Add(CbName);
            CbName.SelectedIndex = SelIndex;
        }
        private void GetStatusBar()
        {
            sb = new StatusBar();
            // Unlike the other controls, the status bar belongs to this form and docks at its
            // bottom.
            sb.Parent = this;
            sb.ShowPanels = true;
            sbpMenuHelp = new StatusBarPanel();
            sbpMenuHelp.Text = "For Help, Press Ctrl+H";
            // The help panel stretches over the width left by the date and time panels, which size
            // to their text.
            sbpMenuHelp.AutoSize = StatusBarPanelAutoSize.Spring;
            sbpMenuHelp.BorderStyle = StatusBarPanelBorderStyle.Sunken;
            sbpDate = new StatusBarPanel();
            sbpDate.AutoSize = StatusBarPanelAutoSize.Contents;
            sbpTime = new StatusBarPanel();
            sbpTime.AutoSize = StatusBarPanelAutoSize.Contents;
            sb.Panels.AddRange(new StatusBarPanel[] { sbpMenuHelp, sbpDate, sbpTime });
            // Registering the timer with components ties its lifetime to this form's Dispose. The
            // date and time panels stay blank until the first tick, about a second after opening.
            Timer timer = new Timer(components);
            timer.Tick += new EventHandler(TimerOnClick);
            timer.Interval = 1000;
            timer.Start();
        }
        // Timer Creation for Status Bar
        private void TimerOnClick(object obj, EventArgs e)
        {
            // Both panels are filled from one DateTime reading, so date and time always match each
            // other.
            DateTime dt = DateTime.Now;
            sbpDate.Text = dt.ToShortDateString();
            sbpTime.Text = dt.ToShortTimeString();
        }
        //Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that holds the timer before the base class disposes the form
            // and its own controls.
            if (disposing && ( components != null)) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
