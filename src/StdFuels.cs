using System;

namespace PRINOTRA
{
	/// <summary>
	/// Built-in fuels, fins and gills, shown before those of Fuel.xml, FinData.xml and GillData.xml.
	/// </summary>
	public class StdFuels
	{
		// Fuel: name, type, then
		//  SOLID/LIQUID - C, H, N, O, S, H2O, Ash (% wt), GCV (kcal/kg), rest 0
		//  GAS          - CH4, C2H4, C2H6, C3H6, C3H8, C4H10, C5H12, C6H6, H2, CO, H2S, H2O, SO2, CO2, N2, O2 (% vol), GCV (kcal/kg)
		// The first fuel is the one the input form opens with.
		public string[,] StdFuelData =
		{
			{ "Furnace Oil", "LIQUID", "84.0", "12.0", "0.5", "1.0", "2.2", "0.25", "0.05", "10500", "0", "0", "0", "0", "0", "0", "0", "0", "0" },
			{ "Indian Coal", "SOLID", "41.11", "2.76", "1.22", "9.89", "0.41", "5.98", "38.63", "3870", "0", "0", "0", "0", "0", "0", "0", "0", "0" },
			{ "Natural Gas", "GAS", "94.0", "0", "3.0", "0", "0.6", "0.2", "0", "0", "0", "0", "0", "0", "0", "0.7", "1.5", "0", "12600" }
		};

		// Fin/Gill: name, type, height, thickness (mm), density (fins/m), fin root OD, economiser tube OD (mm)
		public string[,] StdFinData =
		{
			{ "50.8/19 Solid", "SOLID", "19.05", "1.27", "197", "50.8", "50.8" },
			{ "50.8/19 Serr", "SERRATED", "19.05", "1.27", "197", "50.8", "50.8" },
			{ "38.1/12.7 Solid", "SOLID", "12.7", "1.27", "157", "38.1", "38.1" }
		};

		public string[,] StdGillData =
		{
			{ "50.8/25 Gill", "GILL", "25", "3", "118", "54", "50.8" },
			{ "38.1/25 Gill", "GILL", "25", "2", "157", "41", "38.1" }
		};
	}
}
