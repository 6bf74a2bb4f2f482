/*
 * Builds an air-heater configuration view. The constructor first creates every control object,
 * then lays them out in four group boxes on the output form's air-heater tab, filled from the
 * values held in dco. A heater image is painted on that same tab. Results appear as read-only
 * labels; geometry, flow percentages and shell-side inlet temperature appear in text boxes that
 * accept only digits, comma, period and backspace. Redesign passes this form to a
 * DataConversionRedesign, asks the output form to redesign, then closes. RedisplayForm rewrites
 * the result labels from dco when it is called.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace PRINOTRA
{
  /// <summary>
  /// The window's own client area holds only the status bar. The group boxes, the Redesign button
  /// and the painted image are all placed on Out1.TabAirHeater, so they stay parented to that tab
  /// when this form closes.
  /// </summary>
  public class AirHeaterDataForm : System.Windows.Forms.Form
  {
		public Panel               panel;
		/// <summary>
		/// AH is only passed on, to DataConversionRedesign when Redesign is clicked. Input goes
		/// there too, and also to GetToolTipsAH.
		/// </summary>
		public AirHeater           AH;
		public OutputForm          Out1;
		/// <summary>
		/// Source of every displayed value: it is read while the controls are built and read again
		/// by RedisplayForm.
		/// </summary>
		public DataConversionOutput		dco;
		public InputData			Input;
		
		
		
		
		/// <summary>
		/// Owns the status-bar timer, so Dispose releases the timer together with the form.
		/// </summary>
		public System.ComponentModel.IContainer components;
		public Label LblGasFlow;
		public Label LblDraftLoss;
		public TextBox TbGasFlow;
		public Label LblSt;
		public Label LblSl;

		public Label LblTubeOD;
		public Label LblTubeThk;
		public Label LblTubeLength;

		public Label LblNoWide;
		public Label LblNoDeep;
		public Label LblNoOfGasPasses;

		public Label LblNoOfWaterPassesCounter;
		public Label LblNoOfWaterPassesParallel;
		public Label LblWaterOutletTempVal;
		public Label LblAH;

		public TextBox TbSt;
		public TextBox TbSl;

		public TextBox TbTubeOD;
		public TextBox TbTubeThk;
		public TextBox TbTubeLength;

		public TextBox TbNoWide;
		public TextBox TbNoDeep;
		public TextBox TbNoOfGasPasses;

		public TextBox TbNoOfWaterPassesCounter;
		public TextBox TbNoOfWaterPassesParallel;

		public TextBox TbTitle;
		public Label LblHeatOP;
		public Label LblTotalHSA;
		public Label LblPressureDrop;
		public Label LblPressureDropVal;
		public Label LblDraftLossVal;
		public Label LblHeatOPVal;
		public Label LblTotalHSAVal;
		public Label LblGasMassFlow;
		public Label LblGasMassFlowVal;
		public Label LblGasCompVal;
		public Label LblU;
		public Label LblUVal;
		public Label LblUnitsDesc;
		public Label LblTitle;

		public Label LblPitchType;
		public Label LblDuctWidth;
		public Label LblDuctLength;

		public Label LblTubesideFluid;
		public Label LblTubesideFluidVal;
		public Label LblTubesideInletTempVal;
		public Label LblTubesideFlow;
		public Label LblTubesideFlowVal;
		public Label LblTubesideFlowActual;
		public Label LblTubesideFlowActualVal;
		public Label LblTubesideFlowPercent;
		public Label LblTubesideInletTemp;
		public Label LblTubesideOutletTemp;
		public Label LblTubesideOutletTempVal;
		public Label LblTubesideFouling;
		public Label LblTubeMassVelocity;
		public Label LblTubeMassVelocityVal;
		
		public Label LblShellsideFluid;
		public Label LblShellsideFluidVal;
		public Label LblShellsideFlow;
		public Label LblShellsideFlowVal;
		public Label LblShellsideFlowActual;
		public Label LblShellsideFlowActualVal;
		public Label LblShellsideFlowPercent;
		public Label LblShellsideInletTemp;
		public Label LblShellsideOutletTemp;
		public Label LblShellsideOutletTempVal;
		public Label LblShellsideFouling;
		public Label LblShellMassVelocity;
		public Label LblShellMassVelocityVal;
		

		public TextBox TbTubesideFlowPercent;
		public TextBox TbTubesideOutletTemp;
		public TextBox TbTubesideFouling;

		public TextBox TbShellsideFlowPercent;
		public TextBox TbShellsideInletTemp;
		public TextBox TbShellsideOutletTemp;
		public TextBox TbShellsideFouling;

		/// <summary>
		/// Created in CreateLabels rather than CreateTextBoxes. Index 0 means Inline and index 1
		/// means Staggered.
		/// </summary>
		public ComboBox CbPitchType;
		public TextBox TbDuctWidth;
		public TextBox TbDuctLength;
			
		public Button BtRedesign;
		public Button BtCancel;

		public GroupBox GbAirHeaterDetails;
		public GroupBox GbPerformanceDetails;
		public GroupBox GbTubesideFluid;
		public GroupBox GbShellsideFluid;
		
	public StatusBarPanel sbpDate;
	public StatusBarPanel sbpTime;
	public StatusBarPanel sbpMenuHelp;
	public StatusBar sb;

        /// <summary>
        /// Loaded once by GetAHImage and drawn by PaintAH on every repaint of the tab.
        /// </summary>
        System.Drawing.Image AHImg;

    /// <summary>
    /// Call order matters. The Create* methods must run before the Add* methods, because the Add*
    /// helpers only set properties on existing field objects and would get null otherwise. The
    /// tooltip helper runs last because it receives the fully built form.
    /// </summary>
    public AirHeaterDataForm(OutputForm Out1, AirHeater AH, DataConversionOutput dco, InputData Input)
    {
		Console.WriteLine ("************** AirHeaterDataForm *****************");
        this.Out1	= Out1;
		this.AH		= AH;
		this.dco	= dco;
		this.Input	= Input;

		components = new System.ComponentModel.Container();
			
		ClientSize = new System.Drawing.Size(775,480);
		StartPosition = FormStartPosition.CenterScreen;
		AutoScroll = true;
		// The icon is read from icon1.ico beside the executable. If that file is absent, the Icon
		// constructor throws and the form is never built.
		Icon = new System.Drawing.Icon(Application.StartupPath + "\\icon1.ico");
		Text = "Configure - AirHeater";

		// Drawing on the tab's Paint event puts the picture on the same surface as the group
		// boxes, not on this form.
		Out1.TabAirHeater.Paint += new PaintEventHandler(PaintAH);

		GetStatusBar();
		CreateLabels();
		CreateTextBoxes();
        CreateButtons();
		AddButtons();
		AddAirHeaterDetails();
		AddTubesideDetails();
		AddShellsideDetails();
		AddPerformanceDetails();
		GetAHImage();
		new GetToolTipsAH(this, Input);
	}
	
	

	private void GetAHImage()
    {
		// Both the resource base name and the key are "AHImg". If the base name is missing from
		// the executing assembly, GetObject throws MissingManifestResourceException; if only the
		// key is missing, it returns null.
		ResourceManager res = new ResourceManager("AHImg", Assembly.GetExecutingAssembly());
       
        
		AHImg = (Image)res.GetObject("AHImg");
       	

		
	}
	public void PaintAH(object obj, PaintEventArgs pea)
    {
		Graphics g 	= pea.Graphics;
		// Drawn at (495,10) and scaled to 266x365. This keeps it right of the group-box columns,
		// which end at x=440 and x=465.
		g.DrawImage(AHImg, 495, 10, 266, 365);

		base.OnPaint(pea);
			
	}

		/// <summary>
		/// Captions go at x=10 and values at x=125, with rows 20 pixels apart. Row n sits at
		/// n*20+5, so Medium is at 25 and OutletTempActual at 125, inside the 155-high box at
		/// (10,10). Only % Mass Flow is editable here.
		/// </summary>
		private void AddTubesideDetails()
    {
			int x = 10;
			int dy = 20;
			int y = -5;
			int xInc = 0;
			int lblWidth = 100;
			int lblWidthVal = 60;
			int lblHeight = 20;
			GbTubesideFluid = new GroupBox();
			GbTubesideFluid.Location	= new System.Drawing.Point (10, 10);
			GbTubesideFluid.Size		= new System.Drawing.Size(210,155);
			GbTubesideFluid.TabStop = false;
			GbTubesideFluid.Text		= "Tube side Details";

            Out1.TabAirHeater.Controls.Add(GbTubesideFluid);
			
			
			y = 5;
			AddGBLabel (LblTubesideFluid, new System.Drawing.Point(x + xInc, (dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbTubesideFluid, "Medium");
			AddGBLabel (LblTubesideFlow, new System.Drawing.Point(x + xInc, (2 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbTubesideFluid, "Tot Mass Flow");
			AddGBLabel (LblTubesideFlowPercent, new System.Drawing.Point(x + xInc, (3 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbTubesideFluid , "% Mass Flow");
			AddGBLabel (LblTubesideFlowActual, new System.Drawing.Point(x + xInc, (4 * dy  + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbTubesideFluid, "Act Mass Flow");
			AddGBLabel (LblTubesideInletTemp, new System.Drawing.Point(x + xInc, (5 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbTubesideFluid, "Inlet Temp");			
			// Made 15 pixels wider than the other captions to fit the longer caption text.
			AddGBLabel (LblTubesideOutletTemp, new System.Drawing.Point(x + xInc, (6 * dy + y)), new System.Drawing.Size(lblWidth + 15, lblHeight),  GbTubesideFluid, "OutletTempActual");
			
			x = 125;
			// The medium is text, so it goes through AddGBLabel with no numeric formatting and no
			// dark-blue value colour.
			AddGBLabel(LblTubesideFluidVal, new System.Drawing.Point(x + xInc, (dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbTubesideFluid, dco.AHTubesideFluid);
			AddGBLabelVal(LblTubesideFlowVal, new System.Drawing.Point(x + xInc, (2* dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbTubesideFluid, dco.HLGasFlow);
			
			y = 5;

			AddGBTextBox (TbTubesideFlowPercent, new System.Drawing.Point(x + xInc, 3 * dy + y), new System.Drawing.Size(lblWidthVal, lblHeight),  GbTubesideFluid, dco.AHTubesideFlowPercent);
			AddGBLabelVal(LblTubesideFlowActualVal, new System.Drawing.Point(x + xInc, (4 * dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbTubesideFluid, dco.AHTubesideFlow);
			
			y = 5;
			
			AddGBLabelVal (LblTubesideInletTempVal, new System.Drawing.Point(x + xInc, (5 * dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbTubesideFluid, dco.AHTubesideInletTemp);

			y = 0;

			// With y reset to 0, the inline +5 gives 125, the same row as the caption.
			AddGBLabelVal(LblTubesideOutletTempVal, new System.Drawing.Point(x + xInc, (6 * dy + y + 5)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbTubesideFluid, dco.AHTubesideOutletTempActual);

		}

		/// <summary>
		/// Mirrors the tube-side box but sits at (230,10). Here both % Mass Flow and Inlet Temp are
		/// editable.
		/// </summary>
		private void AddShellsideDetails()
    {
			int x = 10;
			int dy = 20;
			int y = -5;
			int xInc = 0;
			int lblWidth = 100;
			int lblWidthVal = 60;
			int lblHeight = 20;
			GbShellsideFluid = new GroupBox();
			GbShellsideFluid.Location	= new System.Drawing.Point (230, 10);
			GbShellsideFluid.Size		= new System.Drawing.Size(210,155);
			GbShellsideFluid.TabStop = false;
			GbShellsideFluid.Text		= "Shell side Details";

			Out1.TabAirHeater.Controls.Add(GbShellsideFluid);
			
			y = 5;
			AddGBLabel (LblShellsideFluid, new System.Drawing.Point(x + xInc, (dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbShellsideFluid, "Medium");
			AddGBLabel (LblShellsideFlow, new System.Drawing.Point(x + xInc, (2 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbShellsideFluid, "Tot.Mass Flow");
			AddGBLabel (LblShellsideFlowPercent, new System.Drawing.Point(x + xInc, (3 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbShellsideFluid , "% Mass Flow");
			AddGBLabel (LblShellsideFlowActual, new System.Drawing.Point(x + xInc, (4 * dy  + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbShellsideFluid, "Act Mass Flow");
			AddGBLabel (LblShellsideInletTemp, new System.Drawing.Point(x + xInc, (5 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbShellsideFluid, "Inlet Temp");			
			AddGBLabel (LblShellsideOutletTemp, new System.Drawing.Point(x + xInc, (6 * dy + y + 1)), new System.Drawing.Size(lblWidth + 15, lblHeight),  GbShellsideFluid, "OutletTempActual");

			x = 125;
			AddGBLabel(LblShellsideFluidVal, new System.Drawing.Point(x + xInc, (dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbShellsideFluid, dco.AHShellsideFluid);
			
			// Value rows use y offsets of 3 and 4, giving 43, 64, 84 and 104. These sit one or two
			// pixels above their captions at 45, 65, 85 and 105.
			y = 3;

			// Total shell-side flow comes from HLAirFlow, whereas the tube side's total comes from
			// HLGasFlow.
			AddGBLabelVal (LblShellsideFlowVal, new System.Drawing.Point(x + xInc, (2 * dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbShellsideFluid, dco.HLAirFlow);
			y = 4;
			AddGBTextBox (TbShellsideFlowPercent, new System.Drawing.Point(x + xInc, (3 * dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbShellsideFluid, dco.AHShellsideFlowPercent);
			AddGBLabelVal (LblShellsideFlowActualVal, new System.Drawing.Point(x + xInc, (4 * dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbShellsideFluid, dco.AHShellsideFlow);
			AddGBTextBox (TbShellsideInletTemp, new System.Drawing.Point(x + xInc, (5 * dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbShellsideFluid, dco.AHShellsideInletTemp);
			y = 0;
			AddGBLabelVal(LblShellsideOutletTempVal, new System.Drawing.Point(x + xInc, (6 * dy + y + 5)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbShellsideFluid, dco.AHShellsideOutletTempActual);

		}

		/// <summary>
		/// The pitch row sits at 17 (20+0-3). After that, y=20 places row n at n*20+20, from Tube
		/// OD at 40 to DuctLength at 220, inside the 250-high box at (10,175).
		/// </summary>
		private void AddAirHeaterDetails()
    {
			int x = 10;
			int dy = 20;
			int y = 0;
			int xInc = 0;
			int lblWidth = 100;
			int lblWidthVal = 60;
			int lblHeight = 20;
			GbAirHeaterDetails = new GroupBox();
			GbAirHeaterDetails.Location	= new System.Drawing.Point (10, 175);
			GbAirHeaterDetails.Size		= new System.Drawing.Size(210,250);
			GbAirHeaterDetails.TabStop = false;
			GbAirHeaterDetails.Text		= "AirHeater Details";

			Out1.TabAirHeater.Controls.Add(GbAirHeaterDetails);
			
			

			AddGBLabel (LblPitchType, new System.Drawing.Point(x + xInc, (dy + y - 3)), new System.Drawing.Size(lblWidth, lblHeight),  GbAirHeaterDetails, "Tube Pitch");
			y = 20;
			AddGBLabel (LblTubeOD, new System.Drawing.Point(x + xInc, (dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbAirHeaterDetails, "Tube OD");
			AddGBLabel (LblTubeThk, new System.Drawing.Point(x + xInc, (2 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbAirHeaterDetails, "Tube Thk");
			AddGBLabel (LblTubeLength, new System.Drawing.Point(x + xInc, (3 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbAirHeaterDetails, "Tube Length");

			AddGBLabel (LblSt, new System.Drawing.Point(x + xInc, (4 * dy + y)), new System.Drawing.Size(lblWidth + 10, lblHeight),  GbAirHeaterDetails, "TransversePitch");
			AddGBLabel (LblSl, new System.Drawing.Point(x + xInc, (5 * dy + y)), new System.Drawing.Size(lblWidth + 10, lblHeight),  GbAirHeaterDetails, "Longitud. Pitch");
			
			AddGBLabel (LblNoWide, new System.Drawing.Point(x + xInc, (6 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbAirHeaterDetails, "Wide");
			AddGBLabel (LblNoDeep, new System.Drawing.Point(x + xInc, (7 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbAirHeaterDetails, "Deep");
			AddGBLabel (LblNoOfGasPasses, new System.Drawing.Point(x + xInc, (8 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbAirHeaterDetails, "Shell Passes");
			
			AddGBLabel (LblDuctWidth, new System.Drawing.Point(x + xInc, (9 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbAirHeaterDetails, "DuctWidth");
			AddGBLabel (LblDuctLength, new System.Drawing.Point(x + xInc, (10 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbAirHeaterDetails, "DuctLength");
			

			
			Console.WriteLine(125);
			x = 125;
			y = 0;

			string[] strPitchType = {"Inline", "Staggered"};
			// Inline is preselected through the last argument; the check below may then replace
			// that selection.
			AddGBComboBox (CbPitchType, new System.Drawing.Point(x + xInc, (dy + y - 3)), new System.Drawing.Size(lblWidthVal+20, lblHeight),  0, GbAirHeaterDetails, strPitchType, 0);
            // Case and surrounding spaces are ignored, so " staggered " selects index 1. Any other
            // text leaves Inline selected.
            if (dco.AHPitchType.ToUpper().Trim() == "STAGGERED")
				CbPitchType.SelectedIndex = 1;
			



			y = 20;
			AddGBTextBox (TbTubeOD, new System.Drawing.Point(x + xInc, (dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbAirHeaterDetails, dco.AHTubeOD);
			AddGBTextBox (TbTubeThk, new System.Drawing.Point(x + xInc, (2 * dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbAirHeaterDetails, dco.AHTubeThk);
			AddGBTextBox (TbTubeLength, new System.Drawing.Point(x + xInc, (3 * dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbAirHeaterDetails, dco.AHTubeLength);
			
			AddGBTextBox (TbSt, new System.Drawing.Point(x + xInc, (4 * dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbAirHeaterDetails, dco.AHSt);
			Console.WriteLine(134);
			AddGBTextBox (TbSl, new System.Drawing.Point(x + xInc, (5 * dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbAirHeaterDetails, dco.AHSl);
			
			AddGBTextBox (TbNoWide, new System.Drawing.Point(x + xInc, (6 * dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbAirHeaterDetails, dco.AHNoOfTubesWide);
			AddGBTextBox (TbNoDeep, new System.Drawing.Point(x + xInc, (7 * dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbAirHeaterDetails, dco.AHNoOfTubesDeep);
			AddGBTextBox (TbNoOfGasPasses, new System.Drawing.Point(x + xInc, (8 * dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbAirHeaterDetails, dco.AHShellsidePasses);
			
			AddGBTextBox (TbDuctWidth, new System.Drawing.Point(x + xInc, (9 * dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbAirHeaterDetails, dco.AHDuctWidth);
			AddGBTextBox (TbDuctLength, new System.Drawing.Point(x + xInc, (10 * dy + y)), new System.Drawing.Size(lblWidthVal, lblHeight),  GbAirHeaterDetails, dco.AHDuctLength);
			
			Console.WriteLine(141);
		}

		/// <summary>
		/// All seven entries are read-only results. Captions are 140 wide at x=10 and values 65
		/// wide at x=162, in rows from 20 to 140 of the 235x180 box at (230,175). Values go through
		/// AddGBLabelVal, so a heat load of 2,345,678 first shows as "2.346e06".
		/// </summary>
		private void AddPerformanceDetails()
    {
			int x = 10;
			int dy = 20;
			int y = 0;
			int xInc = 0;
			int lblWidth = 140;
			int lblHeight = 20;
			GbPerformanceDetails = new GroupBox();
			GbPerformanceDetails.Location	= new System.Drawing.Point (230, 175);
			GbPerformanceDetails.Size		= new System.Drawing.Size(235,180);
			GbPerformanceDetails.TabStop = false;
			GbPerformanceDetails.Text		= "Performance Details";

			Out1.TabAirHeater.Controls.Add(GbPerformanceDetails);
			
			AddGBLabel (LblDraftLoss, new System.Drawing.Point(x + xInc, (dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbPerformanceDetails, "ShellsidePressureLoss");
			AddGBLabel (LblPressureDrop, new System.Drawing.Point(x + xInc, (2 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbPerformanceDetails, "TubesidePressureLoss");
			AddGBLabel (LblHeatOP, new System.Drawing.Point(x + xInc, (3 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbPerformanceDetails, "Heat Load");
			AddGBLabel (LblTotalHSA, new System.Drawing.Point(x + xInc, (4 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbPerformanceDetails, "Heating Surface Area");
			AddGBLabel (LblShellMassVelocity, new System.Drawing.Point(x + xInc, (5 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbPerformanceDetails, "ShellsideMassVelocity");
			AddGBLabel (LblTubeMassVelocity, new System.Drawing.Point(x + xInc, (6 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbPerformanceDetails, "TubesideMassVelocity");			
			AddGBLabel (LblU, new System.Drawing.Point(x + xInc, (7 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbPerformanceDetails, "Overall HTC");

			x = 162;
			lblWidth = 65;
			AddGBLabelVal(LblDraftLossVal, new System.Drawing.Point(x + xInc, (dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbPerformanceDetails, dco.AHDraftLoss);
			AddGBLabelVal(LblPressureDropVal, new System.Drawing.Point(x + xInc, (2 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbPerformanceDetails, dco.AHPressureDrop);
			AddGBLabelVal(LblHeatOPVal, new System.Drawing.Point(x + xInc, (3 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbPerformanceDetails, dco.AHHeatLoad);
			AddGBLabelVal(LblTotalHSAVal, new System.Drawing.Point(x + xInc, (4 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbPerformanceDetails, dco.AHHSARedesigned);
			AddGBLabelVal(LblShellMassVelocityVal, new System.Drawing.Point(x + xInc, (5 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbPerformanceDetails, dco.AHShellMassVelocityActual);
			AddGBLabelVal(LblTubeMassVelocityVal, new System.Drawing.Point(x + xInc, (6 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbPerformanceDetails, dco.AHTubeMassVelocityActual);
			AddGBLabelVal(LblUVal, new System.Drawing.Point(x + xInc, (7 * dy + y)), new System.Drawing.Size(lblWidth, lblHeight),  GbPerformanceDetails, dco.AHU);

		}
		
		
		
		/// <summary>
		/// Updates the existing labels in place, so the form must already be constructed. Values
		/// are always rounded to 2 decimals, without AddGBLabelVal's below-1 and e06 rules. For
		/// example, 0.0456 first shown as "0.046" becomes "0.05", and a flow of 250000 first shown
		/// as "0.25e06" becomes "250000". Text boxes, medium labels and the pitch combo are left
		/// untouched.
		/// </summary>
		public void RedisplayForm()
    {
			

			LblTubesideFlowVal.Text = System.Math.Round(dco.HLGasFlow, 2).ToString();
			LblTubesideFlowActualVal.Text = System.Math.Round(dco.AHTubesideFlow, 2).ToString();
			LblTubesideInletTempVal.Text = System.Math.Round(dco.AHTubesideInletTemp, 2).ToString();
			LblTubesideOutletTempVal.Text = System.Math.Round(dco.AHTubesideOutletTempActual, 2).ToString();
		

			LblShellsideFlowVal.Text = System.Math.Round(dco.HLAirFlow, 2).ToString();
			LblShellsideFlowActualVal.Text = System.Math.Round(dco.AHShellsideFlow, 2).ToString();
			
			
			
			LblShellsideOutletTempVal.Text = System.Math.Round(dco.AHShellsideOutletTempActual, 2).ToString();


			// Performance
			LblDraftLossVal.Text = System.Math.Round(dco.AHDraftLoss, 2).ToString();
			LblPressureDropVal.Text = System.Math.Round(dco.AHPressureDrop, 2).ToString();
			
			LblTotalHSAVal.Text = System.Math.Round(dco.AHHSARedesigned, 2).ToString();
			LblShellMassVelocityVal.Text = System.Math.Round(dco.AHShellMassVelocityActual, 2).ToString();
			LblTubeMassVelocityVal.Text = System.Math.Round(dco.AHTubeMassVelocityActual, 2).ToString();
			LblUVal.Text = System.Math.Round(dco.AHU, 2).ToString();
            // Heat load alone keeps the million scaling: 2,345,678 becomes 2.345678 and shows as
            // "2.346e06". The test is strict, so exactly 100000 shows as "100000".
            double hl = dco.AHHeatLoad;
            if (hl > 100000)
            {
                hl = hl / 1000000;
                LblHeatOPVal.Text = (System.Math.Round(hl, 3)).ToString() + "e06";
            }
            else
                LblHeatOPVal.Text = System.Math.Round(dco.AHHeatLoad, 2).ToString();
			
		}
	
		
	
	/// <summary>
	/// Coordinates are relative to the given group box, not the tab. The label gets no value
	/// colour, so captions stay distinguishable from results.
	/// </summary>
	public void AddGBLabel (Label LblName, System.Drawing.Point LblPoint, System.Drawing.Size LblSize, GroupBox Gb, string LblText) 
	{
		LblName.Location	= LblPoint;
		LblName.Size		= LblSize;
		LblName.Text		= LblText;
		LblName.FlatStyle = FlatStyle.Flat;
		Gb.Controls.Add(LblName);

	}

	/// <summary>
	/// Formats a number in three ranges. Above 100000 it divides by a million, rounds to 3 decimals
	/// and appends "e06", so 2,345,678 becomes "2.346e06" and 250000 becomes "0.25e06". Below 1,
	/// including negatives, it rounds to 3 decimals, so 0.12345 becomes "0.123". Otherwise it
	/// rounds to 2 decimals, so 42.567 becomes "42.57".
	/// </summary>
	public void AddGBLabelVal (Label LblName, System.Drawing.Point LblPoint, System.Drawing.Size LblSize, GroupBox Gb, double LblText) 
	{
		LblName.Location	= LblPoint;
		LblName.Size		= LblSize;
		if (LblText > 100000)
        {
			LblText = LblText / 1000000;
			LblName.Text = (System.Math.Round(LblText, 3)).ToString() + "e06";
        }
		else if (LblText<1)
            LblName.Text = (System.Math.Round(LblText, 3)).ToString();
        else
            LblName.Text = (System.Math.Round(LblText, 2)).ToString();
		
		LblName.ForeColor = Color.DarkBlue;
		LblName.FlatStyle = FlatStyle.Flat;
		Gb.Controls.Add(LblName);

	}

	/// <summary>
	/// The box shows the value rounded to 2 decimals, so 12.3456 appears as "12.35" and that
	/// rounded text is what the box holds until edited. There is no e06 scaling here, so large
	/// values appear in full. The key filter is attached on each call.
	/// </summary>
	public void AddGBTextBox(TextBox TbName, System.Drawing.Point TbPoint, System.Drawing.Size TbSize, GroupBox Gb, double TbText)
    {
		TbName.Location	= TbPoint;
		TbName.Size		= TbSize;
		TbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
		TbName.Text		= (System.Math.Round(TbText, 2)).ToString();
		TbName.BorderStyle = BorderStyle.FixedSingle;
		TbName.ForeColor = Color.DarkBlue;
		Gb.Controls.Add(TbName);
	}

	/// <summary>
	/// Items are appended in array order, never replaced, so a second call on the same combo
	/// duplicates them. The selection comes from SelIndex and is set after the items exist; an
	/// index beyond Items.Count would throw ArgumentOutOfRangeException.
	/// </summary>
	public void AddGBComboBox (ComboBox CbName, System.Drawing.Point CbPoint, System.Drawing.Size CbSize, int CbSelectedIndex, GroupBox Gb, string[] CbText, int SelIndex)
    {
			CbName.Location = CbPoint;
			CbName.Size = CbSize;
			CbName.ForeColor = Color.DarkBlue;
			
        for (int cnt = 0; cnt < CbText.Length; cnt++)
            CbName.Items.Add(CbText[cnt]);
			

			Gb.Controls.Add(CbName);
			CbName.SelectedIndex = SelIndex;
	}

		/// <summary>
		/// Redesign is placed at (550,390), below the picture. Cancel only has its Click handler
		/// attached here.
		/// </summary>
		private void AddButtons()
    {
			AddButtons(BtRedesign, new System.Drawing.Point(550,390), new System.Drawing.Size(90,22), "Redesign");
			BtRedesign.Click +=new System.EventHandler(BtRedesign_Clicked);
			BtCancel.Click +=new System.EventHandler(BtCancel_Clicked);
		}

		/// <summary>
		/// The DataConversionRedesign instance is not kept, so only what its constructor does has
		/// effect. It runs before Out1.Redesign, and Close comes last.
		/// </summary>
		private void BtRedesign_Clicked(Object obj, System.EventArgs e)
    {
			new DataConversionRedesign (Out1, this, AH, Input);
			Out1.Redesign();
			Close();
		}

		private void BtCancel_Clicked(Object obj, System.EventArgs e)
    {
			Close();
		}


		/// <summary>
		/// Every object created here is later positioned by the Add* helpers. This includes
		/// CbPitchType, which is built here with the labels.
		/// </summary>
		private void CreateLabels()
    {
			LblTubesideFluid = new Label();
			LblTubesideFluidVal = new Label();
			LblTubesideFlow = new Label();
			LblTubesideFlowActual = new Label();
			LblTubesideFlowPercent = new Label();
			LblTubesideFlowVal = new Label();
			LblTubesideFlowActualVal = new Label();
			LblTubesideInletTemp = new Label();
			LblTubesideInletTempVal = new Label();
			LblTubesideOutletTemp = new Label();
			LblTubesideOutletTempVal = new Label();
			LblTubesideFouling = new Label();
			LblTubeMassVelocity = new Label();
			LblTubeMassVelocityVal = new Label();
			LblShellsideFluid = new Label();
			LblShellsideFluidVal = new Label();
			LblShellsideFlow = new Label();
			LblShellsideFlowActual = new Label();
			LblShellsideFlowPercent = new Label();
			LblShellsideFlowVal = new Label();
			LblShellsideFlowActualVal = new Label();
			LblShellsideInletTemp = new Label();
			LblShellsideOutletTemp = new Label();
			LblShellsideOutletTempVal = new Label();
			LblShellsideFouling = new Label();
			LblShellMassVelocity = new Label();
			LblShellMassVelocityVal = new Label();
		
			LblDraftLoss = new Label();
			LblDraftLossVal = new Label();
			LblPressureDrop = new Label();
			LblPressureDropVal = new Label();
			
			LblHeatOP		= new Label();
			LblHeatOPVal	= new Label();
			LblTotalHSA		= new Label();
			LblTotalHSAVal	= new Label();
			LblUnitsDesc	= new Label();

			LblSt			= new Label();
			LblSl			= new Label();
			
			LblTubeLength	= new Label();

			LblNoWide		= new Label();
			LblNoDeep		= new Label();
			LblNoOfGasPasses= new Label();

		
			LblNoOfWaterPassesCounter = new Label();
			LblNoOfWaterPassesParallel = new Label();
			LblNoDeep = new Label();
			LblAH = new Label();

			LblTubeOD = new Label();
			LblTubeThk = new Label();

			LblWaterOutletTempVal = new Label();
			
			
			LblU = new Label();
			LblUVal = new Label();

			LblPitchType = new Label();

			LblDuctWidth = new Label();
			LblDuctLength = new Label();
			CbPitchType = new ComboBox();

		}

		
		private void CreateButtons()
    {			
			BtRedesign = new Button();
			BtCancel = new Button();
		}

		/// <summary>
		/// Creates the text-box instances that AddGBTextBox later fills and places.
		/// </summary>
		private void CreateTextBoxes()
    {
			
			TbTubesideFlowPercent = new TextBox();
			TbTubesideOutletTemp = new TextBox();
			TbTubesideFouling = new TextBox();
			
			TbShellsideFlowPercent = new TextBox();
			TbShellsideInletTemp = new TextBox();
			TbShellsideOutletTemp = new TextBox();
			TbShellsideFouling = new TextBox();


			TbSt= new TextBox();
			TbSl= new TextBox();

			TbTubeLength= new TextBox();

			TbNoWide= new TextBox();
			TbNoDeep= new TextBox();
			TbNoOfGasPasses= new TextBox();
		
			TbNoOfWaterPassesCounter= new TextBox();
			TbNoOfWaterPassesParallel= new TextBox();

			TbTubeOD = new TextBox();
			TbTubeThk = new TextBox();

			
			TbDuctWidth = new TextBox();
			TbDuctLength = new TextBox();

		}

		/// <summary>
		/// Tab-level counterpart of AddGBLabel. Coordinates are relative to Out1.TabAirHeater, not
		/// to a group box.
		/// </summary>
		public void AddLabel (Label LblName, System.Drawing.Point LblPoint, System.Drawing.Size LblSize, string LblText) 
		{
			LblName.Location	= LblPoint;
			LblName.Size		= LblSize;
			LblName.Text		= LblText;
			Out1.TabAirHeater.Controls.Add(LblName);
	
		}

		/// <summary>
		/// Uses the same e06 scaling as AddGBLabelVal but has no below-1 branch, so 0.12345 shows
		/// as "0.12" here. The second FlatStyle assignment is the one that stays.
		/// </summary>
		public void AddLabelVal (Label LblName, System.Drawing.Point LblPoint, System.Drawing.Size LblSize, double LblText) 
		{
			LblName.Location	= LblPoint;
			LblName.Size		= LblSize;
			if (LblText > 100000) 
            {
				LblText = LblText / 1000000;
				LblName.Text = (System.Math.Round(LblText, 3)).ToString() + "e06";
            }
			else
				LblName.Text = (System.Math.Round(LblText, 2)).ToString();
			LblName.FlatStyle = FlatStyle.Popup;
			LblName.ForeColor = Color.DarkBlue;
			LblName.FlatStyle = FlatStyle.Flat;

			Out1.TabAirHeater.Controls.Add(LblName);
		}

		/// <summary>
		/// Same rounding and key filter as AddGBTextBox, but the box is added directly to the tab.
		/// </summary>
		public void AddTextBox(TextBox TbName, System.Drawing.Point TbPoint, System.Drawing.Size TbSize, double TbText)
        {
			TbName.Location	= TbPoint;
			TbName.Size		= TbSize;
			TbName.Text		= (System.Math.Round(TbText, 2)).ToString();
			TbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			TbName.BorderStyle = BorderStyle.FixedSingle;
			TbName.ForeColor = Color.DarkBlue;
			Out1.TabAirHeater.Controls.Add(TbName);
		}

		/// <summary>
		/// Accepts character codes 48–57 (digits 0–9) and otherwise only 44 (comma), 46 (period)
		/// and 8 (backspace). A minus sign or an exponent letter is rejected, so negative or
		/// exponent-form numbers cannot be typed. Nothing stops repeated separators such as "1..2".
		/// </summary>
		private static bool CheckForNumeric(char ch)
        {
		int chVal = ch;
			

			if(chVal < 48 || chVal > 57)
			{
				switch(chVal)
				{
					case 44:
					case 46:
					case  8:
						break;
					default:
						return false;
				}
			}
	
			return true;
		}
		/// <summary>
		/// Setting Handled to true stops the TextBox from inserting the rejected character.
		/// </summary>
		private void txt_KeyPress(object sender,System.Windows.Forms.KeyPressEventArgs e)
		{
			// Check whether the key pressed is numeric
			if(!CheckForNumeric(e.KeyChar))
				e.Handled = true;
		}

		/// <summary>
		/// Placed on the tab with a white background, black text and a flat style. Coordinates are
		/// tab-relative.
		/// </summary>
		public void AddButtons(Button BtName, System.Drawing.Point BtPoint, System.Drawing.Size BtSize, string BtText) 
		{
			BtName.Location	= BtPoint;
			BtName.Size		= BtSize;
			BtName.Text		= BtText;
			BtName.BackColor = Color.White;
			BtName.ForeColor = Color.Black; 
			BtName.FlatStyle = FlatStyle.Flat;
			Out1.TabAirHeater.Controls.Add(BtName);

		}

		/// <summary>
		/// Tab-level link label in dark red; it is added with no click handler.
		/// </summary>
		public void AddLinkLabel(LinkLabel LlblName, System.Drawing.Point LlblPoint, System.Drawing.Size LlblSize, string LlblText) 
		{
			LlblName.Location	= LlblPoint;
			LlblName.Size		= LlblSize;
			LlblName.Text		= LlblText;
			LlblName.ForeColor = Color.DarkRed;
			Out1.TabAirHeater.Controls.Add(LlblName);
			
		}

		/// <summary>
		/// Same as AddGBComboBox but placed on the tab, and it leaves ForeColor unchanged. The
		/// selection is again taken from SelIndex after the items are added.
		/// </summary>
		public void AddComboBox (ComboBox CbName, System.Drawing.Point CbPoint, System.Drawing.Size CbSize, int CbSelectedIndex, string[] CbText, int SelIndex) 
		{
			CbName.Location = CbPoint;
			CbName.Size = CbSize;
			 
        for (int cnt = 0; cnt < CbText.Length; cnt++)
            CbName.Items.Add(CbText[cnt]);
			
			Out1.TabAirHeater.Controls.Add(CbName);
			
			CbName.SelectedIndex = SelIndex;
			
		}
		/// <summary>
		/// Setting Parent makes the status bar a child of this form. The help panel springs to fill
		/// the remaining width, while the date and time panels size to their text. The timer is
		/// created through components so that Dispose releases it. Its first tick comes after 1000
		/// ms, so the date and time panels stay blank for about a second.
		/// </summary>
		private void GetStatusBar()
    {
		sb				= new StatusBar();
		sb.Parent		= this;
		sb.ShowPanels	= true;
				
		sbpMenuHelp						= new StatusBarPanel();
		sbpMenuHelp.Text				= "For Help, Press Ctrl+H";
		sbpMenuHelp.AutoSize			= StatusBarPanelAutoSize.Spring;
		sbpMenuHelp.BorderStyle			= StatusBarPanelBorderStyle.Sunken;

		sbpDate							= new StatusBarPanel();			
		sbpDate.AutoSize				= StatusBarPanelAutoSize.Contents;

		sbpTime							= new StatusBarPanel();			
		sbpTime.AutoSize				= StatusBarPanelAutoSize.Contents;

		sb.Panels.AddRange(new StatusBarPanel[] {sbpMenuHelp, sbpDate, sbpTime});
		Timer timer						= new Timer(components);			
		timer.Tick						+= new EventHandler (TimerOnClick);			
		timer.Interval					= 1000;			
		timer.Start();			
		}

	/// <summary>
	/// The Windows Forms timer raises this on the UI thread, so setting the panel text directly is
	/// allowed. Date and time use the current culture's short formats.
	/// </summary>
	private void TimerOnClick(Object obj, EventArgs e)
    {   		
		
		DateTime dt					= System.DateTime.Now;		
		sbpDate.Text					= dt.ToShortDateString();		
		sbpTime.Text					= dt.ToShortTimeString();		
		} 

		/// <summary>
		/// components, and with it the clock timer, is disposed only on explicit disposal;
		/// base.Dispose runs in both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
  }
}
