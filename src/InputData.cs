using System;

namespace PRINOTRA
{
	/// <summary>
	/// Holds the design inputs of a boiler and the values the sections hand on to each other
	/// </summary>
	public class InputData
	{
		//Project
		public string Title;
		public string Units;

		//Steam and water
		public string StmCapType;
		public double StmCapacity;
		public double StmPressure;
		public double StmTemp;
		public double WaterInletTemp = 105;
		public bool SuperHeaterPresent;

		//Heat recovery and temperatures
		public string HeatRecovery;
		public double BET;
		public double GasOutletTemp;
		public double HotAirTemp;
		public double AmbientTemp = 30;
		public double FGRPercent;

		//Losses and efficiency
		public double ExcessAir;
		public double RadiationLoss = 0.5;
		public double UnBurnt = 0;
		public double UnAccounted = 0.5;
		public double EfficiencyGCV;
		public double OutsideFouling;

		//Fuel
		public string FuelName;
		public string FuelType;
		public string FuelComposition;
		public string MoistureInFuel = "Liquid";
		public double GCV;
		public double FuelSensibleHeat;

		//Solid and liquid fuel, % by weight
		public double FuelC, FuelH, FuelN, FuelO, FuelS, FuelH2O, FuelAsh;

		//Gas fuel, % by volume
		public double FuelCH4, FuelC2H4, FuelC2H6, FuelC3H6, FuelC3H8, FuelC4H10, FuelC5H12, FuelC6H6;
		public double FuelH2, FuelCO, FuelH2S, FuelH2OGAS, FuelSO2, FuelCO2, FuelN2, FuelO2;

		//Economiser tubes and fins
		public string EconomiserType = "Bare Tube";
		public string FinName;
		public string FinType = "SOLID";
		public double FinHeight, FinThk, FinDensity, FinRootOD, FinTubeOD, FinUnitArea, FinSerrationWidth;
	}
}
