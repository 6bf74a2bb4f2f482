/*
 * Builds the furnace configuration screen, showing values from the DataConversionOutput (dco) and
 * the wall types from Furn for editing. Almost every control is added to Out1.TabFurnace, the
 * other form's tab, rather than to this form; only the status bar is parented here. The
 * constructor creates all controls first and then places them, because the Add* methods only set
 * up controls that already exist. The fields dp and dq are shared layout offsets that each Add*
 * method changes, so the order of the Add* calls changes where later controls appear. Recalculate
 * reads pitches and dimensions from the text boxes and writes tube counts back. Redesign hands the
 * form to DataConversionRedesign, calls Out1.Redesign and closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Resources;

namespace PRINOTRA
{
	/// <summary>
	/// Summary description for FurnaceDataForm.
	/// </summary>
	public class FurnaceDataForm:Form
	{		
		/// <summary>
		/// Read for the four wall type strings (GetWallTypes) and for HL.GrossHeatInput, which
		/// chooses the branch in BtRecalculate_Clicked.
		/// </summary>
		public Furnace Furn;
				
		/// <summary>
		/// Owner of TabFurnace, which receives the group boxes, the Redesign button and the image
		/// paint handler.
		/// </summary>
		OutputForm  Out1;
		/// <summary>
		/// Source of every number shown at build time; RedisplayForm reads it again to refresh the
		/// performance values.
		/// </summary>
		public DataConversionOutput dco;
         public InputData Input;
		/// <summary>
		/// Layout defaults. The Add* methods declare locals with the same names for everything
		/// except dp and dq, so dp and dq are the only values carried between methods. AddButtons
		/// reads the field wl (80) for the button width.
		/// </summary>
		int x = 20,y = 19,p = 0,dp = 0,q = 50,dq = 0,wl = 80,wt = 60,d = 15;

		public Label LblItem;	
		public Label LblFrontWall, LblSideWall, LblRearWall, LblDivisionWall, LblAperture;
		public Label LblTubeOD, LblTubeThk, LblTubePitch, LblNoOfTubes, LblWallType;
		public Label LblFurnaceWidth, LblFurnaceDepth, LblDrumCenterToCenter, LblTopDrumID, LblLowerDrumID;
		public Label LblFurnaceVolume, LblTotalTubeSurface, LblEPRS, LblHI, LblFEGT, LblGasFlow;
		public Label LblVRR;
		/// <summary>
		/// Value labels, each paired with the caption label of the same name without the Val suffix
		/// and shown in the performance group's second column.
		/// </summary>
		public Label LblFurnaceVolumeVal, LblTotalTubeSurfaceVal, LblEPRSVal, LblHIVal, LblFEGTVal, LblGasFlowVal;
		public Label LblVRRVal;

		public TextBox TbFurnaceWidth, TbFurnaceDepth, TbDrumCenterToCenter, TbTopDrumID, TbLowerDrumID;

		public ComboBox CbFrontWallType, CbSideWallType, CbRearWallType, CbDivisionWallType, CbApertureType;

		/// <summary>
		/// Text boxes are grouped by quantity, one per wall column; the aperture ones are disabled
		/// at the end of the constructor.
		/// </summary>
		public TextBox TbFrontWallTubeOD, TbSideWallTubeOD, TbRearWallTubeOD, TbDivisionWallTubeOD, TbApertureTubeOD;		
		public TextBox TbFrontWallTubeThk, TbSideWallTubeThk, TbRearWallTubeThk, TbDivisionWallTubeThk, TbApertureTubeThk;
		public TextBox TbFrontWallTubePitch, TbSideWallTubePitch, TbRearWallTubePitch, TbDivisionWallTubePitch, TbApertureTubePitch;
		public TextBox TbFrontWallNoOfTubes, TbSideWallNoOfTubes, TbRearWallNoOfTubes, TbDivisionWallNoOfTubes, TbApertureNoOfTubes;
						
		public Button BtRedesign, BtCancel, BtRecalculate;

		public GroupBox GbFurnWallDetails, GbFurnAndDrumDetails, GbPerformance;
		public Panel panel;

		private Image FurnImg;
        private StatusBarPanel sbpDate, sbpTime, sbpMenuHelp;
        private StatusBar sb;
        public System.ComponentModel.IContainer components;

		public FurnaceDataForm(OutputForm Out1, Furnace Furn, DataConversionOutput dco, InputData Input)
		{
			this.Out1 = Out1;
			this.Furn = Furn;
			this.dco = dco;
			this.Input=Input;
			components = new System.ComponentModel.Container();
			this.ClientSize = new Size (735, 480);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.AutoScroll = true;
			this.Icon = new Icon(Application.StartupPath + "\\icon1.ico");
			this.Text = "Configure - Furnace";

			// PaintFurnace draws FurnImg, which is only loaded later by GetFurnImage.
			this.Out1.TabFurnace.Paint  += new PaintEventHandler(this.PaintFurnace);

			this.GetStatusBar();
			this.CreateLabels();
			this.CreateTextBoxes();
			this.CreateComboBoxes();
			this.CreateButtons();
			this.AddButtons();

			// AddFurnWallDetails must come first: it sets dq to 10, and the two following methods
			// add that dq to every row, moving their rows down by 10 pixels.
			this.AddFurnWallDetails();
			this.AddFurnAndDrumDetails();
			this.AddPerformance();

			this.GetFurnImage();
			// The instance is not stored; only its construction matters here.
			new GetToolTipsFurn(this,Input);

			// Runs after AddFurnWallDetails has filled these boxes, so the aperture values stay
			// visible. Recalculate still parses the aperture pitch and writes the aperture tube
			// count.
			this.DisableApertureTextBoxes();
		}

		private void DisableApertureTextBoxes()
		{
			//disabling aperture textboxes so that no changes can be done alluwed in aperture
			TbApertureTubeOD.Enabled = false;
            TbApertureTubeThk.Enabled = false;
            TbApertureTubePitch.Enabled = false;
            TbApertureNoOfTubes.Enabled = false;
		}

		private void GetFurnImage()
		{
			// Loads the image from the executing assembly's "FurnImg" resource set, with the same
			// name used as the object key.
			ResourceManager r= new ResourceManager("FurnImg",Assembly.GetExecutingAssembly());
			FurnImg=(Image) r.GetObject("FurnImg");
		}
		
		public void PaintFurnace(object obj, PaintEventArgs pea)
		{
			Graphics g = pea.Graphics;
			// Fixed position and size on the tab, to the right of the performance group, which
			// spans x 40 to 350.
			g.DrawImage(FurnImg,390,10,300,170);
			base.OnPaint(pea);
		}

		private void CreateLabels()
		{
			LblItem = new Label();

			LblFrontWall = new Label();			
			LblSideWall = new Label();
			LblRearWall = new Label();
			LblDivisionWall = new Label();
			LblAperture = new Label();
			LblWallType = new Label();
			LblTubeOD = new Label();
			LblTubeThk = new Label();
			LblTubePitch = new Label();
			LblNoOfTubes = new Label();

			LblFurnaceWidth = new Label();
			LblFurnaceDepth = new Label();
			LblDrumCenterToCenter = new Label();
			LblTopDrumID = new Label();
			LblLowerDrumID = new Label();

			LblFurnaceVolume = new Label();
			LblTotalTubeSurface = new Label();
			LblEPRS = new Label();
			LblHI = new Label();
			LblFEGT = new Label();
			LblGasFlow = new Label();
			LblVRR = new Label();

			LblFurnaceVolumeVal = new Label();
			LblTotalTubeSurfaceVal = new Label();
			LblEPRSVal = new Label();
			LblHIVal = new Label();
			LblFEGTVal = new Label();
			LblGasFlowVal = new Label();
			LblVRRVal = new Label();
			
		}

		private void CreateTextBoxes()
		{
			TbFrontWallTubeOD = new TextBox();
			TbSideWallTubeOD = new TextBox();
			TbRearWallTubeOD = new TextBox();
			TbDivisionWallTubeOD = new TextBox();
			TbApertureTubeOD = new TextBox();

			TbFrontWallTubeThk = new TextBox();			
			TbSideWallTubeThk = new TextBox();
			TbRearWallTubeThk = new TextBox();
			TbDivisionWallTubeThk = new TextBox();
			TbApertureTubeThk = new TextBox();

			TbFrontWallTubePitch = new TextBox();			
			TbSideWallTubePitch = new TextBox();
			TbRearWallTubePitch = new TextBox();
			TbDivisionWallTubePitch = new TextBox();
			TbApertureTubePitch = new TextBox();

			TbFrontWallNoOfTubes = new TextBox();			
			TbSideWallNoOfTubes = new TextBox();
			TbRearWallNoOfTubes = new TextBox();
			TbDivisionWallNoOfTubes = new TextBox();
			TbApertureNoOfTubes = new TextBox();

			TbFurnaceWidth = new TextBox();
			TbFurnaceDepth = new TextBox();
			TbDrumCenterToCenter = new TextBox();
			TbTopDrumID = new TextBox();
			TbLowerDrumID = new TextBox();
		}
		private void CreateComboBoxes()
		{
			CbFrontWallType = new ComboBox();			
			CbSideWallType = new ComboBox();
			CbRearWallType = new ComboBox();
			CbDivisionWallType = new ComboBox();
			CbApertureType = new ComboBox();			
		}
		
		/// <summary>
		/// Seven caption rows at k*18+dq. With dq left at 10 by AddFurnWallDetails, the rows fall
		/// at y 28, 46, …, 136 inside a 170-pixel-tall group. Setting dp to 160 puts the value
		/// column at x 170.
		/// </summary>
		private void AddPerformance()
		{
			int x = 10, y = 18, p = 0, q = 0, wl = 120, wt = 40, d = 20;

			this.GbPerformance = new GroupBox();
			GbPerformance.Location = new Point(40,10);
			GbPerformance.Size = new Size(310, 170);
			GbPerformance.TabStop = false;
			GbPerformance.Text = "Furnace Performance";
			this.Out1.TabFurnace.Controls.Add(GbPerformance);					
			
			AddGBLabel(LblFurnaceVolume, new Point(x+p, y+q+dq), new Size(wl+10, d), GbPerformance, "Furnace Effect Vol");			
			AddGBLabel(LblTotalTubeSurface, new Point(x+p, 2*y+q+dq), new Size(wl+10, d), GbPerformance, "H.S.Area");
			AddGBLabel(LblEPRS, new Point(x+p, 3*y+q+dq), new Size(wl+10, d), GbPerformance, "Furn EPRS");
			AddGBLabel(LblHI, new Point(x+p, 4*y+q+dq), new Size(wl+10, d), GbPerformance, "Gross Heat Input");
			AddGBLabel(LblFEGT, new Point(x+p, 5*y+q+dq), new Size(wl+10, d), GbPerformance, "Furn Exit Gas Temp");
			AddGBLabel(LblGasFlow, new Point(x+p, 6*y+q+dq), new Size(wl+10, d), GbPerformance, "Gas Flow");
			AddGBLabel(LblVRR, new Point(x+p, 7*y+q+dq), new Size(wl+10, d), GbPerformance, "Vol Release Rate");

			dp=160;
			// The effective volume is divided by 1,000,000,000 before display, both here and in
			// RedisplayForm, so the two must change together.
			AddGBLabelVal(LblFurnaceVolumeVal, new Point(x+p+dp, y+q+dq), new Size(wl+10, d), GbPerformance, dco.FurnFurnaceEffectiveVolume/1000000000);			
			AddGBLabelVal(LblTotalTubeSurfaceVal, new Point(x+p+dp, 2*y+q+dq), new Size(wl+10, d), GbPerformance, dco.FurnFurnaceRadiantSurface);
			AddGBLabelVal(LblEPRSVal, new Point(x+p+dp, 3*y+q+dq), new Size(wl+10, d), GbPerformance, dco.FurnFurnaceEPRS);
			AddGBLabelVal(LblHIVal, new Point(x+p+dp, 4*y+q+dq), new Size(wl+10, d), GbPerformance, dco.HLGrossHeatInput);
			AddGBLabelVal(LblFEGTVal, new Point(x+p+dp, 5*y+q+dq), new Size(wl+10, d), GbPerformance, dco.FurnFurnaceExitGasTemp);			
			AddGBLabelVal(LblGasFlowVal, new Point(x+p+dp, 6*y+q+dq), new Size(wl+10, d), GbPerformance, dco.HLGasFlow);
			AddGBLabelVal(LblVRRVal, new Point(x+p+dp, 7*y+q+dq), new Size(wl+10, d), GbPerformance, dco.FurnVolumetricHeatReleaseRateActual);	
		}

		/// <summary>
		/// Refreshes only the performance values from dco; the text boxes and combo boxes are left
		/// unchanged. Rounding follows AddGBLabelVal except that no value gets the 3-decimal branch
		/// for values below 1.
		/// </summary>
		public void RedisplayForm()
		{
			this.LblFurnaceVolumeVal.Text = (Math.Round(dco.FurnFurnaceEffectiveVolume/1000000000, 2)).ToString();
			this.LblTotalTubeSurfaceVal.Text = (Math.Round(dco.FurnFurnaceRadiantSurface, 2)).ToString();
			this.LblEPRSVal.Text = (Math.Round(dco.FurnFurnaceEPRS, 2)).ToString();
			
			double num = dco.HLGrossHeatInput;
			// Only the heat input is scaled. For example, 25,000,000 becomes 25 and is shown as
			// "25e06"; 80,000 is shown rounded to three decimals.
			if (num > 100000)
				{
				num /= 1000000;
				this.LblHIVal.Text = Math.Round(num,3).ToString() + "e06";
				}
			else
				this.LblHIVal.Text = (Math.Round(dco.HLGrossHeatInput, 3)).ToString();
			
			this.LblFEGTVal.Text = (Math.Round(dco.FurnFurnaceExitGasTemp, 2)).ToString();
			this.LblGasFlowVal.Text = (Math.Round(dco.HLGasFlow, 2)).ToString();
			this.LblVRRVal.Text = (Math.Round(dco.FurnVolumetricHeatReleaseRateActual, 2)).ToString();
		}

		/// <summary>
		/// With dp = 115, the text boxes sit at x 125 beside 80-to-100-pixel captions; with dq =
		/// 10, the five rows fall at y 30, 50, 70, 90 and 110.
		/// </summary>
		private void AddFurnAndDrumDetails()
		{
			int x = 10, y = 20, p = 0, q = 0, wl = 80, wt = 40, d = 20;

			this.GbFurnAndDrumDetails = new GroupBox();
			GbFurnAndDrumDetails.Location = new Point(550,200);
			GbFurnAndDrumDetails.Size = new Size(180, 160);
			GbFurnAndDrumDetails.TabStop = false;
			GbFurnAndDrumDetails.Text = "Furnace and Drum Details";
			this.Out1.TabFurnace.Controls.Add(GbFurnAndDrumDetails);			
			
			AddGBLabel(LblFurnaceWidth, new Point(x+p, y+q+dq), new Size(wl+10, d), GbFurnAndDrumDetails, "Furnace Width");			
			AddGBLabel(LblFurnaceDepth, new Point(x+p, 2*y+q+dq), new Size(wl+10, d), GbFurnAndDrumDetails, "Furnace Depth");
			AddGBLabel(LblDrumCenterToCenter, new Point(x+p, 3*y+q+dq), new Size(wl+20, d), GbFurnAndDrumDetails, "Drum CenToCen");
			AddGBLabel(LblTopDrumID, new Point(x+p, 4*y+q+dq), new Size(wl, d), GbFurnAndDrumDetails, "TopDrumID");
			AddGBLabel(LblLowerDrumID, new Point(x+p, 5*y+q+dq), new Size(wl, d), GbFurnAndDrumDetails, "LowerDrumID");

			dp=115;
			AddGBTextBox(TbFurnaceWidth, new Point(x+p+dp, y+q+dq), new Size(wt,d), GbFurnAndDrumDetails, dco.FurnFurnaceWidth);			
			AddGBTextBox(TbFurnaceDepth, new Point(x+p+dp, 2*y+q+dq), new Size(wt,d), GbFurnAndDrumDetails, dco.FurnFurnaceDepth);
			AddGBTextBox(TbDrumCenterToCenter, new Point(x+p+dp, 3*y+q+dq), new Size(wt,d), GbFurnAndDrumDetails, dco.FurnDrumCenterToCenter);
			AddGBTextBox(TbTopDrumID, new Point(x+p+dp, 4*y+q+dq), new Size(wt,d), GbFurnAndDrumDetails, dco.FurnTopDrumID);
			AddGBTextBox(TbLowerDrumID, new Point(x+p+dp, 5*y+q+dq), new Size(wt,d), GbFurnAndDrumDetails, dco.FurnLowerDrumID);
		}
		/// <summary>
		/// Lays out a grid with one row per quantity and one column per wall. Columns are dp = 80
		/// apart, offset by p = 20, so Front sits at x 110, Side at 190, Rear at 270, Division at
		/// 350 and Aperture at 430.
		/// </summary>
		private void AddFurnWallDetails()
		{
			int x = 10, y = 20, p = 0, q = 0, wl = 70, wt = 60, d = 20;

			this.GbFurnWallDetails = new GroupBox();
			GbFurnWallDetails.Location = new Point(30,200);
			GbFurnWallDetails.Size = new Size(500, 160);
			GbFurnWallDetails.TabStop = false;
			GbFurnWallDetails.Text = "Furnace wall Details";
			this.Out1.TabFurnace.Controls.Add(GbFurnWallDetails);
						
			AddGBLabel(LblItem, new Point(x+p,y+q), new Size(wl, d), GbFurnWallDetails, "Item");
			AddGBLabel(LblWallType, new Point(x+p, 2*y+q), new Size(wl, d), GbFurnWallDetails, "Wall Type");			
			
			// Leaves a 10-pixel gap between the wall-type row (y 40) and the tube rows (y 70 to
			// 130). The field keeps this value for the later Add* methods.
			dq=10;
			AddGBLabel(LblTubeOD, new Point(x+p, 3*y+q+dq), new Size(wl, d), GbFurnWallDetails, "Tube OD");
			AddGBLabel(LblTubeThk, new Point(x+p, 4*y+q+dq), new Size(wl, d), GbFurnWallDetails, "Tube Thk");
			AddGBLabel(LblTubePitch, new Point(x+p, 5*y+q+dq), new Size(wl, d), GbFurnWallDetails, "Tube Pitch");
			AddGBLabel(LblNoOfTubes, new Point(x+p, 6*y+q+dq), new Size(wl, d), GbFurnWallDetails, "No of Tubes");

			dp=80; p=20;
			AddGBLabel(LblFrontWall, new Point(x+p+dp,y+q), new Size(wl, d), GbFurnWallDetails, "Front Wall");
			AddGBLabel(LblSideWall, new Point(x+p+2*dp,y+q), new Size(wl, d), GbFurnWallDetails, "Side Wall");
			AddGBLabel(LblRearWall, new Point(x+p+3*dp,y+q), new Size(wl, d), GbFurnWallDetails, "Rear Wall");
			AddGBLabel(LblDivisionWall, new Point(x+p+4*dp,y+q), new Size(wl, d), GbFurnWallDetails, "Div. Wall");
			// Twice the normal height, so the two-word caption can wrap onto a second line.
			AddGBLabel(LblAperture, new Point(x+p+5*dp,y+q), new Size(wl-3, 2*d), GbFurnWallDetails, "Aperture/ BankScreen");

			// Item order must match the indexes that GetWallTypes produces. The preset index 2 is
			// replaced by GetWallTypes.
			AddGBComboBox(CbFrontWallType, new Point(x+p+dp, 2*y+q), new Size(wl, d), 2, GbFurnWallDetails, new string[]{"NoTubes", "Tangent", "Membrane", "Space"},2);
			AddGBComboBox(CbSideWallType, new Point(x+p+2*dp, 2*y+q), new Size(wl, d), 2, GbFurnWallDetails, new string[]{"NoTubes", "Tangent", "Membrane", "Space"},2);
			AddGBComboBox(CbRearWallType, new Point(x+p+3*dp, 2*y+q), new Size(wl, d), 2, GbFurnWallDetails, new string[]{"NoTubes", "Tangent", "Membrane", "Space"},2);
			AddGBComboBox(CbDivisionWallType, new Point(x+p+4*dp, 2*y+q), new Size(wl, d), 2, GbFurnWallDetails, new string[]{"NoTubes", "Tangent", "Membrane", "Space"},2);
			// Must run after the items are added, because setting SelectedIndex on an empty combo
			// box throws.
			GetWallTypes();
			
			AddGBTextBox(TbFrontWallTubeOD, new Point(x+p+dp,3*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnFrontWallTubeOD);
			AddGBTextBox(TbFrontWallTubeThk, new Point(x+p+dp,4*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnFrontWallTubeThk);
			AddGBTextBox(TbFrontWallTubePitch, new Point(x+p+dp,5*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnFrontWallTubePitch);
			AddGBTextBox(TbFrontWallNoOfTubes, new Point(x+p+dp,6*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnFrontWallNoOfTubes);		

			AddGBTextBox(TbSideWallTubeOD, new Point(x+p+2*dp,3*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnSideWallTubeOD);			
			AddGBTextBox(TbSideWallTubeThk, new Point(x+p+2*dp,4*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnSideWallTubeThk);
			AddGBTextBox(TbSideWallTubePitch, new Point(x+p+2*dp,5*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnSideWallTubePitch);
			AddGBTextBox(TbSideWallNoOfTubes, new Point(x+p+2*dp,6*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnSideWallNoOfTubes);
				
			AddGBTextBox(TbRearWallTubeOD, new Point(x+p+3*dp,3*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnRearWallTubeOD);
			AddGBTextBox(TbRearWallTubeThk, new Point(x+p+3*dp,4*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnRearWallTubeThk);
			AddGBTextBox(TbRearWallTubePitch, new Point(x+p+3*dp,5*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnRearWallTubePitch);
			AddGBTextBox(TbRearWallNoOfTubes, new Point(x+p+3*dp,6*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnRearWallNoOfTubes);
		
			AddGBTextBox(TbDivisionWallTubeOD, new Point(x+p+4*dp,3*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnDivisionWallTubeOD);
			AddGBTextBox(TbDivisionWallTubeThk, new Point(x+p+4*dp,4*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnDivisionWallTubeThk);
			AddGBTextBox(TbDivisionWallTubePitch, new Point(x+p+4*dp,5*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnDivisionWallTubePitch);
			AddGBTextBox(TbDivisionWallNoOfTubes, new Point(x+p+4*dp,6*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnDivisionWallNoOfTubes);			
			
			AddGBTextBox(TbApertureTubeOD, new Point(x+p+5*dp,3*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnApertureWallTubeOD);
			AddGBTextBox(TbApertureTubeThk, new Point(x+p+5*dp,4*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnApertureWallTubeThk);
			AddGBTextBox(TbApertureTubePitch, new Point(x+p+5*dp,5*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnApertureWallTubePitch);
			AddGBTextBox(TbApertureNoOfTubes, new Point(x+p+5*dp,6*y+q+dq), new Size(wt,d), GbFurnWallDetails, dco.FurnApertureWallNoOfTubes);

            Console.WriteLine("FurnFurnaceWidth in fdf=" + dco.FurnFurnaceWidth);
		}
		
		/// <summary>
		/// Maps each wall type string to a combo index with exact, case-sensitive comparisons
		/// against upper-case text. Any other value, including lower case or null, falls to 3,
		/// "Space"; for example, "Membrane" gives 3, not 2.
		/// </summary>
		private void GetWallTypes()
		{
			int frontwall, sidewall, rearwall, divisionwall;

			if(this.Furn.FrontWallType == "NOTUBES")
				frontwall = 0;
			else if (this.Furn.FrontWallType == "TANGENT")
				frontwall = 1;
			else if (this.Furn.FrontWallType == "MEMBRANE")
				frontwall = 2;
			else
				frontwall = 3;

			if(this.Furn.SideWallType == "NOTUBES")
				sidewall = 0;
			else if (this.Furn.SideWallType == "TANGENT")
				sidewall = 1;
			else if (this.Furn.SideWallType == "MEMBRANE")
				sidewall = 2;
			else
				sidewall = 3;

			if(this.Furn.RearWallType == "NOTUBES")
				rearwall = 0;
			else if (this.Furn.RearWallType == "TANGENT")
				rearwall = 1;
			else if (this.Furn.RearWallType == "MEMBRANE")
				rearwall = 2;
			else
				rearwall = 3;

			if(this.Furn.DivisionWallType == "NOTUBES")
				divisionwall = 0;
			else if (this.Furn.DivisionWallType == "TANGENT")
				divisionwall = 1;
			else if (this.Furn.DivisionWallType == "MEMBRANE")
				divisionwall = 2;
			else
				divisionwall = 3;

			CbFrontWallType.SelectedIndex = frontwall;
			CbSideWallType.SelectedIndex = sidewall;
			CbRearWallType.SelectedIndex = rearwall;
			CbDivisionWallType.SelectedIndex = divisionwall;			
		}
		
		private void CreateButtons()
		{
			BtRedesign = new Button();
			BtRecalculate = new Button();
			BtCancel = new Button();
		}
		
		private void AddButtons()
		{
			// Only Redesign is placed on the tab, at a fixed point below the wall group, which
			// ends at y 360.
			AddButton(BtRedesign,new Point(250, 380), new Size(wl, 22), "Redesign");
			BtRedesign.Click += new EventHandler(this.BtRedesign_Clicked);		
						
			BtRecalculate.Click += new EventHandler(this.BtRecalculate_Clicked);
		}

		private void BtRedesign_Clicked(object obj, EventArgs e)
		{			
			// The conversion receives this form while its controls still hold the edited values,
			// before Out1.Redesign runs and this form is closed.
			new DataConversionRedesign(Out1, this, Furn, Input);
			Out1.Redesign();
			this.Close();
		}

		/// <summary>
		/// Recomputes tube counts from the edited depth, width and pitches; the other dimension
		/// boxes are not read, and dco is not updated. double.Parse throws on empty text or text it
		/// cannot parse in the current culture, and the key filter lets through both ',' and '.' in
		/// any number. Every pitch must be nonzero.
		/// </summary>
		private void BtRecalculate_Clicked(object obj, EventArgs e)
		{
			double fhpitch, shpitch, rhpitch, dhpitch, ahpitch;
			double ShellHeight, EffRearWallHeight, EffApertureHeight;
			int sidewalltubes, rearwalltubes, divisionwalltubes, aperturewalltubes, frontwalltubes;
			double FurnWidth, FurnDepth;

			FurnDepth = double.Parse(this.TbFurnaceDepth.Text);
			FurnWidth = double.Parse(this.TbFurnaceWidth.Text);

			fhpitch = double.Parse(this.TbFrontWallTubePitch.Text);
			shpitch = double.Parse(this.TbSideWallTubePitch.Text);
			rhpitch = double.Parse(this.TbRearWallTubePitch.Text);
			dhpitch = double.Parse(this.TbDivisionWallTubePitch.Text);
			ahpitch = double.Parse(this.TbApertureTubePitch.Text);
			
			// The furnace depth stands in for the shell height in every formula below.
			ShellHeight = FurnDepth;

			// Heat input comes from Furn, not from any text box. The bands are: below 14,100,000;
			// from 14,100,000 up to but not including 45,360,000; and at or above 45,360,000.
			if(Furn.HL.GrossHeatInput < 14100000)
			{
				EffRearWallHeight=0.8*ShellHeight + 225;				
				// Example: depth 2000 and side pitch 100 give (1890/100) = 18.9, truncated by the
				// cast to 18, plus 1, so 19 tubes. In the higher bands the 110 is not subtracted,
				// so the same inputs give 21.
				sidewalltubes = (int) ((ShellHeight-110) / shpitch)+ 1;		
			}
			else if(Furn.HL.GrossHeatInput>=14100000 && Furn.HL.GrossHeatInput<45360000)
			{
				EffRearWallHeight=0.8*ShellHeight + 225;				
				sidewalltubes = (int) (ShellHeight / shpitch)+ 1;
			}
			else
			{
				// Only the top band drops the 225 allowance. With depth 2000 the rear height is
				// 1600 here and 1825 in the lower bands.
				EffRearWallHeight=0.8*ShellHeight;				
				sidewalltubes = (int) (ShellHeight / shpitch)+ 1;
			}

			// Division tubes span the effective rear wall height; 1825 with pitch 100 gives 18 + 1
			// = 19.
			divisionwalltubes = (int) (EffRearWallHeight / dhpitch)+ 1;

			// The aperture is taken as 20% of the depth; 2000 with pitch 100 gives 400/100 + 1 = 5
			// tubes.
			EffApertureHeight=0.2*ShellHeight;
			aperturewalltubes = (int) (EffApertureHeight / ahpitch)+ 1;
			
			// Width 3000 with pitch 100 gives 31 rear tubes.
			rearwalltubes = (int) (FurnWidth / rhpitch)+ 1;
			
			// Number of membrane tubes on Front wall
			if(CbFrontWallType.Text.ToUpper() != "NOTUBES")
				frontwalltubes = (int)((FurnWidth - 76)/ fhpitch) + 1;
			else
				frontwalltubes = 0;

			// Results go only into the text boxes; the wall-type combos other than Front do not
			// affect any count.
			TbFrontWallNoOfTubes.Text = frontwalltubes.ToString();
			TbSideWallNoOfTubes.Text = sidewalltubes.ToString();
			TbRearWallNoOfTubes.Text = rearwalltubes.ToString();
			TbDivisionWallNoOfTubes.Text = divisionwalltubes.ToString();
			TbApertureNoOfTubes.Text = aperturewalltubes.ToString();
		}
		
		public void AddGBLabel(Label LblName, Point LblPoint, Size LblSize, GroupBox Gb, string LblText)
		{
			LblName.Location = LblPoint;
			LblName.Size = LblSize;
			LblName.Text = LblText;
			LblName.FlatStyle = FlatStyle.Flat;
			Gb.Controls.Add(LblName);
		}

		/// <summary>
		/// Chooses one of three formats. Above 100,000, the value is divided by 1,000,000, rounded
		/// to 3 decimals and given "e06", so 45,360,000 shows "45.36e06". Below 1, including
		/// negatives, it is rounded to 3 decimals, so 0.8456 shows "0.846". Otherwise it is rounded
		/// to 2 decimals. Math.Round uses round-half-to-even by default.
		/// </summary>
		public void AddGBLabelVal(Label LblName, Point LblPoint, Size LblSize, GroupBox Gb, double LblText)
		{
			LblName.Location = LblPoint;
			LblName.Size = LblSize;  
			if (LblText > 100000)
				{
				LblText /= 1000000;
				LblName.Text = Math.Round(LblText,3).ToString() + "e06";
				}
			else if (LblText < 1)
				LblName.Text = (Math.Round(LblText, 3)).ToString();
			else
				LblName.Text = (Math.Round(LblText, 2)).ToString();
			LblName.ForeColor = Color.DarkBlue;
			LblName.FlatStyle = FlatStyle.Flat;
			Gb.Controls.Add(LblName);
		}

		/// <summary>
		/// Shows the value rounded to 2 decimals, so Recalculate later parses the rounded text, not
		/// the exact dco value. The numeric key filter is attached here.
		/// </summary>
		public void AddGBTextBox(TextBox TbName, Point TbPoint, Size TbSize, GroupBox Gb, double TbText)
		{
			TbName.Location = TbPoint;
			TbName.Size = TbSize;
			TbName.KeyPress  += new KeyPressEventHandler(this.txt_KeyPress);
			TbName.Text = (Math.Round(TbText, 2)).ToString();
			TbName.BorderStyle = BorderStyle.FixedSingle;
			TbName.ForeColor = Color.DarkBlue;
			Gb.Controls.Add(TbName);
		}

		/// <summary>
		/// CbSelectedIndex is not read; SelIndex is applied after the items are added, and an index
		/// outside the list throws ArgumentOutOfRangeException.
		/// </summary>
		public void AddGBComboBox(ComboBox CbName, Point CbPoint, Size CbSize, int CbSelectedIndex, GroupBox Gb, string[] CbText, int SelIndex)
		{
			CbName.Location = CbPoint;
			CbName.Size = CbSize;
			CbName.ForeColor = Color.DarkBlue;
			for(int i=0; i<CbText.Length; i++)
				CbName.Items.Add(CbText[i]);
			Gb.Controls.Add(CbName);
			CbName.SelectedIndex  = SelIndex;
		}

		/// <summary>
		/// Places the label directly on the tab instead of inside a group box.
		/// </summary>
		public void AddLabel(Label LblName, Point LblPoint, Size LblSize, string LblText)
		{
			LblName.Location = LblPoint;
			LblName.Size = LblSize;
			LblName.Text = LblText;
			this.Out1.TabFurnace.Controls.Add(LblName);
		}

		/// <summary>
		/// Same as AddGBTextBox, but the text box is added directly to the tab.
		/// </summary>
		public void AddTextBox(TextBox TbName, Point TbPoint, Size TbSize, double TbText)
		{
			TbName.Location = TbPoint;
			TbName.Size = TbSize;
			TbName.Text = (Math.Round(TbText, 2)).ToString();
			TbName.KeyPress  += new KeyPressEventHandler(this.txt_KeyPress);
			TbName.BorderStyle = BorderStyle.FixedSingle;
			TbName.ForeColor = Color.DarkBlue;
			this.Out1.TabFurnace.Controls.Add(TbName);
		}

		/// <summary>
		/// Accepts the digits 0 to 9, comma, period and backspace (ASCII 8). A minus sign is
		/// rejected, so negative values cannot be typed. Repeated separators are accepted, which
		/// can leave text that double.Parse rejects.
		/// </summary>
		private static bool CheckForNumeric(char ch)
		{
			int chrcode = ch;
			if(chrcode >= 48 && chrcode <= 57 || chrcode == 44 || chrcode == 46 || chrcode == 8)
				return true;
			else
				return false;
		}
		
		private void txt_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Setting Handled stops the rejected character from reaching the text box.
			if(!CheckForNumeric(e.KeyChar))
				e.Handled = true;
		}

		/// <summary>
		/// Adds the button directly to the tab with a flat white style.
		/// </summary>
		public void AddButton(Button BtName, Point BtPoint, Size BtSize, string BtText)
		{
			BtName.Location = BtPoint;
			BtName.Size = BtSize;
			BtName.Text = BtText;
			BtName.BackColor = Color.White;
			BtName.ForeColor = Color.Black;
			BtName.FlatStyle = FlatStyle.Flat;
			this.Out1.TabFurnace.Controls.Add(BtName);
		}

		/// <summary>
		/// Like AddGBComboBox, but the combo box is added directly to the tab.
		/// </summary>
		public void AddComboBox(ComboBox CbName, Point CbPoint, Size CbSize, string[] CbText, int SelIndex)
		{
			CbName.Location = CbPoint;
			CbName.Size = CbSize;
			for(int i=0; i<CbText.Length; i++)
				CbName.Items.Add(CbText[i]);
			this.Out1.TabFurnace.Controls.Add(CbName);
			CbName.SelectedIndex  = SelIndex;
		}

		private void GetStatusBar()
		{
			sb = new StatusBar();
			sb.Parent  = this;
			sb.ShowPanels = true;
			sbpMenuHelp = new StatusBarPanel();
			sbpMenuHelp.Text  = "For Help, Press Ctrl+H";
			sbpMenuHelp.AutoSize  = StatusBarPanelAutoSize.Spring;
			sbpMenuHelp.BorderStyle  = StatusBarPanelBorderStyle.Sunken;
			sbpDate = new StatusBarPanel();
			sbpDate.AutoSize  = StatusBarPanelAutoSize.Contents;
			sbpTime = new StatusBarPanel();
			sbpTime.AutoSize  = StatusBarPanelAutoSize.Contents;
			sb.Panels.AddRange(new StatusBarPanel[]{sbpMenuHelp, sbpDate, sbpTime});
			// The timer is registered in components, so Dispose stops it. The date and time panels
			// stay blank until the first tick, one second after start.
			Timer t = new Timer(components);
			t.Tick  += new EventHandler(this.TimerOnClick);
			t.Interval  = 1000;
			t.Start();
		}

		private void TimerOnClick(Object obj, EventArgs e)
		{
			DateTime d = DateTime.Now;
			sbpDate.Text  = d.ToShortDateString();
			sbpTime.Text  = d.ToShortTimeString();
		}
		/// <summary>
		/// Disposes components, including the status bar timer, before the base form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
