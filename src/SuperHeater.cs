/*
 * Sizes and rates a superheater tube bank in the gas path after the boiler bank screen, using
 * geometry and temperatures from the furnace, boiler bank and heat-load objects passed in.
 * Construction picks tube size and pitch and fits the tube count per cross section between limits
 * set by steam flow area. RunInitial then walks a fixed chain: heat load and assumed gas outlet
 * temperature, tube length and surface per pass, gas properties, free gas area and mass velocity,
 * heat transfer coefficient, pass count, depth, effectiveness-based performance, draft loss and
 * steam pressure drop. Each step reads fields written by earlier steps, so the order matters. The
 * shared gas and Stm objects change their property state with every Properties call. Run repeats
 * the chain but keeps the tube length and pass count from RunInitial.
 */
using System;
using ZenriTia;

namespace PRINOTRA
{
    public class SuperHeater
    {
        ZenriTia.HeatLoad HL;
        PRINOTRA.InputData Input;
        PRINOTRA.Furnace Furn;
        PRINOTRA.BoilerBank BB;
        /// <summary>
        /// Shared calculators from the constructor; gas and Stm hold property values that each
        /// Properties call overwrites, so later reads depend on which temperature was set last.
        /// </summary>
        ZenriTia.Gas gas;
        ZenriTia.HeatTransfer HT;
        ZenriTia.Combustion Comb;
        ZenriTia.Steam Stm;
        /// <summary>
        /// Pitches and diameters set in Initialize; st is later replaced by the spacing that
        /// spreads the chosen tubes evenly across the bank width.
        /// </summary>
        public double st, sl, tubeid, tubeod, tubethk, GasMassVelocity, GasMassVelocityActual, SteamMassVelocity;
        public double TubeCrossSection, TubeCrossSectionRequired;
        public double freegasarea;
        public double tubelength;
        /// <summary>
        /// noofpasses comes from HSACalculated, and NoOfRowsDeep is passes times sections per pass.
        /// </summary>
        public int nooftubespersection, noofsectionsperpass, noofpasses, NoOfRowsDeep;
        public double AvgGasTemp, FilmTemp, InsideFouling, OutsideFouling, TubeConductivity;
        public double HeatLoad, HeatLoadConvection, HeatLoadRadiation;
        public double heatingsurfacearea, heatingsurfaceareaprovided;
        public double GasOutletTemp, HSAPerSection, HSAPerPass;
        public double GasInletTemp, AssumedGasOutletTemp;
        public string pitchtype;
        public bool HeadersOutside = false;
        /// <summary>
        /// totaltubelengthpersection starts at zero because GetTotalTubeLengthPerSection adds into
        /// it; hx, hy and the header distance are also set there.
        /// </summary>
        public double hx, hy, hdrtohdrdistance, totaltubelengthpersection = 0, topmargin, leftmargin, rightmargin;
        public double StmInletTemp, StmOutletTemp, AvgStmTemp, AvgTubeLengthPerSection;
        /// <summary>
        /// InletGasTemp is set only in Initialize, while GasInletTemp is refreshed by
        /// GetAssumedGasOutletTemp on every run.
        /// </summary>
        public double InletGasTemp, headertoheaderdist, depth;
        /// <summary>
        /// Bounds on tubes per cross section, derived from steam flow in Initialize; they steer
        /// GetNoOfTubesAndCrossSections.
        /// </summary>
        double MinNoOfTubesPerCrossSection, MaxNoOfTubesPerCrossSection;
        int nooftubespercrosssection;
        /// <summary>
        /// Run results: redesigned surface, predicted outlet temperatures, gas draft loss and steam
        /// pressure drop.
        /// </summary>
        public double HSARedesigned, GasOutletTempActual, SteamOutletTempActual, DraftLoss, PressureDrop;
        /// <summary>
        /// U copies HT.Uo after HTC; DSHLoad and DSHWaterFlow are the excess duty found by
        /// Performance and the water flow that absorbs it.
        /// </summary>
        public double U, DSHLoad, DSHWaterFlow;
        public int NoOfSteamPassesCounter, NoOfSteamPassesParallel, NoOfSteamPassesTotal;
        /// <summary>
        /// Stores the shared objects and then sizes and rates the bank at once, so a new instance
        /// already holds results; BB and Furn must already carry their geometry and gas
        /// temperatures.
        /// </summary>
        public SuperHeater(ZenriTia.HeatLoad HL, InputData Input, Furnace Furn, BoilerBank BB, ZenriTia.Gas gas, ZenriTia.HeatTransfer HT, ZenriTia.Combustion Comb, ZenriTia.Steam Stm)
        {
            Console.WriteLine("**********  SuperHeater start******************");
            this.HL = HL;
            this.Input = Input;
            this.Furn = Furn;
            this.BB = BB;
            this.gas = gas;
            this.HT = HT;
            this.Comb = Comb;
            this.Stm = Stm;

            Initialize();
            RunInitial();

        }
        /// <summary>
        /// The order is required: FGA needs the tube length from GetTotalTubeLengthPerSection, and
        /// HSACalculated needs HT.Uo from HTC and HSAPerPass from GetHSAPerPass.
        /// </summary>
        public void RunInitial()
        {
            GetAssumedGasOutletTemp();
            InitializeStmTemp();
            GetTotalTubeLengthPerSection();
            GetHSAPerPass();
            GasProperties();
            FGA();
            GetGMV();
            HTC();
            HSACalculated();
            HSARedesign();
            GetSHDepth();
            Performance();

            GetDraftLoss();
            GetTubeSidePressureDrop();

        }
        /// <summary>
        /// Rerating pass: it skips tube length, GetHSAPerPass and HSACalculated, so the pass count
        /// from RunInitial is kept and only temperatures, coefficients, performance and losses are
        /// refreshed.
        /// </summary>
        public void Run()
        {
            Console.WriteLine("**********  SuperHeater start******************");
            GetAssumedGasOutletTemp();
            InitializeStmTemp();
            GasProperties();
            FGA();
            GetGMV();
            HTC();
            HSARedesign();
            GetSHDepth();
            Performance();

            GetDraftLoss();
            GetTubeSidePressureDrop();

        }

        /// <summary>
        /// Must run before the length and area methods, because they size their arrays from
        /// NoOfTubesPerCrossSection, which is set here.
        /// </summary>
        public void Initialize()
        {
            TubeConductivity = 38;
            pitchtype = "INLINE";
            double CrossSectionReqOutsideDia, CrossSectionReqInsideDia;


            CrossSectionReqOutsideDia = 1500000;
            CrossSectionReqInsideDia = 2350000;

            #region Geometry

            // Heat input below the threshold selects the smaller tube with tighter pitches and
            // headers inside the gas path; otherwise the larger tube with headers outside, which
            // changes FGA and GetSHDepth.
            if (HL.GrossHeatInput < 45360000)
            {
                tubeod = 44.5;
                tubethk = 4;
                st = 95;
                sl = 75; 
                leftmargin = 200;
                rightmargin = 60;
                topmargin = 250;
                HeadersOutside = false;
            }
            else
            {
                
                tubeod = 50.8;
                tubethk = 4;
                st = 140;
                sl = 114;
                leftmargin = 0;
                rightmargin = 60;
                topmargin = 300;
                HeadersOutside = true;
            }
            InletGasTemp = BB.ScreenExitGasTemp;

            #endregion
            // Example: 44.5 OD with a 4 wall gives a bore of 36.5 and a bore area of 0.7854 ×
            // 36.5² ≈ 1046.3.
            tubeid = TubeOD - 2 * TubeThk;
            TubeCrossSection = 0.7854 * Math.Pow(tubeid, 2);
            double MaxSteamFlowArea, MinSteamFlowArea;
            // Dividing steam flow by the smaller constant gives the larger area, so this is the
            // upper bound on flow area and the next line gives the lower bound.
            MaxSteamFlowArea = HL.SteamFlow / CrossSectionReqOutsideDia;
            MinSteamFlowArea = HL.SteamFlow / CrossSectionReqInsideDia;




            // The minimum truncates and adds one, while the maximum only truncates; with SteamFlow
            // 20000 and bore area 1046.3, min is (int)8.13 + 1 = 9 and max is (int)12.74 = 12.
            MinNoOfTubesPerCrossSection = (int)((MinSteamFlowArea * 1000000) / (TubeCrossSection)) + 1;
            MaxNoOfTubesPerCrossSection = (int)((MaxSteamFlowArea * 1000000) / (TubeCrossSection));
            Console.WriteLine(HL.SteamFlow + "-" + CrossSectionReqOutsideDia + "-" + MaxSteamFlowArea + "-" + TubeCrossSection);
            Console.WriteLine("minnooftubespercrosssection,maxnooftubespercrosssection=" + MinNoOfTubesPerCrossSection + "-" + MaxNoOfTubesPerCrossSection);


            GetNoOfTubesAndCrossSections();
            // LIQUID and GAS have their own outside fouling, and any other string gets the largest
            // outside value; inside fouling is the same in all three branches.
            if (Input.FuelType.Trim().Equals("LIQUID"))
            {
                InsideFouling = 0.0001; OutsideFouling = 0.0002;
            }
            else if (Input.FuelType.Trim().Equals("GAS"))
            {
                InsideFouling = 0.0001; OutsideFouling = 0.0001;
            }
            else
            {
                InsideFouling = 0.0001; OutsideFouling = 0.0004;
            }
        }
        /// <summary>
        /// Steam enters at saturation temperature and is rated toward the target outlet temperature
        /// from the input.
        /// </summary>
        public void InitializeStmTemp()
        {
            StmInletTemp = HL.SatTemp;
            StmOutletTemp = Input.StmTemp;
            Console.WriteLine("StmInletTemp,StmOutletTemp" + StmInletTemp + "-" + StmOutletTemp);
        }
        /// <summary>
        /// Splits the superheat duty into a radiation share, a tenth of the furnace aperture
        /// radiation, and a convective rest, then estimates gas outlet temperature by a gas-side
        /// energy balance.
        /// </summary>
        public void GetAssumedGasOutletTemp()
        {
            GasInletTemp = BB.ScreenExitGasTemp;
            // Specific heat is taken 100 below the inlet temperature as a first estimate of the
            // mean.
            gas.Properties(GasInletTemp - 100);
            HeatLoad = HL.SteamFlow * (HL.HSuperStm - HL.HSatStm);

            HeatLoadRadiation = Furn.ApertureRadiation * 0.1;
            HeatLoadConvection = HeatLoad - HeatLoadRadiation;

            // Example: convective load 2000000, gas flow 30000 and specific heat 0.3 give a drop
            // of 222.2, so an inlet of 900 yields about 677.8.
            AssumedGasOutletTemp = GasInletTemp - ((HeatLoadConvection) / (HL.GasFlow * gas.SpHeat));
            Console.WriteLine("AssumedGasOutletTemp" + AssumedGasOutletTemp);
            Console.WriteLine("+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++");

            Console.WriteLine("HeatLoad,HeatLoadRadiation,HeatLoadConvection=" + HeatLoad + "-" + HeatLoadRadiation + "-" + HeatLoadConvection);
            Console.WriteLine("+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++");
        }

        public void GasProperties()
        {
            // Example: gas 900 to 700 and steam 200 to 400 give means of 800 and 300, so the film
            // temperature is 550.
            AvgGasTemp = (InletGasTemp + AssumedGasOutletTemp) / 2;
            AvgStmTemp = (StmInletTemp + StmOutletTemp) / 2;
            FilmTemp = (AvgGasTemp + AvgStmTemp) / 2;
            gas.Properties(FilmTemp);
        }
        /// <summary>
        /// Builds steam-side and gas-side Reynolds and Prandtl numbers and hands them, with
        /// geometry, fouling and gas CO2 and H2O fractions, to HT.HTC, which supplies Uo and the
        /// per-row and per-metre loss figures used later.
        /// </summary>
        public void HTC()
        {
            
            Console.WriteLine("++++++++++++++ HTC SuperHeater +++++++++++++++++++");
            double GasRe;
            double SteamPr;
            double SteamRe, GasPr;
            double std, sld;
            Console.WriteLine(121);
            gas.Properties(FilmTemp);

            Console.WriteLine("Input.StmPressure,AvgStmTemp=" + Input.StmPressure + "-" + AvgStmTemp);
            Stm.Properties(Input.StmPressure, AvgStmTemp);
            Console.WriteLine("filmtemp.stm temp=" + AvgStmTemp);

            SteamPr = Stm.SpHeat * Stm.SuperDynViscosity / Stm.SuperConductivity;//Prandtl no of steam
            Console.WriteLine("Stm.SpHeat,Stm.SuperDynViscosity,Stm.SuperConductivity="+Stm.SpHeat+"-"+Stm.SuperDynViscosity+"-"+Stm.SuperConductivity);
            // Steam flow area is the bore area of every tube in one pass, that is, sections per
            // pass times tubes per cross section.
            double discountedfreearea = 0.7854 * Math.Pow((TubeOD - 2 * TubeThk), 2) * (NoOfSectionsPerPass * NoOfTubesPerCrossSection);

            SteamMassVelocity = HL.SteamFlow / discountedfreearea * 1000000;
            // Uses the bore diameter divided by 1000 and the mass velocity divided by 3600; the
            // gas Reynolds number below uses the outside diameter instead.
            SteamRe = SteamMassVelocity / 3600 *  (TubeOD - 2 * TubeThk) / 1000 / Stm.SuperDynViscosity;
            double SteamConductivity;
            SteamConductivity = Stm.SuperConductivity * 3600;

            Console.WriteLine("Pri,Rei,ki,dmu="+SteamPr+"-"+SteamRe+"-"+SteamConductivity+"-"+Stm.SuperDynViscosity);
            GasPr = gas.SpHeat * gas.DynViscosity / gas.Conductivity * 3600;// Prandtl no of gas

            GasRe = GasMassVelocityActual / 3600 * (TubeOD / 1000) / gas.DynViscosity;
            Console.WriteLine("Reo,GasMassVelocityActual,TubeOD,gas.DynViscosity=" + GasRe + "-" + GasMassVelocityActual + "-"+TubeOD+"-"+gas.DynViscosity);
            Console.WriteLine("gas.SpHeat,gas.DynViscosity,gas.Conductivity="+gas.SpHeat+"-"+gas.DynViscosity+"-"+gas.Conductivity);

            Console.WriteLine("re,pr,cp,dmu,k,rho" + GasRe + "-" + GasPr + "-" + gas.SpHeat + "-" + gas.DynViscosity + "-" + gas.Conductivity + "-" + FreeGasArea + "-" + gas.Density);

            // Pitch ratios against the outside diameter, using St as recalculated in
            // GetNoOfTubesAndCrossSections; for example, 102.35 / 44.5 ≈ 2.3.
            std = St / TubeOD;
            sld = Sl / TubeOD;

            Console.WriteLine("std,sld=" + std + "-" + sld);
            HT.HTC(TubeOD, TubeThk, std, sld, SteamConductivity, SteamRe, SteamPr, InsideFouling, gas.Conductivity, GasRe, GasPr,
           OutsideFouling, TubeConductivity, Comb.CO2ByVol / 100, Comb.H2OByVol / 100, AvgGasTemp, AvgStmTemp,
           GasMassVelocityActual, gas.Density, Stm.SuperDensity, SteamMassVelocity, PitchType, "SUPERHEATER");

            Console.WriteLine(TubeOD + "-" + TubeThk + "-" + std + "-" + sld + "-" + SteamConductivity + "-" + SteamRe + "-" + SteamPr + "-" + InsideFouling + "-" + gas.Conductivity + "-" + GasRe + "-" + GasPr + "-"
                      + OutsideFouling + "-" + TubeConductivity + "-" + Comb.CO2ByVol / 100 + "-" + Comb.H2OByVol / 100 + "-" + AvgGasTemp + "-" + AvgStmTemp + "-"
                      + PitchType);

            // Resets gas properties to the mean gas temperature, so HSACalculated and Performance
            // read specific heat there rather than at the film temperature.
            gas.Properties(AvgGasTemp);
            Console.WriteLine("sec pass uo=" + HT.Uo);
            U = HT.Uo;

        }
        /// <summary>
        /// Sizes the surface from the log mean temperature difference, with gas inlet facing steam
        /// outlet, then converts it to a whole number of passes.
        /// </summary>
        public void HSACalculated()
        {
            gas.Properties(AvgGasTemp);
            double dtHot = GasInletTemp - StmOutletTemp;
            double dtCold = AssumedGasOutletTemp - StmInletTemp;

            // Equal differences make the log term zero, so dtHot is nudged to avoid 0/0.
            if (dtHot == dtCold)
                dtHot = 1.0001 * dtCold;
            // Example: dtHot 400 and dtCold 300 give 100 / ln(1.333) ≈ 347.6.
            double LMTD = ((dtHot) - (dtCold)) / Math.Log((dtHot) / (dtCold));  
            heatingsurfacearea = HeatLoadConvection / (HT.Uo * LMTD);

            // Truncation plus one always adds a pass: an area of 120 at 50 per pass gives 3, and
            // exactly 100 also gives 3.
            noofpasses = (int)(heatingsurfacearea / HSAPerPass) + 1;
            NoOfRowsDeep = NoOfPasses * NoOfSectionsPerPass;
            heatingsurfaceareaprovided = NoOfPasses * HSAPerPass;

            Console.WriteLine();
            Console.WriteLine("HeatLoadConvection/HT.Uo/LMTD=" + HeatLoadConvection + "-" + HT.Uo + "-" + LMTD);
            Console.WriteLine("Screen ExitGasTemp,StmOutletTemp,inlet,gas outlet=" + GasInletTemp + "-" + StmOutletTemp + "-" + StmInletTemp + "-" + AssumedGasOutletTemp);
            Console.WriteLine("HeatingSurfaceAreaProvided,Noofpasses=" + HeatingSurfaceAreaProvided + "-" + NoOfPasses);
        }

        /// <summary>
        /// Recomputes surface per pass from the stored tube length and multiplies it by the
        /// existing pass count; Performance prefers this figure whenever it is non-zero.
        /// </summary>
        public void HSARedesign()
        {
            HSAPerSection = 3.1416 *(TubeOD) * TotalTubeLengthPerSection / 1000000;
            HSAPerPass = HSAPerSection * NoOfSectionsPerPass;
            NoOfRowsDeep = NoOfPasses * NoOfSectionsPerPass;

            HSARedesigned = NoOfPasses * HSAPerPass;

            Console.WriteLine("Redesign - HSARedesigned,HSAPerPass,NoOfRowsDeep,HSARedesigned=" + HSARedesigned + "-" + HSAPerPass + "-" + NoOfRowsDeep + "-" + HSARedesigned);
        }
        /// <summary>
        /// Fits as many tubes per cross section as the usable width allows, then limits the count
        /// to the steam-flow bounds; if too few fit, extra sections per pass supply the missing
        /// flow area.
        /// </summary>
        private void GetNoOfTubesAndCrossSections()
        {
            // Example: width 2000 less margins of 260, over pitch 95, gives (int)18.3 + 1 = 19
            // tubes across.
            int NoOfTubesPerWidth = ((int)((BB.BoilerBankWidth - (LeftMargin + RightMargin)) / st)) + 1;

            // This is integer division, so 19 / 2 is already 9 before Math.Floor.
            int NoOfTubesPerCrossSectionPossible = (int)Math.Floor((double)(NoOfTubesPerWidth / 2));

            if (NoOfTubesPerCrossSectionPossible < MinNoOfTubesPerCrossSection)
            {
                // The minimum is a double, so this is real division: a minimum of 9 with 4
                // possible gives Ceiling(2.25) = 3 sections.
                NoOfSectionsPerPass = (int)Math.Ceiling(MinNoOfTubesPerCrossSection / NoOfTubesPerCrossSectionPossible);
                NoOfTubesPerCrossSection = NoOfTubesPerCrossSectionPossible;
            }
            else if (NoOfTubesPerCrossSectionPossible >= MinNoOfTubesPerCrossSection && NoOfTubesPerCrossSectionPossible <= MaxNoOfTubesPerCrossSection)
            {
                NoOfSectionsPerPass = 1;
                NoOfTubesPerCrossSection = NoOfTubesPerCrossSectionPossible;
            }
            else
            {
                NoOfSectionsPerPass = 1;
                // More tubes fit than allowed, so the count is capped at the maximum with one
                // section.
                NoOfTubesPerCrossSection = (int)MaxNoOfTubesPerCrossSection;
            }

            // Spreads the chosen tubes over the usable width with 2n − 1 gaps; for example, 1740 /
            // 17 ≈ 102.35 for 9 tubes.
            St = (BB.BoilerBankWidth - (LeftMargin + RightMargin)) / ((NoOfTubesPerCrossSection * 2) - 1);

            Console.WriteLine("NoOfTubesPerWidth,NoOfTubesPerCrossSectionPossible,noofsectionsperpass,nooftubespercrosssection=" + NoOfTubesPerWidth + "-" + NoOfTubesPerCrossSectionPossible + "-" + NoOfSectionsPerPass + "-" + NoOfTubesPerCrossSection);
            Console.WriteLine("St calculated=" + St);

        }
        /// <summary>
        /// Sums the length of one section tube by tube; each path is a header-to-header leg, a
        /// vertical leg, an inclined leg and a horizontal leg, and inner tubes shorten by one or
        /// two pitches per index.
        /// </summary>
        private void GetTotalTubeLengthPerSection()
        {
            //vertical header to header betwen the tube banks arraanged across the width
            double[] TubeSectionTubeLength = new double[NoOfTubesPerCrossSection];
            //horzintal
            double[] HorizontalTubeLength = new double[NoOfTubesPerCrossSection];
            //vertical per each bank
            double[] VerticalTubeLength = new double[NoOfTubesPerCrossSection];

            Hx = 473;
            Hy = 400;
            HeaderToHeaderDist = 600;
           
            // The inclined leg runs at 20 degrees converted to radians; its projection uses tan
            // and its own length uses cos, and both are the same for every tube.
            double TangentProjectedLength = (BB.BoilerBankWidth - Hx - LeftMargin) * Math.Tan((20 * 3.1416 / 180));


            double TangentTubeElevation = (BB.BoilerBankWidth - Hx - LeftMargin) / Math.Cos((20 * 3.1416 / 180));
            for (var i = 0; i < NoOfTubesPerCrossSection; i++)
            {
                
                
                VerticalTubeLength[i] = (Furn.DrumCenterToCenter - Hy - Furn.TopDrumID / 2 - TopMargin- TangentProjectedLength - (2 * i * St));
               
                HorizontalTubeLength[i] = BB.BoilerBankWidth - LeftMargin - RightMargin - (2 * i * St);
                
                TubeSectionTubeLength[i] = (Furn.DrumCenterToCenter - Hy - (Furn.TopDrumID / 2 + TopMargin + (HeaderToHeaderDist) + (i * St)));

                // Adds into the running total rather than assigning, so this method must run once
                // per instance; RunInitial is its only caller here.
                totaltubelengthpersection = TotalTubeLengthPerSection +TubeSectionTubeLength[i] + VerticalTubeLength[i] +TangentTubeElevation + HorizontalTubeLength[i]  ;
            }
            Console.WriteLine("TotalTubeLengthPerSection"+TotalTubeLengthPerSection);
        }

        private void GetHSAPerPass()
        {
             // The average length feeds the steam pressure drop; surface is π × OD × total length,
             // scaled by 1000000.
             AvgTubeLengthPerSection = TotalTubeLengthPerSection / NoOfTubesPerCrossSection;
            HSAPerSection = 3.1416 * TubeOD * TotalTubeLengthPerSection/1000000;
            HSAPerPass = HSAPerSection * NoOfSectionsPerPass;
            
            Console.WriteLine("HSAPerSection,HSAPerPass=" + HSAPerSection + "-" + HSAPerPass);
        }
        /// <summary>
        /// Estimates bank depth from row count and pitch; with headers inside the gas path, the end
        /// allowance grows to fit a pipe sized from steam volume flow.
        /// </summary>
        public void GetSHDepth()
        {
            Stm.Properties(Input.StmPressure, Input.StmTemp);
            double F, k, ls, lss, LSSBASED, th1, LSS;
            Console.WriteLine("Stm.Density=" + Stm.SuperDensity + "-" + HL.SteamFlow);
            k = (HL.SteamFlow / 3600) / Stm.SuperDensity / 40 * 4 / 3.14;		// area required for one pass
            // k is volume flow divided by 40 times 4/π, so F, its square root scaled by 1000, is
            // the diameter of a circle with that area.
            F = Math.Pow(k, 0.5) * 1000;  //(mm)


            ls = Sl / 2 + (NoOfSectionsPerPass - 1) * (Sl);		//length along depth on one side

            lss = ls + (Sl) + 20;

            // End space is at least one pitch plus 20 beyond ls, raised to F + 130 when that is
            // larger.
            if (F + 130 > lss)
                lss = F + 130;

            th1 = lss - ls;
            // Example: Sl 75 with one section gives ls 37.5 and lss 132.5; F 100 raises lss to 230
            // and th1 to 192.5, so four rows give 3 × 75 + 385 = 610, while headers outside give
            // 225.
            LSS = ((NoOfSectionsPerPass * NoOfPasses) - 1) * Sl + 2 * th1;			//total bank depth
            LSSBASED = (NoOfSectionsPerPass * NoOfPasses - 1) * Sl;

            if (HeadersOutside)
                Depth = LSSBASED;
            else
                Depth = LSS;
            Console.WriteLine("Depth=" + Depth);

        }
        /// <summary>
        /// Rates the bank by the effectiveness method: NTU from Uo and surface, a gas-to-steam
        /// capacity ratio and the counter-flow effectiveness, then derives outlet temperatures and
        /// spray water.
        /// </summary>
        public void Performance()
        {
            double ntu, ap;
            if (HSARedesigned == 0)
                ap = heatingsurfaceareaprovided;
            else
                ap = HSARedesigned;
            ntu = (HT.Uo * ap) / (HL.GasFlow * gas.SpHeat);
            
            double c = (HL.GasFlow * gas.SpHeat) / (HL.SteamFlow * Stm.AvgSpHeat);
            double c1 = ntu * (1 - c);
            double c2 = ntu * (1 + c);
            // The usual counter-flow form (1 − e^−N(1−C)) / (1 − C·e^−N(1−C)), multiplied through
            // by e^N(1−C); NTU 1 and c 0.5 give 0.6487 / 1.1487 ≈ 0.565.
            double Ef1EfficiencyCounter = (Math.Exp(c1) - 1) / (Math.Exp(c1) - c);
            Console.WriteLine("ap,Stm.AvgSpHeat,c=" + ap + "-" + Stm.AvgSpHeat + "-" + c);
            Console.WriteLine("ntu,HT.Uo,ap,HL.GasFlow,gas.SpHeat=" + ntu + "-" + HT.Uo + "-" + ap + "-" + HL.GasFlow + "-" + gas.SpHeat);

            Console.WriteLine("c1,c2,EfficiencyCounter=" + c1 + "-" + c2 + "-" + Ef1EfficiencyCounter);

            double Ef1EfficiencyParallel = (1 - Math.Exp(-c2)) / (1 + c);

            double Ef1EfficiencyWighted = Ef1EfficiencyCounter;

            Console.WriteLine("Stm.SatTemp=" + Stm.SatTemp);
            // Continuing the example with gas in at 900 and saturation at 200: gas out is 900 −
            // 700 × 0.565 ≈ 504.7, and steam out is 200 + 0.5 × 395.3 ≈ 397.6.
            GasOutletTempActual = GasInletTemp - ((GasInletTemp - Stm.SatTemp) * Ef1EfficiencyWighted);
            SteamOutletTempActual = Stm.SatTemp + (c * ((GasInletTemp - GasOutletTempActual)));
           
            // Steam properties are reset at the predicted outlet, so SuperEnthalpy below reflects
            // the achieved superheat.
            Stm.Properties(Input.StmPressure, (SteamOutletTempActual));
          
            
            double HeatLoad1, HeatLoad2, HeatLoad3;
            HeatLoad1 = HL.SteamFlow * (HL.HSuperStm - HL.HSatStm);
            HeatLoad2 = HL.SteamFlow * (Stm.SuperEnthalpy - Stm.SatEnthalpy);
            HeatLoad3 = (HL.GasFlow * gas.SpHeat * (GasInletTemp - GasOutletTempActual)) / 100 ;
            Console.WriteLine("HeatLoad1,HeatLoad2,HeatLoad3=" + HeatLoad1 + "-" + HeatLoad2 + "-" + HeatLoad3);


            // Duty above design becomes desuperheater load; dividing by the enthalpy rise from
            // water to superheated steam gives water flow, clamped to zero when the bank falls
            // short.
            DSHLoad = HeatLoad2 - HeatLoad1;
            DSHWaterFlow = DSHLoad / (HL.HSuperStm - HL.HWater);
            if(DSHWaterFlow<0)
                DSHWaterFlow = 0;
            Console.WriteLine("DSHLoad,DSHWaterFlow=" + DSHLoad + "-" + DSHWaterFlow);


            Console.WriteLine("Input.SteamCapacity,Stm.AvgSpHeat,SteamOutletTempActual,Stm.SatTemp=" + HL.SteamFlow + "-" + Stm.AvgSpHeat + "-" + SteamOutletTempActual + "-" + Stm.SatTemp);
            Console.WriteLine("HeatLoad,Input.GasFlow,gas.SpHeat,Input.GasInletTemp,GasOutletTempActual,Input.RadiationLoss=" + HeatLoad + "-" + HL.GasFlow + "-" + gas.SpHeat +"-"+ GasInletTemp + "-" + GasOutletTempActual + "-" + Input.RadiationLoss);
            Console.WriteLine("ntu,ap,EfficiencyCounter,EfficiencyParallel,EfficiencyWighted"+ ntu + "-" + ap + "-" + Ef1EfficiencyCounter + "-" + Ef1EfficiencyParallel + "-" + Ef1EfficiencyWighted);
            
            Console.WriteLine("GasOutletTempActual,SteamOutletTempActual=" + GasOutletTempActual + "-" + SteamOutletTempActual);
            
        }

        private void GetDraftLoss()
        {
            Console.WriteLine("DraftLoassPerRow="+HT.DraftLossPerRow);
            // Scales the per-row loss from HTC by the row count and by 25.4.
            DraftLoss = (HT.DraftLossPerRow) * NoOfRowsDeep *25.4;
            Console.WriteLine("DraftLoss=" + DraftLoss);
        }

        private void GetTubeSidePressureDrop()
        {

            Console.WriteLine("TubeSidePressureDroppermt=" + HT.PressureDropPerMt);

            // Average tube length times passes, divided by 1000, times the per-metre drop from
            // HTC, with a 1.25 allowance.
            double tubelengthperpass = AvgTubeLengthPerSection * NoOfPasses / 1000;
            PressureDrop = (HT.PressureDropPerMt) * ((tubelengthperpass) * 1.25);
            Console.WriteLine("PressureDrop,NoOfSteamPassesTotal,NoOfRowsDeep=" + PressureDrop + "-" + NoOfSteamPassesTotal+"-"+NoOfRowsDeep);

            Console.WriteLine("PDTubeLength,AvgTubeLengthPerSection,NoOfPasses=" + tubelengthperpass + "-" + AvgTubeLengthPerSection + "-" + NoOfPasses);

        }
        public void FGA()
        {
            double totaltubearea;
            //Free Gas Area
            totaltubearea = TubeOD * TotalTubeLengthPerSection;
            if(HeadersOutside)
                FreeGasArea = BB.BoilerCrossSection - totaltubearea - BB.TangentTubeObstruction - BB.TopDrumObstruction - BB.LowerDrumObstruction;
            else
                {
                    double headerarea=0.7854 * (373 * 373);
                    FreeGasArea = BB.BoilerCrossSection - (totaltubearea + headerarea) - BB.TangentTubeObstruction - BB.TopDrumObstruction - BB.LowerDrumObstruction;
                }
            Console.WriteLine("freegasarea=" + freegasarea);
        }
        public void GetGMV()
        {
            // Scaled by 1000000; HTC reads this for the gas Reynolds number, so FGA and GetGMV
            // must run before HTC.
            GasMassVelocityActual = HL.GasFlow / FreeGasArea * 1000000;
            Console.WriteLine("GasMassVelocityActual,GasMassVelocity="+GasMassVelocityActual+"-"+GasMassVelocity);

        }

        #region getset
        /// <summary>
        /// Each property reads and writes the same lower-case field that the methods also use
        /// directly.
        /// </summary>
        public double TubeOD { get { return tubeod; } set { tubeod = value; } }
        public double TubeThk { get { return tubethk; } set { tubethk = value; } }
        public double TubeLength { get { return tubelength; } set { tubelength = value; } }
        public double Sl { get { return sl; } set { sl = value; } }
        public double St { get { return st; } set { st = value; } }
        public string PitchType { get { return pitchtype; } set { pitchtype = value; } }
        public double LeftMargin { get { return leftmargin; } set { leftmargin = value; } }
        public double RightMargin { get { return rightmargin; } set { rightmargin = value; } }
        public double TopMargin { get { return topmargin; } set { topmargin = value; } }
        public int NoOfSectionsPerPass { get { return noofsectionsperpass; } set { noofsectionsperpass = value; } }
        public int NoOfTubesPerCrossSection { get { return nooftubespercrosssection; } set { nooftubespercrosssection = value; } }
        public double FreeGasArea { get { return freegasarea; } set { freegasarea = value; } }
        public double Hx { get { return hx; } set { hx = value; } }
        public double Hy { get { return hy; } set { hy = value; } }
        public double Depth { get { return depth; } set { depth = value; } }
        public double HeaderToHeaderDist { get { return headertoheaderdist; } set { headertoheaderdist = value; } }
        public double TotalTubeLengthPerSection { get { return totaltubelengthpersection; } set { totaltubelengthpersection = value; } }
        public double HeatingSurfaceAreaProvided { get { return heatingsurfaceareaprovided; } set { heatingsurfaceareaprovided = value; } }
        public int NoOfPasses { get { return noofpasses; } set { noofpasses = value; } }

        #endregion


    }
}
