/*
 * Sizes and rates a tubular air heater that exchanges heat between a "GAS" stream and an "AIR"
 * stream, with one on the shell side and the other inside the tubes. Either constructor runs
 * RunInitial at once. It takes flows and temperatures from HL, Input and the upstream BoilerBank
 * or Economiser, lays out a tube bank from target mass velocities, gets fluid properties at mean
 * temperatures, obtains the overall coefficient from HT, and picks the number of shell-side passes
 * from the LMTD. Run later re-rates that fixed geometry for new flow percentages or inlet
 * temperatures. Both paths end with an effectiveness-NTU step that writes outlet temperatures back
 * into Input, then draft loss and tube-side pressure drop from HT's per-row and per-metre values.
 */
using System;

namespace PRINOTRA
{
	public class AirHeater
	{
		private ZenriTia.HeatLoad HL;


		private InputData Input;
		/// <summary>
		/// Only one of BB and Econ is assigned, depending on which constructor was used, and the
		/// other stays null. Input.HeatRecovery decides which one is read for the gas inlet
		/// temperature, so "AIRHEATER" must pair with the BoilerBank constructor.
		/// </summary>
		private BoilerBank BB;
		private Economiser Econ;
		private ZenriTia.Gas gas;
		private ZenriTia.Gas TubesideGas=null;
		private ZenriTia.Gas TubesideAir=null;
		private ZenriTia.Gas ShellsideGas=null;
		private ZenriTia.Gas ShellsideAir=null;

		/// <summary>
		/// HT carries state between calls: HTC fills HT.Uo, DraftLossPerRow and PressureDropPerMt,
		/// which later steps read directly, so HTC must run before them.
		/// </summary>
		private ZenriTia.HeatTransfer HT;
		private ZenriTia.Combustion Comb;
		
		
		public double st, sl, tubeid, tubeod, tubethk, TubeCrossSection, TubeCrossSectionRequired;
		public double ductwidth, ductlength, tubelength, Height; 
		public int nooftubeswide;
		public double AvgGasTemp, FilmTemp;
		public double TubeConductivity = 0;
		public double HeatLoad=0, HeatingSurfaceArea = 0, heatingsurfaceareaprovided = 0, PressureDrop=0, DraftLoss=0;
		/// <summary>
		/// HSARedesigned stays 0 until HSARedesign runs; Performance treats 0 as "use
		/// heatingsurfaceareaprovided instead".
		/// </summary>
		public double HSARedesigned = 0, De, Ree;
		public int NdApproximate;
		
		/// <summary>
		/// Percentages of HL.AirFlow or HL.GasFlow applied in
		/// GetShellAndTubePercentageFlowParameters; 100 means the full flow.
		/// </summary>
		public double ShellsideFlowPercent = 100, TubesideFlowPercent = 100;
		public string pitchtype;
		public string ShellsideFluid = "AIR";
		public string TubesideFluid = "GAS";
		public double TubeMassVelocity, TubeMassVelocityActual, FreeTubeArea, HSAProvidedPerPass;
		public double TubesideOutletTempActual;
		public double ShellMassVelocity, ShellMassVelocityActual, FreeShellArea, ShellsideAvgTemp;
		/// <summary>
		/// Both fouling values are handed unchanged to HT.HTC.
		/// </summary>
		public double TubesideAvgTemp, ShellsideOutletTempActual, ShellsideFouling = 0.002 / 10, TubesideFouling = 0.006;
		public int TotalNoOfTubes, nooftubesdeep, shellsidepasses, tubesidepasses;

		public double TubesideSpHeat, TubesideConductivity, TubesideDynViscosity, TubesideDensity, TubesideNormalDensity, TubesideRe, TubesidePr, TubesideNu, TubesideHeatLoad;
		public double ShellsideSpHeat, ShellsideConductivity, ShellsideDynViscosity, ShellsideDensity, ShellsideNormalDensity,
			ShellsideRe, ShellsidePr, ShellsideNu, ShellsideHeatLoad;

		/// <summary>
		/// Set only when gas is on the shell side, from Comb's by-volume values; HTC divides them
		/// by 100 before passing them on, and they stay 0 for an air shell side.
		/// </summary>
		public double ShellsidePc = 0, ShellsidePw = 0;
		public double HSAPerPass, shellsideflow, shellsideinlettemp, ShellsideOutletTemp, tubesideflow, tubesideinlettemp, TubesideOutletTemp, U;

		/// <summary>
		/// The constructor stores its collaborators before RunInitial, because the very first step
		/// reads HL, Input and BB.
		/// </summary>
		public AirHeater(ZenriTia.HeatLoad HL, InputData Input, BoilerBank BB, ZenriTia.Gas gas, ZenriTia.HeatTransfer HT,ZenriTia.Combustion Comb)
		{
			Console.WriteLine("**********  AirHeater start******************");
			this.HL = HL;
			this.Input = Input;
			this.BB = BB;
			this.gas = gas;
			this.HT = HT;
			this.Comb = Comb;
			RunInitial();
		}


		/// <summary>
		/// Same as the BoilerBank constructor, but the gas inlet temperature comes from
		/// Econ.GasOutletTempActual, so BB stays null here.
		/// </summary>
		public AirHeater(ZenriTia.HeatLoad HL, InputData Input, Economiser Econ, ZenriTia.Gas gas, ZenriTia.HeatTransfer HT,ZenriTia.Combustion Comb)
		{
			Console.WriteLine("**********  AirHeater with Econ******************");

			this.HL = HL;
			
			this.Input = Input;
			this.Econ = Econ;
			this.gas = gas;
			this.HT = HT;
			this.Comb = Comb;
			RunInitial();
		}

		/// <summary>
		/// Full design pass. Flows are percentage-scaled before Initialize so the tube count is
		/// sized on the scaled tube-side flow. Geometry must exist before FSA, GetSMV and GetTMV.
		/// Outlet estimates must exist before properties are evaluated at the mean temperatures.
		/// HTC must precede HSACalculated, which sets ShellsidePasses for everything after it.
		/// </summary>
		public void RunInitial()
		{
			GetShellAndTubeFlowParameters();
			GetShellAndTubePercentageFlowParameters();
			Initialize();
			GetDuctWidth();
			GetDuctLength();
			FSA();
			GetSMV();
			GetTMV();
			GetOutletTempareturesInitial();
			ShellsideProperties(ShellsideAvgTemp);
			TubesideProperties(TubesideAvgTemp);
			GetHeatLoad();
			HTC();
			HSACalculated();
			HSARedesign();
			Performance();
			GetDraftLoss();
			GetTubeSidePressureDrop();
		}

		/// <summary>
		/// Re-rating pass for an existing design: it skips Initialize, the geometry steps and
		/// HSACalculated, so tube layout and ShellsidePasses stay as RunInitial left them and only
		/// flows, temperatures, properties, U and performance are recomputed.
		/// </summary>
		public void Run()
		{
			Console.WriteLine("**********  AirHeater start******************");
			GetShellAndTubePercentageFlowParameters();
			GetOtherTemperatures();
			FSA();
			GetSMV();
			GetTMV();
			GetOutletTempareturesInitial();
			ShellsideProperties(ShellsideAvgTemp);
			TubesideProperties(TubesideAvgTemp);
			GetHeatLoad();
			HTC();
			HSARedesign();
			Performance();
			GetDraftLoss();
			GetTubeSidePressureDrop();
		}

		/// <summary>
		/// Fixes the tube geometry and pitches, then derives tube counts from the target tube mass
		/// velocity. Example: with TubesideFlow 100000, tubeid is 59.44 and TubeCrossSection ≈
		/// 2774.9. The required area 3.333 scaled by 1e6 gives 1201 tubes. sqrt(1201×0.22)
		/// truncates to 16 deep, which gives 75 wide and 1200 in total.
		/// </summary>
		public void Initialize()
		{
			ShellsideFluid = "AIR";
			TubesideFluid = "GAS";
			St = 80;
			Sl = 80;
			ShellMassVelocity = 20500;
			TubeConductivity = 38.0;
			PitchType = "INLINE";
			ShellsidePasses = 3;
			TubesidePasses = 1;
			TubeMassVelocity = 30000;
			TubeOD = 63.5;
			TubeThk = 2.03;
			tubeid = TubeOD - 2 * TubeThk;
			TubeCrossSection = 0.7854 * Math.Pow(tubeid, 2);
			TubeCrossSectionRequired = TubesideFlow / TubeMassVelocity;
			// The 1000000 factor puts the required flow area on the same scale as
			// TubeCrossSection, which is built from the unscaled tube diameter.
			TotalNoOfTubes = (int)(TubeCrossSectionRequired * 1000000 / TubeCrossSection);
			Console.WriteLine("TotalNoOfTubes=" + TotalNoOfTubes);
			NoOfTubesDeep = (int)Math.Pow(TotalNoOfTubes * 0.220, 0.5);
			NoOfTubesWide = TotalNoOfTubes / NoOfTubesDeep;
			// Recomputed because both integer divisions truncate, so the final count can be a
			// little below the first estimate.
			TotalNoOfTubes = NoOfTubesWide * NoOfTubesDeep;

			// Order matters: the duct width needs NoOfTubesWide, and GetTubeLength needs both the
			// duct width and the free shell area from the target shell mass velocity.
			GetDuctWidth();
			FreeShellArea = ShellsideFlow / ShellMassVelocity;
			GetTubeLength();
			GetDuctLength();

			Console.WriteLine("nw,fga,dw,dl,tl=" + NoOfTubesWide + "-" + DuctWidth + "-" + ductlength + "-" + TubeLength);
			Console.WriteLine("TotalNoOfTubes,nooftubesdeep,nooftubeswide=" + TotalNoOfTubes + "-" + NoOfTubesDeep + "-" + NoOfTubesWide);
		}

		/// <summary>
		/// Used only by Run: it re-reads the fixed outlet target Input.BET and refreshes the
		/// tube-side inlet from the upstream component. The shell-side inlet temperature keeps its
		/// value from the previous pass.
		/// </summary>
		private void GetOtherTemperatures()
		{
			if(ShellsideFluid.Trim().ToUpper()=="AIR")
				TubesideOutletTemp = Input.BET;
			else
				ShellsideOutletTemp = Input.BET;
			if(Input.HeatRecovery.ToUpper().Trim() == "AIRHEATER")
				tubesideinlettemp = BB.ExitGasTemp;
			else
				tubesideinlettemp = Econ.GasOutletTempActual;
		}

		/// <summary>
		/// Scales the current HL flows, for example 80 percent of an AirFlow of 90000 gives a
		/// shellsideflow of 72000; the fluid-to-side mapping follows ShellsideFluid.
		/// </summary>
		private void GetShellAndTubePercentageFlowParameters()
		{
			if(ShellsideFluid.Trim().ToUpper() == "AIR")
			{
				shellsideflow = HL.AirFlow * ShellsideFlowPercent / 100;
				tubesideflow = HL.GasFlow * TubesideFlowPercent / 100;
			}
			else
			{
				shellsideflow = HL.GasFlow * ShellsideFlowPercent / 100;
				tubesideflow = HL.AirFlow * TubesideFlowPercent / 100;
			}
		}

		/// <summary>
		/// Sets full, unscaled flows and the fixed temperatures for the first pass. Ambient is
		/// always the air inlet and Input.BET the gas outlet. The gas inlet comes from the boiler
		/// bank or economiser, depending on Input.HeatRecovery.
		/// </summary>
		private void GetShellAndTubeFlowParameters()
		{
			Console.WriteLine("Insie GetShellAndTubeFlowParameters");
			Console.WriteLine("Input.HeatRecovery"+Input.HeatRecovery);
				if(ShellsideFluid.Trim().ToUpper()=="AIR")
				{
					shellsideflow = HL.AirFlow;
					tubesideflow = HL.GasFlow;
					TubesideOutletTemp = Input.BET;
					shellsideinlettemp = Input.AmbientTemp;
						if(Input.HeatRecovery.ToUpper().Trim() == "AIRHEATER")
							tubesideinlettemp = BB.ExitGasTemp;
						else
							tubesideinlettemp = Econ.GasOutletTempActual;
				}
				else
				{
					shellsideflow = HL.GasFlow;
					tubesideflow = HL.AirFlow;
					tubesideinlettemp = Input.AmbientTemp;
					ShellsideOutletTemp = Input.BET;
						if(Input.HeatRecovery.ToUpper().Trim() == "AIRHEATER")
							shellsideinlettemp = BB.ExitGasTemp;
						else
							shellsideinlettemp = Econ.GasOutletTempActual;
				}
			Console.WriteLine("ShellsideFlow,TubesideFlow,TubesideInletTemp,TubesideInletTemp,ShellsideInletTemp,ShellsideOutletTemp="+ShellsideFlow+"-"+TubesideFlow+"-"+TubesideInletTemp+"-"+TubesideOutletTemp+"-"+ShellsideInletTemp+"-"+ShellsideOutletTemp);
		}

		/// <summary>
		/// A new Gas object is built on every call. Gas uses the combustion composition from Comb,
		/// while air uses a fixed composition and the Sp-prefixed property set. Either way, Pr is
		/// formed from the returned cp, viscosity and conductivity.
		/// </summary>
		public void ShellsideProperties(double t)
		{
			if(ShellsideFluid.Trim().ToUpper()=="GAS")
			{
				ShellsideGas = new ZenriTia.Gas(Comb);
				ShellsideGas.Properties(t);
				ShellsideSpHeat = ShellsideGas.SpHeat;
				ShellsideConductivity = ShellsideGas.Conductivity;
				ShellsideDynViscosity = ShellsideGas.DynViscosity;
				ShellsideDensity = ShellsideGas.Density;
				ShellsideNormalDensity = ShellsideGas.NormalDensity;
				ShellsidePr = ShellsideSpHeat*ShellsideDynViscosity/ShellsideConductivity*3600;
				Console.WriteLine("ShellsideGas- k,cp,dmu,intemp,outtemp,density,normalden="+ShellsideGas.Conductivity+"-"+ShellsideGas.SpHeat+"-"+ShellsideGas.DynViscosity+"-"+ShellsideGas.Density);
			}
			else if(ShellsideFluid.Trim().ToUpper()=="AIR")
			{
				ShellsideAir = new ZenriTia.Gas(0,0,21,79,0,0,0,0);
				ShellsideAir.SpProperties(t);
				ShellsideSpHeat = ShellsideAir.SpSpHeat;
				ShellsideConductivity = ShellsideAir.SpConductivity;
				ShellsideDynViscosity = ShellsideAir.SpDynViscosity;
				ShellsideDensity = ShellsideAir.SpDensity;
				ShellsideNormalDensity = ShellsideAir.SpNormalDensity;
				ShellsidePr = ShellsideSpHeat*ShellsideDynViscosity/ShellsideConductivity*3600;
				Console.WriteLine("ShellsideAir- k,cp,dmu,intemp,outtemp,density,normalden="+ShellsideAir.SpConductivity+"-"+ShellsideAir.SpSpHeat+"-"+ShellsideAir.SpDynViscosity+"-"+ShellsideAir.SpDensity);
			}
			// Math.Abs makes the heat load positive whether this side is heating or cooling.
			ShellsideHeatLoad = ShellsideFlow * ShellsideSpHeat*Math.Abs(ShellsideInletTemp-ShellsideOutletTemp);
			Console.WriteLine("ShellsideHeatLoad="+ShellsideHeatLoad);
		}

		/// <summary>
		/// Mirrors ShellsideProperties for the tube side, at the temperature passed in (the
		/// tube-side mean temperature in both run paths).
		/// </summary>
		public void TubesideProperties(double t)
		{
			Console.WriteLine("TubesideFluid,t="+TubesideFluid+"-"+t);
			if(TubesideFluid.Trim().ToUpper()=="GAS")
			{
				TubesideGas = new ZenriTia.Gas(Comb);
				TubesideGas.Properties(t);
				TubesideSpHeat = TubesideGas.SpHeat;
				TubesideConductivity = TubesideGas.Conductivity;
				TubesideDynViscosity = TubesideGas.DynViscosity;
				TubesideDensity = TubesideGas.Density;
				TubesideNormalDensity = TubesideGas.NormalDensity;
				TubesidePr = TubesideSpHeat*TubesideDynViscosity/TubesideConductivity*3600;
				Console.WriteLine("TubesideGas- k,cp,dmu,density,normalden,avgtemp="+TubesideGas.Conductivity+"-"+TubesideGas.SpHeat+"-"+TubesideGas.DynViscosity+"-"+TubesideGas.Density+"-"+TubesideGas.NormalDensity+"-"+TubesideAvgTemp);
			}
			else if(TubesideFluid.Trim().ToUpper()=="AIR")
			{
				TubesideAir = new ZenriTia.Gas(0,0,21,79,0,0,0,0);
				TubesideAir.SpProperties(t);
				TubesideSpHeat = TubesideAir.SpSpHeat;
				TubesideConductivity = TubesideAir.SpConductivity;
				TubesideDynViscosity = TubesideAir.SpDynViscosity;
				TubesideDensity = TubesideAir.SpDensity;
				TubesideNormalDensity = TubesideAir.SpNormalDensity;
				TubesidePr = TubesideSpHeat*TubesideDynViscosity/TubesideConductivity*3600;
				Console.WriteLine("TubesideAir- k,cp,dmu,density,normalden,avgtemp="+TubesideAir.SpConductivity+"-"+TubesideAir.SpSpHeat+"-"+TubesideAir.SpDynViscosity+"-"+TubesideAir.SpDensity+"-"+TubesideAir.SpNormalDensity+"-"+TubesideAvgTemp);
			}
			TubesideHeatLoad = TubesideFlow * TubesideSpHeat*Math.Abs(TubesideInletTemp-TubesideOutletTemp);
			Console.WriteLine("TubesideHeatLoad="+TubesideHeatLoad);
		}

		/// <summary>
		/// First estimate of the unknown outlet temperature by an energy balance with fixed
		/// specific heats of 0.26 for gas and 0.25 for air, before real properties exist; the
		/// averages it produces are the temperatures at which properties are evaluated.
		/// </summary>
		private void GetOutletTempareturesInitial()
		{
			double gasSpHeat = 0.26, airSpHeat;
			airSpHeat = 0.25;
				switch(ShellsideFluid.Trim().ToUpper())
				{
					case "GAS":
						TubesideOutletTemp = TubesideInletTemp +ShellsideFlow*gasSpHeat*(ShellsideInletTemp-ShellsideOutletTemp)/(TubesideFlow*airSpHeat);
						ShellsidePc = Comb.CO2ByVol;
						ShellsidePw = Comb.H2OByVol;
						break;
					case "AIR":
						// Example: gas 100000 cooling from 300 to 180 against air 90000 entering
						// at 30 gives 100000×0.26×120/(90000×0.25) ≈ 138.7. The air leaves at
						// ≈168.7, with means of 240 on the tube side and ≈99.3 on the shell side.
						ShellsideOutletTemp = ShellsideInletTemp + TubesideFlow*gasSpHeat*(TubesideInletTemp-TubesideOutletTemp)/(ShellsideFlow*airSpHeat);
						break;
				}
			TubesideAvgTemp = (TubesideInletTemp + TubesideOutletTemp)/2;
			ShellsideAvgTemp = (ShellsideInletTemp + ShellsideOutletTemp)/2;
			Console.WriteLine("shell in/out, tube in/out temp-"+ShellsideInletTemp+"-"+ShellsideOutletTemp+"-"+TubesideInletTemp+"-"+TubesideOutletTemp);
			Console.WriteLine("TubesideAvgTemp,ShellsideAvgTemp="+TubesideAvgTemp+"-"+ShellsideAvgTemp);
		}

		/// <summary>
		/// Only an exact "GAS" shell side uses the shell-side balance; any other value takes the
		/// tube-side flow, cp and temperature difference.
		/// </summary>
		private void GetHeatLoad()
		{
				if(ShellsideFluid.Trim().ToString() == "GAS")
					HeatLoad = ShellsideFlow * ShellsideSpHeat*Math.Abs(ShellsideInletTemp-ShellsideOutletTemp);
				else
					HeatLoad = TubesideFlow* TubesideSpHeat*Math.Abs(TubesideInletTemp-TubesideOutletTemp);
		}

		/// <summary>
		/// Builds Reynolds numbers from the actual mass velocities (divided by 3600), the inner or
		/// outer diameter (divided by 1000) and dynamic viscosity. Pitches are passed as ratios to
		/// the outer diameter. U is copied from HT.Uo, which the later steps read directly from HT.
		/// </summary>
		public void HTC()
		{
			Console.WriteLine("++++++++++++++ HTC ECON +++++++++++++++++++");
			double std, sld;
			TubesideRe = (TubeMassVelocityActual/3600*(TubeOD-2*TubeThk)/1000)/(TubesideDynViscosity);
			ShellsideRe = (ShellMassVelocityActual/3600*TubeOD/1000)/(ShellsideDynViscosity);
			std = St/TubeOD;
			sld = Sl/TubeOD;
			Console.WriteLine("std,sld="+std+"-"+sld);
			HT.HTC(TubeOD, TubeThk, std,sld, TubesideConductivity, TubesideRe, TubesidePr, TubesideFouling, ShellsideConductivity, ShellsideRe, ShellsidePr, ShellsideFouling, TubeConductivity,ShellsidePc/100,ShellsidePw/100, ShellsideAvgTemp, TubesideAvgTemp, ShellMassVelocityActual, ShellsideDensity, TubesideDensity, TubeMassVelocityActual, PitchType,"AIRHEATER");
			U = HT.Uo;
		}

		public void GetHSAProvidedPerPass()
		{
			HSAProvidedPerPass = 3.1416 * TubeOD * TubeLength*TotalNoOfTubes;
			Console.WriteLine("HSAProvidedPerPass"+HSAProvidedPerPass);
		}

		/// <summary>
		/// Sizes the shell-side pass count from the required area Q/(U·LMTD), pairing tube inlet
		/// with shell outlet and tube outlet with shell inlet.
		/// </summary>
		public void HSACalculated()
		{
			double dtHot = TubesideInletTemp - ShellsideOutletTemp;
			double dtCold = TubesideOutletTemp - ShellsideInletTemp;
			// Equal end differences would make the LMTD 0/0, so dtHot is nudged by 0.01 percent to
			// keep the formula defined.
			if(dtHot == dtCold)
				dtHot = 1.0001 * dtCold;
			// Example: dtHot 131.33 and dtCold 150 give −18.67/ln(0.8755) ≈ 140.4; Math.Abs below
			// covers orderings that make the result negative.
			double dt = (dtHot - dtCold) / Math.Log(dtHot / dtCold);

			dt = Math.Abs(dt);

			HeatingSurfaceArea = HeatLoad / HT.Uo / dt;

			HSAPerPass = 3.1416 * TubeOD * TubeLength * TotalNoOfTubes / 1000000;
			// Truncation plus one always adds a pass: a required area of 1000 against 800 per pass
			// gives 2, and exactly 1600 gives 3.
			ShellsidePasses = (int)(HeatingSurfaceArea / HSAPerPass) + 1;
			Height = ShellsidePasses * TubeLength;
			heatingsurfaceareaprovided = HSAPerPass * ShellsidePasses;
			
			Console.WriteLine("hsa,shellsidepasses,heatingsurfaceareaprovided,HSAPerPass,LMTD,hl="+HeatingSurfaceArea+"-"+ShellsidePasses+"-"+heatingsurfaceareaprovided+"-"+HSAPerPass+"-"+dt+"-"+HeatLoad);
		}

		/// <summary>
		/// Recomputes area from the current tube geometry times the current ShellsidePasses, which
		/// Run leaves unchanged, so this is the installed area of the fixed design.
		/// </summary>
		public void HSARedesign()
		{
			double HSAPerPassRedesigned;
			HSAPerPassRedesigned = 3.1416 * TubeOD * TubeLength * TotalNoOfTubes / 1000000;
			HSARedesigned = HSAPerPassRedesigned * ShellsidePasses;
			Console.WriteLine("TubeOD,TubeLength,NoOfTubesWide,HSAPerPassRedesigned,ShellsidePasses="+TubeOD+"-"+TubeLength+"-"+NoOfTubesWide+"-"+HSAPerPassRedesigned+"-"+ShellsidePasses);
			Console.WriteLine("HSARedesigned,heatingsurfaceareaprovided="+HSARedesigned+"-"+heatingsurfaceareaprovided);
		}

		/// <summary>
		/// Rates the heater by effectiveness-NTU, referring NTU and c to the shell-side capacity
		/// rate. It then replaces HeatLoad and publishes the resulting outlet temperatures.
		/// </summary>
		private void Performance()
		{
			Console.WriteLine("++++++  Performance ++++++++++");
			double ntu;
			double HeatingSurfaceAreaThatNeedsToBeConsidered;
			if(HSARedesigned == 0)
				HeatingSurfaceAreaThatNeedsToBeConsidered = heatingsurfaceareaprovided;
			else
				HeatingSurfaceAreaThatNeedsToBeConsidered = HSARedesigned;

			ntu = (HT.Uo * HeatingSurfaceAreaThatNeedsToBeConsidered) / (ShellsideFlow * ShellsideSpHeat);
			double c = (ShellsideFlow * ShellsideSpHeat) / (TubesideFlow * TubesideSpHeat);
			double z = ntu * (1 - c);
			double x = ntu * (1 + c);
			// Counter-flow effectiveness written with exp(z); z = NTU(1−c) and c = Cshell/Ctube.
			// EfficiencyParallel is only logged.
			double EfficiencyCounter = (Math.Exp(z) - 1) / (Math.Exp(z) - c);
			double EfficiencyParallel = (1 - Math.Exp(-x)) / (1 + c);

			double EfficiencyWighted = EfficiencyCounter;

			Console.WriteLine("EfficiencyWighted=" + EfficiencyWighted);

			// Moves the shell outlet from its inlet toward the tube inlet by the effectiveness
			// fraction, so for an air shell side the temperature rises.
			ShellsideOutletTempActual = ShellsideInletTemp - (ShellsideInletTemp - TubesideInletTemp) * EfficiencyWighted;
			// The tube-side change is the shell-side change scaled by c, which keeps the two heat
			// duties equal.
			TubesideOutletTempActual = TubesideInletTemp + c * (ShellsideInletTemp - ShellsideOutletTempActual);

				if(ShellsideFluid.Trim().ToString() == "AIR")
					HeatLoad = ShellsideFlow * ShellsideSpHeat * Math.Abs(ShellsideInletTemp - ShellsideOutletTempActual);
				else
					HeatLoad = TubesideFlow * TubesideSpHeat * Math.Abs(TubesideInletTemp - TubesideOutletTempActual);
			Console.WriteLine("c,ShellsideFlow,ShellsideSpHeat,TubesideFlow,TubesideSpHeat="+c+"-"+ShellsideFlow+"-"+ShellsideSpHeat+"-"+TubesideFlow+"-"+TubesideSpHeat);
			Console.WriteLine("ntu,ap,EfficiencyCounter,EfficiencyParallel,EfficiencyWighted="+ntu+"-"+HeatingSurfaceAreaThatNeedsToBeConsidered+"-"+EfficiencyCounter+"-"+EfficiencyParallel+"-"+EfficiencyWighted);
			Console.WriteLine("ShellsideOutletTempActual,TubesideOutletTempActual="+ShellsideOutletTempActual+"-"+TubesideOutletTempActual);
			
			// These Input fields are written regardless of which fluid is on the shell side.
			Input.HotAirTemp = ShellsideOutletTempActual;
			Input.GasOutletTemp = TubesideOutletTempActual;
			Console.WriteLine("*********************************************************************************************************************");
			Console.WriteLine("Input.GasOutletTemp,Input.BET="+Input.GasOutletTemp+"-"+Input.BET);
			Console.WriteLine("*********************************************************************************************************************");
		}

		private void GetDraftLoss()
		{
			Console.WriteLine("DraftLoassPerRow=" + HT.DraftLossPerRow);
			// Scales HT's per-row loss by total rows crossed, meaning rows deep times shell-side
			// passes; it relies on HTC having run.
			DraftLoss = HT.DraftLossPerRow * NoOfTubesDeep * ShellsidePasses * 25.4;
			Console.WriteLine("Total DraftLoss=" + DraftLoss);
		}

		private void GetTubeSidePressureDrop()
		{
			Console.WriteLine("TubeSidePressureDroppermt=" + HT.PressureDropPerMt);
			// Per-metre drop times the tube length plus (TubeOD − TubeThk), divided by 1000, for
			// each shell-side pass; it also relies on HTC having run.
			PressureDrop = HT.PressureDropPerMt * (TubeLength + (TubeOD - TubeThk)) / 1000 * ShellsidePasses*10000;
			
			Console.WriteLine("PressureDrop,HT.PressureDropPerMt,ShellsidePasses=" + PressureDrop + "-" + HT.PressureDropPerMt + "-" + ShellsidePasses);
		}

		/// <summary>
		/// These properties wrap the lowercase public fields, and the code reads and writes both
		/// forms interchangeably.
		/// </summary>
		public double TubeOD
		{
			set { tubeod = value; }
			get { return tubeod; }
		}

		public double TubeThk
		{
			set { tubethk = value; }
			get { return tubethk; }
		}

		public double TubeLength
		{
			set { tubelength = value; }
			get { return tubelength; }
		}

		public double Sl
		{
			set { sl = value; }
			get { return sl; }
		}
		public double St
		{
			set { st = value; }
			get { return st; }
		}

		public double DuctWidth
		{
			set { ductwidth = value; }
			get { return ductwidth; }
		}

		public double DuctLength
		{
			set { ductlength = value; }
			get { return ductlength; }
		}

		public int NoOfTubesWide
		{
			set { nooftubeswide = value; }
			get { return nooftubeswide; }
		}

		public string PitchType
		{
			set { pitchtype = value; }
			get { return pitchtype; }
		}

		public double HeatingSurfaceAreaProvided
		{
			set { heatingsurfaceareaprovided = value; }
			get { return heatingsurfaceareaprovided; }
		}

		public int NoOfTubesDeep
		{
			set { nooftubesdeep = value; }
			get { return nooftubesdeep; }
		}

		public int ShellsidePasses
		{
			set { shellsidepasses = value; }
			get { return shellsidepasses; }
		}

		public int TubesidePasses
		{
			set { tubesidepasses = value; }
			get { return tubesidepasses; }
		}

		public double ShellsideFlow
		{
			set { shellsideflow = value; }
			get { return shellsideflow; }
		}

		public double TubesideFlow
		{
			set { tubesideflow = value; }
			get { return tubesideflow; }
		}

		public double TubesideInletTemp
		{
			set { tubesideinlettemp = value; }
			get { return tubesideinlettemp; }
		}

		public double ShellsideInletTemp
		{
			set { shellsideinlettemp = value; }
			get { return shellsideinlettemp; }
		}


		/// <summary>
		/// The duct area minus the tube projection gives TubeLength×(DuctWidth −
		/// TubeOD×NoOfTubesWide), which is the same value GetTubeLength started from, only on the
		/// 1e6 scale, so GetSMV divides it back.
		/// </summary>
		public void FSA()
		{
			FreeShellArea = (DuctWidth * DuctLength) - (TubeOD * TubeLength * NoOfTubesWide);
			Console.WriteLine("DuctWidth,DuctLength,TubeOD,TubeLength,Sl,NoOfTubesWide,Input.FinDensity,Input.FinThk,Input.FinHeight,NoOfTubesWide=" + DuctWidth + "-" + DuctLength + "-" + TubeOD + "-" + TubeLength + "-" + Sl + "-" + NoOfTubesWide + "-" + Input.FinDensity + "-" + Input.FinThk + "-" + Input.FinHeight + "-" + NoOfTubesWide);
			Console.WriteLine("FreeShellArea cal=" + FreeShellArea);

		}

		public void GetDuctWidth()
		{
			// 150 is added to the span between the first and last tube centres; with St 80 and 75
			// tubes wide this gives 80×74+150 = 6070.
			ductwidth = St * (NoOfTubesWide - 1) + 150;
			Console.WriteLine("ductwidth=" + ductwidth);
		}

		private void GetTubeLength()
		{
			Console.WriteLine("++GetTubeLength++");
			// Tube length is whatever makes the free gap width carry the target free area: with a
			// free area of 4.39 and width 6070 − 63.5×75 = 1307.5, the result is about 3357.8.
			tubelength = FreeShellArea * 1000000 / (DuctWidth - TubeOD * NoOfTubesWide);
			Console.WriteLine("tubelength,FreeShellArea,DuctWidth,Sl,TubeOD,NoOfTubesWide,NoOfTubesWide,Input.FinDensity,Input.FinThk,Input.FinHeight" + tubelength + "-" + FreeShellArea + "-" + DuctWidth + "-" + Sl + "-" + TubeOD + "-" + NoOfTubesWide + "-" + Input.FinDensity + "-" + Input.FinThk + "-" + Input.FinHeight);
		}

		public void GetDuctLength()
		{
			// The duct length is set equal to the tube length, so the tubes span the duct.
			ductlength = TubeLength;
		}

		public void GetSMV()
		{
			// During RunInitial this gives back the 20500 target, since the free area was derived
			// from it; in Run it reflects the changed flow.
			ShellMassVelocityActual = ShellsideFlow / ((FreeShellArea) / 1000000);
			Console.WriteLine("ShellMassVelocityActual,ShellMassVelocity="+ShellMassVelocityActual+"-"+ShellMassVelocity);
		}

		public void GetTMV()
		{
			TotalNoOfTubes = NoOfTubesWide * NoOfTubesDeep;
			// Uses the inner diameter in metres over all tubes. With 1200 tubes and a flow of
			// 100000 this gives ≈30031, slightly above 30000 because the tube count was truncated.
			TubeMassVelocityActual = TubesideFlow / ((0.7854 * Math.Pow((TubeOD - (2 * TubeThk))/1000, 2)) * TotalNoOfTubes);
			Console.WriteLine("TubeMassVelocityActual,TubeMassVelocity="+TubeMassVelocityActual+"-"+TubeMassVelocity);
		}
	}	
}
