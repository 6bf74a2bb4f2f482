/*
 * Sizes a boiler's tube bank and the two-row screen ahead of it, and estimates the gas temperature
 * after each, together with their draft losses. The constructor stores the shared collaborators
 * and sets geometry and fouling from heat input and fuel type. RunInitial then works out wall
 * surfaces, bank width, depth and rows, gas properties, and the screen's and bank's coefficients
 * and outlet temperatures. When Input asks for one, it builds a SuperHeater between the screen and
 * the bank. Run repeats that chain but reuses width, depth, row counts and average tube height.
 * The shared gas, HT and Input objects carry state between the steps, so the call order matters.
 */
namespace PRINOTRA
{
    using System;

    /// <summary>
    /// Inputs and results live together as public fields; callers read results such as ExitGasTemp,
    /// DraftLossBB and TotalBoilerBankSurfaceArea after the constructor or Run returns.
    /// </summary>
    public class BoilerBank
    {
        /// <summary>
        /// Shared heat-transfer calculator; its Uo and DraftLossPerRow are read here right after
        /// each HT.HTC call.
        /// </summary>
        ZenriTia.HeatTransfer HT;
        /// <summary>
        /// Shared gas-property object; SpHeat, DynViscosity, Conductivity and Density are read
        /// after a Properties call, so each method first sets the temperature it needs.
        /// </summary>
        ZenriTia.Gas gas;
        Furnace Furn;
        public ZenriTia.HeatLoad HL;
        public InputData Input;
        ZenriTia.Combustion Comb;
        ZenriTia.Steam Stm;
        public SuperHeater SH;

        /// <summary>
        /// noofrows counts rows over the full depth; noofrowsnew counts what is left after any
        /// superheater depth, and it is the count used for area and draft loss.
        /// </summary>
        public int nooftubes, nooftubesperrow, noofrows, noofrowsnew, boilerbankwallnooftubes;
        /// <summary>
        /// AssumedExitGasTemp starts at 280 and nothing in this class changes it; it feeds
        /// AvgGasTemp, while ExitGasTemp is the computed result.
        /// </summary>
        public double ExitGasTemp, AssumedExitGasTemp, AvgGasTemp, TubeConductivity, TubeID, TubeCSArea;
        /// <summary>
        /// Draft losses per row are HT results scaled by 25.4; the totals multiply them by row
        /// counts and a margin.
        /// </summary>
        public double InsideFouling, OutsideFouling, PressureDrop, DraftLossPerScreenRow, DraftLossPerBBRow, DraftLossScreen, DraftLossBB;
        double tubeod, tubethk;
        double st, sl, boilerbankdepth, boilerbankwidth;
        public double BoilerBankWallSurfaceFactor, BoilerBankWallWidth, BoilerBankWallHeight, BoilerBankWallEPRS, BoilerBankWallRadiantSurface, BoilerBankWallTubeSurface, BoilerBankWallFinSurface;
        public double boilerbankwalltubeod, boilerbankwalltubethk, boilerbankwalltubepitch, boilerbankwallwidth, boilerbankwallheight;
        public double freegasarea;
        public double TubeSurfaceAreaPerRow;
        public double TotalBoilerBankSurfaceArea;
        public double EffectiveBoilerBankArea;
        public double BoilerBankArea;
        public double averagetubeheight;
        public double FilmTemp;
        public double BoilerCrossSection, TangentTubeObstruction, TopDrumObstruction, LowerDrumObstruction;
        /// <summary>
        /// These keep the coefficients from the screen and bank HT.HTC calls, because the next
        /// HT.HTC call replaces HT.Uo.
        /// </summary>
        public double Uo_Screen, U;
        public double ScreenExitGasTemp;
        public double GasInletTemp;
        public double EffectiveScreenArea;
        public double freegasareascreen, GasMassVelocityScreen, GasMassVelocityBB;

        public string boilerbankwalltype, pitchtype, screenpitchtype;
        public double screentubeod, screentubethk, screenst, screensl, screenwidth, screenheight;
        public int screennoofrows, screennooftubesperrow;

        /// <summary>
        /// Initialize must come before RunInitial because the geometry and fouling it sets feed
        /// every later step, so the full first calculation happens during construction.
        /// </summary>
        public BoilerBank(Furnace Furn, ZenriTia.HeatLoad HL, ZenriTia.Gas gas, ZenriTia.Combustion Comb, ZenriTia.HeatTransfer HT, InputData Input, ZenriTia.Steam Stm)
        {
            Console.WriteLine("***************** BOILER BANK Start *********************");
            this.Furn = Furn;
            this.HL = HL;
            this.gas = gas;
            this.Comb = Comb;
            this.Input = Input;
            this.HT = HT;
            this.Stm = Stm;

            Initialize();
            RunInitial();
        }

        /// <summary>
        /// Full first pass. Unlike Run, it derives bank width, depth, row count and average tube
        /// height and builds the superheater, and Run reuses all of these.
        /// </summary>
        public void RunInitial()
        {
            CalculateBoilerBankWallDetails();

            InitializeBoilerBankDetails();
            CalculateBoilerBankDetails();
            GasProperties();
            HTCScreen();
            OutletTempScreen();
            // Built after the screen results exist and before InitializeNoOfRowsNew, which reads
            // SH.Depth; without a superheater SH stays null, so SuperHeaterPresent has to stay
            // false for Run too.
            if (Input.SuperHeaterPresent)
                SH = new SuperHeater(HL, Input, Furn, this, gas, HT, Comb, Stm);

            // HTC runs after the superheater so that HT.Uo holds the bank value when OutletTemp
            // reads it; no HT.HTC call may come between HTC and OutletTemp.
            HTC();
            InitializeNoOfRowsNew();
            OutletTemp();
        }

        /// <summary>
        /// Repeat pass: width, depth, noofrows, averagetubeheight and noofrowsnew keep their
        /// construction values and are not recomputed here.
        /// </summary>
        public void Run()
        {
            Console.WriteLine("***************** BOILER BANK Run *********************");

            CalculateBoilerBankWallDetails();
            CalculateBoilerBankDetails();
            GasProperties();
            HTCScreen();
            OutletTempScreen();
            if (Input.SuperHeaterPresent)
                SH.Run();

            HTC();
            OutletTemp();
        }

        /// <summary>
        /// The three Get calls each read only HL or Furn, so their order among themselves does not
        /// matter. The fuel type is trimmed and compared case-sensitively, so anything but exactly
        /// LIQUID or GAS gets the last fouling pair.
        /// </summary>
        public void Initialize()
        {
            GetBoilerBankDetails();
            GetBoilerBankScreenDetails();
            GetBoilerBankWallDetails();

            // Tube wall conductivity passed to both HT.HTC calls.
            TubeConductivity = 38.0;

            //Fouling
            if (Input.FuelType.Trim().Equals("LIQUID"))
            {
                InsideFouling = 0.0002;
                OutsideFouling = 0.003;
            }
            else if (Input.FuelType.Trim().Equals("GAS"))
            {
                InsideFouling = 0.0002;
                OutsideFouling = 0.0001;
            }
            else
            {
                InsideFouling = 0.0002;
                OutsideFouling = 0.0003;
            }
        }
        /// <summary>
        /// Example: 10 tubes per row at St 120 give a width of 9 × 120 + 200 = 1280.
        /// </summary>
        public void InitializeBoilerBankDetails()
        {
            Console.WriteLine("CalculateBoilerBankDetails");
            boilerbankwidth = (NoOfTubesPerRow - 1) * St + 200.0;

            // Depth follows the furnace depth, plus 225 below 45,360,000 gross heat input. At or
            // above 160,000,000 no branch matches and the earlier depth stays, which is zero on
            // the first call.
            if (HL.GrossHeatInput < 14100000)
                boilerbankdepth = Furn.FurnaceDepth + 225.0;
            else if (HL.GrossHeatInput >= 14100000 && HL.GrossHeatInput < 45360000)
                boilerbankdepth = Furn.FurnaceDepth + 225.0;
            else if (HL.GrossHeatInput >= 45360000 && HL.GrossHeatInput < 160000000)
                boilerbankdepth = Furn.FurnaceDepth;

            // Truncating division plus one counts the rows: depth 1800 with Sl 82 gives (int)21.95
            // + 1 = 22.
            noofrows = (int)(BoilerBankDepth / Sl) + 1;
            // Subtracts a quarter of the top drum bore, since the sine of 30 degrees is 0.5:
            // centre distance 3000 and bore 1000 give 3000 − 500 × 0.5 = 2750.
            averagetubeheight = Furn.DrumCenterToCenter - Furn.TopDrumID / 2.0 * Math.Sin(30 * 3.1416 / 180);
        }
        /// <summary>
        /// Free gas area is the bank's frontal section less the projected area of one tube row, one
        /// extra tube and both drums.
        /// </summary>
        public void CalculateBoilerBankDetails()
        {
            BoilerCrossSection = BoilerBankWidth * AverageTubeHeight;
            double WallCrossSection = NoOfTubesPerRow * TubeOD * AverageTubeHeight;
            TangentTubeObstruction = AverageTubeHeight * TubeOD;
            TopDrumObstruction = 0.25905 * Math.Pow(Furn.TopDrumID + 50, 2);
            LowerDrumObstruction = 0.3925 * Math.Pow(Furn.LowerDrumID + 40, 2);
            freegasarea = (BoilerCrossSection - (WallCrossSection + TangentTubeObstruction + TopDrumObstruction + LowerDrumObstruction));

            // Staggered rows count half a tube less. Example: OD 50.8, height 2750 and 10 tubes
            // give 3.14 × 50.8 × 2750 × 10 / 1e6 ≈ 4.387 inline, or ≈ 4.167 staggered with 9.5.
            if (PitchType == "STAGGERED")
                TubeSurfaceAreaPerRow = 3.14 * TubeOD * AverageTubeHeight * (NoOfTubesPerRow - 0.5) / (1000 * 1000);
            else
                TubeSurfaceAreaPerRow = 3.14 * TubeOD * AverageTubeHeight * (NoOfTubesPerRow) / (1000 * 1000);

            // EffectiveBoilerBankArea is still the value from the previous OutletTemp here, which
            // is zero on the first pass.
            Console.WriteLine("BB Area,fga=" + EffectiveBoilerBankArea + "-" + FreeGasArea);


            Console.WriteLine("bb width,depth,noofrows,tube ht=" + boilerbankwidth + "-" + boilerbankdepth + "-" + noofrows + "-" + AverageTubeHeight);


            Console.WriteLine("cs,obstructions=" + BoilerCrossSection + "-" + WallCrossSection + "-" + TangentTubeObstruction + "-" + TopDrumObstruction + "-" + LowerDrumObstruction);

            Console.WriteLine("drums=" + Furn.TopDrumID + "-" + Furn.LowerDrumID);
        }

        /// <summary>
        /// Example: furnace exit 1000 and assumed exit 280 give AvgGasTemp 640; with SatTemp 180
        /// the film temperature is (640 + 200) / 2 = 420.
        /// </summary>
        public void GasProperties()
        {
            AvgGasTemp = (AssumedExitGasTemp + Furn.FurnaceExitGasTemp) / 2.0;
            FilmTemp = (AvgGasTemp + (HL.SatTemp + 20)) / 2.0;
            // HTCScreen replaces these properties at once; the lasting outputs are AvgGasTemp and
            // FilmTemp, which later steps read.
            gas.Properties(FilmTemp);
        }
        /// <summary>
        /// Screen coefficient from gas properties at the mean of the furnace exit and saturation
        /// temperatures.
        /// </summary>
        public void HTCScreen()
        {
            double re, pr, gma;
            double ki = 0, Rei = 0, Pri = 0;

            gas.Properties((Furn.FurnaceExitGasTemp + HL.SatTemp) / 2.0);
            // The 3600 factor matches the per-hour mass velocity, which is divided by 3600 for the
            // Reynolds number below.
            pr = gas.SpHeat * gas.DynViscosity / gas.Conductivity * 3600.0;
            double Atube = ScreenNoOfTubesPerRow * ScreenTubeOD * ScreenHeight;
            // Example: width 2000, height 2500 and 20 tubes of OD 50.8 leave 5,000,000 − 2,540,000
            // = 2,460,000 open, or 2.46 after the 1000 × 1000 division below. A zero free area
            // makes gma infinite.
            freegasareascreen = ScreenWidth * ScreenHeight - Atube;
            gma = (HL.GasFlow / (FreeGasAreaScreen / (1000 * 1000)));
            re = (gma / (3600) * (ScreenTubeOD / 1000) / gas.DynViscosity);


            double std, sld;
            Console.WriteLine("re,pr,cp,dmu,k,rho" + re + "-" + pr + "-" + gas.SpHeat + "-" + gas.DynViscosity + "-" + gas.Conductivity + "-" + FreeGasArea + "-" + gas.Density);
            // Pitches are passed as multiples of tube diameter.
            std = ScreenSt / ScreenTubeOD;
            sld = ScreenSl / ScreenTubeOD;
            Console.WriteLine("std,sld=" + std + "-" + sld);

            // ki, Rei and Pri are zero locals passed by value, so the call cannot return anything
            // through them; the results come from HT.Uo and HT.DraftLossPerRow afterwards.
            HT.HTC(ScreenTubeOD, ScreenTubeThk, std, sld, ki, Rei, Pri, InsideFouling, gas.Conductivity, re, pr, OutsideFouling, TubeConductivity, Comb.CO2ByVol / 100, Comb.H2OByVol / 100, Furn.FurnaceExitGasTemp, HL.SatTemp, gma, gas.Density, 800.0, 2000.0, ScreenPitchType, "BOILERBANK");
            Console.WriteLine(ScreenTubeOD + "-" + ScreenTubeThk + "-" + std + "-" + sld + "-" + ki + "-" + Rei + "-" + Pri + "-" + InsideFouling + "-" + gas.Conductivity + "-" + re + "-" + pr + "-" + OutsideFouling + "-" + TubeConductivity + "-" + Comb.CO2ByVol / 100 + "-" + Comb.H2OByVol / 100 + "-" + AvgGasTemp + "-" + HL.SatTemp + "-" + ScreenPitchType + "-BOILERBANK");


            // Resets the gas properties to the bank average so later readers do not see values for
            // the screen temperature.
            gas.Properties(AvgGasTemp);
            Console.WriteLine("sec pass uo=" + HT.Uo);

            Uo_Screen = HT.Uo;
            DraftLossPerScreenRow = HT.DraftLossPerRow * 25.4;
            Console.WriteLine("DraftLossPerScreenRow-" + DraftLossPerScreenRow);

            GasMassVelocityScreen = gma;
        }

        /// <summary>
        /// Same method as HTCScreen but for the bank. It needs FreeGasArea from
        /// CalculateBoilerBankDetails and FilmTemp and AvgGasTemp from GasProperties, so it must
        /// come after both.
        /// </summary>
        public void HTC()
        {
            double re, pr, gma;
            double ki = 0, Rei = 0, Pri = 0;
            gas.Properties(FilmTemp);
            pr = gas.SpHeat * gas.DynViscosity / gas.Conductivity * 3600.0;
            gma = (HL.GasFlow / (FreeGasArea / (1000 * 1000)));
            re = (gma / (3600) * (TubeOD / 1000) / gas.DynViscosity);
            double std, sld;
            Console.WriteLine("re,pr,cp,dmu,k,rho" + re + "-" + pr + "-" + gas.SpHeat + "-" + gas.DynViscosity + "-" + gas.Conductivity + "-" + FreeGasArea + "-" + gas.Density);
            std = St / TubeOD;
            sld = Sl / TubeOD;
            Console.WriteLine("std,sld=" + std + "-" + sld);

            HT.HTC(TubeOD, TubeThk, std, sld, ki, Rei, Pri, InsideFouling, gas.Conductivity, re, pr, OutsideFouling, TubeConductivity, Comb.CO2ByVol / 100, Comb.H2OByVol / 100, AvgGasTemp, HL.SatTemp, gma, gas.Density, 800.0, 2000.0, PitchType, "BOILERBANK");
            Console.WriteLine(TubeOD + "-" + TubeThk + "-" + std + "-" + sld + "-" + ki + "-" + Rei + "-" + Pri + "-" + InsideFouling + "-" + gas.Conductivity + "-" + re + "-" + pr + "-" + OutsideFouling + "-" + TubeConductivity + "-" + Comb.CO2ByVol / 100 + "-" + Comb.H2OByVol / 100 + "-" + AvgGasTemp + "-" + HL.SatTemp + "-" + PitchType + "-BOILERBANK");
            Console.WriteLine("GasMassVelocity,gas.Density=" + gma + "-" + gas.Density);


            gas.Properties(AvgGasTemp);
            Console.WriteLine("sec pass uo=" + HT.Uo);

            U = HT.Uo;
            DraftLossPerBBRow = HT.DraftLossPerRow * 25.4;
            GasMassVelocityBB = gma;

            Console.WriteLine("BB DraftLossPerBBRow-" + DraftLossPerBBRow);
        }

        /// <summary>
        /// Holds the water side at saturation temperature, so the gas temperature falls
        /// exponentially with the number of transfer units. Example: inlet 1000, SatTemp 180 and
        /// 0.5 units give 180 + 820 × e^−0.5 ≈ 677.
        /// </summary>
        public void OutletTempScreen()
        {
            gas.Properties(Furn.FurnaceExitGasTemp - 20);
            EffectiveScreenArea = 3.14 * ScreenTubeOD * ScreenHeight * ScreenNoOfRows * ScreenNoOfTubesPerRow / (1000 * 1000);
            // Only 90 percent of the tube area counts, and SpHeat here is taken at 20 below
            // furnace exit.
            double nounits = Uo_Screen * (EffectiveScreenArea * 0.9) / (HL.GasFlow * gas.SpHeat);
            ScreenExitGasTemp = HL.SatTemp + (Furn.FurnaceExitGasTemp - HL.SatTemp) * (Math.Exp((-1) * nounits));
            // With two rows and the 1.2 margin, the screen loss is 2.4 times the loss per row.
            DraftLossScreen = DraftLossPerScreenRow * ScreenNoOfRows * 1.2;

            Console.WriteLine("Screenpitch,DraftLossScreen=" + ScreenPitchType + "-" + DraftLossScreen);

            Console.WriteLine("ScreenExitGasTemp,=" + ScreenExitGasTemp);

        }

        /// <summary>
        /// Example: depth 1800, superheater depth 600 and Sl 82 give (int)14.63 + 1 = 15 rows. Only
        /// RunInitial calls this, so the count is fixed after construction.
        /// </summary>
        public void InitializeNoOfRowsNew()
        {
            if (Input.SuperHeaterPresent)
                noofrowsnew = (int)((BoilerBankDepth - SH.Depth) / Sl) + 1;
            else
                noofrowsnew = (int)(BoilerBankDepth / Sl) + 1;

        }

        /// <summary>
        /// Bank exit temperature from the inlet gas temperature, HT.Uo and the area of the rows
        /// left after any superheater.
        /// </summary>
        public void OutletTemp()
        {
            if (Input.SuperHeaterPresent)
            {
                // The superheater's outlet feeds the bank when there is one; otherwise the screen
                // outlet does.
                GasInletTemp = SH.GasOutletTempActual;
                gas.Properties(AvgGasTemp);
            }
            else
            {
                GasInletTemp = ScreenExitGasTemp;
                gas.Properties(AvgGasTemp);
            }


            BoilerBankArea = TubeSurfaceAreaPerRow * NoOfRowsNew;
            // A 10 percent margin on area, and then 90 percent of that enters the transfer units,
            // for a net factor of 0.99.
            EffectiveBoilerBankArea = BoilerBankArea * 1.10;

            // Reads HT.Uo, not the U copy, so HT must still hold the bank result from HTC.
            double nounits = HT.Uo * (EffectiveBoilerBankArea * 0.9) / (HL.GasFlow * gas.SpHeat);
            ExitGasTemp = HL.SatTemp + (GasInletTemp - HL.SatTemp) * (Math.Exp((-1) * nounits));

            DraftLossBB = DraftLossPerBBRow * NoOfRowsNew * 1.25;
            // Writes the result into the shared Input object, where other code can read it.
            Input.GasOutletTemp = ExitGasTemp;

            // Adds the furnace division wall and bank wall radiant surfaces to the tube area; this
            // total does not enter the exit temperature.
            TotalBoilerBankSurfaceArea = BoilerBankArea + Furn.DivisionWallRadiantSurface + BoilerBankWallRadiantSurface;
            Console.WriteLine("EffectiveBoilerBankArea,TotalBoilerBankSurfaceArea=" + EffectiveBoilerBankArea + "-" + TotalBoilerBankSurfaceArea);
            Console.WriteLine("TubeSurfaceAreaPerRow,NoOfRowsNew,Furn.DivisionWallRadiantSurface,BoilerBankWallRadiantSurface=" + TubeSurfaceAreaPerRow + "-" + NoOfRowsNew + "-" + Furn.DivisionWallRadiantSurface + "-" + BoilerBankWallRadiantSurface);
            Console.WriteLine("pitch,DraftLossBB=" + PitchType + "-" + DraftLossBB);
            Console.WriteLine("Assumed,Actual exit temp end=" + AssumedExitGasTemp + "-" + ExitGasTemp);


        }

        /// <summary>
        /// The screen reuses the furnace aperture wall tubes as two staggered rows 100 apart; the
        /// aperture tube count is truncated to int.
        /// </summary>
        public void GetBoilerBankScreenDetails()
        {
            screentubeod = Furn.ApertureWallTubeOD;
            screentubethk = Furn.ApertureWallTubeThk;
            screenst = Furn.ApertureWallTubePitch;
            screensl = 100;
            screenwidth = Furn.ApertureWallWidth;
            screenheight = Furn.ApertureWallHeight;
            screennoofrows = 2;
            screennooftubesperrow = (int)Furn.ApertureWallNoOfTubes;
            screenpitchtype = "STAGGERED";
        }
        /// <summary>
        /// Tube layout by net heat input. Example: 30,000,000 falls in the second band of both
        /// tests and gives INLINE, Sl 89 and 10 tubes per row, while 50,000,000 gives STAGGERED, Sl
        /// 89 and 14 tubes.
        /// </summary>
        public void GetBoilerBankDetails()
        {
            AssumedExitGasTemp = 280;
            tubeod = 50.8;
            tubethk = 3.66;
            st = 120;
            if (HL.NetHeatInput < 21000000)
            {
                pitchtype = "STAGGERED";
                sl = 82;
            }
            else if (HL.NetHeatInput < 45360000)
            {
                pitchtype = "INLINE";
                sl = 89;
            }
            else
            {
                pitchtype = "STAGGERED";
                sl = 89;
            }

            if (HL.NetHeatInput < 14100000)
                nooftubesperrow = 9;
            else if (HL.NetHeatInput < 45360000)
                nooftubesperrow = 10;
            else if (HL.NetHeatInput < 61500000)
                nooftubesperrow = 14;
            else
                nooftubesperrow = 16;
        }

        /// <summary>
        /// Wall tube layout by gross heat input: tangent tubes at pitch 51 below 14,100,000, and
        /// membrane at pitch 89 up to 160,000,000. Above that, OD, pitch and type keep their prior
        /// values.
        /// </summary>
        public void GetBoilerBankWallDetails()
        {

            Console.WriteLine("GetBoilerBankWallDetails");
            boilerbankwalltubethk = 3.66;

            if (HL.GrossHeatInput < 14100000)
            {
                boilerbankwalltubeod = 50.8;
                boilerbankwalltubepitch = 51;
                boilerbankwalltype = "TANGENT";
            }
            else if (HL.GrossHeatInput >= 14100000 && HL.GrossHeatInput < 45360000)
            {
                boilerbankwalltubeod = 50.8;
                boilerbankwalltubepitch = 89;
                boilerbankwalltype = "MEMBRANE";
            }
            else if (HL.GrossHeatInput >= 45360000 && HL.GrossHeatInput < 160000000)
            {
                boilerbankwalltubeod = 50.8;
                boilerbankwalltubepitch = 89;
                boilerbankwalltype = "MEMBRANE";
            }
        }

        public void CalculateBoilerBankWallDetails()
        {
            if (HL.GrossHeatInput < 14100000)
                BoilerBankWallWidth = Furn.FurnaceDepth + 225.0;
            else if (HL.GrossHeatInput >= 14100000 && HL.GrossHeatInput < 45360000)
                BoilerBankWallWidth = Furn.FurnaceDepth + 225.0;
            else if (HL.GrossHeatInput >= 45360000 && HL.GrossHeatInput < 160000000)
                BoilerBankWallWidth = Furn.FurnaceDepth;

            // Example: wall width 1800 and pitch 89 give (int)20.2 + 1 = 21 tubes.
            BoilerBankWallNoOfTubes = (int)(BoilerBankWallWidth / BoilerBankWallTubePitch) + 1;

            BoilerBankWallHeight = Furn.DrumCenterToCenter;

            // GetBoilerBankWallDetails assigns only TANGENT or MEMBRANE, so the SPACE branches run
            // only if BoilerBankWallType is set to SPACE from outside; any other type takes the
            // final branch.
            if (boilerbankwalltype == "SPACE")
                BoilerBankWallSurfaceFactor = SurfaceFactor(BoilerBankWallTubePitch / BoilerBankWallTubeOD);
            else
                BoilerBankWallSurfaceFactor = 1.0;

            if (BoilerBankWallType == "SPACE")
            {
                BoilerBankWallEPRS = BoilerBankWallWidth * BoilerBankWallHeight * BoilerBankWallSurfaceFactor;
                BoilerBankWallRadiantSurface = 3.1416 * BoilerBankWallTubeOD * BoilerBankWallHeight * BoilerBankWallNoOfTubes;
                BoilerBankWallTubeSurface = 3.1416 * BoilerBankWallTubeOD * BoilerBankWallHeight * BoilerBankWallNoOfTubes;
            }
            else if (BoilerBankWallType == "TANGENT")
            {
                BoilerBankWallEPRS = BoilerBankWallWidth * BoilerBankWallHeight;
                // A tangent wall counts half of each tube's circumference as radiant surface.
                BoilerBankWallRadiantSurface = 3.1416 * BoilerBankWallTubeOD / 2 * BoilerBankWallHeight * BoilerBankWallNoOfTubes;
                BoilerBankWallTubeSurface = 3.1416 * BoilerBankWallTubeOD * BoilerBankWallHeight * BoilerBankWallNoOfTubes;
            }
            else
            {
                BoilerBankWallEPRS = BoilerBankWallWidth * BoilerBankWallHeight;
                BoilerBankWallRadiantSurface = 3.1416 * BoilerBankWallTubeOD / 2 * BoilerBankWallHeight * BoilerBankWallNoOfTubes;
                // The membrane strip between tubes is added. Example: OD 50.8, pitch 89, height
                // 3000 and 21 tubes give about 5,027,000 of tube plus 2,406,600 of fin, about 7.43
                // after scaling.
                BoilerBankWallFinSurface = (BoilerBankWallTubePitch - BoilerBankWallTubeOD) * BoilerBankWallHeight * BoilerBankWallNoOfTubes;
                BoilerBankWallRadiantSurface += BoilerBankWallFinSurface;
                BoilerBankWallTubeSurface = 3.1416 * BoilerBankWallTubeOD * BoilerBankWallHeight * BoilerBankWallNoOfTubes;
            }

            // Scales the three totals by 1000 × 1000; BoilerBankWallFinSurface stays unscaled.
            BoilerBankWallEPRS = BoilerBankWallEPRS / (1000 * 1000);
            BoilerBankWallRadiantSurface = BoilerBankWallRadiantSurface / (1000 * 1000);
            BoilerBankWallTubeSurface = BoilerBankWallTubeSurface / (1000 * 1000);
            Console.WriteLine("bb wall width,height=" + BoilerBankWallWidth + "-" + BoilerBankWallHeight);
            Console.WriteLine("bb wall eprs,sr,sf=" + BoilerBankWallEPRS + "-" + BoilerBankWallRadiantSurface + "-" + BoilerBankWallSurfaceFactor);
        }

        /// <summary>
        /// A rational curve in the pitch-to-diameter ratio x. Because p4 is negative, it tends to
        /// p3 as x nears zero and to p1 as x grows. Example: x = 2 gives 2^−1.842 ≈ 0.279 and
        /// (0.0236 + 0.324) / (0.183 + 0.279) ≈ 0.753.
        /// </summary>
        public double SurfaceFactor(double x)
        {
            double p1, p2, p3, p4;

            p1 = 0.1288615;
            p2 = 0.18295228;
            p3 = 1.1620911;
            p4 = -1.8422426;

            return (p1 * p2 + p3 * Math.Pow(x, p4)) / (p2 + Math.Pow(x, p4));
        }

        public double BoilerBankWallTubeOD
        {
            get { return boilerbankwalltubeod; }
            set { boilerbankwalltubeod = value; }
        }
        public double BoilerBankWallTubeThk
        {
            get { return boilerbankwalltubethk; }
            set { boilerbankwalltubethk = value; }
        }
        public double BoilerBankWallTubePitch
        {
            get { return boilerbankwalltubepitch; }
            set { boilerbankwalltubepitch = value; }
        }
        /// <summary>
        /// Recomputed from wall width and pitch by CalculateBoilerBankWallDetails, so a value set
        /// here lasts only until the next pass.
        /// </summary>
        public int BoilerBankWallNoOfTubes
        {
            get { return boilerbankwallnooftubes; }
            set { boilerbankwallnooftubes = value; }
        }
        public string BoilerBankWallType
        {
            get { return boilerbankwalltype; }
            set { boilerbankwalltype = value; }
        }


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

        /// <summary>
        /// A change after construction alters free gas area and area per row at the next Run, but
        /// the bank width, derived from it at construction, keeps its old value.
        /// </summary>
        public int NoOfTubesPerRow
        {
            get { return nooftubesperrow; }
            set { nooftubesperrow = value; }
        }
        public int NoOfRows
        {
            get { return noofrows; }
            set { noofrows = value; }
        }
        public double St
        {
            get { return st; }
            set { st = value; }
        }
        /// <summary>
        /// Sl also sets the row counts, but those are computed only at construction.
        /// </summary>
        public double Sl
        {
            get { return sl; }
            set { sl = value; }
        }
        public double BoilerBankWidth
        {
            get { return boilerbankwidth; }
            set { boilerbankwidth = value; }
        }
        public double BoilerBankDepth
        {
            get { return boilerbankdepth; }
            set { boilerbankdepth = value; }
        }
        public string PitchType
        {
            get { return pitchtype; }
            set { pitchtype = value; }
        }
        /// <summary>
        /// CalculateBoilerBankDetails recomputes this on every pass, so a value set here lasts only
        /// until the next Run.
        /// </summary>
        public double FreeGasArea
        {
            get { return freegasarea; }
            set { freegasarea = value; }
        }
        /// <summary>
        /// HTCScreen recomputes this from screen width, height and tubes on every pass.
        /// </summary>
        public double FreeGasAreaScreen
        {
            get { return freegasareascreen; }
            set { freegasareascreen = value; }
        }
        /// <summary>
        /// Rows used for bank area and draft loss; only InitializeNoOfRowsNew sets it.
        /// </summary>
        public int NoOfRowsNew
        {
            get { return noofrowsnew; }
            set { noofrowsnew = value; }
        }

        /// <summary>
        /// Set once at construction; a value set here is used by every later Run for the
        /// cross-section and area per row.
        /// </summary>
        public double AverageTubeHeight
        {
            get { return averagetubeheight; }
            set { averagetubeheight = value; }
        }

        /// <summary>
        /// The screen values come from the furnace aperture wall at construction; HTCScreen and
        /// OutletTempScreen read them on every pass, so a change takes effect at the next Run.
        /// </summary>
        public string ScreenPitchType
        {
            get { return screenpitchtype; }
            set { screenpitchtype = value; }
        }
        public double ScreenTubeOD
        {
            get { return screentubeod; }
            set { screentubeod = value; }
        }
        public double ScreenTubeThk
        {
            get { return screentubethk; }
            set { screentubethk = value; }
        }
        public double ScreenSt
        {
            get { return screenst; }
            set { screenst = value; }
        }
        public double ScreenSl
        {
            get { return screensl; }
            set { screensl = value; }
        }
        public double ScreenWidth
        {
            get { return screenwidth; }
            set { screenwidth = value; }
        }
        public double ScreenHeight
        {
            get { return screenheight; }
            set { screenheight = value; }
        }
        public int ScreenNoOfRows
        {
            get { return screennoofrows; }
            set { screennoofrows = value; }
        }
        public int ScreenNoOfTubesPerRow
        {
            get { return screennooftubesperrow; }
            set { screennooftubesperrow = value; }
        }
    }
}
