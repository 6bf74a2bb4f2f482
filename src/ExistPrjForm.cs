/*
 * Loads a saved boiler project from a file and shows its results window. The constructor stores
 * the path, works out GasDen and calls OpenProject. OpenProject reads the file through
 * ReadOutputData and may stop the application with a demo message, depending on the steam
 * capacity, GasDen and the clock. Otherwise Initialize copies the stored values into a fresh
 * InputData and into the furnace, boiler bank and optional economiser or air heater objects. It
 * then reruns the whole calculation chain until the assumed exit temperature matches the computed
 * gas outlet temperature, and OutputForm is built from the resulting objects.
 */
using System;
using System.Windows.Forms;


namespace PRINOTRA
{
	/// <summary>
	/// Opens existing project file and shows the output form
	/// </summary>

	public class ExistPrjForm 
	{
		/// <summary>
		/// Equipment models built in Initialize; Econ and AH stay null unless HeatRecovery selects
		/// them.
		/// </summary>
		private Furnace Furn;
		private BoilerBank BB;
		private Economiser Econ;
		private AirHeater AH;
		private InputData Input;
		private ZenriTia.Combustion Comb;
		private ZenriTia.HeatLoad HL;
		private ZenriTia.Steam Stm;
		private ZenriTia.Water Wat;
		/// <summary>
		/// Parsed project file, the source of every value copied in Initialize.
		/// </summary>
		private ReadOutputData OutputData;
		private OutputForm Out1;
		private string SelectedFile;
		/// <summary>
		/// Set by GetGasDen and only read by the demo check in OpenProject.
		/// </summary>
		private int GasDen;
		/// <summary>
		/// Starts true and turns false only when the demo check rejects the project, so callers can
		/// test it after construction.
		/// </summary>
		public bool ProjectOpened=true;
		
		/// <summary>
		/// All loading, calculation and form display happen inside the constructor, so GetGasDen
		/// must run before OpenProject uses GasDen.
		/// </summary>
		public ExistPrjForm(string SelectedFile)
		{
			System.Console.WriteLine("***************** existing proj *******************");

			this.SelectedFile=SelectedFile;
			GetGasDen();
			OpenProject();
		}

		/// <summary>
		/// Derives an integer from fixed constants through tangent and exponential, truncating the
		/// result to int.
		/// </summary>
		private void GetGasDen()
		{
			  double h=6.317829E+06;
			  double g=942160f;
			  double yr5 = Math.Tan((g/h));
			     GasDen = (int)Math.Exp(yr5);
		}

		/// <summary>
		/// Also public, so calling it again rereads SelectedFile and rebuilds every object from
		/// scratch.
		/// </summary>
		public void OpenProject()
		{
			
			OutputData = new ReadOutputData(SelectedFile);

            Console.WriteLine("gcv="+OutputData.GCV);

			Console.WriteLine("OutputData.StmCapacity,Math.Round(OutputData.StmCapacity,0)"+OutputData.StmCapacity+"-" +Math.Round(OutputData.StmCapacity,0));
			Console.WriteLine(Math.Round(OutputData.StmCapacity,0)!=48835);

			
			// The project is accepted outright when the raw capacity is one of two values or its
			// rounded value is one of two others; any other capacity falls through to the GasDen
			// and cutoff-time test.
			if(OutputData.StmCapacity!=30000 && OutputData.StmCapacity!=120000 
				&& Math.Round(OutputData.StmCapacity,0)!=54446 && Math.Round(OutputData.StmCapacity,0)!=13612 )
			{
				
				if(GasDen!=282220 ||  DateTime.Now>DateTime.Parse("10/10/2007"))
				{
					// Application.Exit does not end the method, so the return is what keeps
					// Initialize and the output form from running.
					ProjectOpened=false;
					System.Windows.Forms.MessageBox.Show("This is Demo. Stm capacity of the selected project\n "
						+ "can be 30000 or 120000 only.","Demo",MessageBoxButtons.OK,MessageBoxIcon.Stop);
					Application.Exit();
					return;
				}
			}
			
			Initialize();
			
			// The form receives the converged objects; Econ or AH may be null depending on
			// HeatRecovery.
			Out1 = new OutputForm(Input, Furn, BB, Econ, AH, HL, Comb);
			
			// Passes the opened file name to the form.
			Out1.OpenProjectFileName =SelectedFile;
            
			Out1.Show();
		}
	
		/// <summary>
		/// Rebuilds the whole model from OutputData and iterates it to a consistent boiler exit
		/// temperature; OutputData must already be read.
		/// </summary>
		public void Initialize()
		{
			bool looptest = false;
			System.Console.WriteLine("************ Initialize*****************");
            Input = new InputData();
			Input.Title = OutputData.Title;
			Input.Units = OutputData.Units;
			Input.FuelType = OutputData.FuelType;
			Input.StmTemp = OutputData.StmTemp;
			Input.StmCapType = OutputData.StmCapType;

			Input.FuelName = OutputData.FuelName;
			Input.FuelComposition = OutputData.FuelComposition;
			Input.StmCapacity = OutputData.StmCapacity;
			Input.StmPressure = OutputData.StmPressure;
			Input.WaterInletTemp = OutputData.WaterInletTemp;
			Input.HeatRecovery = OutputData.HeatRecovery;
			Input.SuperHeaterPresent = OutputData.SuperHeaterPresent;
			Input.EfficiencyGCV = OutputData.EfficiencyGCV;
			Input.AmbientTemp = OutputData.AmbientTemp;
            Input.BET = OutputData.BET;

			Input.FGRPercent = OutputData.FGRPercent;
			// FuelType is trimmed before comparing, so a null FuelType throws here; solid or
			// liquid fuels get an elemental analysis, while gas gets a species breakdown plus
			// MoistureInFuel.
			if(OutputData.FuelType.Trim()!="GAS")
			{
				Input.FuelC = OutputData.FuelC ;
			    Input.FuelH = OutputData.FuelH ;
			    Input.FuelN = OutputData.FuelN ;
			    Input.FuelO = OutputData.FuelO ;
			    Input.FuelS = OutputData.FuelS ;
			    Input.FuelAsh = OutputData.FuelAsh ;
                Input.FuelH2O = OutputData.FuelH2O ;
			}

			
			
			else if(OutputData.FuelType.Trim()=="GAS")
			{
		       Input.FuelCH4     =OutputData.FuelCH4;
			   Input.FuelC2H4    =OutputData.FuelC2H4;
			   Input.FuelC2H6    =OutputData.FuelC2H6;
			   Input.FuelC3H6    =OutputData.FuelC3H6;
			   Input.FuelC3H8    =OutputData.FuelC3H8;
			   Input.FuelC4H10   =OutputData.FuelC4H10;
			   Input.FuelC5H12   =OutputData.FuelC5H12;
			   Input.FuelC6H6    =OutputData.FuelC6H6;
			   Input.FuelH2      =OutputData.FuelH2 ;
			   Input.FuelCO      =OutputData.FuelCO;
			   Input.FuelH2S     =OutputData.FuelH2S;
			   Input.FuelH2OGAS  =OutputData.FuelH2OGAS;
			   Input.FuelSO2     =OutputData.FuelSO2;
			   Input.FuelCO2     =OutputData.FuelCO2;
			   Input.FuelN2      =OutputData.FuelN2;
			   Input.FuelO2      =OutputData.FuelO2;
				
			    Input.MoistureInFuel=OutputData.MoistureInFuel;
				 System.Console.WriteLine("Input.MoistureInFuel=OutputData.MoistureInFuel="+Input.MoistureInFuel +"-"+OutputData.MoistureInFuel);
			}
				System.Console.WriteLine("92");

			Input.ExcessAir = OutputData.ExcessAir ;
			Input.RadiationLoss = OutputData.RadiationLoss;
			Input.UnBurnt = OutputData.UnBurnt ;
			Input.UnAccounted=OutputData.UnAccounted;
			Input.GCV = OutputData.GCV ;
			Input.FuelSensibleHeat = OutputData.FuelSensibleHeat;

			// The calculation objects are created only after the fuel and operating values are on
			// Input, and all of them share that one Input instance.
			Stm = new ZenriTia.Steam();
			Wat = new ZenriTia.Water();
			ZenriTia.HeatTransfer HT = new ZenriTia.HeatTransfer(Input);
			Comb = new ZenriTia.Combustion(Input);
			HL = new ZenriTia.HeatLoad(Stm, Wat, Input, Comb);


			
			// One Gas object is handed to every heat-transfer section.
			ZenriTia.Gas GasIn = new ZenriTia.Gas(Comb);
			Furn = new Furnace(HL, GasIn, Comb, Input);
			BB = new BoilerBank(Furn, HL, GasIn, Comb, HT, Input, Stm);
			// HeatRecovery is matched case-insensitively after trimming; for BOTH the air heater
			// is given the economiser instead of the boiler bank as its upstream section, and any
			// other value creates neither.
			if (Input.HeatRecovery.ToUpper().Trim() == "ECONOMISER")
				Econ = new Economiser(HL, Input, BB, GasIn, HT, Comb, Wat);
			else if (Input.HeatRecovery.ToUpper().Trim() == "AIRHEATER")
				AH = new AirHeater(HL, Input, BB, GasIn, HT, Comb);
			else if (Input.HeatRecovery.ToUpper().Trim() == "BOTH")
			{
				Econ = new Economiser(HL, Input, BB, GasIn, HT, Comb, Wat);
				AH = new AirHeater(HL, Input, Econ, GasIn, HT, Comb);
			}
			System.Console.WriteLine("117");

			// Stored geometry is copied onto the objects after they are constructed.
			Furn.FrontWallType = OutputData.FrontWallType ;
			Furn.SideWallType = OutputData.SideWallType ;
			Furn.RearWallType = OutputData.RearWallType ;
			Furn.DivisionWallType = OutputData.DivisionWallType;
			
			Furn.FrontWallTubeOD = OutputData.FrontWallTubeOD   ;
			Furn.SideWallTubeOD = OutputData.SideWallTubeOD    ;
			Furn.RearWallTubeOD = OutputData.RearWallTubeOD    ;
			Furn.DivisionWallTubeOD = OutputData.DivisionWallTubeOD  ;
			Furn.ApertureWallTubeOD = OutputData.ApertureWallTubeOD;
			
			Furn.FrontWallTubeThk = OutputData.FrontWallTubeThk   ;
			Furn.SideWallTubeThk = OutputData.SideWallTubeThk   ;
			Furn.RearWallTubeThk = OutputData.RearWallTubeThk   ;
			Furn.DivisionWallTubeThk = OutputData.DivisionWallTubeThk ;
			Furn.ApertureWallTubeThk = OutputData.ApertureWallTubeThk;
			
			Furn.FrontWallTubePitch = OutputData.FrontWallTubePitch  ;
			Furn.SideWallTubePitch = OutputData.SideWallTubePitch  ;
			Furn.RearWallTubePitch = OutputData.RearWallTubePitch  ;
			Furn.DivisionWallTubePitch = OutputData.DivisionWallTubePitch;
			Furn.ApertureWallTubePitch = OutputData.ApertureWallTubePitch;
			
			Furn.FrontWallNoOfTubes = OutputData.FrontWallNoOfTubes ;
			Furn.SideWallNoOfTubes = OutputData.SideWallNoOfTubes ;
			Furn.RearWallNoOfTubes = OutputData.RearWallNoOfTubes ;
			Furn.DivisionWallNoOfTubes = OutputData.DivisionWallNoOfTubes;
			Furn.ApertureWallNoOfTubes = OutputData.ApertureWallNoOfTubes;
			Furn.FurnaceWidth = OutputData.FurnaceWidth   ;
			Furn.FurnaceDepth = OutputData.FurnaceDepth   ;
			Furn.DrumCenterToCenter = OutputData.DrumCenterToCenter ;
			Furn.TopDrumID = OutputData.TopDrumID;
			Furn.LowerDrumID = OutputData.LowerDrumID ;
			BB.ScreenTubeOD = OutputData.BBScreenTubeOD  ;
			BB.ScreenTubeThk = OutputData.BBScreenTubeThk ;
			BB.ScreenHeight = OutputData.BBScreenHeight ;
			BB.ScreenSt = OutputData.BBScreenSt     ;
			BB.ScreenSl = OutputData.BBScreenSl     ;
			BB.ScreenNoOfTubesPerRow = OutputData.BBScreenNoOfTubesPerRow;
			BB.ScreenNoOfRows = OutputData.BBScreenNoOfRows;
			BB.ScreenWidth = OutputData.BBScreenWidth;
			BB.ScreenPitchType =OutputData.BBScreenPitchType;
			BB.TubeOD = OutputData.BBTubeOD  ;
			BB.TubeThk = OutputData.BBTubeThk ;
			BB.AverageTubeHeight = OutputData.BBAverageTubeHeight ;
			BB.St = OutputData.BBSt     ;
			BB.Sl = OutputData.BBSl    ;
			BB.NoOfTubesPerRow = OutputData.BBNoOfTubesPerRow;
			BB.NoOfRowsNew = OutputData.BBNoOfRowsNew       ;
			BB.BoilerBankWidth = OutputData.BBBoilerBankWidth               ;
			BB.BoilerBankDepth = OutputData.BBBoilerBankDepth ;
			BB.PitchType =OutputData.BBPitchType;
			// Fin data is copied here whatever the heat-recovery choice, and is copied again in
			// the economiser block below.
			Input.WaterInletTemp =OutputData.WaterInletTemp;
			Input.FinType = OutputData.FinType;
			Input.FinHeight = OutputData.FinHeight ;
			Input.FinThk = OutputData.FinThk ;
			Input.FinDensity = OutputData.FinDensity ;
			Input.FinRootOD = OutputData.FinRootOD  ;
			Input.FinTubeOD = OutputData.FinTubeOD  ;
			Input.FinUnitArea = OutputData.FinUnitArea ;
			Input.FinSerrationWidth = OutputData.FinSerrationWidth;
			
			// The superheater is reached through BB.SH and is filled in only when the project says
			// one is present.
			if(Input.SuperHeaterPresent==true)	
			{
				BB.SH.TubeOD= OutputData.SHTubeOD  ;
				BB.SH.TubeThk=OutputData.SHTubeThk ;
				BB.SH.TotalTubeLengthPerSection=OutputData.SHTubeLength ;
				BB.SH.St= OutputData.SHSt    ;
				BB.SH.Sl=OutputData.SHSl   ;
				BB.SH.NoOfTubesPerCrossSection = OutputData.SHNoOfTubesPerCrossSection;
				BB.SH.NoOfSectionsPerPass =OutputData.SHNoOfSectionsPerPass;
				BB.SH.NoOfPasses= OutputData.SHNoOfPasses;
				BB.SH.PitchType=OutputData.SHPitchType;
			}
			// Uses the same HeatRecovery test as construction, so Econ is non-null whenever this
			// block runs; EconomiserType and FinName are set only here.
			if(Input.HeatRecovery.ToUpper().Trim()=="ECONOMISER" 
				|| Input.HeatRecovery.ToUpper().Trim()=="BOTH")
				{
			
					Econ.TubeOD              =OutputData.EconTubeOD;
					Econ.TubeThk             =OutputData.EconTubeThk;
					Econ.St                  =OutputData.EconSt;
					Econ.Sl                  =OutputData.EconSl;
					Econ.TubeLength          =OutputData.EconTubeLength;
					Econ.NoOfTubesWide       =OutputData.EconNoOfTubesWide;
					Econ.NoOfRowsDeep        =OutputData.EconNoOfRowsDeep;
					Econ.NoOfWaterPassesCounter= OutputData.EconNoOfWaterPassesCounter;
					Econ.NoOfWaterPassesParallel=OutputData.EconNoOfWaterPassesParallel;
					Econ.DuctWidth=OutputData.EconDuctWidth;
					Econ.DuctLength=OutputData.EconDuctLength;
					Econ.PitchType=OutputData.EconPitchType;
					
					Input.FinHeight =OutputData.FinHeight;
					Input.FinThk = OutputData.FinThk ;
					Input.FinDensity = OutputData.FinDensity ;
					Input.FinRootOD = OutputData.FinRootOD  ;
					Input.FinTubeOD = OutputData.FinTubeOD  ;
					Input.FinUnitArea = OutputData.FinUnitArea ;					
					Input.FinSerrationWidth = OutputData.FinSerrationWidth ;
					Input.EconomiserType =OutputData.EconomiserType;
					Input.FinType = OutputData.FinType;
					Input.FinName = OutputData.FinName;

				}
			// AH is non-null here for the same reason; its flows, inlet temperatures and tube
			// layout come straight from the file.
			if(Input.HeatRecovery.ToUpper().Trim()=="AIRHEATER" || Input.HeatRecovery.ToUpper().Trim()=="BOTH")
			{
				AH.TubesideFlow      =OutputData.AHTubesideFlow;
				AH.TubesideFlowPercent=OutputData.AHTubesideFlowPercent;
				AH.TubesideInletTemp=OutputData.AHTubesideInletTemp;
				AH.ShellsideFlow=OutputData.AHShellsideFlow;
				AH.ShellsideFlowPercent=OutputData.AHShellsideFlowPercent;
				AH.ShellsideInletTemp=OutputData.AHShellsideInletTemp;
				AH.TubeOD                 =OutputData.AHTubeOD;
				AH.TubeThk                =OutputData.AHTubeThk;
				AH.St                     =OutputData.AHSt;
				AH.Sl                     =OutputData.AHSl;
				AH.TubeLength             =OutputData.AHTubeLength;
				AH.NoOfTubesWide          =OutputData.AHWide;
				AH.NoOfTubesDeep          =OutputData.AHDeep;
				AH.ShellsidePasses        =OutputData.AHShellsidePasses;
				AH.DuctWidth=OutputData.AHDuctWidth;
				AH.DuctLength=OutputData.AHDuctLength;
				AH.PitchType=OutputData.AHPitchType;
			}


			// Each pass reruns combustion, heat load, furnace, boiler bank and the chosen recovery
			// sections in that order; there is no iteration limit.
			while(looptest==false)
			{
				Comb.Run();
				HL.Run();
				Furn.Run();
				BB.Run();
				if (Input.HeatRecovery.ToUpper().Trim()=="ECONOMISER")
					Econ.Run();
				else if(Input.HeatRecovery.ToUpper().Trim()=="AIRHEATER")
					AH.Run();
				else if(Input.HeatRecovery.ToUpper().Trim()=="BOTH")
				{
					Econ.Run();
					AH.Run();
				}
				
				Console.WriteLine("input bet,3-exit temp="+Input.BET+"-"+Input.GasOutletTemp);
				// Input.BET is the assumed exit temperature and GasOutletTemp is the value left by
				// the runs. If they differ by more than 10, BET becomes their average and the
				// chain reruns. For example, BET 200 and outlet 180 give a difference of 20, so
				// BET becomes 190; an outlet of 185 on the next pass gives 5 and ends the loop.
				if( Math.Abs(Input.BET -Input.GasOutletTemp) > 10)
					Input.BET = (Input.BET + Input.GasOutletTemp)/2;
				else
					looptest=true;
			}
		}

	}
}
