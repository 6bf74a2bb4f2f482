/*
 * Turns the steam demand into heat and flow figures. Run takes saturation and outlet steam
 * enthalpies from Steam, feed water enthalpy from Water, then the steam flow, heat load, fuel
 * burnt and the air and gas flows using Combustion's efficiency, calorific values and unit
 * quantities. Comb's values must be current before Run is called.
 */
using System;
using PRINOTRA;

namespace ZenriTia
{
	/// <summary>
	/// Steam side heat load and the fuel, gas and air flows that carry it
	/// </summary>
	public class HeatLoad
	{
		Steam Stm;
		Water Wat;
		InputData Input;
		Combustion Comb;

		const double LatentHeatAt100C = 539.0;	// kcal/kg, for "from and at 100 C" capacity

		public double SatTemp, HSatStm, HSuperStm, HWater;						// C, kcal/kg
		public double SteamFlow, WaterFlow, FuelConsumption, GasFlow, AirFlow;	// kg/hr
		public double TotalHeatLoad, GrossHeatInput, NetHeatInput;			// kcal/hr

		public HeatLoad(Steam Stm, Water Wat, InputData Input, Combustion Comb)
		{
			Console.WriteLine("***************** HeatLoad *******************");
			this.Stm = Stm;
			this.Wat = Wat;
			this.Input = Input;
			this.Comb = Comb;
			Run();
			// Set only here, after the first Run, from whether the outlet temperature exceeds
			// saturation.
			Input.SuperHeaterPresent = Input.StmTemp > SatTemp;
		}

		public void Run()
		{
			Stm.Properties(Input.StmPressure, Input.StmTemp);
			SatTemp = Stm.SatTemp;
			HSatStm = Stm.SatEnthalpy;
			HSuperStm = Stm.SuperEnthalpy;
			Wat.Properties(Input.WaterInletTemp);
			HWater = Wat.Enthalpy;

			// "From and at" capacity is converted to actual flow. For example, 10000 kg/hr with a
			// 650 kcal/kg enthalpy rise gives 10000*539/650, about 8292 kg/hr.
			if (Input.StmCapType.Trim().ToUpper().StartsWith("F&A"))
				SteamFlow = Input.StmCapacity * LatentHeatAt100C / (HSuperStm - HWater);
			else
				SteamFlow = Input.StmCapacity;
			WaterFlow = SteamFlow;

			TotalHeatLoad = SteamFlow * (HSuperStm - HWater);
			// EfficiencyGCV is in percent. A load of 6.5e6 kcal/hr at 85 gives a gross input of
			// about 7.65e6.
			GrossHeatInput = TotalHeatLoad / Comb.EfficiencyGCV * 100;
			FuelConsumption = GrossHeatInput / (Comb.GCV + Input.FuelSensibleHeat);
			NetHeatInput = FuelConsumption * (Comb.NCV + Input.FuelSensibleHeat);
			AirFlow = FuelConsumption * Comb.UnitWetActAir;
			// Only the gas flow carries the flue gas recirculation factor; the air flow doesn't.
			GasFlow = FuelConsumption * Comb.UnitWetGas * (1 + Input.FGRPercent / 100);

			Console.WriteLine("SatTemp,HSatStm,HSuperStm,HWater=" + SatTemp + "-" + HSatStm + "-" + HSuperStm + "-" + HWater);
			Console.WriteLine("SteamFlow,TotalHeatLoad,GrossHeatInput,NetHeatInput,FuelConsumption,GasFlow,AirFlow=" + SteamFlow + "-" + TotalHeatLoad + "-" + GrossHeatInput + "-" + NetHeatInput + "-" + FuelConsumption + "-" + GasFlow + "-" + AirFlow);
		}
	}
}
