/*
 * Checks already-computed boiler section results against fixed design limits and builds one
 * advisory text from them. The constructor stores the section objects and runs every check at
 * once, so the caller only needs to read ErrorMsg afterwards. Each check appends its warnings to
 * the shared ErrorMsg string, starting each one with a newline and an asterisk. The furnace and
 * boiler bank checks always run. The superheater, economiser and air heater checks run only when
 * the input says those sections are present.
 */
using System;


namespace PRINOTRA 
{
	public class CheckLimitingValues
	{
		InputData Input;
		Furnace Furn;		
		BoilerBank BB;		
		SuperHeater SH;
		Economiser Econ;		
		AirHeater AH;
        /// <summary>
        /// Holds the accumulated warnings. It stays empty when every checked value is within its
        /// limits.
        /// </summary>
        public string ErrorMsg = "";

        OutputForm Out1;
		

		/// <summary>
		/// Running all checks here means a new instance is needed after any input or result
		/// changes.
		/// </summary>
		public CheckLimitingValues(OutputForm Out1, InputData Input,Furnace Furn, BoilerBank BB, Economiser Econ, AirHeater AH)
		{
			this.Out1 = Out1;
			this.Input = Input;
			this.Furn = Furn;
			this.BB = BB;
			this.Econ = Econ;
			this.AH = AH;

			// FurnaceCheck must stay first: its first warning assigns ErrorMsg rather than
			// appending to it, and would wipe out any warnings added before it.
			FurnaceCheck();
			BoilerBankCheck();
			if (Input.SuperHeaterPresent) SuperHeaterCheck();
			// The comparison trims and upper-cases HeatRecovery, so "both " still selects both the
			// economiser and air heater checks. A null HeatRecovery makes ToUpper throw.
			if (Input.HeatRecovery.ToUpper().Trim() == "ECONOMISER" || Input.HeatRecovery.ToUpper().Trim() == "BOTH") EconomiserCheck();
			if (Input.HeatRecovery.ToUpper().Trim() == "AIRHEATER" || Input.HeatRecovery.ToUpper().Trim() == "BOTH") AirHeaterCheck();
            // Writes the combined warning text to the console after all checks have run.
            Console.WriteLine("Errormsg1=" + ErrorMsg);
		}

		private void FurnaceCheck()
		{	
			if (Furn.VolumetricHeatReleaseRateActual > 800000.0)
				ErrorMsg = "* Furnace Volumetric heat release rate is high.\n    Pl reduce it by increasing Furnace dimensions.";	
			if (Furn.FurnaceExitGasTemp > 1300)			
				ErrorMsg += "\n* Furnace Exit Gas Temperature is too high. \n    Increase Furnace dimensions to reduce FEGT.";
		}

		private void BoilerBankCheck()
		{			
			if (BB.GasMassVelocityBB > 25000) 
				ErrorMsg += "\n* Gas Mass Velocity in Boiler Bank is high.";
			if (BB.ExitGasTemp >1000)
				ErrorMsg += "\n* Gas outlet temp in Boiler Bank is high. Reduce it by increasing boiler bank rows.";
			
		}

		private void SuperHeaterCheck()
		{
			if (BB.SH.GasMassVelocityActual > 25000) 
				ErrorMsg += "\n* Gas Mass Velocity in SuperHeater is high.";
			// The limit scales with steam pressure. For example, a steam pressure of 40 allows a
			// pressure drop of up to 6.
			if (BB.SH.PressureDrop > 0.15 * Input.StmPressure)
				ErrorMsg += "\n* Steam side pressure drop in SuperHeater is high.\n    Reduce it by increasing tube OD.";
			
		}

		private void EconomiserCheck()
		{			
			// The suggested percentage is measured against 20500 rather than against the 30000
			// limit. For example, a velocity of 41000 gives (41000/20500 - 1) * 100 = 100 %.
			if (Econ.GasMassVelocityActual > 30000)
				ErrorMsg += "\n*Economiser Gas Mass Velocity is too high. Pl try to reduce it by atleast " + Math.Round((Econ.GasMassVelocityActual / 20500 - 1) * 100, 1) + " % by increasing either Transverse pitch or Wide or Tube Length.";
			else if (Econ.GasMassVelocityActual < 10000)
				ErrorMsg += "\n*Economiser Gas Mass Velocity is too low. Pl try to increase it by atleast " + Math.Round((20500 / Econ.GasMassVelocityActual - 1) * 100, 1) + " % by decreasing either Transverse pitch or Wide or Tube Length.";	
			
			// The else-if chain reports at most one duct-geometry warning, the first that fails.
			// For 10 tubes wide at a pitch of 50, the width must lie between 450 and 600. Length
			// must lie between TubeLength and TubeLength + 3*Sl, and the length-to-width ratio
			// between 0.3 and 8.
			if (Econ.DuctWidth > (Econ.NoOfTubesWide - 1) * Econ.St + 3 * Econ.St)
				ErrorMsg += "\n\n* Economiser Duct width is too HIGH and not proportionate to No of tubes wide and Trans. pitch. Pl. cross check Duct Width";
			else if (Econ.DuctWidth < (Econ.NoOfTubesWide - 1) * Econ.St)
				ErrorMsg += "\n\n* Economiser Duct width is too LESS and not proportionate to No of tubes wide and Trans. pitch. Pl. cross check Duct Width";
			else if (Econ.DuctLength > Econ.TubeLength + 3 * Econ.Sl)
				ErrorMsg += "\n\n* Economiser Duct Length is too HIGH and not proportionate to Tube length. Pl. cross check Duct Length.";
			else if (Econ.DuctLength < Econ.TubeLength)
				ErrorMsg += "\n\n* Economiser Duct Length is too small and not proportionate to Tube length. Pl. cross check Duct Length.";
			else if (Econ.DuctLength / Econ.DuctWidth < 0.3)
				ErrorMsg += "\n\n* Economiser Duct Length is less than Duct Width. Generally Duct Length should be longer than Duct Width.";
			else if (Econ.DuctLength / Econ.DuctWidth > 8)
                ErrorMsg += "\n\n* Economiser Duct Length is " + (int)(Econ.DuctLength / Econ.DuctWidth) + "times the Duct Width. Try reducing Duct Length";

			if (Econ.NoOfWaterPassesParallel > Econ.NoOfWaterPassesCounter)
				ErrorMsg += "\n\n* Economiser No of Parallel passes should be less than No of Counter passes in order to optimize the heat transfer.";
			// The accepted draft loss range is 10 to 150 inclusive.
			if (Econ.DraftLoss > 150)
				ErrorMsg += "\n\n* Economiser Draft loss on gas side is too high. Try reducing it by incresing either Trans. pitch or No of tubes wide or tube length";
			else if (Econ.DraftLoss < 10)
				ErrorMsg += "\n\n* Economiser Draft loss on gas side is too low. Try increasing it by decreasing either Trans. pitch or No of tubes wide or tube length";

			// A tube OD equal to either pitch is already reported, so both pitches must be
			// strictly larger than the OD.
			if (Econ.TubeOD >= Econ.St || Econ.TubeOD >= Econ.Sl)
				ErrorMsg += "\n\n* Economiser Pitch can't be less than Tube OD.";
		}

		private void AirHeaterCheck()
		{			
			// The reference values differ by direction: reductions are measured against 22000 and
			// increases against 16000. For example, a shell velocity of 44000 asks for a 100 %
			// reduction.
			if (AH.ShellMassVelocityActual > 30000)
				ErrorMsg += "\n* AirHeater Shell side Mass Velocity is too high. Pl try to reduce it by atleast " + Math.Round((AH.ShellMassVelocityActual / 22000 - 1) * 100, 1) + " % by increasing either Transverse pitch or Wide or Tube Length.";
			else if (AH.ShellMassVelocityActual < 5000)
				ErrorMsg += "\n* AirHeater Shell side Mass Velocity is too low. Pl try to increase it by atleast " + Math.Round((16000 / AH.ShellMassVelocityActual - 1) * 100, 1) + " % by decreasing either Transverse pitch or Wide or Tube Length.";
			
			// The band is 15000 to 40000, with targets 32000 and 22000. For example, a tube
			// velocity of 11000 asks for a (22000/11000 - 1) * 100 = 100 % increase.
			if (AH.TubeMassVelocityActual > 40000)
				ErrorMsg += "\n* AirHeater Tube side Mass Velocity is too high. Pl try to reduce it by atleast " + Math.Round((AH.TubeMassVelocityActual / 32000 - 1) * 100, 1) + " % by increasing either Transverse pitch or Wide or Tube Length.";
			else if (AH.TubeMassVelocityActual < 15000)
				ErrorMsg += "\n* AirHeater Tube side Mass Velocity is too low. Pl try to increase it by atleast " + Math.Round((22000 / AH.TubeMassVelocityActual - 1) * 100, 1) + " % by decreasing either Transverse pitch or Wide or Tube Length.";

			// Uses the same single-warning else-if chain and bounds as the economiser duct check.
			if (AH.DuctWidth > (AH.NoOfTubesWide - 1) * AH.St + 3 * AH.St)
				ErrorMsg += "\n\n* AirHeater Duct width is too HIGH and not proportionate to No of tubes wide and Trans. pitch. Pl. cross check Duct Width";
			else if (AH.DuctWidth < (AH.NoOfTubesWide - 1) * AH.St)
				ErrorMsg += "\n* AirHeater Duct width is too LESS and not proportionate to No of tubes wide and Trans. pitch. Pl. cross check Duct Width";
			else if (AH.DuctLength > AH.TubeLength + 3 * AH.Sl)
				ErrorMsg += "\n* AirHeater Duct Length is too HIGH and not proportionate to Tube length. Pl. cross check Duct Length.";
			else if (AH.DuctLength < AH.TubeLength)
				ErrorMsg += "\n* AirHeater Duct Length is too small and not proportionate to Tube length. Pl. cross check Duct Length.";
			else if (AH.DuctLength / AH.DuctWidth < 0.3)
				ErrorMsg += "\n* AirHeater Duct Length is too less compared to Duct Width.";
			else if (AH.DuctLength / AH.DuctWidth > 8)
                ErrorMsg += "\n* AirHeater Duct Length is " + (int)(AH.DuctLength / AH.DuctWidth) + "times the Duct Width. Try reducing Duct Length";

			if (AH.DraftLoss > 150)
				ErrorMsg += "\n* AirHeater Draft loss on Shell side is too high. Try reducing it by incresing either Trans. pitch or No of tubes wide or tube length";
			else if (AH.DraftLoss < 10)
				ErrorMsg += "\n* AirHeater Draft loss on gas side is too low. Try increasing it by decreasing either Trans. pitch or No of tubes wide or tube length";

			// PressureDrop is checked here as the tube-side draft loss, using the same 10 to 150
			// band as the shell side.
			if (AH.PressureDrop > 150)
				ErrorMsg += "\n* AirHeater Draft loss on Tube side is too high. Try reducing it by incresing either Trans. pitch or No of tubes wide or tube length";
			else if (AH.PressureDrop < 10)
				ErrorMsg += "\n* AirHeater Draft loss on Tube side is too low. Try increasing it by decreasing either Trans. pitch or No of tubes wide or tube length";


			// Both pitches must exceed the tube OD. Equality is reported as an error.
			if (AH.TubeOD >= AH.St || AH.TubeOD >= AH.Sl)
				ErrorMsg += "\n* AirHeater Pitch can't be less than Tube OD.";
		
		}

	}
}
