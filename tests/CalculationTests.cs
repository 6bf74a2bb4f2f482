using System;
using PRINOTRA;
using ZenriTia;
using Xunit;

public class CalculationTests
{
	// gauge kg/cm2 for an absolute pressure in MPa
	static double Gauge(double MPa)
	{
		return MPa / 0.0980665 - 1.0332;
	}

	[Fact]
	public void SteamAndWaterMatchSteamTables()
	{
		Steam Stm = new Steam();
		Stm.Properties(Gauge(1.0), 0);
		Assert.Equal(179.88, Stm.SatTemp, 1);
		Assert.Equal(2777.1, Stm.SatEnthalpy * 4.1868, 0);
		Assert.Equal(Stm.SatEnthalpy, Stm.SuperEnthalpy, 6);

		Stm.Properties(Gauge(4.0), 400);
		Assert.Equal(3213.5, Stm.SuperEnthalpy * 4.1868, 0);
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
		Assert.Equal(HL.FuelConsumption * Comb.UnitWetGas * 1.2, HL.GasFlow, 3);

		Input.StmTemp = 0;
		Input.StmCapType = "F&A 100C";
		HL = new HeatLoad(new Steam(), new Water(), Input, Comb);
		Assert.False(Input.SuperHeaterPresent);
		Assert.Equal(30000 * 539.0 / (HL.HSatStm - HL.HWater), HL.SteamFlow, 3);
	}

	// the chain as NewProjectForm.Calculate joins it
	static void Design(InputData Input, out Combustion Comb, out Furnace Furn, out BoilerBank BB, out Economiser Econ, out AirHeater AH)
	{
		Steam Stm = new Steam();
		Water Wat = new Water();
		HeatTransfer ht = new HeatTransfer(Input);
		Comb = new Combustion(Input);
		HeatLoad HL = new HeatLoad(Stm, Wat, Input, Comb);
		Gas gas = new Gas(Comb);
		Furn = new Furnace(HL, gas, Comb, Input);
		BB = new BoilerBank(Furn, HL, gas, Comb, ht, Input, Stm);
		Econ = new Economiser(HL, Input, BB, gas, ht, Comb, Wat);
		AH = Input.HeatRecovery == "Both" ? new AirHeater(HL, Input, Econ, gas, ht, Comb) : null;
		for (int i = 0; i < 20; i++)
		{
			Comb.Run(); HL.Run(); Furn.Run(); BB.Run(); Econ.Run();
			if (AH != null) AH.Run();
			if (Math.Abs(Input.BET - Input.GasOutletTemp) <= 5) return;
			Input.BET = (Input.BET + Input.GasOutletTemp) / 2;
		}
		Assert.Fail("BET loop does not converge");
	}

	[Fact]
	public void OilFiredWithSuperHeaterAndEconomiser()
	{
		InputData Input = OilInput();
		Combustion Comb; Furnace Furn; BoilerBank BB; Economiser Econ; AirHeater AH;
		Design(Input, out Comb, out Furn, out BB, out Econ, out AH);
		Assert.InRange(Comb.EfficiencyGCV, 84, 90);
		Assert.InRange(Furn.FurnaceExitGasTemp, 950, 1300);
		Assert.InRange(BB.SH.SteamOutletTempActual, 245, 270);
		Assert.True(BB.SH.GasOutletTempActual < BB.ScreenExitGasTemp && BB.ExitGasTemp < BB.SH.GasOutletTempActual);
		Assert.Equal(BB.ExitGasTemp, Econ.GasInletTemp);
		Assert.InRange(Econ.WaterOutletTempActual, Input.WaterInletTemp, BB.HL.SatTemp);
		Assert.Equal(Econ.HeatLoad, BB.HL.WaterFlow * (Econ.WaterOutletTempActual - Input.WaterInletTemp), Econ.HeatLoad * 0.05);
	}

	[Fact]
	public void GasFiredWithEconomiserAndAirHeater()
	{
		InputData Input = OilInput();
		Input.StmTemp = 0; Input.HeatRecovery = "Both"; Input.FuelType = "GAS"; Input.MoistureInFuel = "Gaseous";
		Input.FuelCH4 = 90; Input.FuelC2H6 = 5; Input.FuelC3H8 = 2; Input.FuelCO2 = 1; Input.FuelN2 = 2; Input.GCV = 0; Input.ExcessAir = 10;
		Combustion Comb; Furnace Furn; BoilerBank BB; Economiser Econ; AirHeater AH;
		Design(Input, out Comb, out Furn, out BB, out Econ, out AH);
		Assert.Null(BB.SH);
		Assert.InRange(Comb.GCV, 12000, 13000);
		Assert.InRange(Comb.EfficiencyGCV, 80, 88);
		Assert.True(Econ.GasOutletTempActual < BB.ExitGasTemp && AH.TubesideOutletTempActual < Econ.GasOutletTempActual);
		Assert.InRange(Input.HotAirTemp, Input.AmbientTemp + 10, Econ.GasOutletTempActual);
	}

	[Fact]
	public void ArrangementFactorInLineAndStaggered()
	{
		ArrangementFactor.ArrangementFactor af = new ArrangementFactor.ArrangementFactor();
		Assert.Equal(0.27 / 0.35 * Math.Pow(10000, 0.03), af.GetArrangementFactor(10000, 2.4, 1.6), 6);
		Assert.Equal(Math.Pow(1.5, 0.2), af.GetArrangementFactorSTG(10000, 2.4, 1.6), 6);
		Assert.Equal(0.40 / 0.35, af.GetArrangementFactorSTG(10000, 3.2, 1.6), 6);
	}
}
