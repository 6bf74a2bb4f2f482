/*
 * Sizes and rates a tube-bundle economiser that heats feed water with the flue gas leaving BB (its
 * gas inlet is BB.ExitGasTemp). The constructor runs Initialize, which picks pitches, tube counts,
 * water passes, duct size and fouling, and then RunInitial, which finds the number of rows needed.
 * Run keeps the current geometry and row count and only re-rates it. Both pass through the same
 * chain: gas temperatures, free gas area, gas mass velocity, properties, HT's heat transfer
 * coefficient, surface area, NTU performance, draft loss, tube-side pressure drop and a steaming
 * check. The gas and Wat property objects are shared and re-evaluated at different temperatures
 * along the way, so the call order matters.
 */
using System;
using ZenriTia;

namespace PRINOTRA
{
    public class Economiser
    {
        #region Class variables, accessors and constructor

        private HeatLoad HL;
        private InputData Input;
        private BoilerBank BB;
        private Gas gas;
        private HeatTransfer HT;
        private Combustion Comb;
        private Water Wat;

        //Geometric
        public double tubeod;
        public double tubeid;
        public double tubethk;
        public double tubelength;
        public double st;
        public double sl;
        public double ductwidth;
        public double ductlength;
        public int nooftubeswide;
        public int noofrowsdeep;
        public int noofgaspasses = 1;

        //Water side
        public double WaterMassVelocityDown;
        public double WaterMassVelocityUp;
        public double TubeCrossSection;
        public double TubeCrossSectionRequired;
        public int NoOfWaterPassesTotal;
        public int noofwaterpassescounter;
        public int noofwaterpassesparallel;
        public int nooftubeswideperpass;
        public double WaterOutletTemp;
        public double WaterOutletTempActual;

        //Gas side
        public double GasMassVelocity;
        public double GasMassVelocityActual;
        public double FreeGasArea;
        public double AvgGasTemp;
        public double FilmTemp;
        public double DraftLoss;
        public double GasInletTemp;
        public double GasOutletTemp;
        public double GasOutletTempActual;

        //Conditions
        public bool IsSteaming;

        //Geometry and flow adjusted to limits
        public double Height;

        //Others
        public double De;
        public double Ree;
        public double HSAPerRow;
        public double U;
        public double heatingsurfaceareaprovided;
        public int NdApproximate;

        //Design factors
        public double InsideFouling;
        public double OutsideFouling;
        public double TubeConductivity;
        public double HeatLoad;
        public double HeatingSurfaceArea;
        /// <summary>
        /// Zero means no redesigned area yet, and Performance then falls back to
        /// heatingsurfaceareaprovided; once HSARedesign runs, the redesigned area wins.
        /// </summary>
        public double HSARedesigned = 0;
        public string pitchtype;
        public int NoOfGasPasses = 1;
        public double PressureDrop;
        /// <summary>
        /// True only while RunInitial is running; GetHeatLoadAndWOT clamps the water outlet to
        /// saturation only when this is set.
        /// </summary>
        public bool runinitial = true;
        #region
        public double TubeOD
        {
            get { return tubeod; }
            set { tubeod = value; }
        }
        public double TubeThk
        {
            get { return tubethk; }
            set { tubethk = value; }
        }
        public double TubeLength
        {
            get { return tubelength; }
            set { tubelength = value; }
        }
        public double Sl
        {
            get { return sl; }
            set { sl = value; }
        }
        public double St
        {
            get { return st; }
            set { st = value; }
        }
        public double DuctWidth
        {
            get { return ductwidth; }
            set { ductwidth = value; }
        }
        public double DuctLength
        {
            get { return ductlength; }
            set { ductlength = value; }
        }
        public int NoOfTubesWide
        {
            get { return nooftubeswide; }
            set { nooftubeswide = value; }
        }
        public int NoOfRowsDeep
        {
            get { return noofrowsdeep; }
            set { noofrowsdeep = value; }
        }
        public int NoOfWaterPassesCounter
        {
            get { return noofwaterpassescounter; }
            set { noofwaterpassescounter = value; }
        }
        public int NoOfWaterPassesParallel
        {
            get { return noofwaterpassesparallel; }
            set { noofwaterpassesparallel = value; }
        }
        public int NoOfTubesWidePerPass
        {
            get { return nooftubeswideperpass; }
            set { nooftubeswideperpass = value; }
        }

        public string PitchType
        {
            get { return pitchtype; }
            set { pitchtype = value; }
        }
        public double HeatingSurfaceAreaProvided
        {
            get { return heatingsurfaceareaprovided; }
            set { heatingsurfaceareaprovided = value; }
        }

        #endregion

        #endregion

        /// <summary>
        /// Initialize must run first because RunInitial reads the pitches, tube counts, tube length
        /// and fouling that it sets.
        /// </summary>
        public Economiser(HeatLoad HL, InputData Input, BoilerBank BB, Gas gas, HeatTransfer HT, Combustion Comb, Water Wat)
        {
            Console.WriteLine("**********  Economiser Start******************");

            this.HL = HL;
            this.Input = Input;
            this.BB = BB;
            this.gas = gas;
            this.HT = HT;
            this.Comb = Comb;
            this.Wat = Wat;
            Initialize();
            RunInitial();
        }

        /// <summary>
        /// Sizing pass: it rebuilds duct width and length from the tube counts and lets
        /// HSACalculated choose noofrowsdeep before rating.
        /// </summary>
        public void RunInitial()
        {
            runinitial = true;
            GetFlowParameters();
            GetDuctWidth();
            GetDuctLength();
            FGA();
            GetGMV();
            GasProperties();
            HTC();
            HSACalculated();
            HSARedesign();
            Performance();
            GetDraftLoss();
            GetTubeSidePressureDrop();
            CheckForSteaming();
        }

        /// <summary>
        /// Rating pass for the current geometry: duct width, tube length and NoOfRowsDeep are kept
        /// as they are, for example after a caller changes them through the properties. Only tubes
        /// per pass are re-derived, and HSACalculated is skipped.
        /// </summary>
        public void Run()
        {
            Console.WriteLine("**********  Economiser Run******************");
            runinitial = false;
            GetFlowParameters();
            GetTubesPerPass();
            FGA();
            GetGMV();
            GasProperties();
            HTC();
            HSARedesign();
            Performance();
            GetDraftLoss();
            GetTubeSidePressureDrop();
            CheckForSteaming();
        }

        #region Secondary Functions

        public void Initialize()
        {
            Console.WriteLine("++++++++++        Econ Initialize ++++++++++++++++++");
            Console.WriteLine("Input.EconomiserType.Trim().ToUpper()=" + Input.EconomiserType.Trim().ToUpper());
            // Pitches and the target gas mass velocity depend on the tube type; any type other
            // than finned or gilled gets the bare-tube values.
            if (Input.EconomiserType.Trim().ToUpper() == "FINNED TUBE")
            {
                st = 108; sl = 150; GasMassVelocity = 26000;
            }
            else if (Input.EconomiserType.Trim().ToUpper() == "GILLED TUBE")
            {
                st = 152; sl = 150; GasMassVelocity = 26000;
            }
            else
            {
                st = 85; sl = 150; GasMassVelocity = 20500;
            }

            TubeConductivity = 38; pitchtype = "INLINE";
            NoOfWaterPassesTotal = 1; noofwaterpassescounter = 1; noofwaterpassesparallel = 0;
            WaterMassVelocityDown = 2.5e+6;
            WaterMassVelocityUp = 1.6e+6;
            // With no fin tube OD given, it defaults to 50.8 mm. The wall thickness is fixed, so
            // the bore is 50.8 - 2*3.66 = 43.48 mm and the bore area is about 1484.8 mm².
            if ((Input.FinTubeOD.ToString() == "") || (Input.FinTubeOD == 0)) tubeod = 50.8;
            else tubeod = Input.FinTubeOD;
            tubethk = 3.66;
            tubeid = TubeOD - 2 * TubeThk;
            TubeCrossSection = 0.7854 * Math.Pow(tubeid, 2);
            // Required water flow area in m², multiplied by 1e6 to compare it with the mm² bore
            // area. Example: a water flow of 20000 at 1.6e6 needs 0.0125 m², or 12500/1484.8,
            // which is 8 tubes after truncation.
            TubeCrossSectionRequired = HL.WaterFlow / WaterMassVelocityUp;
            nooftubeswideperpass = nooftubeswide = (int)(TubeCrossSectionRequired * 1e+6 / TubeCrossSection);
            Console.WriteLine("nooftubeswide=" + nooftubeswide);
            // Too few tubes for one pass at the lower velocity, so it switches to three passes
            // (two counterflow, one parallel) at the higher velocity. In the example, 8000/1484.8
            // gives 5 tubes per pass and 15 wide.
            if (nooftubeswide <= 15)
            {
                TubeCrossSectionRequired = HL.WaterFlow / WaterMassVelocityDown;
                nooftubeswideperpass = (int)(TubeCrossSectionRequired * 1e+6 / TubeCrossSection);
                NoOfWaterPassesTotal = 3; noofwaterpassescounter = 2; noofwaterpassesparallel = 1;
                nooftubeswide = NoOfTubesWidePerPass * NoOfWaterPassesTotal;
            }

            GetDuctWidth();
            // The target gas velocity fixes the free gas area here in m²; GetTubeLength scales it
            // by 1e6 to mm² and solves the tube length that yields this area.
            FreeGasArea = HL.GasFlow / GasMassVelocity; //GasMassVelocity = GasFlow/FreeGasArea
            tubelength = (FreeGasArea * 1e+6 - DuctWidth * (Sl + 80) + TubeOD * Sl * NoOfTubesWide) / (DuctWidth - TubeOD * NoOfTubesWide);
            GetTubeLength();
            GetDuctLength();
            Console.WriteLine("nw,nwperpass,fga,dw,dl,tl=" + nooftubeswide + "-" + NoOfTubesWidePerPass + "-" + FreeGasArea + "-" + DuctWidth + "-" + ductlength + "-" + TubeLength);

            // Fouling factors are chosen from the fuel type, and anything other than LIQUID or GAS
            // takes the third pair.
            if (Input.FuelType.Trim().Equals("LIQUID"))
            {
                InsideFouling = 0.0002; OutsideFouling = 0.006;
            }
            else if (Input.FuelType.Trim().Equals("GAS"))
            {
                InsideFouling = 0.0002; OutsideFouling = 0.001;
            }
            else
            {
                InsideFouling = 0.0003; OutsideFouling = 0.004;
            }
        }

        public void GasProperties()
        {
            // FilmTemp averages the mean gas temperature with WaterInletTemp + 25. Example: gas
            // mean 300 and water inlet 105 give (300 + 130)/2 = 215. Gas properties end up
            // evaluated at the mean gas temperature.
            AvgGasTemp = (GasOutletTemp + GasInletTemp) / 2;
            FilmTemp = (AvgGasTemp + (2 * Input.WaterInletTemp + 50) / 2) / 2;
            gas.Properties(AvgGasTemp);
        }

        public void HTC()
        {
            Console.WriteLine("++++++++++++++ HTC ECON +++++++++++++++++++");
            double GasPr, GasRe;
            double KiEcon = 0;
            double dmuEcon = 0;
            double WaterPrEcon = 0;

            // The heat load and water outlet temperature must be current before the water
            // properties are taken at the mean water temperature.
            GetHeatLoadAndWOT();
            Wat.Properties((Input.WaterInletTemp + WaterOutletTemp) / 2);
            double WaterTemp = (Input.WaterInletTemp + WaterOutletTemp) / 2;

            // The water Prandtl number and Reynolds number use the flow through one pass only
            // (NoOfTubesWidePerPass bores), because the passes are in series on the water side.
            WaterPrEcon = Wat.SpHeat * Wat.DynViscosity / Wat.Conductivity * 3600;
            double WaterFront = 0.7854 * Math.Pow((TubeOD - 2 * TubeThk), 2) * NoOfTubesWidePerPass;
            double WaterMassVelocity = HL.WaterFlow / WaterFront * 1e+6;
            dmuEcon = WaterMassVelocity / 3600 * (TubeOD - 2 * TubeThk) / 1000 / Wat.DynViscosity;
            KiEcon = Wat.Conductivity;


            Console.WriteLine("Pri,Rei,ki,dmu=" + WaterPrEcon + "-" + dmuEcon + "-" + KiEcon + "-" + Wat.DynViscosity);

            // The bare-tube correlation uses gas properties at the film temperature and the others
            // at the mean gas temperature; the Reynolds number uses the tube OD in metres and
            // GasMassVelocityActual from GetGMV.
            if (Input.EconomiserType.Trim().ToUpper() == "BARE TUBE")
                gas.Properties(FilmTemp);
            else
                gas.Properties(AvgGasTemp);
            GasPr = gas.SpHeat * gas.DynViscosity / gas.Conductivity * 3600;
            GasRe = GasMassVelocityActual / 3600 * (TubeOD / 1000) / gas.DynViscosity;

            Console.WriteLine("re,pr,cp,dmu,k,rho" + GasRe + "-" + GasPr + "-" + gas.SpHeat + "-" + gas.DynViscosity + "-" + gas.Conductivity + "-" + FreeGasArea + "-" + gas.Density);

            // Pitches are made dimensionless by the tube OD, for example St 85 / 50.8 is about
            // 1.67.
            double std, sld;
            std = St / TubeOD;
            sld = Sl / TubeOD;

            Console.WriteLine("std,sld=" + std + "-" + sld);

            // The correlation is chosen by tube type: the finned tube needs a row-count estimate
            // first and the gilled tube needs an equivalent diameter, both computed just before
            // the call.
            if (Input.EconomiserType.Trim().ToUpper() == "BARE TUBE")
                HT.HTC(TubeOD, TubeThk, std, sld, KiEcon, dmuEcon, WaterPrEcon, InsideFouling,
                       gas.Conductivity, GasRe, GasPr, OutsideFouling,
                     TubeConductivity, Comb.CO2ByVol / 100, Comb.H2OByVol / 100, AvgGasTemp, WaterTemp,
                     GasMassVelocityActual, gas.Density, Wat.Density, WaterMassVelocity,
                     PitchType, "ECONOMISER");
            else if (Input.EconomiserType.Trim().ToUpper() == "FINNED TUBE")
            {
                GetApproximateNd();
                HT.HTCFinTube(TubeOD, TubeThk, std, sld, KiEcon, dmuEcon, WaterPrEcon, InsideFouling,
                       gas.Conductivity, GasRe, GasPr, OutsideFouling,
                     TubeConductivity, Comb.CO2ByVol / 100, Comb.H2OByVol / 100, AvgGasTemp, WaterTemp,
                     PitchType, "ECONOMISER", gas.DynViscosity, TubeLength, NoOfTubesWide, gas.SpHeat, gas.Density, NdApproximate, Wat.Density, WaterMassVelocity, GasInletTemp, GasOutletTemp, HL.GasFlow);
            }
            else
            {
                GetGillEquivalentValues();
                HT.HTCGillTube(TubeOD, TubeThk, std, sld, KiEcon, dmuEcon, WaterPrEcon, InsideFouling,
                       gas.Conductivity, GasRe, GasPr, OutsideFouling,
                     TubeConductivity, Comb.CO2ByVol / 100, Comb.H2OByVol / 100, AvgGasTemp, WaterTemp,
                     PitchType, "ECONOMISER", gas.DynViscosity, TubeLength, NoOfTubesWide, gas.SpHeat, De,
                     GasMassVelocityActual, gas.NormalDensity, Wat.Density, WaterMassVelocity);
            }
            Console.WriteLine(TubeOD + "-" + TubeThk + "-" + std + "-" + sld + "-" + KiEcon + "-" + dmuEcon + "-" + WaterPrEcon + "-" + InsideFouling + "-" +
                   gas.Conductivity + "-" + GasRe + "-" + GasPr + "-" + Input.OutsideFouling + "-" +
                 TubeConductivity + "-" + (Comb.CO2ByVol / 100) + "-" + (Comb.H2OByVol / 100) + "-" + AvgGasTemp + "--" +
                 PitchType + "-BOILERBANK");

            // Re-evaluates gas at the mean temperature so later steps (HSACalculated, Performance)
            // read mean-temperature properties even after a film-temperature call.
            gas.Properties(AvgGasTemp);
            Console.WriteLine("Uo=" + HT.Uo);
            U = HT.Uo;
        }

        /// <summary>
        /// Takes the gas-side duty and turns it into a water outlet temperature through enthalpy:
        /// outlet enthalpy = HeatLoad / WaterFlow + inlet enthalpy.
        /// </summary>
        private void GetHeatLoadAndWOT()
        {
            HeatLoad = HL.GasFlow * gas.SpHeat * (GasInletTemp - GasOutletTemp);
            Console.WriteLine("\tHeatLoad,GasFlow,gas.SpHeat,Input.Input.GasOutletTemp,Input.RadiationLoss" + HeatLoad + "-" + HL.GasFlow + "-" + gas.SpHeat + "-" + Input.GasOutletTemp + "-" + Input.RadiationLoss);
            Wat.Properties(Input.WaterInletTemp);
            double WaterOutletEnthalpy = HeatLoad / HL.WaterFlow + Wat.Enthalpy;
            Console.WriteLine("WaterOutletEnthalpy=" + WaterOutletEnthalpy);

            Wat.Properties((Input.WaterInletTemp + WaterOutletEnthalpy) / 2);
            WaterOutletTemp = WaterOutletEnthalpy / Wat.SpHeat;
            Console.WriteLine("WaterOutletTemp,HL.SatTemp=" + WaterOutletTemp + "-" + HL.SatTemp);
            // Only with a nonzero steam pressure, and only during RunInitial: if the water would
            // reach saturation, it is capped at HL.SatTemp, the duty is recomputed from the water
            // side and the gas outlet is moved up. Example: GasInletTemp 350, HeatLoad 1e6,
            // GasFlow*SpHeat 1e4 gives GasOutletTemp 250.
            if ((Input.StmPressure.ToString() != "") && (Input.StmPressure != 0))
                if (((runinitial) && (WaterOutletTemp >= HL.SatTemp)))
                {
                    WaterOutletTemp = HL.SatTemp;
                    Wat.Properties((WaterOutletTemp + Input.WaterInletTemp) / 2);
                    HeatLoad = HL.WaterFlow * Wat.SpHeat * (WaterOutletTemp - Input.WaterInletTemp);

                    // Overwrite the initial iteration Heatload, GasOutletTemp values with the ones calculated from water side
                    GasOutletTemp = GasInletTemp - (HeatLoad / (HL.GasFlow * gas.SpHeat));

                    Console.WriteLine("WaterOutletTemp,HL.SatTemp=" + WaterOutletTemp + "-" + HL.SatTemp);
                }
        }

        /// <summary>
        /// Equivalent diameter of a gilled tube: sqrt(fin density/1000 * fin thickness * fin ring
        /// area term + root OD²). Example: root 50.8, height 25, thickness 2, density 200 give
        /// sqrt(0.4*7580 + 2580.64), which is about 74.9.
        /// </summary>
        private void GetGillEquivalentValues()
        {
            double Numerator = Math.Pow((Input.FinRootOD + 2 * Input.FinHeight), 2) - Math.Pow(Input.FinRootOD, 2);
            double Denominator = Math.Pow(Input.FinRootOD, 2);
            De = Math.Pow(((Input.FinDensity / 1000) * Input.FinThk * Numerator + Denominator), 0.5);
            Ree = GasMassVelocityActual / 3600 * (De / 1000) / gas.DynViscosity;
            Console.WriteLine("De,Ree=" + De + "-" + Ree);
        }

        /// <summary>
        /// Rough row count passed to the finned-tube correlation: it uses the log-mean temperature
        /// difference and a fixed coefficient of 40 instead of HT.Uo, then rounds up.
        /// </summary>
        private void GetApproximateNd()
        {

            double deltaTlarger = GasInletTemp - WaterOutletTemp;
            double deltaTsmaller = GasOutletTemp - Input.WaterInletTemp;
            // A zero difference is replaced by 0.01 to avoid log(0) or division by zero. Equal
            // differences are nudged apart, because otherwise the formula would give 0/0.
            if (deltaTlarger == 0) deltaTlarger = 0.01; if (deltaTsmaller == 0) deltaTsmaller = 0.01;
            if (deltaTlarger == deltaTsmaller) deltaTlarger = 1.0001 * deltaTsmaller;
            double tlm = (deltaTlarger - deltaTsmaller) / (Math.Log(deltaTlarger / deltaTsmaller));
            double hsa = HeatLoad / 40 / tlm;
            double hsaperrow = Input.FinUnitArea * (TubeLength / 1000) * NoOfTubesWide;
            NdApproximate = (int)(hsa / hsaperrow) + 1;
            Console.WriteLine("hsa,hsaperrow,NdApproximate=" + hsa + "-" + hsaperrow + "-" + NdApproximate);
        }

        /// <summary>
        /// Required area = HeatLoad / Uo / LMTD. Example: differences of 200 and 100 give an LMTD
        /// of 100/ln 2 ≈ 144.3.
        /// </summary>
        public void HSACalculated()
        {
            int rowchange = 0, addloops = 0, removeloops = 0; // For While Loop
            gas.Properties(AvgGasTemp);
            double deltaTlarger = GasInletTemp - WaterOutletTemp;
            double deltaTsmaller = GasOutletTemp - Input.WaterInletTemp;
            if (deltaTlarger == 0) deltaTlarger = 0.01; if (deltaTsmaller == 0) deltaTsmaller = 0.01;
            if (deltaTlarger == deltaTsmaller) deltaTlarger = 1.0001 * deltaTsmaller;
            double tlm = (deltaTlarger - deltaTsmaller) / (Math.Log(deltaTlarger / deltaTsmaller));
            HeatingSurfaceArea = HeatLoad / HT.Uo / tlm;

            // The bare-tube row area adds a π·Sl/2 bend allowance to the straight length and
            // converts mm² to m²; finned and gilled rows use the fin area per metre of tube.
            if (Input.EconomiserType.Trim().ToUpper() == "BARE TUBE")
                HSAPerRow = 3.1416 * TubeOD * (TubeLength + 3.1416 * Sl / 2) * NoOfTubesWide / 1e+6;
            else
                HSAPerRow = Input.FinUnitArea * (TubeLength / 1000) * NoOfTubesWide;

            // Truncation + 1 always gives at least one row and rounds up, but an exact multiple
            // also gets one extra row.
            noofrowsdeep = (int)(HeatingSurfaceArea / HSAPerRow) + 1;
            Height = noofrowsdeep * Sl;

            heatingsurfaceareaprovided = HSAPerRow * noofrowsdeep;
            Console.WriteLine("hsa,nd,wot,woenthalpy=" + HeatingSurfaceArea + "-" + noofrowsdeep + "-" + WaterOutletTemp);

            // Only when the economiser is the final heat recovery and the water is still subcooled
            // does it tune rows against BET, within ±2 of it. Rows are added until the actual gas
            // outlet is at most BET + 2, and if none were added, removed until it is at least BET
            // - 2. Each loop stops after 100 steps.
            if ((Input.HeatRecovery.ToUpper().Trim() == "ECONOMISER"))
                if (WaterOutletTemp < HL.SatTemp)
                {
                    Console.WriteLine("****************  Inside Economiser loop  *******************");
                    Console.WriteLine("+++GasOutletTempActual,Input.BET,noofrowsdeep=" + GasOutletTempActual + "-" + Input.BET + "-" + noofrowsdeep);
                    Console.WriteLine("WaterOutletTemp<HL.SatTemp=" + WaterOutletTemp + "-" + HL.SatTemp);

                    Performance();
                    while (!((GasOutletTempActual <= Input.BET + 2 || addloops >= 100))) // Find NoOfRows > Desired BET
                    {
                        noofrowsdeep = noofrowsdeep + 1;
                        // HSARedesign must run before Performance so the new row count reaches the
                        // area that Performance uses.
                        HSARedesign();
                        Performance();
                        rowchange = 1;
                        addloops = addloops + 1;
                        Console.WriteLine("++GasOutletTempActual,Input.BET,noofrowsdeep=" + GasOutletTempActual + "-" + Input.BET + "-" + noofrowsdeep);
                    }

                    if (!(rowchange == 1))
                    {
                        while (!((GasOutletTempActual >= Input.BET - 2 || removeloops >= 100))) // Find highest NoOfRows at
                        {
                            noofrowsdeep = noofrowsdeep - 1;
                            HSARedesign();
                            Performance();
                            rowchange = 2;
                            removeloops = removeloops + 1;
                            Console.WriteLine("+++GasOutletTempActual,Input.BET,noofrowsdeep=" + GasOutletTempActual + "-" + Input.BET + "-" + noofrowsdeep);
                        }

                    }
                }
        }

        /// <summary>
        /// Recomputes the total area from the current NoOfRowsDeep with the same per-row formula as
        /// HSACalculated; it leaves heatingsurfaceareaprovided unchanged.
        /// </summary>
        public void HSARedesign()
        {
            double hsa;
            if (Input.EconomiserType.Trim().ToUpper() == "BARE TUBE")
                hsa = 3.1416 * TubeOD * (TubeLength + 3.1416 * Sl / 2) * NoOfTubesWide / 1e+6;
            else
                hsa = Input.FinUnitArea * (TubeLength / 1000) * NoOfTubesWide;

            HSARedesigned = hsa * NoOfRowsDeep;
            Console.WriteLine("TubeOD,TubeLength,NoOfTubesWide,HSAPerRowRedesigned,NoOfRowsDeep=" + TubeOD + "-" + TubeLength + "-" + NoOfTubesWide + "-" + hsa + "-" + NoOfRowsDeep);
            Console.WriteLine("HSARedesigned,heatingsurfaceareaprovided=" + HSARedesigned + "-" + heatingsurfaceareaprovided);
        }

        /// <summary>
        /// With the economiser as the last recovery stage, the gas is taken down to BET. Otherwise
        /// it takes 65% of the drop from the BB exit to BET; example: 400 and 180 give 400 -
        /// 220*0.65 = 257.
        /// </summary>
        private void GetFlowParameters()
        {
            GasInletTemp = BB.ExitGasTemp;
            Console.WriteLine("Input.HeatRecovery=" + Input.HeatRecovery);
            if ((Input.HeatRecovery.ToUpper().Trim() == "ECONOMISER"))
                GasOutletTemp = Input.BET;
            else
                GasOutletTemp = BB.ExitGasTemp - (BB.ExitGasTemp - Input.BET) * 0.65;
            Console.WriteLine("GasInletTemp,GasOutletTemp=" + GasInletTemp + "-" + GasOutletTemp);
        }

        /// <summary>
        /// Effectiveness-NTU rating with gas as the reference stream. It blends the counterflow and
        /// parallel-flow effectiveness, weighted by their pass counts. Example: NTU 1 and ratio 0.5
        /// give 0.5647 and 0.5179, weighted (2*0.5647 + 0.5179)/3 = 0.549. Gas in 350 and water in
        /// 100 then give a gas outlet of 212.7 and a water outlet of 168.6.
        /// </summary>
        public void Performance()
        {
            double hsa;
            if (HSARedesigned == 0)
                hsa = heatingsurfaceareaprovided;
            else hsa = HSARedesigned;

            double ntu = HT.Uo * hsa / (HL.GasFlow * gas.SpHeat);
            double CapacityRatio = HL.GasFlow * gas.SpHeat / (HL.WaterFlow * Wat.SpHeat);
            double CounterExponent = ntu * (1 - CapacityRatio);
            double ParallelExponent = ntu * (1 + CapacityRatio);
            double EfficiencyCounter = (Math.Exp(CounterExponent) - 1) / (Math.Exp(CounterExponent) - CapacityRatio);
            double EfficiencyParallel = (1 - Math.Exp(-ParallelExponent)) / (1 + CapacityRatio);
            // Divides by NoOfWaterPassesTotal, which Initialize and GetDuctWidth/GetTubesPerPass
            // keep at counter + parallel (1 or 3 here).
            double EfficiencyWeighted = (EfficiencyCounter * NoOfWaterPassesCounter + EfficiencyParallel * NoOfWaterPassesParallel) / NoOfWaterPassesTotal;


            GasOutletTempActual = GasInletTemp - (GasInletTemp - Input.WaterInletTemp) * EfficiencyWeighted;
            WaterOutletTempActual = Input.WaterInletTemp + CapacityRatio * (GasInletTemp - GasOutletTempActual);
            // The delivered duty is reduced by the radiation loss percentage, and the outlet is
            // written back to Input.GasOutletTemp for other users of Input.
            HeatLoad = HL.GasFlow * gas.SpHeat * (GasInletTemp - GasOutletTempActual) * (100 - Input.RadiationLoss) / 100;
            Input.GasOutletTemp = GasOutletTempActual;

            Console.WriteLine("ntu,ap,EfficiencyCounter,EfficiencyParallel,EfficiencyWighted" + ntu + "-" + hsa + "-" + EfficiencyCounter + "-" + EfficiencyParallel + "-" + EfficiencyWeighted);
            Console.WriteLine("GasOutletTempActual,WaterOutletTempActual=" + GasOutletTempActual + "-" + WaterOutletTempActual);
        }

        private void GetDraftLoss()
        {
            Console.WriteLine("DraftLoassPerRow=" + HT.DraftLossPerRow);
            // Scales HT's per-row draft loss by the row count; RunInitial and Run call this only
            // after HTC.
            DraftLoss = HT.DraftLossPerRow * NoOfRowsDeep * 25.4;
            Console.WriteLine("DraftLoss=" + DraftLoss);
        }

        private void GetTubeSidePressureDrop()
        {
            Console.WriteLine("TubeSidePressureDroppermt=" + HT.PressureDropPerMt);
            // The path per row is the straight length, a 1.57·Sl bend term matching the π·Sl/2
            // bend allowance in the area formulas, and the commented fang loss term 5*(OD - thk).
            // It is converted from mm to metres and multiplied by rows and water passes.
            PressureDrop = HT.PressureDropPerMt * (TubeLength + 1.57 * Sl + 5 * (TubeOD - TubeThk)) / 1000 * NoOfRowsDeep * NoOfWaterPassesTotal; //Fangloss added
            Console.WriteLine("PressureDrop,NoOfWaterPassesTotal,NoOfRowsDeep=" + PressureDrop + "-" + NoOfWaterPassesTotal + "-" + NoOfRowsDeep);
        }

        /// <summary>
        /// Free area in mm², so the same field is in m² after Initialize and in mm² after this
        /// call. It is the duct face minus the tubes' projected area, and for fin types also minus
        /// the projected fin area; gilled tubes use the fin root OD.
        /// </summary>
        public void FGA()
        {
            Console.WriteLine("FreeGasArea=" + FreeGasArea);
            if (Input.EconomiserType.Trim().ToUpper() == "BARE TUBE")
            {
                FreeGasArea = DuctWidth * DuctLength - TubeOD * TubeLength * NoOfTubesWide;
            }
            else if (Input.EconomiserType.Trim().ToUpper() == "FINNED TUBE")
            {
                FreeGasArea = DuctWidth * DuctLength - TubeOD * TubeLength * NoOfTubesWide - 2 * (Input.FinDensity / 1000) * Input.FinThk * Input.FinHeight * TubeLength * NoOfTubesWide;
            }
            else
            {
                FreeGasArea = DuctWidth * DuctLength - Input.FinRootOD * TubeLength * NoOfTubesWide - 2 * (Input.FinDensity / 1000) * Input.FinThk * Input.FinHeight * TubeLength * NoOfTubesWide;
            }
            Console.WriteLine("DuctWidth,DuctLength,TubeOD,TubeLength,Sl,NoOfTubesWide,Input.FinDensity,Input.FinThk,Input.FinHeight,NoOfTubesWide=" + DuctWidth + "-" + DuctLength + "-" + TubeOD + "-" + TubeLength + "-" + Sl + "-" + NoOfTubesWide + "-" + Input.FinDensity + "-" + Input.FinThk + "-" + Input.FinHeight + "-" + NoOfTubesWide);
            Console.WriteLine("FreeGasArea cal=" + FreeGasArea);

        }

        /// <summary>
        /// Used by Run instead of GetDuctWidth so the duct width stays fixed; integer division
        /// drops any remainder tubes.
        /// </summary>
        private void GetTubesPerPass()
        {
            NoOfWaterPassesTotal = NoOfWaterPassesCounter + NoOfWaterPassesParallel;
            NoOfTubesWidePerPass = NoOfTubesWide / NoOfWaterPassesTotal;
        }

        public void GetDuctWidth()
        {
            NoOfWaterPassesTotal = NoOfWaterPassesCounter + NoOfWaterPassesParallel;
            NoOfTubesWidePerPass = NoOfTubesWide / NoOfWaterPassesTotal;
            // Width covers tube pitches inside each pass, a gap of St + 20 between passes and half
            // a pitch at each wall. Example: St 85, 5 tubes per pass, 3 passes: 85*4*3 + 2*105 +
            // 85 = 1315.
            ductwidth = St * (NoOfTubesWidePerPass - 1) * NoOfWaterPassesTotal + (NoOfWaterPassesTotal - 1) * (St + 20) + 2 * (St / 2);
            Console.WriteLine("ductwidth=" + ductwidth);
        }

        /// <summary>
        /// Inverts FGA using GetDuctLength: for bare tubes, area = width*(length + 2*Sl) -
        /// OD*length*N, solved for length; for fin types the duct length equals the tube length.
        /// </summary>
        private void GetTubeLength()
        {
            Console.WriteLine("++GetTubeLength++");
            if (Input.EconomiserType.Trim().ToUpper() == "BARE TUBE")
            {
                tubelength = (FreeGasArea * 1e+6 - DuctWidth * 2 * Sl) / (DuctWidth - TubeOD * NoOfTubesWide);
            }
            else if (Input.EconomiserType.Trim().ToUpper() == "FINNED TUBE")
            {
                tubelength = (FreeGasArea * 1e+6) / (DuctWidth - TubeOD * NoOfTubesWide - 2 * (Input.FinDensity / 1000) * Input.FinThk * Input.FinHeight * NoOfTubesWide);
            }
            else
            {
                tubelength = (FreeGasArea * 1e+6) / (DuctWidth - Input.FinRootOD * NoOfTubesWide - 2 * (Input.FinDensity / 1000) * Input.FinThk * Input.FinHeight * NoOfTubesWide);
            }
            Console.WriteLine("tubelength,FreeGasArea,DuctWidth,Sl,TubeOD,NoOfTubesWide,NoOfTubesWide,Input.FinDensity,Input.FinThk,Input.FinHeight" + tubelength + "-" + FreeGasArea + "-" + DuctWidth + "-" + Sl + "-" + TubeOD + "-" + NoOfTubesWide + "-" + NoOfTubesWide + "-" + Input.FinDensity + "-" + Input.FinThk + "-" + Input.FinHeight);
        }

        public void GetDuctLength()
        {
            // Bare-tube ducts are two longitudinal pitches longer than the tubes (Sl plus two half
            // pitches); fin types take the tube length only.
            if (Input.EconomiserType.Trim().ToUpper() == "BARE TUBE")
                ductlength = TubeLength + Sl + (2 * (Sl / 2));
            else
                ductlength = TubeLength;
        }

        public void GetGMV()
        {
            // Assumes FGA has already put FreeGasArea in mm², so the 1e6 factor gives the mass
            // velocity per m².
            GasMassVelocityActual = HL.GasFlow / FreeGasArea * 1e+6;
            Console.WriteLine("GasMassVelocityActual,GasMassVelocity=" + GasMassVelocityActual + "-" + GasMassVelocity);
        }

        /// <summary>
        /// Reset each call; steaming is flagged only with a nonzero steam pressure and a rated
        /// water outlet above HL.SatTemp.
        /// </summary>
        private void CheckForSteaming()
        {
            IsSteaming = false;
            if ((Input.StmPressure.ToString() != "") && (Input.StmPressure != 0))
                if (WaterOutletTempActual > HL.SatTemp)
                    IsSteaming = true;
        }

        #endregion

    }
}
