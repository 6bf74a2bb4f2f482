/*
 * Computes a fuel's combustion products, flue-gas composition, calorific values and efficiency by
 * the heat-loss method from one InputData. The constructor stores the input and calls Run at once,
 * so every public field is filled when construction returns. Run picks one path: gas fuels have
 * their volume analysis turned into element mass percents by ConvertVolToWt before CombCalGas, and
 * all other fuels go straight to CombCal on the given mass analysis. Both paths then call
 * GasComposition, then the matching calorific-value method, then Efficiency. That order is
 * required, because Efficiency divides by GCVFPS, NCVFPS and FuelSensibleHeatFPS, which are set
 * only by the calorific-value step.
 */
using System;
using PRINOTRA;

namespace ZenriTia
{
    public class Combustion
    {
        /// <summary>
        /// Held for the object's lifetime; Run and every step read their inputs from it, so calling
        /// Run again recomputes every result from its current values.
        /// </summary>
        InputData Input;

        /// <summary>
        /// Unit* values are masses per unit mass of fuel, because each is a mass percent divided by
        /// 100.
        /// </summary>
        public double UnitCO2, UnitH2O, UnitSO2;
        public double UnitActN2, UnitActO2;
        public double UnitDryGas, UnitH2OFuel, UnitH2OProduced, MoistureInFuelLoss, MoistureProducedLoss;
        public double UnitN2, UnitO2, UnitDryThAir, UnitDryExcessAir;
        public double UnitDryActAir, UnitMoistInAir, UnitWetActAir, UnitWetGas;
        public double CO2ByWt, H2OByWt, SO2ByWt, N2ByWt, O2ByWt, SO3ByWt, H2ByWt, COByWt;
        public double CO2ByVol, H2OByVol, SO2ByVol, N2ByVol, O2ByVol, SO3ByVol, H2ByVol, COByVol;
        public double CO2Moles, H2OMoles, SO2Moles, N2Moles, O2Moles;
        public double TotalMoles;
        /// <summary>
        /// GCVFPS and NCVFPS are GCV and NCV times 1.8; all loss formulas work on these scaled
        /// values.
        /// </summary>
        public double GCVFPS, NCVFPS, GCV, NCV;
        public double DryGasLoss, MoistLoss, MoistAirLoss, TotalLoss, EfficiencyFired, EfficiencyBurnt, EfficiencyNCVCal, FuelSensibleHeatFPS;
        public double EfficiencyNCV, EfficiencyGCV;

        /// <summary>
        /// Each WtFuel* component first holds the volume percent times molar mass, then the mass
        /// percent after normalising in ConvertVolToWt.
        /// </summary>
        public double WtFuelCH4, WtFuelC2H4, WtFuelC2H6, WtFuelC3H6, WtFuelC3H8, WtFuelC4H10, WtFuelC5H12, WtFuelC6H6, WtFuelH2, WtFuelCO, WtFuelH2S, WtFuelH2OGAS, WtFuelSO2, WtFuelCO2, WtFuelN2, WtFuelO2;
        public double WtFuelTotal, WtFuelO, WtFuelH, WtFuelS, WtFuelC;
        public double WtFuelH2O;




        public Combustion(InputData Input)
        {
            this.Input = Input;
            Console.WriteLine("***************** Combustion *******************");

            Run();
        }



        public void Run() 
        {
            Console.WriteLine("***************** Combustion *******************");

            // The comparison is exact and case-sensitive, so any FuelType other than "GAS",
            // including "gas", takes the mass-analysis path.
            if (Input.FuelType != "GAS")
            {

                Console.WriteLine("c,h,o,n,gcv=" + Input.FuelC + "-" + Input.FuelC + "-" + Input.FuelH + "-" + Input.FuelN + "-" + Input.FuelO + "-" + Input.GCV);
                Console.WriteLine("UNa,rad,=" + Input.UnAccounted + "-" + Input.BET + "-" + Input.RadiationLoss + "-" + Input.UnBurnt + "-" + Input.AmbientTemp);

                CombCal();
                GasComposition();
                CalorificValues();
                Efficiency();
            }
            else
            {
                // gas : compute compostion in molecular weight
                this.ConvertVolToWt();
                this.CombCalGas();
                this.GasComposition();
                this.CalorificValuesGas();
                this.Efficiency();
            }

            // Copies the path results into the two names read as the final GCV- and NCV-based
            // efficiencies.
            EfficiencyGCV = EfficiencyFired;
            EfficiencyNCV = EfficiencyNCVCal;

            Console.WriteLine("eff gcv,ncv cons=" + EfficiencyGCV + "-" + EfficiencyNCV);
        }

        public void ConvertVolToWt()
        {
            // Volume fraction equals mole fraction for ideal gases, so multiplying each by its
            // molar mass gives relative masses; for example, 100 percent CH4 gives 1600.
            WtFuelCH4 = Input.FuelCH4 * 16;
            WtFuelC2H4 = Input.FuelC2H4 * 28;
            WtFuelC2H6 = Input.FuelC2H6 * 30;
            WtFuelC3H6 = Input.FuelC3H6 * 42;
            WtFuelC3H8 = Input.FuelC3H8 * 44;
            WtFuelC4H10 = Input.FuelC4H10 * 58;
            WtFuelC5H12 = Input.FuelC5H12 * 72;
            WtFuelC6H6 = Input.FuelC6H6 * 78;
            WtFuelH2 = Input.FuelH2 * 2;
            WtFuelCO = Input.FuelCO * 28;
            WtFuelH2S = Input.FuelH2S * 34;
            WtFuelH2OGAS = Input.FuelH2OGAS * 18;
            WtFuelSO2 = Input.FuelSO2 * 64;
            WtFuelCO2 = Input.FuelCO2 * 44;
            WtFuelN2 = Input.FuelN2 * 28;
            WtFuelO2 = Input.FuelO2 * 32;
            WtFuelTotal = WtFuelCH4 + WtFuelC2H4 + WtFuelC2H6 + WtFuelC3H6 + WtFuelC3H8 + WtFuelC4H10 + WtFuelC5H12 + WtFuelC6H6 + WtFuelH2 + WtFuelCO + WtFuelH2S + WtFuelH2OGAS + WtFuelSO2 + WtFuelCO2 + WtFuelN2 + WtFuelO2;
            Console.WriteLine(WtFuelCH4 + "-" +
            WtFuelC2H4 + "-" +
            WtFuelC2H6 + "-" +
            WtFuelC3H6 + "-" +
            WtFuelC3H8 + "-" +
            WtFuelC4H10 + "-" +
            WtFuelC5H12);
            Console.WriteLine(WtFuelC6H6 + "-" +
            WtFuelH2 + "-" +
            WtFuelCO + "-" +
            WtFuelH2S + "-" +
            WtFuelH2OGAS + "-" +
            WtFuelSO2 + "-" +
            WtFuelCO2 + "-" +
            WtFuelN2 + "-" +
            WtFuelO2);

            Console.WriteLine("TOTAL=" + WtFuelTotal);
            // Normalises to mass percent; for pure CH4, 1600/1600*100 gives 100. If every input is
            // zero, WtFuelTotal is 0 and every result becomes NaN with no exception.
            WtFuelCH4 = WtFuelCH4 / WtFuelTotal * 100;
            WtFuelC2H4 = WtFuelC2H4 / WtFuelTotal * 100;
            WtFuelC2H6 = WtFuelC2H6 / WtFuelTotal * 100;
            WtFuelC3H6 = WtFuelC3H6 / WtFuelTotal * 100;
            WtFuelC3H8 = WtFuelC3H8 / WtFuelTotal * 100;
            WtFuelC4H10 = WtFuelC4H10 / WtFuelTotal * 100;
            WtFuelC5H12 = WtFuelC5H12 / WtFuelTotal * 100;
            WtFuelC6H6 = WtFuelC6H6 / WtFuelTotal * 100;
            WtFuelH2 = WtFuelH2 / WtFuelTotal * 100;
            WtFuelCO = WtFuelCO / WtFuelTotal * 100;
            WtFuelH2S = WtFuelH2S / WtFuelTotal * 100;
            WtFuelH2OGAS = WtFuelH2OGAS / WtFuelTotal * 100;
            WtFuelSO2 = WtFuelSO2 / WtFuelTotal * 100;
            WtFuelCO2 = WtFuelCO2 / WtFuelTotal * 100;
            WtFuelN2 = WtFuelN2 / WtFuelTotal * 100;
            WtFuelO2 = WtFuelO2 / WtFuelTotal * 100;
            Console.WriteLine(WtFuelCH4 + "-" +
                WtFuelC2H4 + "-" +
                WtFuelC2H6 + "-" +
                WtFuelC3H6 + "-" +
                WtFuelC3H8 + "-" +
                WtFuelC4H10 + "-" +
                WtFuelC5H12);
            Console.WriteLine(WtFuelC6H6 + "-" +
                WtFuelH2 + "-" +
                WtFuelCO + "-" +
                WtFuelH2S + "-" +
                WtFuelH2OGAS + "-" +
                WtFuelSO2 + "-" +
                WtFuelCO2 + "-" +
                WtFuelN2 + "-" +
                WtFuelO2);

            // Carbon share of each gas is carbon atoms times 12 over molar mass; 6.0/14 for CO
            // equals 12/28. Pure CH4 gives WtFuelC = 75.
            WtFuelC = WtFuelCH4 * 12.0 / 16 + WtFuelC2H4 * 2 * 12.0 / 28 +
                WtFuelC2H6 * 2 * 12.0 / 30 +
                WtFuelC3H6 * 3 * 12.0 / 42 + WtFuelC3H8 * 3 * 12.0 / 44 +
                WtFuelC4H10 * 4 * 12.0 / 58 + WtFuelC5H12 * 5 * 12.0 / 72 +
                WtFuelC6H6 * 6 * 12.0 / 78 + WtFuelCO * 6.0 / 14;

            // Hydrogen share uses hydrogen pairs times 2 over molar mass, and H2S contributes 2/34
            // of its mass; pure CH4 gives WtFuelH = 25.
            WtFuelH = WtFuelCH4 * 4.0 / 16 + WtFuelC2H4 * 2 * 2.0 / 28 +
                WtFuelC2H6 * 3 * 2.0 / 30 + WtFuelC3H6 * 3 * 2.0 / 42 +
                WtFuelC3H8 * 4 * 2.0 / 44 + WtFuelC4H10 * 5 * 2.0 / 58 +
                WtFuelC5H12 * 6 * 2.0 / 72 + WtFuelC6H6 * 3 * 2.0 / 78 +
                WtFuelH2 + WtFuelH2S * 2 / 34;

            WtFuelS = WtFuelH2S * 32 / 34;

            // Oxygen counted here comes from CO (16/28 of its mass) and from free O2.
            WtFuelO = WtFuelCO * 16.0 / 28 + WtFuelO2;
            WtFuelH2O = WtFuelH2OGAS;

            Console.WriteLine("WtFuelC,WtFuelH,WtFuelS,WtFuelO" + WtFuelC + "-" + WtFuelH + "-" + WtFuelS + "-" + WtFuelO);
        }

        // combustion calculations for gas fuel

        public void CombCalGas()
        {
            // Fuel CO2 and SO2 pass into the flue gas unchanged, so they are added to the CO2 and
            // SO2 formed from carbon and sulfur. Pure CH4: 75*44/12/100 = 2.75.
            UnitCO2 = (WtFuelC * 44 / 12 + WtFuelCO2) / 100;
            UnitH2O = (WtFuelH * 18 / 2 + WtFuelH2O) / 100;
            UnitH2OProduced = WtFuelH * 18 / 2 / 100;
            UnitH2OFuel = WtFuelH2O / 100;
            UnitSO2 = (WtFuelS * 64 / 32 + WtFuelSO2) / 100;
            UnitN2 = WtFuelN2 / 100;
            // Oxygen needed: 32/12 per unit of carbon, 8 per unit of hydrogen, 1 per unit of
            // sulfur, less the oxygen already in the fuel. Pure CH4: (200 + 200)/100 = 4.0.
            UnitO2 = ((WtFuelC * 32 / 12) + (WtFuelH * 16 / 2) + (WtFuelS * 32 / 32) - WtFuelO) / 100;
            UnitDryThAir = UnitO2 / 0.23;
            UnitDryExcessAir = UnitDryThAir * Input.ExcessAir / 100;
            UnitDryActAir = UnitDryThAir + UnitDryExcessAir;
            UnitMoistInAir = 0.0132 * UnitDryActAir;
            UnitWetActAir = UnitDryActAir + UnitMoistInAir;
            UnitActN2 = UnitN2 + UnitDryActAir * 0.77;
            // Theoretical oxygen is consumed, so only the excess air leaves free O2 in the flue
            // gas.
            UnitActO2 = UnitDryExcessAir * 0.23;

            // Wet gas is the wet air plus the fuel mass not left as ash; with zero ash and zero
            // excess air, pure CH4 gives 17.62 + 1 = 18.62.
            UnitWetGas = UnitWetActAir + (1 - Input.FuelAsh / 100);
            UnitDryGas = UnitWetGas - (UnitMoistInAir + UnitH2O);

            Console.WriteLine("act air,gas,C" + UnitWetActAir + "--" + UnitDryActAir + "-" + Input.FuelC);
            Console.WriteLine("act air,gas" + UnitWetGas + "--" + UnitDryGas);
            Console.WriteLine("co2,h2o,so2,o2,actn2,acto2=" + UnitCO2 + "--" + UnitH2O + "--" + UnitSO2 + "--" + UnitO2 + "--" + UnitActN2 + "--" + UnitActO2);
        }





        public void CalorificValuesGas()
        {
            if (Input.GCV == 0)
                GCV = (WtFuelCH4 * 23861 + WtFuelC2H4 * 21625 + WtFuelC2H6 * 22304 + WtFuelC3H6 * 21032 + WtFuelC3H8 * 21646 + WtFuelC4H10 * 21293 + WtFuelC5H12 * 21072 +
                    WtFuelC6H6 * 18172 + WtFuelH2 * 60958 + WtFuelCO * 4363 + WtFuelH2S * 7480) / 1.8 / 100;
            else
                GCV = Input.GCV;

            GCVFPS = GCV * 1.8;

            // 9 * WtFuelH is the water formed from hydrogen (18/2 per unit), added to fuel water;
            // both are percents, hence the division by 100.
            NCVFPS = GCVFPS - 1030 * (9 * WtFuelH + WtFuelH2O) / 100;

            NCV = NCVFPS / 1.8;
            FuelSensibleHeatFPS = Input.FuelSensibleHeat * 1.8;
            Console.WriteLine("inp.gcv=" + Input.GCV);
            Console.WriteLine("gcv,ncv,fps=" + GCV + "-" + NCV);
        }


        public void CombCal()
        {
            // Same balance as CombCalGas but taken directly from the mass analysis in Input; for
            // example, FuelC 50 gives UnitCO2 = 50*44/12/100 = 1.833.
            UnitCO2 = ((Input.FuelC * 44) / 12) / 100;
            UnitH2O = (Input.FuelH * 18 / 2 + Input.FuelH2O) / 100;
            UnitH2OProduced = Input.FuelH * 18 / 2 / 100;
            UnitH2OFuel = Input.FuelH2O / 100;
            UnitSO2 = (Input.FuelS * 64 / 32) / 100;
            UnitN2 = Input.FuelN / 100;
            UnitO2 = ((Input.FuelC * 32 / 12) + (Input.FuelH * 16 / 2) + (Input.FuelS * 32 / 32) - Input.FuelO) / 100;
            UnitDryThAir = UnitO2 / 0.23;
            UnitDryExcessAir = UnitDryThAir * Input.ExcessAir / 100;
            UnitDryActAir = UnitDryThAir + UnitDryExcessAir;
            UnitMoistInAir = 0.0132 * UnitDryActAir;
            UnitWetActAir = UnitDryActAir + UnitMoistInAir;
            UnitActN2 = UnitN2 + UnitDryActAir * 0.77;
            UnitActO2 = UnitDryExcessAir * 0.23;

            UnitWetGas = UnitWetActAir + (1 - Input.FuelAsh / 100);
            UnitDryGas = UnitWetGas - (UnitMoistInAir + UnitH2O);

            Console.WriteLine("act air,gas,C" + UnitWetActAir + "--" + UnitDryActAir + "-" + Input.FuelC);
            Console.WriteLine("act air,gas" + UnitWetGas + "--" + UnitDryGas);
            Console.WriteLine("co2,h2o,so2,o2,actn2,acto2=" + UnitCO2 + "--" + UnitH2O + "--" + UnitSO2 + "--" + UnitO2 + "--" + UnitActN2 + "--" + UnitActO2);
        }

        public void GasComposition()
        {
            // Mass percents of the wet gas are divided by molar masses to get relative moles, then
            // normalised so the five volume percents sum to 100. The pure CH4 case gives CO2ByWt =
            // 2.75/18.62*100 = 14.77. A zero UnitWetGas or TotalMoles yields NaN or infinity
            // rather than an exception.
            CO2ByWt = UnitCO2 / UnitWetGas * 100;
            H2OByWt = (UnitH2O + UnitMoistInAir) / UnitWetGas * 100;
            SO2ByWt = UnitSO2 / UnitWetGas * 100;
            N2ByWt = UnitActN2 / UnitWetGas * 100;
            O2ByWt = UnitActO2 / UnitWetGas * 100;
            CO2Moles = CO2ByWt / 44;
            H2OMoles = H2OByWt / 18;
            SO2Moles = SO2ByWt / 64;
            N2Moles = N2ByWt / 28;
            O2Moles = O2ByWt / 32;
            TotalMoles = CO2Moles + H2OMoles + SO2Moles + N2Moles + O2Moles;
            CO2ByVol = CO2Moles / TotalMoles * 100;
            H2OByVol = H2OMoles / TotalMoles * 100;
            SO2ByVol = SO2Moles / TotalMoles * 100;
            N2ByVol = N2Moles / TotalMoles * 100;
            O2ByVol = O2Moles / TotalMoles * 100;
            Console.WriteLine("co2bywt=" + CO2ByWt);
            Console.WriteLine("co2moles=" + CO2Moles);
            Console.WriteLine("co2,h2o,so2,n2,o2=" + CO2ByVol + "-" + H2OByVol + "-" + SO2ByVol + "-" + N2ByVol + "-" + O2ByVol);
        }







        public void Efficiency()
        {
            // Temperatures go from Celsius to Fahrenheit by *1.8+32. The dry-gas heat is divided
            // by total heat input (GCVFPS plus fuel sensible heat) and expressed as a percent; BET
            // 150 and ambient 30 give a 216-degree difference.
            DryGasLoss = UnitDryGas * 0.24 * (Input.BET * 1.8 + 32 - (Input.AmbientTemp * 1.8 + 32)) / (GCVFPS + FuelSensibleHeatFPS) * 100;
            Console.WriteLine("FuelSensibleHeatFPS,Input.FuelSensibleHeat=" + FuelSensibleHeatFPS + "-" + Input.FuelSensibleHeat);

            Console.WriteLine("UnitDryGas,Input.BET,Input.AmbientTemp,GCVFPS,FuelSensibleHeatFPS,DryGasLoss");
            Console.WriteLine(UnitDryGas + "-" + Input.BET + "-" + Input.AmbientTemp + "-" + GCVFPS + "-" + FuelSensibleHeatFPS + "-" + DryGasLoss);

            Console.WriteLine("Input.MoistureInFuel=" + Input.MoistureInFuel);
            // The match is trimmed and case-insensitive; a null MoistureInFuel throws
            // NullReferenceException. Only the "LIQUID" branch includes the 1089 term for fuel
            // moisture, while water formed from hydrogen uses the same formula in both branches.
            if (Input.MoistureInFuel.ToUpper().Trim() == "LIQUID")
            {
                MoistureInFuelLoss = UnitH2OFuel * (1089 - (Input.AmbientTemp * 1.8 + 32) + 0.46 * (Input.BET * 1.8 + 32)) / (GCVFPS + FuelSensibleHeatFPS) * 100;
                MoistureProducedLoss = UnitH2OProduced * (1089 - (Input.AmbientTemp * 1.8 + 32) + 0.46 * (Input.BET * 1.8 + 32)) / (GCVFPS + FuelSensibleHeatFPS) * 100;
            }
            else
            {
                MoistureInFuelLoss = UnitH2OFuel * (-(Input.AmbientTemp * 1.8 + 32) + 0.46 * (Input.BET * 1.8 + 32)) / (GCVFPS + FuelSensibleHeatFPS) * 100;
                MoistureProducedLoss = UnitH2OProduced * (1089 - (Input.AmbientTemp * 1.8 + 32) + 0.46 * (Input.BET * 1.8 + 32)) / (GCVFPS + FuelSensibleHeatFPS) * 100;

            }
            MoistLoss = MoistureInFuelLoss + MoistureProducedLoss;

            // Moisture in air is again 0.0132 of dry actual air, charged only for its temperature
            // rise.
            MoistAirLoss = 0.0132 * UnitDryActAir * 0.46 * (Input.BET * 1.8 + 32 - (Input.AmbientTemp * 1.8 + 32)) / (GCVFPS + FuelSensibleHeatFPS) * 100;
            // Radiation, unburnt and unaccounted losses are taken as percents straight from Input
            // and added to the computed ones.
            TotalLoss = DryGasLoss + MoistLoss + MoistAirLoss + Input.RadiationLoss + Input.UnBurnt + Input.UnAccounted;
            EfficiencyFired = 100 - TotalLoss;
            // Burnt efficiency adds back two thirds of the unaccounted loss to the fired
            // efficiency.
            EfficiencyBurnt = EfficiencyFired + 2.0 / 3 * Input.UnAccounted;
            // Rescales to net value; since NCVFPS is below GCVFPS whenever hydrogen or fuel water
            // is present, the NCV efficiency comes out higher.
            EfficiencyNCVCal = EfficiencyFired * ((GCVFPS + FuelSensibleHeatFPS) / (NCVFPS + FuelSensibleHeatFPS));
            Console.WriteLine("unA,ncv eff" + Input.UnAccounted + "-" + EfficiencyNCVCal + "-" + NCVFPS);
            Console.WriteLine("gcv,dryg,moi,moiair" + GCVFPS + "-" + DryGasLoss + "-" + MoistLoss + "-" + MoistAirLoss);
            Console.WriteLine("Totllo,efffir,effbur=" + TotalLoss + "-" + EfficiencyFired + "-" + EfficiencyBurnt);
            Console.WriteLine("MoistLoss,MoistureInFuelLoss,MoistureProducedLoss=" + MoistLoss + "-" + MoistureInFuelLoss + "-" + MoistureProducedLoss);
            Console.WriteLine("UnitH2OFuel,UnitH2OProduced,UnitH2O=" + UnitH2OFuel + "-" + UnitH2OProduced + "-" + UnitH2O);
        }


        public void CalorificValues()
        {
            // A GCV of exactly 0 triggers an estimate from carbon, hydrogen less a correction of
            // one eighth of the oxygen, and sulfur. It is scaled the same way as in
            // CalorificValuesGas.
            if (Input.GCV == 0)
                GCV = (14600 * Input.FuelC + 62000 * (Input.FuelH - Input.FuelO / 8) + 4050 * Input.FuelS) / 1.8 / 100;
            else
                GCV = Input.GCV;

            GCVFPS = GCV * 1.8;

            NCVFPS = GCVFPS - 1030 * (9 * Input.FuelH + Input.FuelH2O) / 100;

            NCV = NCVFPS / 1.8;
            FuelSensibleHeatFPS = Input.FuelSensibleHeat * 1.8;
            Console.WriteLine("FuelSensibleHeatFPS,Input.FuelSensibleHeat=" + FuelSensibleHeatFPS + "-" + Input.FuelSensibleHeat);
            Console.WriteLine("inp.gcv=" + Input.GCV);
            Console.WriteLine("gcv,ncv,fps=" + GCV + "-" + NCV);

        }



    }



}
