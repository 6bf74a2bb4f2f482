/*
 * Builds a superheater configuration view from the design values in a DataConversionOutput:
 * editable tube geometry inputs, read-only performance results and a diagram. Those controls go
 * onto the TabSuperHeater tab of the OutputForm it receives; the only control this code adds to
 * the form itself is a status bar with a clock. The constructor must create every label, text box,
 * combo box and button before the layout methods position them and add them to the tab. Text boxes
 * accept only digits, backspace, comma and period. Redesign hands this form, the boiler bank and
 * the input data to DataConversionRedesign, asks the OutputForm to redesign, then closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace PRINOTRA
{
	public class SuperHeaterDataForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel;
		/// <summary>
		/// Not read here; passed on to DataConversionRedesign when Redesign is pressed.
		/// </summary>
		public BoilerBank BB;
		/// <summary>
		/// Owns TabSuperHeater, which receives the group boxes, the Redesign button and the painted
		/// diagram; also asked to Redesign.
		/// </summary>
		private OutputForm Out1;
		/// <summary>
		/// Source of every BBSH value shown, read when the layout is built and again by
		/// RedisplayForm.
		/// </summary>
		public DataConversionOutput dco;
		/// <summary>
		/// Passed to the tooltip helper and to DataConversionRedesign.
		/// </summary>
		public InputData Input;
		/// <summary>
		/// Holds the status-bar timer so Dispose releases it with the form.
		/// </summary>
		public System.ComponentModel.IContainer components = null;

     
		public System.Windows.Forms.Label LblGasInletTemp;
		public System.Windows.Forms.Label LblGasOutletTempActual;
		public System.Windows.Forms.Label LblDraftLoss;
		public System.Windows.Forms.Label LblPressureDrop;
		public System.Windows.Forms.Label LblHeatOP;
		public System.Windows.Forms.Label LblTotalHSA;

		public System.Windows.Forms.Label LblGasInletTempVal;
		public System.Windows.Forms.Label LblPressureDropVal;
		public System.Windows.Forms.Label LblHeatOPVal;
		public System.Windows.Forms.Label LblTotalHSAVal;
		public System.Windows.Forms.Label LblUnitsDesc;
		public System.Windows.Forms.Label LblSteamInletTemp;
		public System.Windows.Forms.Label LblGasMassVelocity;
		public System.Windows.Forms.Label LblGasMassVelocityVal;
		public System.Windows.Forms.Label LblSteamFlow;

		public System.Windows.Forms.Label LblSt;
		public System.Windows.Forms.Label LblSl;
		public System.Windows.Forms.Label LblTubeLength;
		public System.Windows.Forms.Label LblNoWide;
		public System.Windows.Forms.Label LblNoDeep;
		public System.Windows.Forms.Label LblNoPasses;
		public System.Windows.Forms.Label LblNoOfGasPasses;
		public System.Windows.Forms.Label LblNoOfSteamPassesCounter;
		public System.Windows.Forms.Label LblNoOfSteamPassesParallel;

		public System.Windows.Forms.Label LblSH;
		public System.Windows.Forms.Label LblTubeOD;
		public System.Windows.Forms.Label LblTubeThk;
		public System.Windows.Forms.Label LblSteamOutletTemp;
		public System.Windows.Forms.Label LblSteamOutletTempVal;
		public System.Windows.Forms.Label LblGasOutletTempActualVal;
		public System.Windows.Forms.Label LblDraftLossVal;
		public System.Windows.Forms.Label LblPitchType;
		public System.Windows.Forms.Label LblDuctWidth;

		public System.Windows.Forms.Label LblDuctLength;
		public System.Windows.Forms.Label LblU;
		public System.Windows.Forms.Label LblUVal;
		public System.Windows.Forms.Label LblDSHWaterFlow;
		public System.Windows.Forms.Label LblDSHWaterFlowVal;

		public System.Windows.Forms.TextBox TbSt;
		public System.Windows.Forms.TextBox TbSl;
		public System.Windows.Forms.TextBox TbTubeLength;
		public System.Windows.Forms.TextBox TbNoWide;
		public System.Windows.Forms.TextBox TbNoDeep;
		public System.Windows.Forms.TextBox TbNoPasses;
		public System.Windows.Forms.TextBox TbNoOfSteamPassesCounter;
		public System.Windows.Forms.TextBox TbNoOfSteamPassesParallel;
		public System.Windows.Forms.TextBox TbSteamInletTemp;
		public System.Windows.Forms.TextBox TbTubeOD;
		public System.Windows.Forms.TextBox TbTubeThk;
		public System.Windows.Forms.TextBox TbDuctWidth;
		public System.Windows.Forms.TextBox TbDuctLength;
		public System.Windows.Forms.ComboBox CbPitchType;
		public System.Windows.Forms.Button BtRedesign;
		public System.Windows.Forms.Button BtCancel;
		public System.Windows.Forms.GroupBox GbSuperHeaterDetails;
		public System.Windows.Forms.GroupBox GbPerformanceDetails;
		public System.Windows.Forms.StatusBarPanel sbpDate, sbpTime, sbpMenuHelp;
		public System.Windows.Forms.StatusBar sb;

		/// <summary>
		/// Loaded by GetSHImage and drawn onto the tab by PaintSH.
		/// </summary>
		private System.Drawing.Image SHImg;

		/// <summary>
		/// The constructor only stores references and builds the layout; no values are computed
		/// here.
		/// </summary>
		public SuperHeaterDataForm(OutputForm Out1,BoilerBank BB,DataConversionOutput dco, InputData Input)
		{
            
			this.Out1 = Out1;
			this.BB = BB;
			this.dco = dco;
			this.Input = Input;
            components = new System.ComponentModel.Container();
		
			StartPosition = FormStartPosition.CenterScreen;
			AutoScroll = true;

			// Read from icon1.ico beside the executable each time a form is constructed.
			Icon = new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath+@"\icon1.ico");
			ClientSize = new System.Drawing.Size(620,500);
			Text = "Configure - SuperHeater";
			
			// The diagram is drawn whenever the tab repaints, not when this form repaints.
			Out1.TabSuperHeater.Paint += new PaintEventHandler(PaintSH);
			

			// Order matters: CreateLabels, CreateTextBoxes and CreateButtons fill the fields that
			// AddButtons, AddSuperHeaterDetails and AddPerformanceDetails dereference.
			GetStatusBar();
			CreateLabels();
			CreateTextBoxes();
			CreateButtons();
    		AddButtons();
			AddSuperHeaterDetails();
			AddPerformanceDetails();
			
			GetSHImage();
			// Constructed only for what its constructor does with this form and Input; no
			// reference is kept.
			new GetToolTipsSH(this,Input);
			
		}//end of constructor
		

		
		private void GetSHImage()
		{
		

			System.Resources.ResourceManager resourceManager;
			
			// The base name "SHImg" selects the SHImg resources embedded in the running assembly,
			// and the same name is the key looked up inside it.
			resourceManager = new System.Resources.ResourceManager("SHImg",System.Reflection.Assembly.GetExecutingAssembly());
		
			SHImg = (System.Drawing.Image)(resourceManager.GetObject("SHImg"));

		}//end of GetSHImage

		public void PaintSH(System.Object obj,PaintEventArgs pea)
		{
			Graphics g = pea.Graphics;
			
			// Drawn at (355,10) and scaled to 300x325, to the right of both group boxes, which end
			// at x=290 (80+210) and x=310 (60+250).
			g.DrawImage(SHImg,355,10,300,325);
			
			base.OnPaint(pea);

		}


		/// <summary>
		/// Builds the geometry group: a pitch-type combo box on the top row, then eight label/text
		/// box pairs, each row 20 pixels below the last.
		/// </summary>
		private void AddSuperHeaterDetails()
		{
			int LblX;
			int LblY;
			int Hdiff;
			int Vdiff;
			int Lw;
			int Lh;

			LblX = 10;
			LblY = 20;
			Hdiff = 0;
			Vdiff = 0;
			Lw = 100;
			Lh = 20;

			GbSuperHeaterDetails = new GroupBox();

			// Box at (80,10), 210 wide and 220 (20*11) tall, enough for the combo row plus eight
			// rows ending at y=200.
			GbSuperHeaterDetails.Location = new Point(LblX+70,LblY - 10);
			GbSuperHeaterDetails.Size = new Size(210,LblY*11);
			GbSuperHeaterDetails.TabStop = false;
			

			GbSuperHeaterDetails.Text = "SuperHeater Details";
			Out1.TabSuperHeater.Controls.Add(GbSuperHeaterDetails);
			
			// The pitch row sits 3 pixels higher (y=17) to line up with the combo box; later rows
			// use y=k*20+20, giving 40 for Tube OD through 180 for No Of Passes.
			AddGBLabel(LblPitchType,new Point(LblX+Hdiff,LblY+Vdiff-3),new Size(Lw,Lh),GbSuperHeaterDetails,"Tube Pitch");

			Vdiff=20;
			
			
			AddGBLabel(LblTubeOD,new Point(LblX+Hdiff,LblY+Vdiff),new Size(Lw,Lh),GbSuperHeaterDetails,"Tube OD");
			AddGBLabel(LblTubeThk,new Point(LblX+Hdiff,2*LblY+Vdiff),new Size(Lw,Lh),GbSuperHeaterDetails,"Tube Thk");
			AddGBLabel(LblTubeLength,new Point(LblX+Hdiff,3*LblY+Vdiff),new Size(Lw,Lh),GbSuperHeaterDetails,"TubeLength/Sec");
			AddGBLabel(LblSt,new Point(LblX+Hdiff,4*LblY+Vdiff),new Size(Lw+10,Lh),GbSuperHeaterDetails,"TransversePitch");
			AddGBLabel(LblSl,new Point(LblX+Hdiff,5*LblY+Vdiff),new Size(Lw+10,Lh),GbSuperHeaterDetails,"Longitud. Pitch");
			AddGBLabel(LblNoWide,new Point(LblX+Hdiff,6*LblY+Vdiff),new Size(Lw,Lh),GbSuperHeaterDetails,"Tubes/Section");
			AddGBLabel(LblNoDeep,new Point(LblX+Hdiff,7*LblY+Vdiff),new Size(Lw,Lh),GbSuperHeaterDetails,"Sections/Pass");
			AddGBLabel(LblNoPasses,new Point(LblX+Hdiff,8*LblY+Vdiff),new Size(Lw,Lh),GbSuperHeaterDetails,"No Of Passes");
			
			
			int Tw;
			int Th;
			
			Th = 20;
			
			int TbX;
			int TbY;
			int TbSdiff;
			int TbVdiff;
		

			TbX = 10;
			TbY = 20;
			TbSdiff = 115;
			TbVdiff = 0;
			Tw = 60;
			
			// Combo box at x=125, 80 wide; the last argument selects Inline before the stored
			// pitch type is checked.
			AddGBComboBox(CbPitchType,new Point(TbX+TbSdiff,TbVdiff+TbY-3),new Size(Tw+20,Th),0,
				GbSuperHeaterDetails,new String[2]{"Inline","Staggered"},0);
			TbVdiff =20;

			// Only "staggered", ignoring case and surrounding spaces, selects index 1; any other
			// stored value leaves Inline selected.
			if(dco.BBSHPitchType.ToUpper().Trim()=="STAGGERED")
				CbPitchType.SelectedIndex = 1;

			// Rows reuse LblY so each box lines up with its label, e.g. Tube OD at y=1*20+20=40;
			// every value is shown rounded to two decimals.
			AddGBTextBox(TbTubeOD,new Point(TbX+TbSdiff,LblY+TbVdiff),new Size(Tw,Th),GbSuperHeaterDetails,dco.BBSHTubeOD);
			AddGBTextBox(TbTubeThk,new Point(TbX+TbSdiff,2*LblY+TbVdiff),new Size(Tw,Th),GbSuperHeaterDetails,dco.BBSHTubeThk);
			AddGBTextBox(TbTubeLength,new Point(TbX+TbSdiff,3*LblY+TbVdiff),new Size(Tw,Th),GbSuperHeaterDetails,dco.BBSHTotalTubeLengthPerSection);
			AddGBTextBox(TbSt,new Point(TbX+TbSdiff,4*LblY+TbVdiff),new Size(Tw,Th),GbSuperHeaterDetails,dco.BBSHSt);
			AddGBTextBox(TbSl,new Point(TbX+TbSdiff,5*LblY+TbVdiff),new Size(Tw,Th),GbSuperHeaterDetails,dco.BBSHSl);
			AddGBTextBox(TbNoWide,new Point(TbX+TbSdiff,6*LblY+TbVdiff),new Size(Tw,Th),GbSuperHeaterDetails,dco.BBSHNoOfTubesPerCrossSection);
			AddGBTextBox(TbNoDeep,new Point(TbX+TbSdiff,7*LblY+TbVdiff),new Size(Tw,Th),GbSuperHeaterDetails,dco.BBSHNoOfSectionsPerPass);
			AddGBTextBox(TbNoPasses,new Point(TbX+TbSdiff,8*LblY+TbVdiff),new Size(Tw,Th),GbSuperHeaterDetails,dco.BBSHNoOfPasses);
			
		}//end of SuperHeater
		/// <summary>
		/// Builds the read-only results group: nine caption labels on the left and nine value
		/// labels in a second column, rows 20 pixels apart from y=20 to y=180.
		/// </summary>
		private void AddPerformanceDetails()
		{
			int LblX;
			int LblY;
			int Hdiff;
			int Vdiff;
			int Lw;
			int Lh;

			LblX = 10;
			LblY = 20;
			Hdiff = 0;
			Vdiff = 0;
			Lw = 140;
			Lh = 20;
			GbPerformanceDetails = new GroupBox();

			// Box at (60,240), just below the geometry box that ends at y=230, 250 wide and 205
			// tall.
			GbPerformanceDetails.Location = new Point(LblX+50,LblY*12);
			GbPerformanceDetails.Size = new Size(250,LblY*10+5);
			GbPerformanceDetails.TabStop = false;
			

			GbPerformanceDetails.Text = "Performance Details";
			Out1.TabSuperHeater.Controls.Add(GbPerformanceDetails);
			
			AddGBLabel(LblSteamOutletTemp,new Point(LblX+Hdiff,LblY+Vdiff),new Size(Lw,Lh),GbPerformanceDetails,"Steam Out Temp(Actual)");

			AddGBLabel(LblGasOutletTempActual,new Point(LblX+Hdiff,2*LblY+Vdiff),new Size(Lw+5,Lh),GbPerformanceDetails,"GasOutTemp(Actual)");
			AddGBLabel(LblDraftLoss,new Point(LblX+Hdiff,3*LblY+Vdiff),new Size(Lw,Lh),GbPerformanceDetails,"Total Draft Loss");
			AddGBLabel(LblPressureDrop,new Point(LblX+Hdiff,4*LblY+Vdiff),new Size(Lw,Lh),GbPerformanceDetails,"SteamPressDrop");
			AddGBLabel(LblHeatOP,new Point(LblX+Hdiff,5*LblY+Vdiff),new Size(Lw,Lh),GbPerformanceDetails,"Heat Load");
			AddGBLabel(LblTotalHSA,new Point(LblX+Hdiff,6*LblY+Vdiff),new Size(Lw,Lh),GbPerformanceDetails,"Heating Surface Area");
			AddGBLabel(LblGasMassVelocity,new Point(LblX+Hdiff,7*LblY+Vdiff),new Size(Lw,Lh),GbPerformanceDetails,"Gas Mass Velocity");
			AddGBLabel(LblU,new Point(LblX+Hdiff,8*LblY+Vdiff),new Size(Lw,Lh),GbPerformanceDetails,"Overall HTC");
			AddGBLabel(LblDSHWaterFlow,new Point(LblX+Hdiff,9*LblY+Vdiff),new Size(Lw,Lh),GbPerformanceDetails,"DSH Spray Water");

			// The value column starts at x=162, past the 140-pixel caption column that starts at
			// x=10.
			LblX = 162;
			
			
			Lw = 70;
			
			AddGBLabelVal(LblSteamOutletTempVal,new Point(LblX+Hdiff,LblY+Vdiff),new Size(Lw,Lh),GbPerformanceDetails,dco.BBSHSteamOutletTempActual);

			AddGBLabelVal(LblGasOutletTempActualVal,new Point(LblX+Hdiff,2*LblY+Vdiff),new Size(Lw,Lh),GbPerformanceDetails,dco.BBSHGasOutletTempActual);
			AddGBLabelVal(LblDraftLossVal,new Point(LblX+Hdiff,3*LblY+Vdiff),new Size(Lw,Lh),GbPerformanceDetails,dco.BBSHDraftLoss);
			AddGBLabelVal(LblPressureDropVal,new Point(LblX+Hdiff,4*LblY+Vdiff),new Size(Lw,Lh),GbPerformanceDetails,dco.BBSHPressureDrop);
			AddGBLabelVal(LblHeatOPVal,new Point(LblX+Hdiff,5*LblY+Vdiff),new Size(Lw+8,Lh),GbPerformanceDetails,dco.BBSHHeatLoad);
			AddGBLabelVal(LblTotalHSAVal,new Point(LblX+Hdiff,6*LblY+Vdiff),new Size(Lw,Lh),GbPerformanceDetails,dco.BBSHHSARedesigned);
			AddGBLabelVal(LblGasMassVelocityVal,new Point(LblX+Hdiff,7*LblY+Vdiff),new Size(Lw,Lh),GbPerformanceDetails,dco.BBSHGasMassVelocityActual);
			AddGBLabelVal(LblUVal,new Point(LblX+Hdiff,8*LblY+Vdiff),new Size(Lw,Lh),GbPerformanceDetails,dco.BBSHU);
			AddGBLabelVal(LblDSHWaterFlowVal,new Point(LblX+Hdiff,9*LblY+Vdiff),new Size(Lw,Lh),GbPerformanceDetails,dco.BBSHDSHWaterFlow);
		}//end of Performance Details
		#region"Redisplay"
		/// <summary>
		/// Rewrites the value labels from dco without rebuilding the layout. Unlike AddGBLabelVal,
		/// every value except heat load is rounded to two decimals whatever its size, so 0.4567
		/// first shows as 0.457 and becomes 0.46 after a redisplay.
		/// </summary>
		public void RedisplayForm()
		{
			LblSteamOutletTempVal.Text = Math.Round(dco.BBSHSteamOutletTempActual,2).ToString();
			LblGasOutletTempActualVal.Text = Math.Round(dco.BBSHGasOutletTempActual,2).ToString();
			LblDraftLossVal.Text = Math.Round(dco.BBSHDraftLoss,2).ToString();
			LblPressureDropVal.Text = Math.Round(dco.BBSHPressureDrop,2).ToString();
			
			LblTotalHSAVal.Text = Math.Round(dco.BBSHHSARedesigned,2).ToString();
			LblGasMassVelocityVal.Text = Math.Round(dco.BBSHGasMassVelocityActual,2).ToString();
			LblUVal.Text = Math.Round(dco.BBSHU,2).ToString();
			LblDSHWaterFlowVal.Text = Math.Round(dco.BBSHDSHWaterFlow,2).ToString();

			double tval;
			tval =  dco.BBSHHeatLoad;

			// Above 100000 the value is shown in millions with an e06 suffix: 250000 gives 0.25e06
			// and 2345678 gives 2.346e06; exactly 100000 shows as 100000.
			if(tval>100000)
			{
				tval=tval/1000000;
				LblHeatOPVal.Text = Math.Round(tval,3).ToString()+"e06";
			}
			else
				LblHeatOPVal.Text = Math.Round(dco.BBSHHeatLoad,2).ToString();
		}
		
		#endregion
		#region "Label Creation"
		/// <summary>
		/// Sets position, size and text, then adds the label to the given group box rather than to
		/// the tab.
		/// </summary>
		public void AddGBLabel(Label LblName,Point LblPoint,Size LblSize,GroupBox Gb,string LblText)
		{
			LblName.Location = LblPoint;
			LblName.Size = LblSize;
			LblName.Text = LblText;
			LblName.FlatStyle = FlatStyle.Flat;
			
			
			Gb.Controls.Add(LblName);
		}//end of Add
		/// <summary>
		/// Formats by range: above 100000 in millions with three decimals and an e06 suffix
		/// (1234567.8 gives 1.235e06); below 1, zero and negatives included, to three decimals
		/// (0.04567 gives 0.046); otherwise two decimals (12.3456 gives 12.35).
		/// </summary>
		public void AddGBLabelVal(Label LblName,Point LblPoint,Size LblSize,GroupBox Gb,double LblText)
		{
			LblName.Location = LblPoint;
			LblName.Size = LblSize;
			
			if(LblText>100000)
			{
				LblText=LblText/1000000;

				LblName.Text= Math.Round(LblText,3).ToString()+"e06";
			}
			else if (LblText < 1)
			{
				LblName.Text = Math.Round(LblText,3).ToString();
			}
			else
				LblName.Text= Math.Round(LblText,2).ToString();
			
			LblName.ForeColor = Color.DarkBlue;
			LblName.FlatStyle = FlatStyle.Flat;
			
			
			Gb.Controls.Add(LblName);
		}//end of AddVal
		/// <summary>
		/// Attaches the key filter each time it is called, so a box passed twice would run the
		/// filter twice; the number is shown rounded to two decimals in the current culture's
		/// format.
		/// </summary>
		public void AddGBTextBox(TextBox TbName,Point TbPoint,Size TbSize,GroupBox Gb,double TbText)
		{
			TbName.Location = TbPoint;
			TbName.Size = TbSize;
			TbName.KeyPress+= new KeyPressEventHandler(txt_KeyPress);
			TbName.Text = Math.Round(TbText,2).ToString();
			TbName.BorderStyle = BorderStyle.FixedSingle;
			TbName.ForeColor = Color.DarkBlue;
			
			
			
			Gb.Controls.Add(TbName);
		}//end of AddVal
		/// <summary>
		/// Items are appended to any already in the box; the selection is set from the last
		/// argument only after the control is added, and an index past the item count throws.
		/// </summary>
		public void AddGBComboBox(ComboBox CbName,Point CbPoint,Size CbSize,int CbSelectedIndex,GroupBox Gb,string[] CbText,int SelIndex)
		{
			CbName.Location = CbPoint;
			CbName.Size = CbSize;
			CbName.ForeColor=Color.DarkBlue;
			for(int j=0;j<CbText.Length;j++)
				CbName.Items.Add(CbText[j]);
			
			Gb.Controls.Add(CbName);
			CbName.SelectedIndex = SelIndex;
		}//End of AddVal
		#endregion 
		
		#region "Buttons"
		/// <summary>
		/// Must run before AddButtons, which dereferences both fields.
		/// </summary>
		private void CreateButtons()
		{
			BtRedesign = new Button();
			
			BtCancel = new Button();
		}
		

		/// <summary>
		/// Places the Redesign button on the tab at (400,390) and wires the click handlers of both
		/// buttons.
		/// </summary>
		private void AddButtons()
		{
			
			AddButtons(BtRedesign,new Point(400,390),new Size(90,22),"Redesign");
			
			
			BtRedesign.Click+=new System.EventHandler(BtRedesign_Clicked);
			BtCancel.Click+=new System.EventHandler(BtCancel_Clicked);
			
		}//End of AddButtons

		/// <summary>
		/// DataConversionRedesign receives this form, whose controls are public, before
		/// Out1.Redesign runs; closing last means the form is still open while both calls execute.
		/// </summary>
		private void BtRedesign_Clicked(System.Object obj,System.EventArgs e)
		{
			
			new DataConversionRedesign(Out1,this,BB,Input);
			
			Out1.Redesign();
			this.Close();
		}

		
		private void BtCancel_Clicked(System.Object obj,System.EventArgs e)
		{
			this.Close();
		}


		#endregion 
		#region "Create Label,textboxes"
		/// <summary>
		/// Must run before the layout methods; CbPitchType is created here too, not in
		/// CreateTextBoxes.
		/// </summary>
		private void CreateLabels()
		{
			LblGasInletTemp = new Label();
			LblGasInletTempVal = new Label();

			LblGasOutletTempActual = new Label();
			LblGasOutletTempActualVal = new Label();
			LblDraftLoss = new Label();
			LblDraftLossVal = new Label();
			LblPressureDrop = new Label();
			LblPressureDropVal = new Label();
			LblHeatOP = new Label();
			LblHeatOPVal = new Label();
			LblTotalHSA = new Label();
			LblTotalHSAVal = new Label();
			LblUnitsDesc = new Label();
			

			LblSteamInletTemp = new Label();

			LblGasMassVelocity = new Label();
			LblGasMassVelocityVal = new Label();
			LblSteamFlow = new Label();
			LblSt = new Label();
			LblSl = new Label();
			LblTubeLength  = new Label();
			LblNoWide = new Label();
			LblNoDeep = new Label();
			LblNoPasses = new Label();
			LblNoOfGasPasses = new Label();
			LblNoOfSteamPassesCounter=new Label();
			LblNoOfSteamPassesParallel = new Label();

			LblSH = new Label();
			LblTubeOD = new Label();
			LblTubeThk = new Label();

			LblSteamOutletTemp = new Label();
			LblSteamOutletTempVal = new Label();

			LblU = new Label();
			LblUVal = new Label();

			LblDSHWaterFlow = new Label();
			LblDSHWaterFlowVal = new Label();

			
			LblPitchType = new Label();
			LblDuctWidth = new Label();
			LblDuctLength = new Label();
			

			CbPitchType = new ComboBox();
			
		}
		/// <summary>
		/// Must run before AddSuperHeaterDetails, which fills and places these boxes.
		/// </summary>
		private void CreateTextBoxes()
		{
			TbSt= new TextBox();
			TbSl = new TextBox();
			TbTubeLength = new TextBox();
			TbNoWide = new TextBox();
			TbNoDeep = new TextBox();
			TbNoPasses = new TextBox();
			TbNoOfSteamPassesCounter=new TextBox();
			TbNoOfSteamPassesParallel = new TextBox();
			TbSteamInletTemp = new TextBox();
			TbTubeOD = new TextBox();
			TbTubeThk = new TextBox();
			TbDuctWidth = new TextBox();
			TbDuctLength = new TextBox();
			
		}
		/// <summary>
		/// Unlike AddGBLabel, this adds the label straight onto the tab instead of into a group
		/// box.
		/// </summary>
		public void AddLabel(Label LblName,Point LblPoint,Size LblSize,string LblText)
		{
			LblName.Location = LblPoint;
			LblName.Size = LblSize;
			LblName.Text = LblText;
			
			
			Out1.TabSuperHeater.Controls.Add(LblName);
		}//end of Add
		/// <summary>
		/// Uses only two ranges: above 100000 in millions with an e06 suffix, otherwise two
		/// decimals, so 0.04567 shows as 0.05 here.
		/// </summary>
		public void AddLabelVal(Label LblName,Point LblPoint,Size LblSize,double LblText)
		{
			LblName.Location = LblPoint;
			LblName.Size = LblSize;
			
			if(LblText>100000)
			{
				LblText=LblText/1000000;

				LblName.Text= Math.Round(LblText,3).ToString()+"e06";
			}
			else
				LblName.Text= Math.Round(LblText,2).ToString();
			LblName.FlatStyle = FlatStyle.Popup;
			LblName.ForeColor = Color.DarkBlue;
			LblName.FlatStyle = FlatStyle.Flat;
			Out1.TabSuperHeater.Controls.Add(LblName);
		}//end of AddVal
		/// <summary>
		/// Tab-level counterpart of AddGBTextBox, with the same two-decimal text and key filter.
		/// </summary>
		public void AddTextBox(TextBox TbName,Point TbPoint,Size TbSize,double TbText)
		{
			TbName.Location = TbPoint;
			TbName.Size = TbSize;
			TbName.Text = Math.Round(TbText,2).ToString();
			TbName.KeyPress+= new KeyPressEventHandler(txt_KeyPress);
			TbName.BorderStyle = BorderStyle.FixedSingle;
			TbName.ForeColor = Color.DarkBlue;
			
			Out1.TabSuperHeater.Controls.Add(TbName);
		}//end of AddVal
		/// <summary>
		/// Accepts digits (codes 48 to 57) plus backspace (8), comma (44) and period (46); comma
		/// and period cover both decimal separators that the culture-dependent ToString can
		/// produce. Everything else, including the minus sign and other control characters, returns
		/// false.
		/// </summary>
		private static bool CheckForNumeric(char ch)
		{
			int i = ch;
			if(i<48 || i>57)
				switch(i)
				{
					case 8:
					case 44:
					case 46:
						break;
					default:
						return false;
				}
			return true;
		}
		/// <summary>
		/// Setting Handled stops the text box from inserting the character, so a rejected key
		/// leaves the text unchanged.
		/// </summary>
		private void txt_KeyPress(object sender,KeyPressEventArgs e)
		{
			//Check if the keypressed value is control character or numeric digit
			if(!CheckForNumeric(e.KeyChar))
				e.Handled = true;

		}
		/// <summary>
		/// White flat button added straight to the tab, not to this form.
		/// </summary>
		public void AddButtons(Button BtName,Point BtPoint,Size BtSize,string BtText)
		{
			BtName.Location = BtPoint;
			BtName.Size = BtSize;
			BtName.Text = BtText;
			BtName.BackColor = Color.White;
			BtName.ForeColor = Color.Black;
			BtName.FlatStyle = FlatStyle.Flat;
			Out1.TabSuperHeater.Controls.Add(BtName);
		}//End of AddButtons
		/// <summary>
		/// Adds the link label to the tab in dark red; no click handler is attached here.
		/// </summary>
		public void AddLinkLabel(LinkLabel LlblName,Point LlblPoint,Size LlblSize,string LlblText)
		{
			LlblName.Location = LlblPoint;
			LlblName.Size = LlblSize;
			LlblName.Text = LlblText;
			LlblName.ForeColor = Color.DarkRed;
			
			Out1.TabSuperHeater.Controls.Add(LlblName);
		}//end of Add
		/// <summary>
		/// Tab-level counterpart of AddGBComboBox without the dark blue text; items are appended
		/// and the last argument selects one.
		/// </summary>
		public void AddComboBox(ComboBox CbName,Point CbPoint,Size CbSize,int CbSelectedIndex,string[] CbText,int SelIndex)
		{
			CbName.Location = CbPoint;
			CbName.Size = CbSize;
			for(int j=0;j<CbText.Length;j++)
				CbName.Items.Add(CbText[j]);
			
			
			Out1.TabSuperHeater.Controls.Add(CbName);
			CbName.SelectedIndex = SelIndex;
		}//End of AddVal
		#endregion
		

		#region "StatusBar"
		/// <summary>
		/// The status bar is parented to this form, so it is the one control this code adds to the
		/// form itself. The help panel stretches to fill the space while date and time take their
		/// content width.
		/// </summary>
		private void GetStatusBar()
		{
			sb = new StatusBar();
			
			sb.Parent = this;
			sb.ShowPanels=true;
			sbpMenuHelp = new StatusBarPanel();
			sbpMenuHelp.Text = "For Help, Press Ctrl+H";
			sbpMenuHelp.AutoSize = StatusBarPanelAutoSize.Spring;
			sbpMenuHelp.BorderStyle = StatusBarPanelBorderStyle.Sunken;
			sbpDate = new StatusBarPanel();
			sbpDate.AutoSize = StatusBarPanelAutoSize.Contents;
			sbpTime = new StatusBarPanel();
			sbpTime.AutoSize = StatusBarPanelAutoSize.Contents;
			sb.Panels.AddRange(new StatusBarPanel[]{sbpMenuHelp,sbpDate,sbpTime});
			// Created in the components container so Dispose stops and releases it; the date and
			// time panels stay empty until the first tick about one second after construction.
			Timer t = new Timer(components);
			t.Tick+= new EventHandler(TimerOnClick);
			t.Interval = 1000;
			t.Start();
		}//End of GetStatusBar
		/// <summary>
		/// A Windows Forms timer raises Tick on the UI thread, so the panels can be updated
		/// directly here.
		/// </summary>
		private void TimerOnClick(System.Object obj,System.EventArgs e)
		{

			DateTime t = DateTime.Now; 
			sbpDate.Text =t.ToShortDateString();
			sbpTime.Text = t.ToShortTimeString();

		}//End of TimerOnClick
		#endregion 



		#region"Components"
		/// <summary>
		/// Disposing components releases the clock timer; controls placed on Out1's tab are not
		/// children of this form and are not released by this call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components!=null)
				{
					components.Dispose();
				}			
			}
			base.Dispose(disposing);
		}
		#endregion
	}//end of SuperHeaterDataForm class
}//end of namespace
