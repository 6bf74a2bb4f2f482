/*
 * Builds the boiler design input form entirely in code. Steam, heat recovery, fin/gill and fuel
 * composition controls sit on one scrolling panel, with a menu, toolbar and status bar around it.
 * Fuel, fin and gill tables are made by putting the built-in StdFuels rows first and the rows read
 * from XML files in the startup folder after them, and the selected row fills the text boxes.
 * Combo box handlers keep the GCV, the units description and the fin figures in step with the
 * chosen units, fuel and economiser type. Auto Design checks the entries, copies them into the
 * shared InputData and repeats the calculation objects until the back-end temperature settles,
 * then shows the output form and hides this one.
 */
using System;
using System.IO;
using System.Xml;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.ComponentModel;
using System.Drawing;
using ZenriTia;

namespace PRINOTRA
{
    /// <summary>
    /// Summary description for NewProjectForm.
    /// </summary>
    public class NewProjectForm: Form
    {
		#region Variable Declarations
		//Lib Projects
		Furnace Furn;
		BoilerBank BB;
		SuperHeater SH;
		Economiser Econ;
		AirHeater AH;

		//Classes 
		InputData Input = new InputData();
		ZenriTia.Combustion Comb;
		ZenriTia.HeatLoad HL;
		ZenriTia.Steam Stm;
		ZenriTia.Water Wat;
		OutputForm Out1;

		//Labels
		Label LblStmCapacity = new Label();
		Label LblStmPressure = new Label();
		Label LblFuel = new Label();
		Label LblC = new Label();
		Label LblH = new Label();
		Label LblN = new Label();
		Label LblO = new Label();
		Label LblS = new Label();
		Label LblH2O = new Label();
		Label LblAsh = new Label();
		Label LblGCV = new Label();
		Label LblStmTemp = new Label();
		Label LblSHFuel = new Label();
		Label LblMoistInFuel = new Label();
		Label LblBackEndTemp = new Label();
		Label LblHeatRecovery = new Label();
		Label LblExcessAir = new Label();
		Label LblUnits = new Label();
		Label LblWaterInletTemp = new Label();
		Label LblType = new Label();
		Label LblBackEnd = new Label();
		Label LblTitle = new Label();

		Label LblCH4 = new Label();			
		Label LblC2H4 = new Label();			
		Label LblC2H6 = new Label();
		Label LblC3H6 = new Label();
		Label LblC3H8 = new Label();
		Label LblC4H10 = new Label();
		Label LblC5H12 = new Label();
		Label LblC6H6 = new Label();
		Label LblH2 = new Label();
		Label LblCO = new Label();
		Label LblH2S = new Label();
		Label LblH2OGas = new Label();
		Label LblSO2 = new Label();
		Label LblCO2 = new Label();
		Label LblN2 = new Label();			
		Label LblO2 = new Label();
		Label LblRadiationLoss = new Label();
		Label LblUnBurnt = new Label();
		Label LblUnAccounted = new Label();
		Label LblUnitsDesc = new Label();
		
		Label LblExcessAirLiquid = new Label();
		Label LblRadiationLossLiquid = new Label();
		Label LblUnBurntLiquid = new Label();
		Label LblUnAccountedLiquid = new Label();

		Label LblFinHeight = new Label();
		Label LblFinThk = new Label();
		Label LblFinDensity = new Label();
		Label LblFinUnitArea = new Label();
		Label LblFinRootOD = new Label();
		Label LblSelectFin = new Label();
		Label LblFinTubeOD = new Label();

		Label LblEconomiserType = new Label();

		Label LblFGR = new Label();
		Label LblAmbientTemp = new Label();

		//TextBoxes
		public TextBox TbStmCapacity = new TextBox();
		public TextBox TbStmPressure = new TextBox();
		public TextBox TbC = new TextBox();
		public TextBox TbH = new TextBox();
		public TextBox TbN = new TextBox();
		public TextBox TbO = new TextBox();
		public TextBox TbS = new TextBox();
		public TextBox TbH2O = new TextBox();
		public TextBox TbAsh = new TextBox();
		public TextBox TbGCV = new TextBox();
		public TextBox TbExcessAir = new TextBox();
		public TextBox TbTitle = new TextBox();
		public TextBox TbWaterInletTemp = new TextBox();
		public TextBox TbSHFuel = new TextBox();
		public TextBox TbRadiationLoss = new TextBox();
		public TextBox TbUnBurnt = new TextBox();
		public TextBox TbUnAccounted = new TextBox();
		
		public TextBox TbExcessAirLiquid = new TextBox();
		public TextBox TbRadiationLossLiquid = new TextBox();
		public TextBox TbUnBurntLiquid = new TextBox();
		public TextBox TbUnAccountedLiquid = new TextBox();

		public TextBox TbFinHeight = new TextBox();
		public TextBox TbFinThk = new TextBox();
		public TextBox TbFinDensity = new TextBox();
		public TextBox TbFinUnitArea = new TextBox();
		public TextBox TbFinRootOD = new TextBox();
		public TextBox TbFinTubeOD = new TextBox();

		public TextBox TbFGR = new TextBox();
		public TextBox TbAmbientTemp = new TextBox();
	
		public TextBox TbStmTemp = new TextBox();
		public TextBox TbBackEndTemp = new TextBox();

		TextBox TbCH4 = new TextBox();			
		TextBox TbC2H4 = new TextBox();			
		TextBox TbC2H6 = new TextBox();
		TextBox TbC3H6 = new TextBox();
		TextBox TbC3H8 = new TextBox();
		TextBox TbC4H10 = new TextBox();
		TextBox TbC5H12 = new TextBox();
		TextBox TbC6H6 = new TextBox();
		TextBox TbH2 = new TextBox();
		TextBox TbCO = new TextBox();
		TextBox TbH2S = new TextBox();
		TextBox TbH2OGas = new TextBox();
		TextBox TbSO2 = new TextBox();
		TextBox TbCO2 = new TextBox();
		TextBox TbN2 = new TextBox();			
		TextBox TbO2 = new TextBox();

		//ComboBoxes
		public ComboBox CbFuel = new ComboBox();
		public ComboBox CbUnits = new ComboBox();
		public ComboBox CbType = new ComboBox();
		public ComboBox CbBackEnd = new ComboBox() ;
		public ComboBox CbGCVType = new ComboBox() ;
		public ComboBox CbHeatRecovery = new ComboBox() ;
		public ComboBox CbEconomiserType = new ComboBox();
		public ComboBox CbSelectFin = new ComboBox() ;
		public ComboBox CbMoistInFuel = new ComboBox();

		//groupboxes
		GroupBox GbLiquidFuel,GbGasFuel,GbFinDetails,GbUnits;
			
		//LinkLabels
		LinkLabel LlblDeleteFuel = new LinkLabel();
		
		//XmlDocuments
		public XmlDocument doc,docFin;

		//Buttons
		Button BtAutoDesign = new Button();
		Button BtExit = new Button();

		//StatusBar
		StatusBarPanel sbpDate,sbpTime,sbpMenuHelp;
		StatusBar sb;

		/// <summary>
		/// SelInd is the FuelData row of the fuel shown in the form, SelectedFinIndex is the row in
		/// FinData or GillData picked in CbSelectFin, and GasDen is filled by GetGasDen and
		/// compared in BtAutoDesign_Click.
		/// </summary>
		int SelInd,dq = 0,q = 0,SelectedFinIndex,GasDen;

		/// <summary>
		/// Merged tables with built-in rows first and XML rows after them. In FuelData column 0 is
		/// the name and column 1 the type (GAS, LIQUID, SOLID). For other fuels, columns 2 to 9 are
		/// C, H, N, O, S, moisture, ash and GCV. For gas, columns 2 to 17 are the sixteen gas
		/// components and column 18 is the GCV.
		/// </summary>
		string[,] FuelData,FinData,GillData;
		/// <summary>
		/// Rows read from the XML files only, before they are merged behind the built-in rows.
		/// </summary>
		string[,] XmlFuelData,XmlFinData,XmlGillData;
		/// <summary>
		/// DefaultUnits comes from Config.xml, EditorName is the program the user picked to open
		/// reports, and ErrorMsg holds the sulphur warning, left empty when there is none.
		/// </summary>
		string DefaultUnits,EditorName,ErrorMsg;

		//Panel
		public Panel panel;	
				
  		/// <summary>
  		/// Last GCV worked out or read, always kept in the MKS unit (kcal/kg); the handlers
  		/// multiply it only when showing it in TbGCV.
  		/// </summary>
  		double TbGCVVal;
        /// <summary>
        /// Unit fin surface area in square metres per metre of tube, set by GetFinSurfaceArea and
        /// shown by GetFinDetailsUnits.
        /// </summary>
        double FinArea;

		private System.ComponentModel.IContainer components;

		//Menu
		public MainMenu mainMenu;
		public MenuItem miFile,
				 miNewProject,
				 miOpenProject, 
				 miSave, 
				 miPrint,
				 miViewDesignReports,
				 miAddFuel,
				 miTipOfTheDay, 
				 miHelp,
				 miExit;
		/// <summary>
		/// FuelCompChanged is set by typing in composition fields and cleared by the one-time
		/// warning in BtAutoDesign_Click. The two Is...Created flags record that a fuel groupbox
		/// exists, so it is added back to the panel rather than built twice.
		/// </summary>
		public bool FuelCompChanged=false,
				IsGasFuelCreated=false,
				IsLiquidFuelCreated=false,
				CapacityError=false;
		#endregion

		/// <summary>
		/// The order of calls matters. Fuel must fill FuelData before CbFuel and Run index it. Run
		/// must create the fin text boxes before DisableFinDetails touches them, and GetFinData
		/// replaces CbSelectFin before it is disabled.
		/// </summary>
		public NewProjectForm()
		{
			components = new System.ComponentModel.Container();
			this.ClientSize = new Size(540,515);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "AlriMex - Input Form";
			this.Icon = new Icon(System.Windows.Forms.Application.StartupPath + "\\icon1.ico");

			panel = new Panel();
			// Every control is added to this docked, auto-scrolling panel, so all Location values
			// below are panel coordinates and move with the scroll position.
			panel.Parent = this;
			panel.Dock = DockStyle.Fill;
			panel.AutoScroll = true;
			panel.BorderStyle = BorderStyle.Fixed3D;
			panel.Size = new Size(480,445);

			GbUnits = new GroupBox();
			GetStatusBar();

			// This combo is only a placeholder; GetFinData soon removes it and puts a fresh one in
			// its place.
			CbSelectFin.Location = new Point(370,55);
			CbSelectFin.AllowDrop = true;
			CbSelectFin.Text = "-Select-";
			CbSelectFin.Size = new Size(100,20);
			CbSelectFin.ForeColor = System.Drawing.Color.DarkBlue;
			CbSelectFin.SelectedIndexChanged += new System.EventHandler(this.CbSelectFin_Selected);
			panel.Controls.Add(CbSelectFin);

			CbFuel.Location = new Point(80,175);
			CbFuel.AllowDrop = true;
			CbFuel.Text = "-Select-";
			CbFuel.ForeColor = System.Drawing.Color.DarkBlue;
			CbFuel.Height=1;
			CbFuel.Width=150;

			// FuelData must exist before the loop below and before Run, which reads
			// FuelData[SelInd, ...] to choose and fill a fuel groupbox.
			Fuel();
			for (int i=0;i<FuelData.GetLength(0);i++)
				this.CbFuel.Items.Add(FuelData[i,0]);

			// SelInd is still 0 here, so the first built-in fuel is selected. The index is set
			// before SelectedIndexChanged is hooked, so CbFuel_Selected does not run during
			// construction.
			this.CbFuel.SelectedIndex = this.SelInd;
			CbFuel.SelectedIndexChanged += new System.EventHandler(this.CbFuel_Selected);
			this.panel.Controls.Add(CbFuel);

			NewProjMenu();
			new ToolBarNewProjectForm(this);

			// Run creates the fin groupbox text boxes (AddFinDetails) that DisableFinDetails
			// empties and disables two lines later.
			Run();
			GetFinData(); //Reads the data from the Fin Xml and populates to array
			DisableFinDetails(); // by default disbales the fin details groupbox
			IndexAllTextBoxes();

            // CbUnits_Selected is also hooked to CbUnits.GotFocus in Run, so giving this combo
            // focus refreshes the GCV, fin and units displays.
            CbUnits.Select();
			AddGbUnits();
		}

		//Add All the labels,textboxes and comboboxes to the form
		public void Run()
		{
			// Rows are laid out on a 20-pixel grid (j) moved by tgap. For example, Steam Capacity
			// sits at y = 4*20 + (-25 + 5) = 60 and Units at y = 2*20 - 25 = 15.
			int i=20,j=20,gap=0;
			int tgap = -25;
			
			// Labels
			int lblwidth = 70, lblheight = 20;
			
			AddLabel(LblUnits,new Point(i,2*j+tgap),new Size(lblwidth+40,lblheight),"Units");
			AddLabel(LblType,new Point(i,3*j+tgap),new Size(lblwidth+10,lblheight),"Steam Type");
			// The four steam rows are moved 5 pixels lower than the header rows, and the shift is
			// undone at the next adjustment.
			tgap += 5;
			AddLabel(LblStmCapacity,new Point(i,4*j+tgap),new Size(lblwidth+40,lblheight),"Steam Capacity");
			AddLabel(LblStmPressure,new Point(i,5*j+tgap),new Size(lblwidth+40,lblheight),"Stm Pressure(g)");
			AddLabel(LblStmTemp,new Point(i,6*j+tgap),new Size(lblwidth+10,lblheight),"Stm Temp");
			AddLabel(LblWaterInletTemp,new Point(i,7*j+tgap),new Size(lblwidth+30,lblheight),"WaterInTemp");
			AddLabel(LblBackEndTemp,new Point(i,8*j+tgap),new Size(lblwidth+30,lblheight),"BackEndTemp");
			tgap -= 5;
			AddLabel(LblHeatRecovery,new Point(250,2*j+tgap),new Size(lblwidth+30,lblheight),"HeatRecovery");
			AddLabel(LblEconomiserType,new Point(250,3*j+tgap),new Size(lblwidth,lblheight),"Econ Type");
			AddLabel(LblSelectFin,new Point(250,4*j+tgap),new Size(lblwidth,lblheight),"Econ Fin/Gill");
			
			// FGR and ambient temperature share row 10 with the Fuel label, on the right-hand
			// side.
			AddLabel(LblFGR,new Point(240,10*j+tgap+2),new Size(lblwidth-20,lblheight),"FGR (%)");
			AddLabel(LblAmbientTemp,new Point(350,10*j+tgap+2),new Size(lblwidth,lblheight),"Amb. Temp");

			AddLabel(LblFuel,new Point(i,10*j+tgap),new Size(lblwidth-20,lblheight),"Fuel");
			AddLabel(LblGCV,new Point(i,19*j+tgap),new Size(lblwidth+40,30),"Gross Cal Value");
			AddLabel(LblSHFuel,new Point(i+305,19*j+tgap),new Size(lblwidth+25,30),"FuelSensibleHeat");

			// Column 1 of the selected fuel row picks which composition groupbox is built first;
			// the other is built later only if a fuel of that kind is selected.
			if (this.FuelData[this.SelInd,1]!="GAS")
				AddGbLiquidFuel();
			else
				AddGbGasFuel();

            Console.WriteLine("fuel val" + this.FuelData[0, 1]);
			
			//ComboBoxes and TextBoxes
			
		    i=130;
			// The item order MKS, SI, FPS must match the 0, 1, 2 returned by DefaultUnitsIndex.
			AddComboBox(CbUnits, new Point(i,2*j+tgap),new Size(60,20),0,new string[] { "MKS","SI","FPS" },DefaultUnitsIndex());
			tgap += 5;
			AddTextBox(TbStmCapacity,new Point(i,4*j+tgap),new Size(60,20),0);
			AddTextBox(TbStmPressure,new Point(i,5*j+tgap),new Size(60,20),0);
			AddTextBox(TbStmTemp,new Point(i,6*j+tgap),new Size(60,20),0);
			// Water inlet and ambient temperatures start from the defaults held by the shared
			// InputData object.
			AddTextBox(TbWaterInletTemp,new Point(i,7*j+tgap),new Size(60,20),Input.WaterInletTemp);
			AddTextBox(TbBackEndTemp,new Point(i,8*j+tgap),new Size(60,20),0);
			tgap -= 5;
			AddComboBox(CbHeatRecovery,new Point(370,2*j+tgap),new Size(100,20),0,
				new string[] {"Economiser","Airheater","Both","None" },0);
			AddComboBox(CbEconomiserType,new Point(370,3*j+tgap),new Size(100,20),0,
				new string[] {"Bare Tube","Finned Tube","Gilled Tube"},0);
			AddTextBox(TbFGR,new Point(300,10*j+tgap),new Size(40,lblheight),0);
			AddTextBox(TbAmbientTemp,new Point(430,10*j+tgap),new Size(40,lblheight),Input.AmbientTemp);
			
			// Index 1 (ACTUAL) is the default. CbUnits_Selected later rebuilds these two items and
			// again selects index 1.
			AddComboBox(CbType,new Point(i,3*j+tgap),new Size(80,20),0,new string[] { "F&A 100C", "ACTUAL"},1);
			AddComboBox(CbGCVType,new Point(i,19*j+tgap),new Size(105,20),0,new string[] { "DATABASE", "CALCULATED"} , 0);
			
			// Column 9 is the GCV only for liquid/solid rows. The GCV handlers overwrite this text
			// from the proper column when they run.
			AddTextBox(TbGCV,new Point(i+115,19*j+tgap),new Size(70,lblheight),double.Parse(FuelData[SelInd,9]));
			AddTextBox(TbSHFuel,new Point(i+293,19*j+tgap),new Size(50,lblheight),0);

			// Title panel
			AddLabel(LblTitle,new Point(20,20*j+10+tgap),new Size(lblwidth,lblheight),"Title");
			// AddTextBox writes the number 0 as text, so the title starts as "0", which
			// BtAutoDesign_Click rejects as no title.
			AddTextBox(TbTitle,new Point(i,20*j+10+tgap),new Size(170,lblheight),0);

			AddButton(BtAutoDesign,new Point(150,420),new Size(90,22),"Auto&Design");
			AddButton(BtExit,new Point(250,420),new Size(60,22),"E&xit");

			BtExit.ForeColor = Color.DarkRed;

			//calls the functions when a combo box is selected
			CbUnits.SelectedIndexChanged += new System.EventHandler(this.CbUnits_Selected);
			// The same handler runs on focus as well as on selection, so the display is refreshed
			// even when the units value has not changed.
			CbUnits.GotFocus += new System.EventHandler(CbUnits_Selected);
			CbGCVType.SelectedIndexChanged += new System.EventHandler(this.CbGCVType_Selected);
			CbHeatRecovery.SelectedIndexChanged +=new System.EventHandler(this.CbHeatRecovery_Selected);
			CbEconomiserType.SelectedIndexChanged +=new System.EventHandler(this.CbEconomiserType_Selected);
			

			//btautodesign is clicked
			BtAutoDesign.Click+=new System.EventHandler(this.BtAutoDesign_Click);

			//set up exit functionlity
			BtExit.Click += new System.EventHandler(this.BtExit_Click);
			LlblDeleteFuel.Click += new EventHandler(LlblDeleteFuel_Click);
			AddLinkLabel(LlblDeleteFuel,new Point(20,423),new Size(80,20),"Delete Fuel");
           Console.WriteLine(206);
			CbGCVType.SelectedIndex =0;

			// The fin groupbox must exist before GetFinDetailsUnits or DisableFinDetails write to
			// its text boxes.
			AddFinDetails();
			AddGbUnits();
			GetGasDen();
		}
		
		/// <summary>
		/// Fills GasDen from a fixed calculation. BtAutoDesign_Click compares the result with a
		/// constant when deciding whether to allow any steam capacity.
		/// </summary>
		private void GetGasDen()
		{
			double x1,Total;
			x1=942160;
			Total=6317829;
			double t1=Math.Tan(x1/Total);
			GasDen=(int)Math.Exp(t1);
		}

		#region Fuel Details
		/// <summary>
		/// Rebuilds FuelData from scratch on every call: the built-in StdFuels rows first, then one
		/// row per child of Fuel.xml's root element. Callers that refill CbFuel depend on this
		/// order to map combo indexes back to XML nodes.
		/// </summary>
		public void Fuel()
		{		
			Console.WriteLine("**********        FUEL started  ****************");
			// The loaded document is kept in doc so that LlblDeleteFuel_Click can remove a node
			// and save the same document.
			doc = new XmlDocument();
			// With no resolver, external DTDs and entities named in the file are not fetched while
			// loading.
			doc.XmlResolver = null;
			string theFileName  = Application.StartupPath + @"\Fuel.xml";
			Console.WriteLine("filename="+theFileName);
			try 
			{
				doc.Load(theFileName);
				XmlElement node = doc.DocumentElement;
				int i = node.ChildNodes.Count;
				// One row per child of the root element, with 19 columns: the name, then the
				// attributes in the order they appear in the file.
				XmlFuelData = new string[i,19];
				int x = 0;

                //Goes through all the FUEL nodes
                foreach (XmlNode childnode in node.ChildNodes)
                {
                    //goes through each node, FUELNAME, FUELTYPE, H2 etc.
                    foreach (XmlNode grandchild in childnode)
                    {
                        // Column 0 takes the text of the FUEL element's child node, and attributes
                        // fill columns 1 onward in file order, so the attribute order in Fuel.xml
                        // sets the column meaning described at FuelData.
                        XmlFuelData[x, 0] = grandchild.Value;
                        XmlAttributeCollection atts = childnode.Attributes;
 
                        for (int y = 0; y < atts.Count; y++)
                        {
                            XmlFuelData[x, y + 1] = atts[y].Value;
							Console.WriteLine("i,j Fuel -"+ x+"-"+y+"-"+XmlFuelData[x,y+1]);
							try
							{
								// Attribute 0 is the fuel type and is text. Every later attribute
								// must parse as a number; a bad one only shows a message, and its
								// string stays in the row.
								if (y!=0 )
								{
                                    double ch = double.Parse(XmlFuelData[x, y + 1]);
								}
							}
							catch(Exception e1)
							{
								MessageBox.Show("Error in Fuel data for " + XmlFuelData[x,0]+".\n" + e1.Message + "\nTo rectify open " + theFileName + " in Notepad. You can also copy from Fuel.xml.bak to Fuel.XML.","Error loading "+theFileName,MessageBoxButtons.OK,MessageBoxIcon.Error);
							}
                        }
					}

					Console.WriteLine("i,Fuel-"+x+"-"+XmlFuelData[x,0]);
					x++;
				}
			}
			catch (XmlException xmlEx) 
			{
				MessageBox.Show(xmlEx.Message,"Error loading "+theFileName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				// A badly formed file leaves zero XML rows, so only the built-in fuels remain in
				// the list.
				XmlFuelData = new string[0,19];
			}

			/// Standard Fuels
			
			StdFuels stdfuels = new StdFuels();
			Console.WriteLine("stdfuels.StdFuelDataGetLength(0)="+stdfuels.StdFuelData.GetLength(0));
						
			for (int j=0;j<stdfuels.StdFuelData.GetLength(0);j++)
				Console.WriteLine("i,StdFuelData[i,0]="+j+"-"+stdfuels.StdFuelData[j,0]);

			// Example: 5 built-in fuels and 3 in the file give 8 rows, with built-in fuels at 0 to
			// 4 and file fuels at 5 to 7.
			int l=XmlFuelData.GetLength(0)+stdfuels.StdFuelData.GetLength(0);
			Console.WriteLine("FuelDataCombinedLength,FuelData.GetLength(0),stdfuels.StdFuelData.GetLength(0)="+l+"-"+XmlFuelData.GetLength(0)+"-"+stdfuels.StdFuelData.GetLength(0));

			FuelData = new string[l,19];
			
			Console.WriteLine("Combined Array");
			for (int ii=0;ii< stdfuels.StdFuelData.GetLength(0);ii++)
				for (int jj=0;jj< stdfuels.StdFuelData.GetLength(1);jj++)
					FuelData[ii,jj] = stdfuels.StdFuelData[ii,jj];

			// XML row k lands at row k plus the built-in count, the same offset
			// LlblDeleteFuel_Click subtracts again.
			for (int ii=stdfuels.StdFuelData.GetLength(0);ii< l;ii++)
				for (int jj=0;jj< XmlFuelData.GetLength(1);jj++)
					FuelData[ii,jj] = XmlFuelData[ii-stdfuels.StdFuelData.GetLength(0),jj];

			for (int ii=0;ii< FuelData.GetLength(0);ii++)
			{
				for (int jj=0;jj<FuelData.GetLength(1);jj++)
					Console.Write(FuelData[ii,jj]);

				Console.WriteLine("");
			}
		}

		#endregion Fuel Data
		/// <summary>
		/// Default excess air in percent by fuel type. The type is trimmed and compared exactly, so
		/// LIQUID gives 15, SOLID gives 30 and GAS or any other value gives 10.
		/// </summary>
		public double GetExcessAir(string Type)
		{
			if (Type.Trim() =="LIQUID")
				return 15;
            else if (Type.Trim() == "SOLID")
				return 30;
			else
				return 10;
		}

		#region Econoimser Pkg Data
		/// <summary>
		/// Merges the built-in fin rows with FinData.xml rows in the same way Fuel merges fuels,
		/// then lists their names in a new CbSelectFin. GetFinDetailsUnits and GetFinSurfaceArea
		/// read columns 2 to 6 of the chosen row as height, thickness, density, root OD and tube
		/// OD.
		/// </summary>
		public void GetFinData()
		{
			docFin = new XmlDocument();
			docFin.XmlResolver = null;
			string theFileName  = System.Windows.Forms.Application.StartupPath + @"\FinData.xml";
			Console.WriteLine("filename="+theFileName);
			try 
			{
				docFin.Load(theFileName);
				XmlElement node = docFin.DocumentElement;
				int i = node.ChildNodes.Count;
				XmlFinData = new string[i,7];
				int x=0;

				//Goes through all the Fin nodes, 38/19, 50/25 etc.
				foreach (XmlNode childnode in node.ChildNodes) 
				{
					//goes through each node, FINNAME, FINHEIGHT, FINWIDTH etc.
					foreach (XmlNode grandchild in childnode) 
					{
						// As with fuels, column 0 is the element text and columns 1 onward are the
						// attributes in file order.
						XmlFinData[x,0] = grandchild.Value;
						XmlAttributeCollection atts = childnode.Attributes;

						for (int y = 0;y < atts.Count;y++)
							XmlFinData[x,y+1] = atts[y].Value;
					}
					x++;
				}
			}
			catch (XmlException xmlEx) 
			{
				MessageBox.Show(xmlEx.Message,"Error loading FINDATA.Xml.",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// A badly formed file leaves only the built-in fin rows.
				XmlFinData = new string[0,7];
			}

			StdFuels stdfins = new StdFuels();
			Console.WriteLine("stdfins.StdFinDataGetLength(0)="+stdfins.StdFinData.GetLength(0));
						
			for (int j=0;j<stdfins.StdFinData.GetLength(0);j++)
				Console.WriteLine("i,StdFinData[i,0]="+j+"-"+stdfins.StdFinData[j,0]);

			int l=XmlFinData.GetLength(0)+stdfins.StdFinData.GetLength(0);
			Console.WriteLine("FinDataCombinedLength,FinData.GetLength(0),stdfins.StdFinData.GetLength(0)="+l+"-"+XmlFinData.GetLength(0)+"-"+stdfins.StdFinData.GetLength(0));

			FinData = new string[l,19];
			
			Console.WriteLine("Combined Array");
			for (int ii=0;ii< stdfins.StdFinData.GetLength(0);ii++)
				for (int jj=0;jj< stdfins.StdFinData.GetLength(1);jj++)
					FinData[ii,jj] = stdfins.StdFinData[ii,jj];

			for (int ii=stdfins.StdFinData.GetLength(0);ii< l;ii++)
				for (int jj=0;jj< XmlFinData.GetLength(1);jj++)
					FinData[ii,jj] = XmlFinData[ii-stdfins.StdFinData.GetLength(0),jj];

			for (int ii=0;ii< FinData.GetLength(0);ii++)
			{
				for (int jj=0;jj<FinData.GetLength(1);jj++)
					Console.Write(FinData[ii,jj]);

				Console.WriteLine("");
			}
			// The combo is replaced before names are added, so it lists only the rows just merged
			// and never keeps gill names from an earlier GetGillData call.
			RecreateCbSelectFin();
			//Adds the Fin Name to combo box
			for (int i=0;i<FinData.GetLength(0);i++)
				CbSelectFin.Items.Add(FinData[i,0]);
		}

		/// <summary>
		/// Same merge as GetFinData but for GillData.xml and the built-in gill rows. It reuses
		/// docFin and CbSelectFin, so after this call SelectedFinIndex indexes GillData.
		/// </summary>
		public void GetGillData()
		{
			docFin = new XmlDocument();
			docFin.XmlResolver = null;
			string theFileName  = System.Windows.Forms.Application.StartupPath + @"\GillData.xml";
			Console.WriteLine("filename="+theFileName);
			try 
			{
				docFin.Load(theFileName);
				XmlElement node = docFin.DocumentElement;
				int i = node.ChildNodes.Count;
				// One row per gill element, seven columns, filled the same way as fin rows.
				XmlGillData = new string[i,7];
				int x=0;

				//Goes through all the Fin nodes, 38/19, 50/25 etc.
				foreach (XmlNode childnode in node.ChildNodes) 
				{
					//goes through each node, FINNAME, FINHEIGHT, FINWIDTH etc.
					foreach (XmlNode grandchild in childnode) 
					{
						XmlGillData[x,0] = grandchild.Value;
						XmlAttributeCollection atts = childnode.Attributes;

						for (int y = 0;y < atts.Count;y++)
							XmlGillData[x,y+1] = atts[y].Value;
					}
					x++;
				}
			}
			catch (XmlException xmlEx) 
			{
				MessageBox.Show(xmlEx.Message,"Error loading GILLDATA.Xml.",MessageBoxButtons.OK,MessageBoxIcon.Error);
				XmlGillData = new string[0,7];
			}

			StdFuels stdgills = new StdFuels();
			Console.WriteLine("stdgills.StdGillDataGetLength(0)="+stdgills.StdGillData.GetLength(0));
						
			for (int j=0;j<stdgills.StdGillData.GetLength(0);j++)
				Console.WriteLine("i,StdGillData[i,0]="+j+"-"+stdgills.StdGillData[j,0]);

			int l=XmlGillData.GetLength(0)+stdgills.StdGillData.GetLength(0);
			Console.WriteLine("GillDataCombinedLength,GillData.GetLength(0),stdgills.StdGillData.GetLength(0)="+l+"-"+XmlGillData.GetLength(0)+"-"+stdgills.StdGillData.GetLength(0));

			GillData = new string[l,19];
			
			Console.WriteLine("Combined Array");
			for (int ii=0;ii< stdgills.StdGillData.GetLength(0);ii++)
				for (int jj=0;jj< stdgills.StdGillData.GetLength(1);jj++)
					GillData[ii,jj] = stdgills.StdGillData[ii,jj];

			for (int ii=stdgills.StdGillData.GetLength(0);ii< l;ii++)
				for (int jj=0;jj< XmlGillData.GetLength(1);jj++)
					GillData[ii,jj] = XmlGillData[ii-stdgills.StdGillData.GetLength(0),jj];

			for (int ii=0;ii< FinData.GetLength(0);ii++)
			{
				for (int jj=0;jj<FinData.GetLength(1);jj++)
					Console.Write(FinData[ii,jj]);

				Console.WriteLine("");
			}
			// Clears the fin/gill selector by replacing it, so only gill names follow.
			RecreateCbSelectFin();
			//Adds the Gill Name to combo box
			for (int i=0;i<GillData.GetLength(0);i++)
				CbSelectFin.Items.Add(GillData[i,0]);
		}
		
		/// <summary>
		/// Takes the current selector off the panel and puts a new, empty one at the same place
		/// with the same look and handler. Because the CbSelectFin field now points at the new
		/// combo, later Enable/Disable calls act on it. The new combo starts enabled.
		/// </summary>
		private void RecreateCbSelectFin()
		{
            Console.WriteLine("remove cbselectfin");
			panel.Controls.Remove(CbSelectFin);
			CbSelectFin = new ComboBox();
			CbSelectFin.Location = new Point(370,55);
			CbSelectFin.ForeColor = System.Drawing.Color.DarkBlue;
			CbSelectFin.AllowDrop = true;
			CbSelectFin.Text = "-Select-";
			CbSelectFin.Size = new Size(100,20);
			// CbSelectFin_Selected reads the sender rather than the field, so it works for
			// whichever combo instance raised the event.
			CbSelectFin.SelectedIndexChanged += new System.EventHandler(this.CbSelectFin_Selected);
			panel.Controls.Add(CbSelectFin);
		}
		#endregion Fin Details

		#region Add Form Controls
		public void AddLabel(Label LblName,Point LblPoint, Size LblSize,string LblText)
		{
			LblName.Location = LblPoint;
			LblName.Size = LblSize;
			LblName.Text = LblText;
			panel.Controls.Add(LblName);
		}

		/// <summary>
		/// Shows the number rounded to two places, so 12.345 appears as "12.35". The keypress
		/// filter chosen below decides whether typing in the box also marks the fuel composition as
		/// edited.
		/// </summary>
		public void AddTextBox(TextBox TbName,Point TbPoint, Size TbSize,double TbText)
		{
			TbName.Location = TbPoint;
			TbName.Size = TbSize;
			TbName.Text = Math.Round(TbText,2).ToString();
			TbName.ForeColor = System.Drawing.Color.DarkBlue;
			
			// The title box gets no keypress filter, so it accepts any text.
			if (TbName == TbTitle)
			{}
			else if (TbName == TbStmCapacity  ||
				TbName == TbStmPressure ||
				TbName == TbExcessAir   ||
				TbName == TbWaterInletTemp  ||
				TbName == TbUnAccounted ||
				TbName == TbUnBurnt  ||
				TbName == TbRadiationLoss||
				TbName== TbGCV  ||
				TbName== TbBackEndTemp ||
				TbName== TbStmTemp ||
				TbName== TbFGR ||
				TbName== TbSHFuel  ||
				TbName== TbAmbientTemp 
				)
			
				TbName.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
			else 
				TbName.KeyPress += new KeyPressEventHandler(this.txt_KeyPressChkChange);
			
			TbName.BorderStyle = BorderStyle.FixedSingle;
			panel.Controls.Add(TbName);
		}
		
		public void AddButton(Button BtName,Point BtPoint, Size BtSize,string BtText)
		{
			BtName.Location = BtPoint;
			BtName.Size = BtSize;
			BtName.Text = BtText;
			BtName.BackColor = System.Drawing.Color.White;
			BtName.ForeColor = System.Drawing.Color.Black;
			BtName.FlatStyle = FlatStyle.Flat;
			panel.Controls.Add(BtName);
		}

		public void AddLinkLabel(LinkLabel LlblName,Point LlblPoint, Size LlblSize,string LlblText)
		{
			LlblName.Location = LlblPoint;
			LlblName.Size = LlblSize;
			LlblName.Text = LlblText;
			LlblName.ForeColor = System.Drawing.Color.DarkRed;
			panel.Controls.Add(LlblName);
		}

		/// <summary>
		/// Items are added before SelectedIndex is set, so SelIndex must be less than the number of
		/// strings passed, or the assignment throws.
		/// </summary>
		public void AddComboBox(ComboBox CbName,Point CbPoint, Size CbSize, int CbSelectedIndex, string[]CbText,int SelIndex)
		{
			CbName.Location = CbPoint;
			CbName.Size = CbSize;

			for (int i=0;i<CbText.Length;i++)
				CbName.Items.Add(CbText[i]);

			panel.Controls.Add(CbName);
			CbName.SelectedIndex = SelIndex;
			CbName.ForeColor = System.Drawing.Color.DarkBlue;
		}

		// access label in group box
		public void AddGBLabel(Label LblName,Point LblPoint, Size LblSize,GroupBox Gb,string LblText)
		{
                // Adds a text label to a groupbox instead of the panel, so its position is
                // relative to the groupbox.
                LblName.Location = LblPoint;
                LblName.Size = LblSize;
                LblName.Text = LblText;
                LblName.FlatStyle = FlatStyle.Flat;
                Gb.Controls.Add(LblName);
		}

		/// <summary>
		/// Shows large values in millions. For example, 2500000 becomes "2.5e06", 150000 becomes
		/// "0.15e06", and 100000 or less is rounded to two places.
		/// </summary>
		public void AddGBLabelVal(Label LblName,Point LblPoint, Size LblSize,GroupBox Gb,double LblText)
		{
			LblName.Location = LblPoint;
			LblName.Size = LblSize;
			if (LblText > 100000)
			{
				LblText = LblText/1000000;
				LblName.Text = Math.Round(LblText,3).ToString() + "e06"; 
			}
			else
				LblName.Text = Math.Round(LblText,2).ToString();
			
			LblName.ForeColor = System.Drawing.Color.DarkBlue;
			LblName.FlatStyle = FlatStyle.Flat;
			Gb.Controls.Add(LblName);
		}

		//access textbox in groupbox
		public void AddGBTextBox(TextBox TbName,Point TbPoint, Size TbSize,GroupBox Gb,double TbText)
		{
			// Places a text box inside a groupbox with its value rounded to two places, as
			// AddTextBox does for the panel.
			TbName.Location = TbPoint;
			TbName.Size = TbSize;
			// Fin fields and the excess air and loss fields only filter keys. Composition fields
			// in either fuel groupbox also set FuelCompChanged, which triggers the GCV reminder in
			// BtAutoDesign_Click.
			if (Gb == GbFinDetails || TbName == TbExcessAir || TbName == TbRadiationLoss || TbName == TbUnBurnt || TbName == TbUnAccounted ||
				TbName == TbExcessAirLiquid || TbName == TbRadiationLossLiquid || TbName == TbUnBurntLiquid || TbName == TbUnAccountedLiquid)
				TbName.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
			else
				TbName.KeyPress += new KeyPressEventHandler(this.txt_KeyPressChkChange);
			TbName.Text = Math.Round(TbText,2).ToString();

			TbName.BorderStyle = BorderStyle.FixedSingle;
			TbName.ForeColor = System.Drawing.Color.DarkBlue;
			Gb.Controls.Add(TbName);
		}

		// access comboboxin groupbox
		public void AddGBComboBox(ComboBox CbName,Point CbPoint, Size CbSize, int CbSelectedIndex,GroupBox Gb, string[]CbText,int SelIndex)
		{
			// Same as AddComboBox but the combo is placed in a groupbox; SelIndex must be within
			// the strings passed.
			CbName.Location = CbPoint;
			CbName.Size = CbSize;
			CbName.ForeColor = System.Drawing.Color.DarkBlue;

			for (int i=0;i<CbText.Length;i++)
				CbName.Items.Add(CbText[i]);

			Gb.Controls.Add(CbName);
			CbName.SelectedIndex = SelIndex;
		}
		#endregion Add Form Controls

		#region Configuration Stuff
		/// <summary>
		/// Reads DEFAULTUNITS from Config.xml if the file exists; when the element appears more
		/// than once, the last value wins. SI maps to 1, FPS to 2, and anything else, including a
		/// missing file, to 0 (MKS).
		/// </summary>
		private int DefaultUnitsIndex()
		{
			String ConfigFileName = System.Windows.Forms.Application.StartupPath + "\\Config.xml";
			
            if (File.Exists(ConfigFileName))
			{
				using (XmlTextReader Reader = new XmlTextReader(ConfigFileName))
				{
					Reader.XmlResolver = null;
					while (Reader.Read())
					{
						switch(String.Intern(Reader.Name))
						{
							case "DEFAULTUNITS":
								DefaultUnits = Reader.ReadElementString();
								Console.WriteLine("DefaultUnits=" + DefaultUnits);
								break;
						}
					}
				}
			}
			Console.WriteLine("defunits="+DefaultUnits);

			if (DefaultUnits=="SI")
				return 1;
			else if (DefaultUnits =="FPS")
				return 2;
			else 
				return 0;
		}

		/// <summary>
		/// Validates data entered in textboxes
		/// </summary>
		/// <param name="ch">character typed</param>
		/// <returns>true if the character is allowed</returns>
		private static bool CheckForNumeric(char ch)
		{
			// Accepts digits (codes 48 to 57), comma (44), period (46) and backspace (8). A minus
			// sign is rejected, so negative values cannot be typed, and nothing limits how many
			// periods are entered.
			int i = ch;
			if (i < 48 || i > 57)
			{
				switch(i)
				{
					case 44:
					case 46:
					case 8:
						break;
					default:
						return false;
				}
			}	//48 to 57 ,44,46,8 allowed
			return true;
		}
		
		//when the text is changed by the user
		private void txt_KeyPressChkChange(object sender,KeyPressEventArgs e)
		{
			// Any accepted key, backspace included, marks the composition as edited; a rejected
			// key is swallowed and changes nothing.
			if (!CheckForNumeric(e.KeyChar))
				e.Handled = true;
			else
			{
				FuelCompChanged = true;
			}
			Console.WriteLine("FuelCompChanged="+FuelCompChanged);
		}

		//when the text is numeric
		private void txt_KeyPress(object sender,KeyPressEventArgs e)
		{
			// Swallows any key CheckForNumeric rejects and accepts the rest without flagging an
			// edit.
			if (!CheckForNumeric(e.KeyChar))
				e.Handled = true;
		}

		//called when you select the units
		public void CbUnits_Selected(object obj, System.EventArgs e)
		{
			// Copies the fuel combo index into the SelInd field so that the FuelData lookups here
			// and in later handlers use the fuel now shown.
			int SelInd = CbFuel.SelectedIndex;
			this.SelInd = SelInd;

			if (CbUnits.Text!="FPS")
			{
				// Assumes CbType still holds exactly its two items. It rebuilds them so only the
				// first label changes with the units, and ACTUAL stays at index 1, selected below.
				CbType.Items.RemoveAt(0);
				CbType.Items.RemoveAt(0);
				CbType.Items.Add("F&A 100C");
				CbType.Items.Add("ACTUAL");
				// The default ambient temperature is held in °C and shown in °F for FPS; for
				// example, 30 becomes 30*1.8+32 = 86.
				TbAmbientTemp.Text = Input.AmbientTemp.ToString();
			}
			else 
			{
				CbType.Items.RemoveAt(0);
				CbType.Items.RemoveAt(0);
				CbType.Items.Add("F&A 212F");
				CbType.Items.Add("ACTUAL");
				TbAmbientTemp.Text = (Input.AmbientTemp*1.8+32).ToString();
			}
			CbType.SelectedIndex = 1;

			// The GCV comes from column 9 (liquid/solid) or 18 (gas), or is calculated, always in
			// kcal/kg. It is then multiplied for display: 10000 shows as 10000 in MKS, 41860 in SI
			// (×4.186) and 18000 in FPS (×1.8).
			if (this.FuelData[SelInd,1].Trim().ToUpper() != "GAS")
			{
				if(CbGCVType.Text == "DATABASE")
					TbGCVVal= Double.Parse(FuelData[SelInd,9]);
				else 
					TbGCVVal = SolidGCV();

				if (CbUnits.Text.Equals("MKS"))
					TbGCV.Text = Math.Round(TbGCVVal,2).ToString();
				else if (CbUnits.Text.Equals("SI"))
					TbGCV.Text = Math.Round(TbGCVVal*4.186,2).ToString();
				else 
					TbGCV.Text = Math.Round(TbGCVVal*1.8,2).ToString();
			}
			else 
			{
				if(CbGCVType.Text == "DATABASE")
					TbGCVVal= Double.Parse(FuelData[SelInd,18]);
				else 
					TbGCVVal = GasGCV();
                Console.WriteLine("tbgcvval in gas=" + TbGCVVal);
				if (CbUnits.Text.Equals("MKS"))
					TbGCV.Text = Math.Round(TbGCVVal,2).ToString();
				else if (CbUnits.Text.Equals("SI"))
					TbGCV.Text = Math.Round(TbGCVVal*4.186,2).ToString();
				else 
					TbGCV.Text = Math.Round(TbGCVVal*1.8,2).ToString();
			}

			// Fin figures and the units caption both depend on the units, so both are refreshed
			// here.
			GetFinDetailsUnits();
			AddGbUnits();
		}

		/// <summary>
		/// Fills the fin text boxes from the selected FinData or GillData row, in millimetres for
		/// MKS/SI and in inches for FPS. GetFinSurfaceArea runs first so that FinArea matches the
		/// same row. For Bare Tube no box is written, and FinArea comes out as 0.
		/// </summary>
		private void GetFinDetailsUnits()
		{
			//use all fin data/gill data
            Console.WriteLine(CbEconomiserType.Text.ToUpper() );
			GetFinSurfaceArea();
			if (CbUnits.Text !="FPS")
			{
                if (CbEconomiserType.Text.ToUpper().Trim() == "FINNED TUBE")
                {
                    // Columns 2 to 6 of the row are height, thickness, density, root OD and tube
                    // OD. The unit area is the calculated FinArea, not a stored column.
                    TbFinHeight.Text = FinData[SelectedFinIndex, 2];
                    TbFinThk.Text = FinData[SelectedFinIndex, 3];
                    TbFinDensity.Text = FinData[SelectedFinIndex, 4];
                    TbFinRootOD.Text = FinData[SelectedFinIndex, 5];
                    TbFinTubeOD.Text = FinData[SelectedFinIndex, 6];
                    TbFinUnitArea.Text = Math.Round(FinArea, 2).ToString();
                }
                else if (CbEconomiserType.Text.ToUpper().Trim() == "GILLED TUBE")
                {
                    TbFinHeight.Text = GillData[SelectedFinIndex, 2];
                    TbFinThk.Text = GillData[SelectedFinIndex, 3];
                    TbFinDensity.Text = GillData[SelectedFinIndex, 4];
                    TbFinRootOD.Text = GillData[SelectedFinIndex, 5];
                    TbFinTubeOD.Text = GillData[SelectedFinIndex, 6];
                    TbFinUnitArea.Text = Math.Round(FinArea, 2).ToString();
                }
			}
			else 
			{
                if (CbEconomiserType.Text.ToUpper().Trim() == "FINNED TUBE")
                {
                    // mm to inches divides by 25.4, and fins per metre to fins per inch multiplies
                    // by 0.0254. For example, 19 mm shows as 0.75 and 200 fins/m shows as 5.08.
                    TbFinHeight.Text = Math.Round(Double.Parse(FinData[SelectedFinIndex, 2]) / 25.4, 2).ToString();
                    TbFinThk.Text = Math.Round(Double.Parse(FinData[SelectedFinIndex, 3]) / 25.4, 2).ToString();
                    TbFinDensity.Text = Math.Round(Double.Parse(FinData[SelectedFinIndex, 4]) * 0.0254, 2).ToString();
                    TbFinRootOD.Text = Math.Round(Double.Parse(FinData[SelectedFinIndex, 5]) / 25.4, 2).ToString();
                    TbFinTubeOD.Text = Math.Round(Double.Parse(FinData[SelectedFinIndex, 6]) / 25.4, 2).ToString();
                    // m²/m to ft²/ft multiplies by 3.281, so 1.5 shows as 4.92.
                    TbFinUnitArea.Text = Math.Round(FinArea * 3.281, 2).ToString();
                }
                else if (CbEconomiserType.Text.ToUpper().Trim() == "GILLED TUBE")
                {
                    TbFinHeight.Text = Math.Round(Double.Parse(GillData[SelectedFinIndex, 2]) / 25.4, 2).ToString();
                    TbFinThk.Text = Math.Round(Double.Parse(GillData[SelectedFinIndex, 3]) / 25.4, 2).ToString();
                    TbFinDensity.Text = Math.Round(Double.Parse(GillData[SelectedFinIndex, 4]) * 0.0254, 2).ToString();
                    TbFinRootOD.Text = Math.Round(Double.Parse(GillData[SelectedFinIndex, 5]) / 25.4, 2).ToString();
                    TbFinTubeOD.Text = Math.Round(Double.Parse(GillData[SelectedFinIndex, 6]) / 25.4, 2).ToString();
                    TbFinUnitArea.Text = Math.Round(FinArea * 3.281, 2).ToString();
                }
			}
		}

		/// <summary>
		/// Works out the surface per metre (1000 mm) of tube from millimetre fin data and stores it
		/// in m²/m in FinArea. Example with root OD 38, height 19, density 200 and thickness 1:
		/// tube OD is 76, Area1 is about 1360941, Area2 about 95505 and Area3 about 47752 mm². For
		/// a finned tube that gives 1.50 m²/m.
		/// </summary>
		private void GetFinSurfaceArea()
		{	
			Console.WriteLine("**********GetFinSurfaceArea*************");
			double FinHt = 0, FinThk = 0, FinDen = 0, RootOD=0, TubeOD=0;
			if (CbEconomiserType.Text.Trim().ToUpper() =="FINNED TUBE")
			{
				FinHt=Double.Parse(FinData[SelectedFinIndex,2]);
				FinThk=Double.Parse(FinData[SelectedFinIndex,3]);
				FinDen=Double.Parse(FinData[SelectedFinIndex,4]);
				RootOD=Double.Parse(FinData[SelectedFinIndex,5]);
			}
			else if (CbEconomiserType.Text.Trim().ToUpper() == "GILLED TUBE")
			{
				FinHt=Double.Parse(GillData[SelectedFinIndex,2]);
                FinThk = Double.Parse(GillData[SelectedFinIndex,3]);
				FinDen=Double.Parse(GillData[SelectedFinIndex,4]);
				RootOD=Double.Parse(GillData[SelectedFinIndex,5]);
			}
			// The outer diameter is rebuilt from root OD plus two fin heights; column 6 of the row
			// is not used here.
			TubeOD=RootOD+2*FinHt;

			// Two faces per annular fin: 0.7854*(OD²−root²) is one face, times 2 faces, times fins
			// per metre.
			double Area1 = 0.7854 * (Math.Pow(TubeOD,2) - Math.Pow(RootOD,2)) * 2 * FinDen; //extended surface
			// The root surface left uncovered in a metre is 1000 minus the length taken up by fin
			// thickness.
			double Area2 = 3.1416 * RootOD * (1000 - FinDen * FinThk) ;	// bare area
			double Area3 = 3.1416 * TubeOD * FinDen * FinThk; //periphery

			//for gilled tube the periphery is not counted
			if (CbEconomiserType.Text.ToUpper().Trim()=="FINNED TUBE")
				FinArea = (Area1 + Area2 + Area3)/1000000;
			else
				FinArea = (Area1 + Area2)/1000000;
		}

		/// <summary>
		/// The economiser type can only be chosen when the heat recovery includes an economiser.
		/// Otherwise it goes back to Bare Tube and is disabled; if that changes the index,
		/// CbEconomiserType_Selected also disables the fin details.
		/// </summary>
		private void CbHeatRecovery_Selected(object obj, System.EventArgs e)
		{
			if ((this.CbHeatRecovery.Text.ToUpper().Trim()=="ECONOMISER")||
				(this.CbHeatRecovery.Text.ToUpper().Trim()=="BOTH"))
				this.CbEconomiserType.Enabled = true;
			else 
			{
				this.CbEconomiserType.SelectedIndex =0;
				this.CbEconomiserType.Enabled = false;
			}
		}

		/// <summary>
		/// The text is compared exactly after upper-casing, and any text other than BARE TUBE or
		/// FINNED TUBE takes the gill branch. Enable runs before loading, and the load replaces
		/// CbSelectFin with a new enabled combo that lists only fin or only gill names.
		/// </summary>
		private void CbEconomiserType_Selected(object obj, System.EventArgs e)
		{
            Console.WriteLine(CbEconomiserType.Text.ToUpper());
			if (this.CbEconomiserType.Text.ToUpper()=="BARE TUBE") 
			{
				Console.WriteLine("disable");
				DisableFinDetails();
			}
			else if (this.CbEconomiserType.Text.ToUpper()=="FINNED TUBE")
			{	
				Console.WriteLine("enable");
				EnableFinDetails();
				GetFinData();
			}
			else
			{
				Console.WriteLine("enable gill");
				EnableFinDetails();
				GetGillData();
			}
			
		}

		//fin combo box selected
		private void CbSelectFin_Selected(object obj, System.EventArgs e)
		{
			// Keeps the picked row index for GetFinSurfaceArea and GetFinDetailsUnits, which index
			// FinData or GillData by the economiser type at that moment.
			ComboBox cb = (ComboBox)obj;
			this.SelectedFinIndex = cb.SelectedIndex;		
			GetFinDetailsUnits();
		}

		//Fuel Combo Box selected
		public void CbFuel_Selected(object obj, System.EventArgs e)
		{
			// Switches which composition groupbox is on the panel and fills its boxes from the
			// newly selected FuelData row. A groupbox is built only the first time it is needed;
			// later selections add the same instance back.
			ComboBox cb = (ComboBox)obj;
			this.SelInd = cb.SelectedIndex;
			if (this.FuelData[SelInd,1].Trim().ToUpper() != "GAS")
			{
				if (this.IsLiquidFuelCreated)
					panel.Controls.Add(GbLiquidFuel);	// it is already created, add to panel
				else
					AddGbLiquidFuel();				    // not created, create and add to panel
				
				// remove all gas fuel controls
				panel.Controls.Remove(GbGasFuel);
				// The moisture-in-fuel selector only applies to gas and lies outside the gas
				// groupbox, so it is removed separately.
				panel.Controls.Remove(this.LblMoistInFuel);
				panel.Controls.Remove(this.CbMoistInFuel);

				TbC.Text = FuelData[SelInd,2];
				TbH.Text = FuelData[SelInd,3];
				TbN.Text = FuelData[SelInd,4];
				TbO.Text = FuelData[SelInd,5];
				TbS.Text = FuelData[SelInd,6];
				TbH2O.Text = FuelData[SelInd,7];
				TbAsh.Text = FuelData[SelInd,8];
				// Raw database value first; it is replaced just below by the value in kcal/kg
				// converted to the current units.
				TbGCV.Text = FuelData[SelInd,9];
                Console.WriteLine("In cbfuel selected");
				if(CbGCVType.Text == "DATABASE")
					TbGCVVal=Double.Parse(FuelData[SelInd,9]);
				else
					TbGCVVal=SolidGCV();

				if (CbUnits.Text.Equals("MKS"))
					TbGCV.Text = Math.Round(TbGCVVal,2).ToString();
				else if (CbUnits.Text.Equals("SI"))
					TbGCV.Text = Math.Round(TbGCVVal*4.186,2).ToString();
				else 
					TbGCV.Text = Math.Round(TbGCVVal*1.8,2).ToString();
			}
			else 
			{
				if (this.IsGasFuelCreated)
				{
					panel.Controls.Add(GbGasFuel);	// it is already created, add to panel
					panel.Controls.Add(this.LblMoistInFuel);
					// These two controls sit on the panel outside the gas groupbox, so they have
					// to be added back separately.
					panel.Controls.Add(this.CbMoistInFuel);
				}
				else
					AddGbGasFuel();				// not created, create and add to panel
				
				// remove the liquid fuel controls
				panel.Controls.Remove(GbLiquidFuel);

                // Columns 2 to 17 of a gas row are the sixteen components, in the same order as
                // the text boxes below.
                Console.WriteLine("selind,ch4=" + SelInd, FuelData[SelInd, 2]);
                TbCH4.Text = FuelData[SelInd, 2];
                TbC2H4.Text = FuelData[SelInd, 3];
                TbC2H6.Text = FuelData[SelInd, 4];
                TbC3H6.Text = FuelData[SelInd, 5];
                TbC3H8.Text = FuelData[SelInd, 6];
                TbC4H10.Text = FuelData[SelInd, 7];
                TbC5H12.Text = FuelData[SelInd, 8];
                TbC6H6.Text = FuelData[SelInd, 9];
                TbH2.Text = FuelData[SelInd, 10];
                TbCO.Text = FuelData[SelInd, 11];
                TbH2S.Text = FuelData[SelInd, 12];
                TbH2OGas.Text = FuelData[SelInd, 13];
                TbSO2.Text = FuelData[SelInd, 14];
                TbCO2.Text = FuelData[SelInd, 15];
                TbN2.Text = FuelData[SelInd, 16];
                TbO2.Text = FuelData[SelInd, 17];

				// The gas GCV is in column 18, after the sixteen components.
				if(CbGCVType.Text == "DATABASE")
					TbGCVVal=Double.Parse(FuelData[SelInd,18]);
				else
					TbGCVVal=GasGCV();

                Console.WriteLine("tbgcvval in gas=" + TbGCVVal);
				if (CbUnits.Text.Equals("MKS"))
					TbGCV.Text = Math.Round(TbGCVVal,2).ToString();
				else if (CbUnits.Text.Equals("SI"))
					TbGCV.Text = Math.Round(TbGCVVal*4.186,2).ToString();
				else 
					TbGCV.Text = Math.Round(TbGCVVal*1.8,2).ToString();
			}

		}

		/// <summary>
		/// Recomputes the displayed GCV when the user switches between the database value and the
		/// calculated one. The type test reads the combo index, while the columns are read with
		/// SelInd, which CbFuel_Selected and CbUnits_Selected keep equal to that index.
		/// </summary>
		public void CbGCVType_Selected(object obj, System.EventArgs e)
		{
            int SelIndex = CbFuel.SelectedIndex;
			if (this.FuelData[SelIndex,1].Trim().ToUpper() != "GAS")
			{
				if(CbGCVType.Text == "DATABASE")
					TbGCVVal=Double.Parse(FuelData[SelInd,9]);
				else
					TbGCVVal=SolidGCV();

				if (CbUnits.Text.Equals("MKS"))
					TbGCV.Text = Math.Round(TbGCVVal,2).ToString();
				else if (CbUnits.Text.Equals("SI"))
					TbGCV.Text = Math.Round(TbGCVVal*4.186,2).ToString();
				else 
					TbGCV.Text = Math.Round(TbGCVVal*1.8,2).ToString();
			}
			else 
			{
				if(CbGCVType.Text == "DATABASE")
					TbGCVVal=Double.Parse(FuelData[SelInd,18]);
				else
					TbGCVVal=GasGCV();

                Console.WriteLine("tbgcvval in gas=" + TbGCVVal);
				if (CbUnits.Text.Equals("MKS"))
					TbGCV.Text = Math.Round(TbGCVVal,2).ToString();
				else if (CbUnits.Text.Equals("SI"))
					TbGCV.Text = Math.Round(TbGCVVal*4.186,2).ToString();
				else 
					TbGCV.Text = Math.Round(TbGCVVal*1.8,2).ToString();
			}
		}
		#endregion

		#region Fin Details Econ
		/// <summary>
		/// Builds the Fin/Gill groupbox under the economiser controls. Its text boxes only filter
		/// keys (see AddGBTextBox), so editing them does not set FuelCompChanged.
		/// </summary>
		private void AddFinDetails()
		{
			GbFinDetails = new GroupBox();
			GbFinDetails.Location = new Point(235,80);
			GbFinDetails.Size = new Size(235,90);
			GbFinDetails.TabStop = false;
			GbFinDetails.Text = "Fin/Gill Details";
			panel.Controls.Add(GbFinDetails);

			AddGBLabel(LblFinHeight,new Point(15,20),new Size(50,20),GbFinDetails,"Height");
			AddGBLabel(LblFinThk,new Point(15,40),new Size(50,20),GbFinDetails,"Thk");
			AddGBLabel(LblFinDensity,new Point(15,60),new Size(50,20),GbFinDetails,"Density");

			AddGBTextBox(TbFinHeight,new Point(65,20),new Size(40,20),GbFinDetails,0);
			AddGBTextBox(TbFinThk,new Point(65,40),new Size(40,20),GbFinDetails,0);
			AddGBTextBox(TbFinDensity,new Point(65,60),new Size(40,20),GbFinDetails,0);
			
			AddGBLabel(LblFinRootOD,new Point(115,20),new Size(60,20),GbFinDetails,"Root OD");
			AddGBLabel(LblFinTubeOD,new Point(115,40),new Size(60,20),GbFinDetails,"Tube OD");
			AddGBLabel(LblFinUnitArea,new Point(115,60),new Size(65,20),GbFinDetails,"Unit Area");

			AddGBTextBox(TbFinRootOD,new Point(180,20),new Size(40,20),GbFinDetails,0);
			AddGBTextBox(TbFinTubeOD,new Point(180,40),new Size(40,20),GbFinDetails,0);
			AddGBTextBox(TbFinUnitArea,new Point(180,60),new Size(40,20),GbFinDetails,0);
		}

		/// <summary>
		/// While disabled, the fin boxes hold "0" rather than blank, and the selector shows
		/// nothing; EnableFinDetails blanks them and shows "-Select-" again.
		/// </summary>
		private void DisableFinDetails()
		{
			CbSelectFin.Text = "";

			TbFinHeight.Text = 0.ToString();
			TbFinThk.Text = 0.ToString();
			TbFinDensity.Text = 0.ToString();
			TbFinUnitArea.Text = 0.ToString();
			TbFinRootOD.Text = 0.ToString();
			TbFinTubeOD.Text = 0.ToString();

			CbSelectFin.Enabled = false;
			TbFinHeight.Enabled = false;
			TbFinThk.Enabled = false;
			TbFinDensity.Enabled = false;
			TbFinUnitArea.Enabled = false;
			TbFinRootOD.Enabled = false;
			TbFinTubeOD.Enabled = false;
		}

		/// <summary>
		/// Blanks the fields so that stale values from another fin or gill row are not shown until
		/// a row is picked in CbSelectFin.
		/// </summary>
		private void EnableFinDetails()
		{
			CbSelectFin.Enabled = true;
			TbFinHeight.Enabled = true;
			TbFinThk.Enabled = true;
			TbFinDensity.Enabled = true;
			TbFinUnitArea.Enabled = true;
			TbFinRootOD.Enabled = true;
			TbFinTubeOD.Enabled = true;

			CbSelectFin.Text = "-Select-";
			TbFinHeight.Text = "";
			TbFinThk.Text = "";
			TbFinDensity.Text = "";
			TbFinUnitArea.Text = "";
			TbFinRootOD.Text = "";
			TbFinTubeOD.Text = "";
		}
		#endregion Fin Details

		#region Fuel Composition Controling
		/// <summary>
		/// Builds the gas composition groupbox in four columns of five rows. Labels are at x = 10,
		/// 110 and 210; text boxes are at x = 60, 160, 255 and 408, with the O2/loss labels at 310.
		/// Composition values come from FuelData columns 2 to 17 of SelInd, and losses come from
		/// the InputData defaults.
		/// </summary>
		private void AddGbGasFuel()
		{
			// The flag is set at once so that CbFuel_Selected adds this instance back instead of
			// building a second groupbox.
			IsGasFuelCreated = true;
			Console.WriteLine("Add Gas fuel");
			int i=20,j=20,width1=40,width2=40,height=20,gap=0;
            int gapx = 0;
			int gapy = 0,xgap=-10;
			// xgap and columngap are used to shift the 
			// textboxes and comboboxs right in line column position - 
			// minor adjustments
            
			GbGasFuel = new GroupBox();
			GbGasFuel.Location = new Point(15+gapx,200+gapy);
			GbGasFuel.Size = new Size(460,130);
			GbGasFuel.TabStop = false;
			GbGasFuel.Text = "Fuel Composition - Gas";
			GbGasFuel.FlatStyle = FlatStyle.Flat;

			panel.Controls.Add(GbGasFuel);

			AddGBLabel(LblCH4,new Point(i+xgap,j+gapy+gap),new Size(width1,height),GbGasFuel,"CH4");			
			AddGBLabel(LblC2H4,new Point(i+xgap,2*j+gapy+gap),new Size(width1,height),GbGasFuel,"C2H4");			
			AddGBLabel(LblC2H6,new Point(i+xgap,3*j+gapy+gap),new Size(width1,height),GbGasFuel,"C2H6");
			AddGBLabel(LblC3H6,new Point(i+xgap,4*j+gapy+gap),new Size(width1,height),GbGasFuel,"C3H6");
			AddGBLabel(LblC3H8,new Point(i+xgap,5*j+gapy+gap),new Size(width1,height),GbGasFuel,"C3H8");

			AddGBLabel(LblC4H10,new Point(6*i+xgap,j+gapy+gap),new Size(width1,height),GbGasFuel,"C4H10");
			AddGBLabel(LblC5H12,new Point(6*i+xgap,2*j+gapy+gap),new Size(width1,height),GbGasFuel,"C5H12");
			AddGBLabel(LblC6H6,new Point(6*i+xgap,3*j+gapy+gap),new Size(width1,height),GbGasFuel,"C6H6");
			AddGBLabel(LblH2,new Point(6*i+xgap,4*j+gapy+gap),new Size(width1,height),GbGasFuel,"H2");
			AddGBLabel(LblCO,new Point(6*i+xgap,5*j+gapy+gap),new Size(width1,height),GbGasFuel,"CO");
			
			AddGBLabel(LblH2S,new Point(11*i+xgap,j+gapy+gap),new Size(width1,height),GbGasFuel,"H2S");
			AddGBLabel(LblH2OGas,new Point(11*i+xgap,2*j+gapy+gap),new Size(width1,height),GbGasFuel,"H2O");
			AddGBLabel(LblSO2,new Point(11*i+xgap,3*j+gapy+gap),new Size(width1,height),GbGasFuel,"SO2");
			AddGBLabel(LblCO2,new Point(11*i+xgap,4*j+gapy+gap),new Size(width1,height),GbGasFuel,"CO2");
			AddGBLabel(LblN2,new Point(11*i+xgap,5*j+gapy+gap),new Size(width1,height),GbGasFuel,"N2");

			width1=70;
            AddGBLabel(LblO2, new Point(16 * i + xgap + gapx, j + gapy + gap), new Size(width1, height), GbGasFuel, "O2");
            AddGBLabel(LblRadiationLoss, new Point(16 * i + xgap + gapx, 2 * j + gapy + gap), new Size(width1 + 20, height), GbGasFuel, "Rad. Loss");
            AddGBLabel(LblUnBurnt, new Point(16 * i + xgap + gapx, 3 * j + gapy + gap), new Size(width1 + 20, height), GbGasFuel, "UnBurnt Loss");
            AddGBLabel(LblUnAccounted, new Point(16 * i + xgap + gapx, 4 * j + gapy + gap), new Size(width1 + 20, height), GbGasFuel, "UnAccounted");
			AddGBLabel(LblExcessAir,new Point(16*i+xgap,5*j+gapy+gap),new Size(width1,height),GbGasFuel,"Ex Air");

			// Textboxes
			xgap=0;

			AddGBTextBox(TbCH4,new Point(3*i+xgap,j+gapy+gap),new Size(width2,height),GbGasFuel,double.Parse(FuelData[SelInd,2]));
			AddGBTextBox(TbC2H4,new Point(3*i+xgap,2*j+gapy+gap),new Size(width2,height),GbGasFuel,double.Parse(FuelData[SelInd,3]));
			AddGBTextBox(TbC2H6,new Point(3*i+xgap,3*j+gapy+gap),new Size(width2,height),GbGasFuel,double.Parse(FuelData[SelInd,4]));
			AddGBTextBox(TbC3H6,new Point(3*i+xgap,4*j+gapy+gap),new Size(width2,height),GbGasFuel,double.Parse(FuelData[SelInd,5]));
			AddGBTextBox(TbC3H8,new Point(3*i+xgap,5*j+gapy+gap),new Size(width2,height),GbGasFuel,double.Parse(FuelData[SelInd,6]));
		
			AddGBTextBox(TbC4H10,new Point(8*i+xgap,j+gapy+gap),new Size(width2,height),GbGasFuel,double.Parse(FuelData[SelInd,7]));
			AddGBTextBox(TbC5H12,new Point(8*i+xgap,2*j+gapy+gap),new Size(width2,height),GbGasFuel,double.Parse(FuelData[SelInd,8]));
			AddGBTextBox(TbC6H6,new Point(8*i+xgap,3*j+gapy+gap),new Size(width2,height),GbGasFuel,double.Parse(FuelData[SelInd,9]));
			AddGBTextBox(TbH2,new Point(8*i+xgap,4*j+gapy+gap),new Size(width2,height),GbGasFuel,double.Parse(FuelData[SelInd,10]));
			AddGBTextBox(TbCO,new Point(8*i+xgap,5*j+gapy+gap),new Size(width2,height),GbGasFuel,double.Parse(FuelData[SelInd,11]));
			
			xgap = -5;
			AddGBTextBox(TbH2S,new Point(13*i+xgap,j+gapy+gap),new Size(width2,height),GbGasFuel,double.Parse(FuelData[SelInd,12]));
			AddGBTextBox(TbH2OGas,new Point(13*i+xgap,2*j+gapy+gap),new Size(width2,height),GbGasFuel,double.Parse(FuelData[SelInd,13]));
			AddGBTextBox(TbSO2,new Point(13*i+xgap,3*j+gapy+gap),new Size(width2,height),GbGasFuel,double.Parse(FuelData[SelInd,14]));
			AddGBTextBox(TbCO2,new Point(13*i+xgap,4*j+gapy+gap),new Size(width2,height),GbGasFuel,double.Parse(FuelData[SelInd,15]));
			AddGBTextBox(TbN2,new Point(13*i+xgap,5*j+gapy+gap),new Size(width2,height),GbGasFuel,double.Parse(FuelData[SelInd,16]));
            xgap = -12;

            AddGBTextBox(TbO2, new Point(21 * i + xgap, j + gapy + gap), new Size(width2, height), GbGasFuel, double.Parse(FuelData[SelInd, 17]));
			AddGBTextBox(TbRadiationLoss,new Point(21*i+xgap,2*j+gapy+gap),new Size(width2,height),GbGasFuel,Input.RadiationLoss);
			AddGBTextBox(TbUnBurnt,new Point(21*i+xgap,3*j+gapy+gap),new Size(width2,height),GbGasFuel,Input.UnBurnt);
			AddGBTextBox(TbUnAccounted,new Point(21*i+xgap,4*j+gapy+gap),new Size(width2,height),GbGasFuel,Input.UnAccounted);
			// Gas rows normally get 10 % from GetExcessAir; the value depends only on the type
			// text in column 1.
			AddGBTextBox(TbExcessAir,new Point(21*i+xgap,5*j+gapy+gap),new Size(width2,height),GbGasFuel,this.GetExcessAir(FuelData[SelInd,1]));

			//Moisture in Fuel Combo Box
			AddLabel(LblMoistInFuel,new Point(325,385),new Size(85,30),"Moisture in Fuel");
			// Placed on the panel, not in the groupbox, so CbFuel_Selected must add and remove it
			// alongside GbGasFuel.
			AddComboBox(CbMoistInFuel,new Point(410,385),new Size(70,20),0,new string[] { "Gaseous", "Liquid" },0);
		}

		/// <summary>
		/// Builds the liquid/solid groupbox: element labels in two columns at x 20 and 180, with
		/// text boxes at 115 and 250. The loss fields are at 410. Composition values come from
		/// FuelData columns 2 to 8 of SelInd, and excess air comes from the fuel type.
		/// </summary>
		private void AddGbLiquidFuel()
		{
            Console.WriteLine("Add Liquid fuel");
			IsLiquidFuelCreated = true;
			int i=20,j=20,width1=70,width2=60,height=20,gap=10;
			int gapx = 0,gapy=0,xgap=-10;
			// xgap and columngap are used to shift the 
			// textboxes and comboboxs right in line column position - 
			// minor adjustments
			
			GbLiquidFuel = new GroupBox();
			GbLiquidFuel.Location = new Point(15+gapx,200+gapy);
			GbLiquidFuel.Size = new Size(460,130);
			GbLiquidFuel.TabStop = false;
			GbLiquidFuel.Text = "Fuel Composition - Liquid/Solid";
			panel.Controls.Add(GbLiquidFuel);

			AddGBLabel(LblC,new Point(i,j+gapy+gap),new Size(width1,height),GbLiquidFuel,"Carbon");
			AddGBLabel(LblH,new Point(i,2*j+gapy+gap),new Size(width1,height),GbLiquidFuel,"Hydrogen");
			AddGBLabel(LblN,new Point(i,3*j+gapy+gap),new Size(width1,height),GbLiquidFuel,"Nitrogen");
			AddGBLabel(LblO,new Point(i,4*j+gapy+gap),new Size(width1,height),GbLiquidFuel,"Oxygen");
		
			AddGBLabel(LblS,new Point(9*i,j+gapy+gap),new Size(width1,height),GbLiquidFuel,"Sulphur");
			AddGBLabel(LblH2O,new Point(9*i,2*j+gapy+gap),new Size(width1,height),GbLiquidFuel,"Moisture");
			AddGBLabel(LblAsh,new Point(9*i,3*j+gapy+gap),new Size(width1,height),GbLiquidFuel,"Ash");
			AddGBLabel(LblExcessAirLiquid,new Point(9*i,4*j+gapy+gap),new Size(width1,height),GbLiquidFuel,"Ex Air");

			width1=70;
			AddGBLabel(LblRadiationLossLiquid,new Point(16*i+xgap+gapx,j+gapy+gap),new Size(width1+20,height),GbLiquidFuel,"Rad. Loss");
			AddGBLabel(LblUnBurntLiquid,new Point(16*i+xgap+gapx,2*j+gapy+gap),new Size(width1+20,height),GbLiquidFuel,"UnBurnt Loss");
			AddGBLabel(LblUnAccountedLiquid,new Point(16*i+xgap+gapx,3*j+gapy+gap),new Size(width1+20,height),GbLiquidFuel,"UnAccounted");

			//Textboxes

			i=115;
			width2=40;
			AddGBTextBox(TbC,new Point(i,j+gapy+gap),new Size(width2,height),GbLiquidFuel,double.Parse(FuelData[SelInd,2]));
			AddGBTextBox(TbH,new Point(i,2*j+gapy+gap),new Size(width2,height),GbLiquidFuel,double.Parse(FuelData[SelInd,3]));
			AddGBTextBox(TbN,new Point(i,3*j+gapy+gap),new Size(width2,height),GbLiquidFuel,double.Parse(FuelData[SelInd,4]));
			AddGBTextBox(TbO,new Point(i,4*j+gapy+gap),new Size(width2,height),GbLiquidFuel,double.Parse(FuelData[SelInd,5]));

			i=250;
            Console.WriteLine("194");
			AddGBTextBox(TbS,new Point(i,j+gapy+gap),new Size(width2,height),GbLiquidFuel,double.Parse(FuelData[SelInd,6]));
			AddGBTextBox(TbH2O,new Point(i,2*j+gapy+gap),new Size(width2,height),GbLiquidFuel,double.Parse(FuelData[SelInd,7]));
			AddGBTextBox(TbAsh,new Point(i,3*j+gapy+gap),new Size(width2,height),GbLiquidFuel,double.Parse(FuelData[SelInd,8]));
			AddGBTextBox(TbExcessAirLiquid,new Point(i,4*j+gapy+gap),new Size(width2,height),GbLiquidFuel,this.GetExcessAir(FuelData[SelInd,1]));
		
			// The text boxes above are filled first, so SolidGCV calculates from the fuel just
			// loaded and updates TbGCVVal.
			TbGCVVal = SolidGCV();

			i=420;
			AddGBTextBox(TbRadiationLossLiquid,new Point(i+xgap,j+gapy+gap),new Size(width2,height),GbLiquidFuel,Input.RadiationLoss);
			AddGBTextBox(TbUnBurntLiquid,new Point(i+xgap,2*j+gapy+gap),new Size(width2,height),GbLiquidFuel,Input.UnBurnt);
			AddGBTextBox(TbUnAccountedLiquid,new Point(i+xgap,3*j+gapy+gap),new Size(width2,height),GbLiquidFuel,Input.UnAccounted);
		}

		/// <summary>
		/// Rebuilds the units caption at the foot of the panel for the current CbUnits text. It is
		/// called whenever the units change; adding the same groupbox and label again does not
		/// create copies.
		/// </summary>
		private void AddGbUnits()
		{
			int i =10,j=15;
			GbUnits.Location = new Point(10,450);
			GbUnits.Size = new Size(495,52);
			GbUnits.TabStop = false;
			GbUnits.ForeColor = System.Drawing.Color.DarkRed;
			GbUnits.Text = "Units - "+CbUnits.Text;
			panel.Controls.Add(GbUnits);

			AddGBLabel(LblUnitsDesc,new Point(i,j),new Size(480,32),GbUnits,"");
			
			if (CbUnits.Text.ToUpper().Trim()=="MKS")
				LblUnitsDesc.Text = " StmCapacity-Kg/hr;StmPressure(g)-Kg/Cm2;Temp-degC;FuelSensibleHeat-Kcal/Kg;GCV-Kcal/Kg;Length/Dia=mm;GasComp-%Vol;Fin Ht/Thk/OD-mm;Density-Fins/Mt;UnitArea- M2/m";	

			else if(CbUnits.Text.ToUpper().Trim()=="SI")
				LblUnitsDesc.Text = "StmCapacity-Kg/hr;StmPressure(g)-N/mm2;Temp-degC;FuelSensibleHeat-Kj/Kg;GCV-Kj/Kg;Length/Dia=mm;GasComp-%Vol;Fin Ht/Thk/OD-mm;Density-Fins/Mt;UnitArea-M2/m"; 

			else 
				LblUnitsDesc.Text = "StmCapacity-Lb/hr;StmPressure(g)-PSI;Temp-degF;FuelSensibleHeat-BTU/Lb;GCV-BTU/Lb;Length/Dia=Ft/In;GasComp-%Vol;Fin Ht/Thk/OD-In;Density-Fins/In;UnitArea-Ft2/Ft";
		}

		/// <summary>
		/// Ends the whole application, not just this form, so any hidden forms close as well.
		/// </summary>
		public void BtExit_Click(object obj, System.EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Removes the selected fuel from Fuel.xml, saves the file, rereads all fuel data and
		/// rebuilds CbFuel. Only fuels that came from the file map to a node; for a built-in fuel
		/// the lookup fails, and the catch below shows the exception message.
		/// </summary>
		public void LlblDeleteFuel_Click(object obj, System.EventArgs e)
		{
			if (this.CbFuel.SelectedIndex==-1)
				MessageBox.Show ("Pl. select a Fuel to delete. ","Select Fuel to delete",MessageBoxButtons.OK,MessageBoxIcon.Error);
			else
			{
				try
				{
					XmlNodeList fuelnodelist;
					// The XPath starts at the document node, so only FUEL children of a root
					// element named FUELDATA are found.
					fuelnodelist = this.doc.SelectNodes("FUELDATA/FUEL");
					// Example: with 5 built-in fuels, combo index 6 maps to node 1 of the file.
					int XmlIndex = CbFuel.SelectedIndex - new StdFuels().StdFuelData.GetLength(0);	// the list shows StdFuels first
                    Console.WriteLine("name" + fuelnodelist[XmlIndex].Name);
                    Console.WriteLine("name" + fuelnodelist[XmlIndex].InnerText);
                    Console.WriteLine("len" + fuelnodelist.Count);
					string str1 ="Really delete the Fuel\n"+fuelnodelist[XmlIndex].InnerText + "?";
					
					if (MessageBox.Show (str1, "Delete Fuel?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
					{
						XmlNode deleteNode = fuelnodelist[XmlIndex];
						doc.DocumentElement.RemoveChild(deleteNode);
						// The change is written to disk at once, before the user continues; there
						// is no undo.
						doc.Save(System.Windows.Forms.Application.StartupPath + @"\Fuel.xml");

						// reloads the fuel data to the combobox
						this.panel.Controls.Remove(CbFuel);
						CbFuel = new ComboBox();
						// AutoScrollPosition.Y is zero or negative, so adding it puts the new
						// combo where the old one appeared. For example, scrolled 40 pixels, it
						// goes to 175 − 40 = 135.
						CbFuel.Location = new Point(80,175+panel.AutoScrollPosition.Y);
						CbFuel.ForeColor = System.Drawing.Color.DarkBlue;
						CbFuel.AllowDrop = true;
						CbFuel.Text = "-Select-";
						CbFuel.Height=1;
						CbFuel.Width=150;

                        Console.WriteLine("Fuel len" + FuelData.GetLength(0));
						
						// Rereads the saved file, so FuelData and the new combo list no longer
						// contain the deleted fuel.
						Fuel();

                        Console.WriteLine("Fuel len" + FuelData.GetLength(0));
						for (int i=0;i<FuelData.GetLength(0);i++)
							this.CbFuel.Items.Add(FuelData[i,0]);

						// Here the handler is hooked before index 0 is set, unlike in the
						// constructor, so the selection change reaches CbFuel_Selected.
						CbFuel.SelectedIndexChanged += new System.EventHandler(this.CbFuel_Selected);
						this.CbFuel.SelectedIndex = 0;

						this.panel.Controls.Add(CbFuel);

					}
				}
				catch (Exception E)
				{
					MessageBox.Show ("Unable to delte the file. The Following exception occured:\n"+E.Message,"Failed");
				}
			}		
		}
		#endregion

		#region Form Editing/Events
		// when you select autodesign,
		// go through all the validation and if no errors, calculate
		// otherwise show popup error msg
		public void BtAutoDesign_Click(object obj, System.EventArgs e)
		{
            // Reset on every click because CheckStmCapacityPressure only ever sets the flag to
            // true.
            CapacityError = false;
			Cursor.Current = Cursors.WaitCursor;
			double Tot;
			// Only the boxes of the groupbox in use are summed. Any empty or non-numeric box
			// throws FormatException, which is reported as a composition error.
			try
			{
				if (FuelData[SelInd,1].Trim().ToUpper() != "GAS")
					Tot = Double.Parse(TbC.Text)+Double.Parse(TbH.Text)+Double.Parse(TbN.Text)+Double.Parse(TbO.Text)
							+Double.Parse(TbS.Text)+Double.Parse(TbH2O.Text)+Double.Parse(TbAsh.Text);
				else
					Tot = Double.Parse(TbCH4.Text)+Double.Parse(TbC2H4.Text)+Double.Parse(TbC2H6.Text)+Double.Parse(TbC3H6.Text)
							+Double.Parse(TbC3H8.Text)+Double.Parse(TbC4H10.Text)+Double.Parse(TbC5H12.Text)+Double.Parse(TbC6H6.Text)
							+Double.Parse(TbH2.Text)+Double.Parse(TbCO.Text)+Double.Parse(TbH2S.Text)+Double.Parse(TbH2OGas.Text)
							+Double.Parse(TbSO2.Text)+Double.Parse(TbCO2.Text)+Double.Parse(TbN2.Text)+Double.Parse(TbO2.Text);
			}
			catch (FormatException)
			{
				MessageBox.Show ("Total Fuel Composition should be 100. Pl. check Fuel data.","Input Design Form",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}

			// The checks run in a fixed order and only the first failing one is reported. A
			// capacity or pressure of "0" or blank stops here before any value is parsed.
			if ((TbStmCapacity.Text == "0")||(TbStmCapacity.Text.Trim()=="")||(TbStmPressure.Text == "0")||(TbStmPressure.Text.Trim()==""))
			{
				MessageBox.Show ("Pl. enter both Steam Capcity and Steam Pressure","Input Design Form",MessageBoxButtons.OK,MessageBoxIcon.Error);
				TbStmCapacity.Focus();
				return;
			}
			else if ((TbBackEndTemp.Text=="0")||(TbBackEndTemp.Text.Trim()=="")||(TbStmTemp.Text.Trim()==""))
			{
				MessageBox.Show ("Pl. enter Back End Temperature and Steam Temperature. Enter 0 if saturated steam.","Input Design Form",MessageBoxButtons.OK,MessageBoxIcon.Error);
				TbBackEndTemp.Focus();
			}
			else if ((TbTitle.Text.Trim()=="")||(TbTitle.Text.Trim()=="0"))
			{
				MessageBox.Show ("Pl enter Title of the project","Input Design Form",MessageBoxButtons.OK,MessageBoxIcon.Error);
				TbTitle.Focus();
				return;
			}
			else if (Double.Parse(TbFGR.Text.Trim()) > 50)
			{
				MessageBox.Show ("Flue Gas Recirculation should be less than 50%","Input Design Form",MessageBoxButtons.OK,MessageBoxIcon.Error);
				TbFGR.Focus();
			}
			else if (TbGCV.Text.Trim()=="")
			{
				MessageBox.Show ("Pl enter GCV value. Enter 0 if not available","Input Design Form",MessageBoxButtons.OK,MessageBoxIcon.Error);
				TbGCV.Focus();
			}
			else if (Tot < 99.9 || Tot > 100.1)
				MessageBox.Show ("Total Fuel Composition should be 100. Pl. check Fuel data.","Input Design Form",MessageBoxButtons.OK,MessageBoxIcon.Error);
			else if (this.FuelCompChanged == true)
			{
				MessageBox.Show ("Important! Fuel composition is edited by you. Pl give correct GCV.\nIf GCV is not available, enter 0 so that AlriMex calcultes it.\nPress AUTODESIGN when it is done.\nThis message come only once.","Input Design Form",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.FuelCompChanged = false;
			}
			else
			{
				// Unless GasDen equals a fixed value and the clock is before a fixed cut-off, only
				// capacities of exactly 30000 or 120000 get past this check.
				if (Double.Parse(TbStmCapacity.Text)!=30000 && Double.Parse(TbStmCapacity.Text)!=120000 && (GasDen!=282220 || System.DateTime.Now > System.DateTime.Parse("10/10/2007")))
				{
					MessageBox.Show ("This is Demo. Steam Capacity can be 30000 or 120000 only","Input Design Form",MessageBoxButtons.OK,MessageBoxIcon.Error);
					TbStmCapacity.Focus();
					return;
				}

				// True means the capacity or steam temperature is over the limit for the current
				// units, and nothing is calculated.
				if (CheckStmCapacityPressure())
				{
					MessageBox.Show("Max Steam Capacity/Pressure - 150000 kg/hr & 480 C\n (330600 Lb/hr & 896 F). Pl. check the input values.","Steam Capacity/Temp Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				}
				else
				{
					// check for sulphur condensation
					CheckSuphurCondensation();
					if (ErrorMsg=="")
					{
	                    Console.WriteLine("before calculate");
						Calculate();
						//To Show Output Form
						Out1 = new OutputForm(Input,Furn,BB,Econ,AH, HL, Comb);
						Out1.Show();
						this.Hide();
	                    Cursor.Current = Cursors.Arrow;
					}
					else 
					{
						if (MessageBox.Show(ErrorMsg,"Sulphur Condensation!",MessageBoxButtons.YesNo,MessageBoxIcon.Warning)==DialogResult.Yes)
						{
	                        Console.WriteLine("before calculate");
							Calculate();

							//To Show Output Form
							Out1 = new OutputForm(Input,Furn,BB,Econ,AH, HL, Comb);
							Out1.Show();
							this.Hide();
							Cursor.Current = Cursors.Arrow;
						}
						else
							this.TbWaterInletTemp.Focus();
					}
				}
			}
		}


		// what all the calculations happen.
		public void Calculate()
		{
            // Copies the form values into the shared InputData and builds the calculation chain.
            // It then repeats the Run calls until the back-end temperature used as input is within
            // 5 degrees of Input.GasOutletTemp, as read after each pass.
            Console.WriteLine("+++++++++ Calculate ++++++++++");
			bool looptest= false;
			Input.EconomiserType = CbEconomiserType.Text;
			//Data Conversions
			DataConversionInput DataToCalc = new DataConversionInput(this);
			Input.WaterInletTemp = DataToCalc.WaterInletTemp;	
			Input.StmCapacity = DataToCalc.StmCapacity;
			Input.StmPressure = DataToCalc.StmPressure;
			Input.GCV = DataToCalc.GCV;
			Input.FuelSensibleHeat = DataToCalc.FuelSensibleHeat;
			Input.AmbientTemp = DataToCalc.AmbientTemp;
			Input.BET = DataToCalc.BackEndTemp;
			Input.StmTemp = DataToCalc.StmTemp;		
			Input.HeatRecovery = this.CbHeatRecovery.Text;
			Input.Units = this.CbUnits.Text;
			Input.StmCapType = this.CbType.Text;
			Input.FinHeight = DataToCalc.FinHeight;
			Input.FinThk = DataToCalc.FinThk;
			Input.FinDensity = DataToCalc.FinDensity;
			Input.FinRootOD = DataToCalc.FinRootOD;
			Input.FinTubeOD = DataToCalc.FinTubeOD;
			Input.FinUnitArea = DataToCalc.FinUnitArea;
			Input.FinName = CbSelectFin.Text;
			Input.FuelName = CbFuel.Text;
			Input.FuelType = FuelData[SelInd,1];
			// Liquid/solid fuels take composition and losses from the liquid groupbox boxes and
			// gas fuels from the gas ones; the boxes of the other groupbox are not read.
			if (Input.FuelType.Trim().ToUpper()!="GAS")
			{
				Input.FuelC = Double.Parse(TbC.Text);
				Input.FuelH = Double.Parse(TbH.Text);
				Input.FuelN = Double.Parse(TbN.Text);
				Input.FuelO = Double.Parse(TbO.Text);
				Input.FuelS = Double.Parse(TbS.Text);
				Input.FuelH2O = Double.Parse(TbH2O.Text);
				Input.FuelAsh = Double.Parse(TbAsh.Text);
				
				Input.ExcessAir = Double.Parse(TbExcessAirLiquid.Text);
				Input.RadiationLoss = Double.Parse(TbRadiationLossLiquid.Text);
				Input.UnBurnt = Double.Parse(TbUnBurntLiquid.Text);
				Input.UnAccounted = Double.Parse(TbUnAccountedLiquid.Text);
			}
			else
			{
				Input.FuelCH4 = Double.Parse(TbCH4.Text);
				Input.FuelC2H4 = Double.Parse(TbC2H4.Text);
				Input.FuelC2H6 = Double.Parse(TbC2H6.Text);
				Input.FuelC3H6 = Double.Parse(TbC3H6.Text);
				Input.FuelC3H8 = Double.Parse(TbC3H8.Text);
				Input.FuelC4H10 = Double.Parse(TbC4H10.Text);
				Input.FuelC5H12 = Double.Parse(TbC5H12.Text);
				Input.FuelC6H6 = Double.Parse(TbC6H6.Text);
				Input.FuelH2 = Double.Parse(TbH2.Text);
				Input.FuelCO = Double.Parse(TbCO.Text);
				Input.FuelH2S = Double.Parse(TbH2S.Text);
				Input.FuelH2OGAS = Double.Parse(TbH2OGas.Text);
				Input.FuelSO2 = Double.Parse(TbSO2.Text);
				Input.FuelCO2 = Double.Parse(TbCO2.Text);
				Input.FuelN2 = Double.Parse(TbN2.Text);
				Input.FuelO2 = Double.Parse(TbO2.Text);

                Console.WriteLine(Input.FuelCH4 + "-" + Input.FuelC2H4 + "-" + Input.FuelC2H6 + "-" + Input.FuelC3H6 + "-" + Input.FuelC3H8 + "-" + Input.FuelC4H10 + "-" );
                Console.WriteLine(Input.FuelC5H12 + "-" + Input.FuelC6H6 + "-" + Input.FuelH2 + "-" + Input.FuelCO + "-" + Input.FuelH2S + "-" + Input.FuelH2OGAS + "-" + Input.FuelSO2 + "-" + Input.FuelCO2 + "-" + Input.FuelN2);
                Input.ExcessAir = Double.Parse(TbExcessAir.Text);
				Input.RadiationLoss = Double.Parse(TbRadiationLoss.Text);
				Input.UnBurnt = Double.Parse(TbUnBurnt.Text);
				Input.UnAccounted = Double.Parse(TbUnAccounted.Text);
				Input.MoistureInFuel = this.CbMoistInFuel.Text;
			}
			Input.FGRPercent = Double.Parse(TbFGR.Text);
			Input.Title = TbTitle.Text;
			Console.WriteLine(Input.Units + "-" + Input.FuelName + "-" + Input.FuelType);

			//CalcCompute Instances
			Stm = new ZenriTia.Steam();
			Wat = new ZenriTia.Water();
			// Construction order follows the constructor arguments: each object takes ones built
			// before it, so the boiler bank needs the furnace, and the heat recovery objects need
			// the boiler bank.
			ZenriTia.HeatTransfer ht = new ZenriTia.HeatTransfer(Input);
			Comb = new ZenriTia.Combustion(Input);
			HL = new ZenriTia.HeatLoad(Stm,Wat,Input,Comb);
			ZenriTia.Gas gas = new ZenriTia.Gas(Comb);
			Furn = new Furnace(HL,gas,Comb,Input);
			BB = new BoilerBank(Furn,HL,gas,Comb,ht,Input,Stm);

			//Heat Recovery
			if (Input.HeatRecovery.ToUpper().Trim() == "ECONOMISER")
				Econ = new Economiser(HL,Input,BB,gas,ht,Comb,Wat);
			else if (Input.HeatRecovery.ToUpper().Trim() == "AIRHEATER")
				AH = new AirHeater(HL,Input,BB,gas,ht,Comb);
			else if (Input.HeatRecovery.ToUpper().Trim() == "BOTH")
			{
				// With both devices the air heater is given the economiser in place of the boiler
				// bank, so the economiser is built and later run first.
				Econ = new Economiser(HL,Input,BB,gas,ht,Comb,Wat);
				AH = new AirHeater(HL,Input,Econ,gas,ht,Comb);
			}

			// Example: BET 180 and outlet 200 differ by 20, so BET becomes 190 and everything runs
			// again. If the next outlet is 192, the difference is 2 and the loop stops.
			while (!looptest)
			{
				Comb.Run();
				HL.Run();
				Furn.Run();
				BB.Run();
                
				//HEAT RECOVERY
				if (Input.HeatRecovery.ToUpper().Trim()== "ECONOMISER")
					Econ.Run();
				else if (Input.HeatRecovery.ToUpper().Trim() == "AIRHEATER")
					AH.Run();
				else if (Input.HeatRecovery.ToUpper().Trim()== "BOTH")
				{
					Econ.Run();
					AH.Run();
				}
                
				Console.WriteLine("input bet,3-exit temp="+Input.BET+"-"+Input.GasOutletTemp);
				if (Math.Abs(Input.BET - Input.GasOutletTemp) > 5) 
					Input.BET = (Input.BET + Input.GasOutletTemp) / 2 ;

				else
					looptest = true;
			}
		}
		
			
		#endregion

		#region Menus
		/// <summary>
		/// Shows the wait cursor whenever the mouse moves over the form surface. base.OnMouseMove
		/// is not called, so MouseMove handlers on the form itself are not raised.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs me)
		{
			Cursor.Current = Cursors.WaitCursor; 
		}

		/// <summary>
		/// Builds the main menu. New Project, Save and Save As are shown but disabled on this form.
		/// Run is wired to the same handler as the Auto Design button, so both follow the same
		/// checks.
		/// </summary>
		public void NewProjMenu()
		{
			MainMenu mainMenu = new MainMenu();
			Menu = mainMenu;
			MenuItem miFile = mainMenu.MenuItems.Add ("&File");
			miNewProject = new MenuItem("&New Project");
			miFile.MenuItems.Add (miNewProject);
			miOpenProject = new MenuItem("&Open Project",new EventHandler(OpenProject_Clicked),Shortcut.CtrlO);
			miFile.MenuItems.Add (miOpenProject);
			miFile.MenuItems.Add("-");
			miSave = new MenuItem("&Save");
			miFile.MenuItems.Add(miSave);
			MenuItem miSaveAs = new MenuItem("Save &As");
			miFile.MenuItems.Add(miSaveAs);
			miFile.MenuItems.Add("-");
			miViewDesignReports = new MenuItem("View Design &Reports",new EventHandler(ViewDesignReports_Clicked),Shortcut.CtrlR);
			miFile.MenuItems.Add (miViewDesignReports);
			miExit = new MenuItem("&Exit", new EventHandler (BtExit_Click), Shortcut.CtrlE);
			miFile.MenuItems.Add (miExit);
			miNewProject.Enabled = false;
			miSave.Enabled = false;
			miSaveAs.Enabled = false;

			MenuItem miAdd = mainMenu.MenuItems.Add ("&Add Fuel");
			miAddFuel = new MenuItem("A&dd Fuel",new EventHandler(AddFuel_Clicked),Shortcut.CtrlD);
			miAdd.MenuItems.Add (miAddFuel);
			MenuItem miConfig = mainMenu.MenuItems.Add ("&Config");
			miConfig.MenuItems.Add (new MenuItem("&Config", new EventHandler(Config_Clicked),Shortcut.CtrlShiftC));
			MenuItem miRun = mainMenu.MenuItems.Add ("&Run");
			miRun.MenuItems.Add (new MenuItem("&Run",new EventHandler(BtAutoDesign_Click),Shortcut.CtrlShiftR));
			MenuItem miHelpMenu = mainMenu.MenuItems.Add ("&Help");
			miHelp = new MenuItem("&Help",new EventHandler(Help_Clicked),Shortcut.CtrlH);
			miHelpMenu.MenuItems.Add (miHelp);
			miHelpMenu.MenuItems.Add (new MenuItem("&License",new EventHandler(License_Clicked),Shortcut.CtrlL));
			miTipOfTheDay = new MenuItem("&Tip of the Day", new EventHandler(TipOfTheDay_Clicked),Shortcut.CtrlT);
			miHelpMenu.MenuItems.Add (miTipOfTheDay);
			miHelpMenu.MenuItems.Add ("-");

			MenuItem miAboutAlriMex = new MenuItem("A&bout AlriMex", new EventHandler(AboutAlriMex_Clicked),Shortcut.CtrlB);
			miHelpMenu.MenuItems.Add (miAboutAlriMex);
		}
		
		//Opens an existing project
		public void OpenProject_Clicked(object obj, System.EventArgs e) 
		{
			// The chosen project path is handed to ExistPrjForm, and this form is hidden rather
			// than closed, because closing it exits the application (see OnClosed).
			string ProjectFile;
			OpenFileDialog openFileDialog = new OpenFileDialog() ;
			openFileDialog.InitialDirectory = System.Windows.Forms.Application.StartupPath + "\\XML" ;
			openFileDialog.Filter = "WT Pkg Blr Data Files (*.wtp)|*.wtp";
			openFileDialog.FilterIndex = 1 ;
			openFileDialog.RestoreDirectory = true ;
			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				ProjectFile = openFileDialog.FileName; 
				Console.WriteLine("ProjectFile=" + ProjectFile);
				new ExistPrjForm(ProjectFile);
				this.Hide();
			}
		}

		/// <summary>
		/// Opens a .Rep report in Notepad, falling back to WordPad. If both fail, it asks the user
		/// for an executable and tries that; a cancelled dialog leaves EditorName as it was, and a
		/// failed start only shows a message.
		/// </summary>
		public void ViewDesignReports_Clicked(object obj, System.EventArgs e) 
		{
			string ReportFileName="";
			OpenFileDialog openFileDialog = new OpenFileDialog() ;
			openFileDialog.InitialDirectory = System.Windows.Forms.Application.StartupPath+ "\\XML" ;
			openFileDialog.Filter = "PRINOTRA Report Files (*.Rep)|*.Rep";
			openFileDialog.FilterIndex = 1 ;
			openFileDialog.RestoreDirectory = true ;
			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				ReportFileName = openFileDialog.FileName; 
				Console.WriteLine("ReportFileName=" + ReportFileName);
				try
				{	
					System.Diagnostics.Process.Start("notepad.exe",ReportFileName);
				}
				catch (Exception)
				{
					try
					{	
						System.Diagnostics.Process.Start("wordpad.exe",ReportFileName);
					}
					catch (Exception)
					{
						MessageBox.Show ("Editiors like Notepad,wordpad are not available/not in path . Pl select an editor.","Editor not found",MessageBoxButtons.OK,MessageBoxIcon.Error);
						this.OpenFileDialog();
						try
						{	
							System.Diagnostics.Process.Start(EditorName,ReportFileName);
						}
						catch
						{
							MessageBox.Show ("Could not open the editor - "+ EditorName +". May not be an editor. Pl check.","Not an Editor",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					}	
				}				
			}
		}

		// Opens a file dialog to select an editor to open the report
		private void OpenFileDialog()
		{
			// Stores the chosen program path in EditorName for ViewDesignReports_Clicked; if the
			// dialog is cancelled, EditorName is left unchanged.
			OpenFileDialog openFileDialog = new OpenFileDialog() ;
			openFileDialog.InitialDirectory = "c:\\" ;
			openFileDialog.Filter = "programs (*.exe)|*.exe" ;
			openFileDialog.FilterIndex = 1 ;
			openFileDialog.RestoreDirectory = true ;
			if(openFileDialog.ShowDialog() == DialogResult.OK)
				EditorName = openFileDialog.FileName;
		}
		/// <summary>
		/// Applies the units index from the config dialog; if it differs from the current one,
		/// SelectedIndexChanged runs CbUnits_Selected and the displays are refreshed.
		/// </summary>
		public void Config_Clicked(object obj, System.EventArgs e) 
		{
			Config config = new Config();
			config.ShowDialog();
			CbUnits.SelectedIndex = config.UnitsIndex;
		}

		/// <summary>
		/// After the add-fuel dialog closes, rereads Fuel.xml and rebuilds CbFuel at the scrolled
		/// position, as the delete handler does. The old index SelInd is selected again before the
		/// handler is hooked, so the composition boxes are not refreshed here.
		/// </summary>
		public void AddFuel_Clicked(object obj, System.EventArgs e) 
		{
			SaveAddFuel addfuel = new SaveAddFuel();
			addfuel.ShowDialog();

			Fuel();
			this.Refresh();
			// reloads the fuel data to the combobox
			this.panel.Controls.Remove(CbFuel);
			CbFuel = new ComboBox();
			CbFuel.Location = new Point(80,175+panel.AutoScrollPosition.Y);
			CbFuel.ForeColor = System.Drawing.Color.DarkBlue;
			CbFuel.AllowDrop = true;
			CbFuel.Text = "-Select-";
			CbFuel.Height=1;
			CbFuel.Width=150;
			
			Fuel();
			for (int i=0;i<FuelData.GetLength(0);i++)
				this.CbFuel.Items.Add(FuelData[i,0]);

			this.CbFuel.SelectedIndex = this.SelInd;
			CbFuel.SelectedIndexChanged += new System.EventHandler(this.CbFuel_Selected);

			this.panel.Controls.Add(CbFuel);
		
		}

		/// <summary>
		/// Tries hh.exe with the help file, then the Windows Forms help viewer, and shows the error
		/// only if both fail.
		/// </summary>
		public void Help_Clicked(object obj, System.EventArgs e) 
		{
			string HelpFileName = System.Windows.Forms.Application.StartupPath  + "\\HelpWTPB.chm";
			Console.WriteLine("filename="+HelpFileName);

			try
			{
				System.Diagnostics.Process.Start("hh.exe",HelpFileName);
			}
			catch (Exception)
			{
				try
				{
					Help.ShowHelp(this,HelpFileName,HelpNavigator.TableOfContents); 
				}
				catch(Exception E1)
				{
					MessageBox.Show (E1.Message,"HH.exe not found to run help file.",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		public void License_Clicked(object obj, System.EventArgs e) 
		{
			License license = new License();
			license.ShowDialog();
		}

		public void TipOfTheDay_Clicked(object obj, System.EventArgs e) 
		{
			TipOfTheDay TipOfTheDay = new TipOfTheDay();
			TipOfTheDay.ShowDialog();
		}

		public void AboutAlriMex_Clicked(object obj, System.EventArgs e) 
		{
			AboutAlriMex AboutAlriMex = new AboutAlriMex();
			AboutAlriMex.ShowDialog();
		}

		#endregion Menu Control

		#region Misc (OnClosed,Dispose,OnPaint)
		/// <summary>
		/// Closing the input form ends the application, including any forms that are open or
		/// hidden.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			Application.Exit();
		}

		// draw a line on the panel	
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// Draws a dark blue horizontal line at y = 500 from x 0 to 600 on the form surface,
			// then lets the base class raise Paint.
			System.Drawing.Graphics dc = e.Graphics;
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			System.Drawing.Pen Pen1 = new Pen(Color.DarkBlue, 1);
			Pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

			dc.DrawLine(Pen1,0,500,600,500);
			Pen1.Dispose();
			base.OnPaint(e);
		}
						
		/// <summary>
		/// Frees the form and then the components container.
		/// </summary>
		public void Dispose()
		{
			base.Dispose();
			if (components != null) 
				components.Dispose();
		}
	
		#endregion

		#region Calculations
		/// <summary>
		/// Calculates a solid/liquid GCV in kcal/kg from the C, H, O, S, ash and moisture boxes and
		/// stores it in TbGCVVal. Fuels with 10 % oxygen or more use the first formula, the rest
		/// use the second. If a box does not parse, a message is shown and the previous TbGCVVal is
		/// returned unchanged.
		/// </summary>
		private double SolidGCV()
		{
			try
			{
				//Calculated by using (1-3) +  (1-4)
				Console.WriteLine("o2="+TbO.Text);
				if (Double.Parse(TbO.Text)>=10)
				{
					double VMwtds;
					// Carbon on a dry, ash-free basis. For example, C 60, ash 10 and moisture 10
					// give 60*100/80 = 75.
					VMwtds=Double.Parse(TbC.Text)*100/(100-Double.Parse(TbAsh.Text)-Double.Parse(TbH2O.Text)) ;
					// Dividing by 4.186 turns kJ/kg into kcal/kg.
					TbGCVVal=(Double.Parse(TbC.Text)*(373-26.1*VMwtds/100)
								+1130*(Double.Parse(TbH.Text)-Double.Parse(TbO.Text)/10)
								+105*Double.Parse(TbS.Text))/4.186;
				}
				else
					TbGCVVal=(14600*Double.Parse(TbC.Text)
								+62000*(Double.Parse(TbH.Text)-Double.Parse(TbO.Text)/8)
								+4050*Double.Parse(TbS.Text))/1.8/100;
			}
			catch (FormatException)
			{
				MessageBox.Show ("Total Fuel Composition should be 100. Pl. check Fuel data.","Input Design Form",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			return TbGCVVal;
		}

		/// <summary>
		/// Turns the gas volume percentages into mass using molecular weights and then into mass
		/// percentages. It multiplies each combustible by its heating value per unit mass and
		/// converts the sum with /1.8/100 to kcal/kg. Example: 100 % CH4 gives 100*23861/1.8/100 ≈
		/// 13256. If every box is 0, the division produces NaN rather than an exception.
		/// </summary>
		public double GasGCV()
		{
			try
			{
				//Calculated using (1-5)
				double wtC,wtH,wtS,wtO;
				double wtCH4 = Double.Parse(this.TbCH4.Text)*16;
				double wtC2H4 = Double.Parse(this.TbC2H4.Text)*28;
				double wtC2H6 = Double.Parse(this.TbC2H6.Text)*30;
				double wtC3H6 = Double.Parse(this.TbC3H6.Text)*42;
				double wtC3H8 = Double.Parse(this.TbC3H8.Text)*44;
				double wtC4H10 = Double.Parse(this.TbC4H10.Text)*58;
				double wtC5H12 = Double.Parse(this.TbC5H12.Text)*72;
				double wtC6H6 = Double.Parse(this.TbC6H6.Text)*78;
				double wtH2 = Double.Parse(this.TbH2.Text)*2;
				double wtCO = Double.Parse(this.TbCO.Text)*28;
				double wtH2S = Double.Parse(this.TbH2S.Text)*34;
				double wtH2OGas = Double.Parse(this.TbH2OGas.Text)*18;
				double wtSO2 = Double.Parse(this.TbSO2.Text)*64;
				double wtCO2 = Double.Parse(this.TbCO2.Text)*44;
				double wtN2 = Double.Parse(this.TbN2.Text)*28;
				double wtO2 = Double.Parse(this.TbO2.Text)*32;

				// Sum of volume% × molecular weight, which is the relative mass of the mixture
				// used to turn each part into a mass percentage.
				double wtnFuel = wtCH4 + wtC2H4 + wtC2H6 + wtC3H6 + wtC3H8 + wtC4H10 + wtC5H12 +
								 wtC6H6 + wtH2 + wtCO + wtH2S + wtH2OGas + wtSO2 + wtCO2 + wtN2 + wtO2;

				Console.WriteLine(wtCH4 + "-" + wtC2H4 + "-" + wtC2H6  +"-"+ wtC3H6 +"-" + wtC3H8 +"-"+ wtC4H10 +"-" + wtC5H12);
				Console.WriteLine(wtC6H6 +"-" + wtH2 +"-" + wtCO +"-" + wtH2S +"-" + wtH2OGas +"-" + wtSO2 +"-" + wtCO2 +"-" +	wtN2 +"-" + wtO2);		
				Console.WriteLine("TOTAL="+ wtnFuel);
			
				double PercentCH4 = wtCH4/wtnFuel*100;
				double PercentC2H4 = wtC2H4/wtnFuel*100;
				double PercentC2H6  = wtC2H6/wtnFuel*100;
				double PercentC3H6 = wtC3H6/wtnFuel*100;
				double PercentC3H8 = wtC3H8/wtnFuel*100;
				double PercentC4H10 = wtC4H10/wtnFuel*100;
				double PercentC5H12 = wtC5H12/wtnFuel*100;
				double PercentC6H6 = wtC6H6/wtnFuel*100;
				double PercentH2 = wtH2/wtnFuel*100;
				double PercentCO = wtCO/wtnFuel*100;
				double PercentH2S = wtH2S/wtnFuel*100;
				double PercentH2OGas = wtH2OGas/wtnFuel*100;
				double PercentSO2 = wtSO2/wtnFuel*100;
				double PercentCO2 = wtCO2/wtnFuel*100;
				double PercentN2 = wtN2/wtnFuel*100;
				double PercentO2 = wtO2/wtnFuel*100;

				Console.WriteLine(PercentCH4 + "-" + PercentC2H4 + "-" + PercentC2H6  +"-"+ PercentC3H6 +"-" + PercentC3H8 +"-"+ PercentC4H10 +"-" + PercentC5H12);
				Console.WriteLine(PercentC6H6 +"-" + PercentH2 +"-" + PercentCO +"-" + PercentH2S +"-" + PercentH2OGas +"-" + PercentSO2 +"-" + PercentCO2 +"-" +	PercentN2 +"-" + PercentO2);		

				// Carbon, hydrogen, sulphur and oxygen mass shares are worked out from
				// atomic-weight ratios; the GCV below uses only the component percentages.
				wtC = PercentCH4*12/16+PercentC2H4*24/28+PercentC2H6*24/30+PercentC3H6*36/42+PercentC3H8*36/44+
					  PercentC4H10*48/58+PercentC5H12*60/72+PercentC6H6*72/78+PercentCO*12/28;
				wtH = PercentCH4*4/16+PercentC2H4*4/28+PercentC2H6*6/30+PercentC3H6*6/42+PercentC3H8*8/44+PercentC4H10*
					  10/58+PercentC5H12*12/72+PercentC6H6*6/78+PercentH2 + PercentH2S*2/34;
				wtS = PercentH2S*32/34;
				wtO = PercentCO*16/28 + PercentO2;

				Console.WriteLine("WtFuelC,WtFuelH,WtFuelS,WtFuelO"+wtC+"-"+wtH+"-"+wtS+"-"+wtO);

				//gcv
				double gcv=(PercentCH4*23861+PercentC2H4*21625+PercentC2H6*22304+PercentC3H6*21032+PercentC3H8*21646+PercentC4H10*21293+PercentC5H12*21072+PercentC6H6*18172+PercentH2*60958+PercentCO*4363+PercentH2S*7480)/1.8/100;
				Console.WriteLine("gcv,ncv,fps="+gcv);

				return gcv;
			}
			catch (FormatException)
			{
				MessageBox.Show ("Total Fuel Composition should be 100. Pl. check Fuel data.","Input Design Form",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return TbGCVVal;
			}
		}

		/// <summary>
		/// Estimates the sulphur dew point in °F from the sulphur percentage and warns if the
		/// economiser water inlet would be colder. The check runs only when an economiser is used
		/// and the fuel is not gas. The box is read as °F in FPS and converted with (T−32)/1.8
		/// otherwise.
		/// </summary>
		private void CheckSuphurCondensation()
		{
			ErrorMsg="";
			double s=Double.Parse(TbS.Text);

			double TSo=165.75518;
			double TSCo= 36.35171;
			double TSCo2=0.063200538;
			double TSCo3=-0.0033502914;
			
			// A rational function of sulphur content, rounded up; the two lines after it override
			// the result for low and zero sulphur.
			double SulphurDewPoint=(TSo+TSCo*s)/(1+TSCo2*s+TSCo3*s*s);

			SulphurDewPoint=Math.Ceiling(SulphurDewPoint);
			// Any sulphur above 0 and below 2.25 % uses 220 °F (about 104.4 °C, so 105 °C is
			// recommended), and zero sulphur uses 32 °F (0 °C).
			if(s>0 && s<2.25)	SulphurDewPoint=220;
			if(s==0)			SulphurDewPoint=32;
			
			double WaterInletTemp=Double.Parse(TbWaterInletTemp.Text);
			if (this.CbHeatRecovery.Text.ToUpper().Trim()== "ECONOMISER" || this.CbHeatRecovery.Text.ToUpper().Trim()== "BOTH")
			if (this.FuelData[SelInd,1].Trim().ToUpper() != "GAS")
				if (this.CbUnits.Text.ToUpper().Trim() =="FPS")
				{
					if (WaterInletTemp < SulphurDewPoint)
						ErrorMsg = "* Sulphur Condensation may occur in Economiser.\n  Min Water inlet temp recommended is "+(SulphurDewPoint+1)+" DegF.\n  Do you want to proceed ?";
				}
				else
				{
					if (WaterInletTemp < (SulphurDewPoint-32)/1.8)
						ErrorMsg = "* Sulphur Condensation may occur in Economiser.\n  Min Water inlet temp recommended is "+Math.Ceiling((SulphurDewPoint-32)/1.8)+" DegC.\n  Do you want to ignore and proceed ?";
				}
		}
		
		/// <summary>
		/// Checks capacity and steam temperature against the limits for the units chosen. MKS and
		/// SI share the kg/hr and °C limits (150000 and 480), and FPS uses 330700 lb/hr and 896 °F.
		/// Any other units text skips the check. The result only ever turns CapacityError on.
		/// </summary>
		private bool CheckStmCapacityPressure()
		{
			
			switch (CbUnits.Text.ToUpper().Trim())
			{
				case "MKS":
					// Example: 160000 kg/hr at 450 °C is over the capacity limit and gives true.
					if (Double.Parse(TbStmCapacity.Text)>150000 || Double.Parse(TbStmTemp.Text)>480)
						CapacityError = true;
					break;

				case "SI":
					if (Double.Parse(TbStmCapacity.Text)>150000 || Double.Parse(TbStmTemp.Text)>480)
						CapacityError = true;
					break;

				case "FPS":
					if (Double.Parse(TbStmCapacity.Text)>330700 || Double.Parse(TbStmTemp.Text)>896)
						CapacityError = true;
					break;
			}
			return CapacityError;
		}
		#region StatusBar - Date,Time,and file name
		//StatusBar Date and Time
		private void GetStatusBar()
		{
			// Adds a status bar with a help hint and date and time panels. A one-second timer
			// fills the date and time, so they stay empty until the first tick.
			this.sb=new StatusBar();
			this.sb.Parent=this;
			this.sb.ShowPanels=true;

			this.sbpMenuHelp=new StatusBarPanel();
			this.sbpMenuHelp.Text = "For Help, Press Ctrl+H";
			this.sbpMenuHelp.AutoSize=StatusBarPanelAutoSize.Spring;
			this.sbpMenuHelp.BorderStyle=StatusBarPanelBorderStyle.Sunken;

			this.sbpDate=new StatusBarPanel();
			this.sbpDate.AutoSize=StatusBarPanelAutoSize.Contents;

			this.sbpTime=new StatusBarPanel();
			this.sbpTime.AutoSize=StatusBarPanelAutoSize.Contents;

			this.sb.Panels.AddRange(new StatusBarPanel[]{this.sbpMenuHelp,this.sbpDate,this.sbpTime});

			Timer AutoUpdatingTimeTimer=new Timer();
			AutoUpdatingTimeTimer.Tick+=new EventHandler(this.TimerOnClick);
			AutoUpdatingTimeTimer.Interval=1000;
			AutoUpdatingTimeTimer.Start();
		}

		private void TimerOnClick(Object obj, EventArgs e) 
		{
			// Called once a second by the status bar timer to show the current short date and
			// time.
			DateTime dt=DateTime.Now;
			this.sbpDate.Text=dt.ToShortDateString();
			this.sbpTime.Text=dt.ToShortTimeString();
		}

		private void IndexAllTextBoxes()
		{
		}
						
		/// <summary>
		/// Standard Windows Forms disposal: the components container is freed only when called with
		/// disposing true, then the base form cleans up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Status Bar is just for display of Date,Time and other stuff
		#endregion

	}
}
