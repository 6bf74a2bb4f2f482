/*
 * Checks the steam, water and air property classes, then the heat-load and arrangement-factor
 * calculations, against fixed numbers without opening any form. Steam and water enthalpies come
 * back in kcal/kg, so they are multiplied by 4.1868 to compare them with kJ/kg table values.
 * HeatLoad is built from the oil input that OilInput returns, with a Combustion made from that
 * same input and fresh Steam and Water objects.
 */
using System;
using PRINOTRA;
using ZenriTia;
using Xunit;

public class CalculationTests
{
	// gauge kg/cm2 for an absolute pressure in MPa
	static double Gauge(double MPa)
	{
		// Subtracts one standard atmosphere, 1.0332 kg/cm2: for 1.0 MPa, 10.197 - 1.0332 = 9.164.
		return MPa / 0.0980665 - 1.0332;
	}

	[Fact]
	public void SteamAndWaterMatchSteamTables()
	{
		Steam Stm = new Steam();
		Stm.Properties(Gauge(1.0), 0);
		Assert.Equal(179.88, Stm.SatTemp, 1);
		Assert.Equal(2777.1, Stm.SatEnthalpy * 4.1868, 0);
		// With a steam temperature of 0, the superheated enthalpy falls back to the saturated one.
		Assert.Equal(Stm.SatEnthalpy, Stm.SuperEnthalpy, 6);

		Stm.Properties(Gauge(4.0), 400);
		Assert.Equal(3213.5, Stm.SuperEnthalpy * 4.1868, 0);
		// Density is the reciprocal of the table's specific volume of 0.07341 m3/kg.
		Assert.Equal(1 / 0.07341, Stm.SuperDensity, 1);
		Assert.Equal(2.40e-5, Stm.SuperDynViscosity, 6);

		Water Wat = new Water();
		Wat.Properties(100);
		Assert.Equal(419.17, Wat.Enthalpy * 4.1868, 0);
		Assert.Equal(958.4, Wat.Density, 0);
		Assert.Equal(0.282e-3, Wat.DynViscosity, 5);
		Assert.Equal(0.679 * 0.859845, Wat.Conductivity, 2);
	}

	[Fact]
	public void AirMatchesPublishedProperties()
	{
		Gas air = new Gas(0, 0, 21, 79, 0, 0, 0, 0);
		air.SpProperties(100);
		Assert.Equal(1.009 / 4.1868, air.SpSpHeat, 2);
		Assert.Equal(0.9458, air.SpDensity, 0.005);
		Assert.Equal(1.293, air.SpNormalDensity, 2);
		Assert.Equal(2.181e-5, air.SpDynViscosity, 6);
		Assert.Equal(0.03095 * 0.859845, air.SpConductivity, 3);
	}

	static InputData OilInput()
	{
		InputData Input = new InputData();
		Input.StmCapacity = 30000; Input.StmPressure = 17.5; Input.StmTemp = 250; Input.StmCapType = "ACTUAL";
		Input.BET = 180; Input.HeatRecovery = "Economiser"; Input.EconomiserType = "Bare Tube"; Input.Units = "MKS";
		Input.FuelType = "LIQUID"; Input.FuelC = 85.5; Input.FuelH = 11.5; Input.FuelN = 0.2; Input.FuelO = 0.3;
		Input.FuelS = 2.3; Input.FuelH2O = 0.1; Input.FuelAsh = 0.1; Input.GCV = 10500; Input.ExcessAir = 15;
		return Input;
	}

	[Fact]
	public void HeatLoadBalancesAndFlagsTheSuperHeater()
	{
		InputData Input = OilInput();
		Input.FGRPercent = 20;
		Combustion Comb = new Combustion(Input);
		HeatLoad HL = new HeatLoad(new Steam(), new Water(), Input, Comb);
		Assert.True(Input.SuperHeaterPresent);
		Assert.Equal(30000, HL.SteamFlow);
		Assert.Equal(HL.SteamFlow * (HL.HSuperStm - HL.HWater), HL.TotalHeatLoad, 0);
		Assert.Equal(HL.TotalHeatLoad, HL.GrossHeatInput * Comb.EfficiencyGCV / 100, 0);
		Assert.Equal(HL.GrossHeatInput, HL.FuelConsumption * Comb.GCV, 0);
		Assert.True(HL.NetHeatInput < HL.GrossHeatInput);
		// The factor 1.2 is 1 + FGRPercent / 100, so 20% recirculation adds a fifth to the wet gas
		// flow.
		Assert.Equal(HL.FuelConsumption * Comb.UnitWetGas * 1.2, HL.GasFlow, 3);

		Input.StmTemp = 0;
		Input.StmCapType = "F&A 100C";
		HL = new HeatLoad(new Steam(), new Water(), Input, Comb);
		Assert.False(Input.SuperHeaterPresent);
		// For a rating from and at 100 C, each kg of capacity carries 539 kcal of latent heat,
		// which is divided by the feed-to-saturated-steam enthalpy rise.
		Assert.Equal(30000 * 539.0 / (HL.HSatStm - HL.HWater), HL.SteamFlow, 3);
	}

	[Fact]
	public void ArrangementFactorInLineAndStaggered()
	{
		ArrangementFactor.ArrangementFactor af = new ArrangementFactor.ArrangementFactor();
		// In line, at 10000: 0.7714 x 10000^0.03 = 0.7714 x 1.318, about 1.017.
		Assert.Equal(0.27 / 0.35 * Math.Pow(10000, 0.03), af.GetArrangementFactor(10000, 2.4, 1.6), 6);
		// Staggered, the second argument over the third, 2.4 / 1.6 = 1.5, gives 1.5^0.2, about
		// 1.084. At a ratio of 2, the next line expects the flat 0.40 / 0.35.
		Assert.Equal(Math.Pow(1.5, 0.2), af.GetArrangementFactorSTG(10000, 2.4, 1.6), 6);
		Assert.Equal(0.40 / 0.35, af.GetArrangementFactorSTG(10000, 3.2, 1.6), 6);
	}
}
