/*
 * Writes a fixed-layout plain-text design report for a water tube package boiler from three
 * already-filled inputs: the user input, the converted output values and the furnace wall types.
 * The whole report is produced inside the constructor, which opens the file, writes a title and
 * unit legend, then calls the section printers in order: rating, fuel, performance, combustion,
 * drums, furnace, screen, boiler bank and, only when selected, superheater, economiser and air
 * heater. Every printer writes through the one shared writer field, so each depends on the
 * constructor having opened it and not yet closed it. Any exception is shown in a message box
 * rather than passed to the caller.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PRINOTRA
{
    /// <summary>
    /// Builds the report as a side effect of construction; the instance holds no usable result
    /// afterwards, since the writer is closed before the constructor returns.
    /// </summary>
    public class SaveOutputReport
    {
        #region Variable Declaration
        /// <summary>
        /// Shared by every Print method; it is open only while the constructor runs, so calling a
        /// public Print method after construction writes to a closed writer and throws
        /// ObjectDisposedException.
        /// </summary>
        System.IO.StreamWriter sw;
        /// <summary>
        /// Supplies the raw choices that decide which sections appear (fuel type, heat recovery
        /// mode, superheater flag, units, fin type) and a few values printed as entered.
        /// </summary>
        InputData Input;
        /// <summary>
        /// Read only for the type label of each furnace wall; all numeric wall data comes from dco.
        /// </summary>
        Furnace Furn;
        /// <summary>
        /// Source of nearly every number in the report, already converted to the chosen unit
        /// system.
        /// </summary>
        DataConversionOutput dco;
        /// <summary>
        /// The three legend lines are empty until UnitsDesc fills them, so it must run before they
        /// are written.
        /// </summary>
        string units1;
        string units2;
        string units3;
        #endregion

        /// <summary>
        /// Opens ReportFileName, writes the complete report and closes the file before returning.
        /// Failures are caught and shown in a message box, so the caller gets a normally
        /// constructed object whether or not the file was written, and a failure part way through
        /// leaves a partial file.
        /// </summary>
        public SaveOutputReport(string ReportFileName, InputData Input, DataConversionOutput dco, Furnace Furn)
        {
            #region Data Initialisation
            // Console banner only; it marks the start of report generation and is not part of the
            // file.
            Console.WriteLine("***************** Save op Report *******************");
            this.Input = Input;
            this.dco = dco;
            this.Furn = Furn;
            #endregion
            // Everything that can throw, from opening the file to the last section, sits inside
            // this one try, so an error in any printer stops the remaining sections.
            try
            {
                // This StreamWriter constructor creates the file or overwrites an existing one; a
                // missing folder raises DirectoryNotFoundException, handled by the first catch.
                sw = new System.IO.StreamWriter(ReportFileName);
                sw.WriteLine();
                sw.WriteLine("\t\t **AlriMex - Water Tube Package Boiler**");
                sw.WriteLine("\t\t\t Design Report");
                // An empty title or the literal "0" both count as no title, so only the label is
                // written; a null title fails both tests and the concatenation below then also
                // writes just the label.
                if (Input.Title == "" || Input.Title == "0")
                    sw.WriteLine("\t\t Title:\t");
                else
                    sw.WriteLine("\t\t Title:\t   " + Input.Title);
                sw.WriteLine("\t________________________________________________");
                //UNITS DESCRIPTION
                sw.WriteLine("_________________________________________________________________________________");
                sw.WriteLine("");
                // Must come before the three writes below, which would otherwise write empty lines
                // from the unset fields.
                UnitsDesc();
                sw.WriteLine(units1);
                sw.WriteLine(units2);
                sw.WriteLine(units3);
                //END UNITS 
                sw.WriteLine("_________________________________________________________________________________");
                sw.WriteLine("");
                
                sw.WriteLine("Boiler Rating");
                sw.WriteLine("---------------");
                // The format arguments are used out of order: {1} puts the capacity type text
                // inside the label and {0} formats the capacity with N2, e.g. 12500 becomes
                // "12,500.00" with the current culture's separators.
                sw.WriteLine("Steam Capacity({1})\t:\t{0:N2}", dco.InputStmCapacity, Input.StmCapType);
                sw.WriteLine("Steam Pressure(g)             \t:\t{0:N2}", dco.InputStmPressure);
                sw.WriteLine("Steam Outlet Temp(Reqd)  \t:\t{0:N2}", dco.InputStmTemp);
                sw.WriteLine("Water Inlet Temperature     \t:\t{0:N2}", dco.InputWaterInletTemp);
                //Print Fuel Composition
                PrintFuelComposition();
                //Print Performance Details
                PrintPerformanceDetails();
                //Print Combustion Details
                PrintCombustionDetails();
                //PrintDrumDetails
                PrintDrumDetails();
                //PrintFurnaceDetails
                PrintFurnaceDetails();
                // Section order in the file is fixed by these calls: screen before bank here,
                // while the performance block lists the superheater between screen and bank.
                PrintBoilerBankScreenDetails();
                //BoilerBankDetails
                PrintBoilerBankDetails();
                //SuperHeater Details
                if (Input.SuperHeaterPresent) PrintSuperHeaterDetails();
                //Economiser Details
                if (Input.HeatRecovery.ToUpper().Trim() == "ECONOMISER" || Input.HeatRecovery.ToUpper().Trim() == "BOTH")
                    PrintEconomiserDetails();
                //AirHeater Details
                if (Input.HeatRecovery.ToUpper().Trim() == "AIRHEATER" || Input.HeatRecovery.ToUpper().Trim() == "BOTH")
                    PrintAirHeaterDetails();

                // Columns are lined up with tabs and padded spaces, so the layout only holds in a
                // viewer with matching tab stops and font widths.
                sw.WriteLine(" ************* End of Report. View with Aerial-10 font *************");
            }
            catch (DirectoryNotFoundException e1)
            {
                // Catches only a missing folder; it must stay before the general catch, which
                // would otherwise take this exception too.
                MessageBox.Show(e1.Message, "Directory not Found. Check for PRINOTRA directory", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                // Takes every other exception, including ones raised while writing sections after
                // the file opened successfully, all shown under the same caption.
                MessageBox.Show(e.Message, "Error opening file", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // sw is null when the StreamWriter constructor itself threw; otherwise Close
                // flushes what was written, which is how a partial report survives an error.
                if (sw != null) sw.Close();
            }
        }//END Constructor

        /// <summary>
        /// Prints the fuel name and then one of two composition layouts chosen by fuel type:
        /// elemental analysis for solid and liquid fuels, component gases for gaseous fuel.
        /// </summary>
        public void PrintFuelComposition()
        {
            // A format specifier such as N2 has no effect on a string argument, so the name is
            // written as entered; the same holds for every other text value printed with N2 in
            // this class.
            sw.WriteLine("Fuel Name                        \t:\t {0:N2}", Input.FuelName);
            sw.WriteLine();
            sw.WriteLine("Fuel Composition:");
            sw.WriteLine("---------------------");
            // The test is exact and case sensitive: only "GAS" selects the gas layout, and any
            // other value, including "gas" or null, prints the elemental analysis.
            if (Input.FuelType != "GAS")
            {
                // Values are paired two per line, with ash alone on the last line, giving seven
                // elemental entries.
                sw.WriteLine("Carbon   \t:\t{0:N2}\tHydrogen \t:\t{1:N2}", Input.FuelC, Input.FuelH);
                sw.WriteLine("Nitrogen \t:\t{0:N2}\tOxygen    \t:\t{1:N2}", Input.FuelN, Input.FuelO);
                sw.WriteLine("Sulphur  \t:\t{0:N2}\tMoisture   \t:\t{1:N2}", Input.FuelS, Input.FuelH2O);
                sw.WriteLine("Ash      \t:\t{0:N2}", Input.FuelAsh);
            }
            else
            {
                // Sixteen gas components are printed two per line; moisture here comes from
                // FuelH2OGAS, a different field from the FuelH2O used in the solid and liquid
                // layout.
                sw.WriteLine("CH4     \t:\t{0:N2}\tC2H4  \t:\t{1:N2}", Input.FuelCH4, Input.FuelC2H4);
                sw.WriteLine("C2H6   \t:\t{0:N2}\tC3H6  \t:\t{1:N2}", Input.FuelC2H6, Input.FuelC3H6);
                sw.WriteLine("C3H8   \t:\t{0:N2}\tC4H10\t:\t{1:N2}", Input.FuelC3H8, Input.FuelC4H10);
                sw.WriteLine("C5H12 \t:\t{0:N2}\tC6H6  \t:\t{1:N2}", Input.FuelC5H12, Input.FuelC6H6);
                sw.WriteLine("H2       \t:\t{0:N2}\tCO      \t:\t{1:N2}", Input.FuelH2, Input.FuelCO);
                sw.WriteLine("H2S     \t:\t{0:N2}\tH2O    \t:\t{1:N2}", Input.FuelH2S, Input.FuelH2OGAS);
                sw.WriteLine("SO2     \t:\t{0:N2}\tCO2    \t:\t{1:N2}", Input.FuelSO2, Input.FuelCO2);
                sw.WriteLine("N2       \t:\t{0:N2}\tO2      \t:\t{1:N2}", Input.FuelN2, Input.FuelO2);
            }
        }//END Method

        /// <summary>
        /// Writes the inner diameters of both drums and the distance between their centres, all
        /// taken from dco.
        /// </summary>
        public void PrintDrumDetails()
        {
            sw.WriteLine();
            sw.WriteLine("Drums Details:");
            sw.WriteLine("-------------------------");
            sw.WriteLine("Top Drum ID\t:\t{0:N2}", dco.FurnTopDrumID);
            sw.WriteLine("Lower Drum ID\t:\t{0:N2}", dco.FurnLowerDrumID);
            sw.WriteLine("Drum to Drum dist\t:\t{0:N2}", dco.FurnDrumCenterToCenter);
        }

        /// <summary>
        /// Prints overall furnace size and surfaces, then the same eight-line block for each of the
        /// five tube walls, followed by the aperture.
        /// </summary>
        public void PrintFurnaceDetails()
        {
            sw.WriteLine();
            sw.WriteLine("Furnace Details:");
            sw.WriteLine("-------------------------");
            sw.WriteLine("Furnace Dimensions:");
            sw.WriteLine("Furnace Depth\t:\t{0:N2}", dco.FurnFurnaceDepth);
            sw.WriteLine("Furnace Width\t:\t{0:N2}", dco.FurnFurnaceWidth);
            sw.WriteLine("Furnace Avg Height:\t{0:N2}", dco.FurnFurnaceAverageHeight);
            // The label states that this total leaves out the aperture heating surface, which is
            // listed separately at the end of this method.
            sw.WriteLine("Furnace Radiant Surface:\t{0:N2}\t (Excluding Aperture HS.Area)", dco.FurnFurnaceRadiantSurface);
            sw.WriteLine("Furnace EPRS\t:\t{0:N2}", dco.FurnFurnaceEPRS);
            sw.WriteLine("Front Wall");
            sw.WriteLine("---------------");
            // The wall type is text from Furn, so N2 leaves it unchanged; the numeric lines below
            // it come from dco.
            sw.WriteLine("Wall Type\t:\t{0:N2}", Furn.FrontWallType);
            sw.WriteLine("Tube OD\t\t:\t{0:N2}", dco.FurnFrontWallTubeOD);
            sw.WriteLine("Tube Thk\t\t:\t{0:N2}", dco.FurnFrontWallTubeThk);
            sw.WriteLine("Tube Pitch\t:\t{0:N2}", dco.FurnFrontWallTubePitch);
            sw.WriteLine("No Of Tubes\t:\t{0:N2}", dco.FurnFrontWallNoOfTubes);
            sw.WriteLine("EPRS\t\t:\t{0:N2}", dco.FurnFrontWallEPRS);
            sw.WriteLine("Radiant Surface\t:\t{0:N2}", dco.FurnFrontWallRadiantSurface);
            sw.WriteLine("Tube Surface\t:\t{0:N2}", dco.FurnFrontWallTubeSurface);
            sw.WriteLine("Side Wall");
            sw.WriteLine("---------------");
            sw.WriteLine("Wall Type\t:\t{0:N2}", Furn.SideWallType);
            sw.WriteLine("Tube OD\t\t:\t{0:N2}", dco.FurnSideWallTubeOD);
            sw.WriteLine("Tube Thk\t\t:\t{0:N2}", dco.FurnSideWallTubeThk);
            sw.WriteLine("Tube Pitch\t:\t{0:N2}", dco.FurnSideWallTubePitch);
            sw.WriteLine("No Of Tubes\t:\t{0:N2}", dco.FurnSideWallNoOfTubes);
            sw.WriteLine("EPRS\t\t:\t{0:N2}", dco.FurnSideWallEPRS);
            sw.WriteLine("Radiant Surface\t:\t{0:N2}", dco.FurnSideWallRadiantSurface);
            sw.WriteLine("Tube Surface\t:\t{0:N2}", dco.FurnSideWallTubeSurface);
            sw.WriteLine("Top Wall");
            sw.WriteLine("---------------");
            sw.WriteLine("Wall Type\t:\t{0:N2}", Furn.TopWallType);
            sw.WriteLine("Tube OD\t\t:\t{0:N2}", dco.FurnTopWallTubeOD);
            sw.WriteLine("Tube Thk\t\t:\t{0:N2}", dco.FurnTopWallTubeThk);
            sw.WriteLine("Tube Pitch\t:\t{0:N2}", dco.FurnTopWallTubePitch);
            sw.WriteLine("No Of Tubes\t:\t{0:N2}", dco.FurnTopWallNoOfTubes);
            sw.WriteLine("EPRS\t\t:\t{0:N2}", dco.FurnTopWallEPRS);
            sw.WriteLine("Radiant Surface\t:\t{0:N2}", dco.FurnTopWallRadiantSurface);
            sw.WriteLine("Tube Surface\t:\t{0:N2}", dco.FurnTopWallTubeSurface);
            sw.WriteLine("Rear Wall");
            sw.WriteLine("---------------");
            sw.WriteLine("Wall Type\t:\t{0:N2}", Furn.RearWallType);
            sw.WriteLine("Tube OD\t\t:\t{0:N2}", dco.FurnRearWallTubeOD);
            sw.WriteLine("Tube Thk\t\t:\t{0:N2}", dco.FurnRearWallTubeThk);
            sw.WriteLine("Tube Pitch\t:\t{0:N2}", dco.FurnRearWallTubePitch);
            sw.WriteLine("No Of Tubes\t:\t{0:N2}", dco.FurnRearWallNoOfTubes);
            sw.WriteLine("EPRS\t\t:\t{0:N2}", dco.FurnRearWallEPRS);
            sw.WriteLine("Radiant Surface\t:\t{0:N2}", dco.FurnRearWallRadiantSurface);
            sw.WriteLine("Tube Surface\t:\t{0:N2}", dco.FurnRearWallTubeSurface);
            sw.WriteLine("Division Wall");
            sw.WriteLine("---------------");
            sw.WriteLine("Wall Type\t:\t{0:N2}", Furn.DivisionWallType);
            sw.WriteLine("Tube OD\t\t:\t{0:N2}", dco.FurnDivisionWallTubeOD);
            sw.WriteLine("Tube Thk\t\t:\t{0:N2}", dco.FurnDivisionWallTubeThk);
            sw.WriteLine("Tube Pitch\t:\t{0:N2}", dco.FurnDivisionWallTubePitch);
            sw.WriteLine("No Of Tubes\t:\t{0:N2}", dco.FurnDivisionWallNoOfTubes);
            sw.WriteLine("EPRS\t\t:\t{0:N2}", dco.FurnDivisionWallEPRS);
            sw.WriteLine("Radiant Surface\t:\t{0:N2}", dco.FurnDivisionWallRadiantSurface);
            sw.WriteLine("Tube Surface\t:\t{0:N2}", dco.FurnDivisionWallTubeSurface);
            // The aperture block has no wall type line, unlike the five walls above it.
            sw.WriteLine("Aperture");
            sw.WriteLine("---------------");
            sw.WriteLine("Tube OD\t\t:\t{0:N2}", dco.FurnApertureWallTubeOD);
            sw.WriteLine("Tube Thk\t\t:\t{0:N2}", dco.FurnApertureWallTubeThk);
            sw.WriteLine("Tube Pitch\t:\t{0:N2}", dco.FurnApertureWallTubePitch);
            sw.WriteLine("No Of Tubes\t:\t{0:N2}", dco.FurnApertureWallNoOfTubes);
            sw.WriteLine("EPRS\t\t:\t{0:N2}", dco.FurnApertureWallEPRS);
            sw.WriteLine("Radiant Surface\t:\t{0:N2}", dco.FurnApertureWallRadiantSurface);
            sw.WriteLine("Tube Surface\t:\t{0:N2}", dco.FurnApertureWallTubeSurface);

        }//END Method

        /// <summary>
        /// Describes the tube screen ahead of the boiler bank: layout, tube size, pitches, tube
        /// counts, screen size and its effective heating surface.
        /// </summary>
        public void PrintBoilerBankScreenDetails()
        {
            sw.WriteLine("");
            sw.WriteLine("Boiler Bank Screen Details:");
            sw.WriteLine("------------------------------");
            sw.WriteLine("Pitch Type                      \t:\t {0:N2}", dco.BBScreenPitchType);
            sw.WriteLine("Tube OD                         \t:\t {0:N2}", dco.BBScreenTubeOD);
            sw.WriteLine("Tube Thickness                \t:\t {0:N2}", dco.BBScreenTubeThk);
            sw.WriteLine("Transverse Pitch               \t:\t {0:N2}", dco.BBScreenSt);
            sw.WriteLine("Longitudinal Pitch              \t:\t {0:N2}", dco.BBScreenSl);
            sw.WriteLine("No of Tubes Wide               \t:\t {0:N2}", dco.BBScreenNoOfTubesPerRow);
            sw.WriteLine("No of Tubes deep               \t:\t {0:N2}", dco.BBScreenNoOfRows);
            sw.WriteLine("Screen Width\t\t:\t{0:N2}", dco.BBScreenWidth);
            sw.WriteLine("Screen Height\t\t:\t{0:N2}", dco.BBScreenHeight);
            sw.WriteLine("HS.Area               \t\t:\t {0:N2}", dco.BBEffectiveScreenArea);

        }//END Method

        /// <summary>
        /// Prints boiler bank geometry, tube layout, the bank wall and the heating surface totals.
        /// </summary>
        public void PrintBoilerBankDetails()
        {
            sw.WriteLine("");
            sw.WriteLine("Boiler Bank Details:");
            sw.WriteLine("------------------------------");
            sw.WriteLine("Boiler Bank Width\t\t:\t{0:N2}", dco.BBBoilerBankWidth);
            sw.WriteLine("Boiler Bank  Depth\t\t:\t{0:N2}", dco.BBBoilerBankDepth);
            sw.WriteLine("Boiler Bank Avg Height\t:\t{0:N2}", dco.BBAverageTubeHeight);
            sw.WriteLine("Pitch Type                      \t:\t {0:N2}", dco.BBPitchType);
            sw.WriteLine("Tube OD                         \t:\t {0:N2}", dco.BBTubeOD);
            sw.WriteLine("Tube Thickness                \t:\t {0:N2}", dco.BBTubeThk);
            // Tube length is printed from the same average tube height already shown above, so the
            // two lines always show the same number.
            sw.WriteLine("Tube Length                    \t:\t {0:N2}", dco.BBAverageTubeHeight);
            sw.WriteLine("Transverse Pitch               \t:\t {0:N2}", dco.BBSt);
            sw.WriteLine("Longitudinal Pitch              \t:\t {0:N2}", dco.BBSl);
            // Comparison ignores case and surrounding spaces, so " inline " also counts as INLINE.
            if (dco.BBPitchType.ToUpper().Trim() == "INLINE")
                sw.WriteLine("No of Tubes Wide               \t:\t {0:N2}", dco.BBNoOfTubesPerRow);
            else
                sw.WriteLine("No of Tubes Wide               \t:\t {0:N0} / {1:N0}", dco.BBNoOfTubesPerRow, dco.BBNoOfTubesPerRow - 1);
            sw.WriteLine("No of Tubes deep               \t:\t {0:N2}", dco.BBNoOfRowsNew);
            sw.WriteLine("BankWall type           \t:\t {0:N2}", dco.BBBoilerBankWallType);
            sw.WriteLine("BankWall NoOfTubes      \t:\t {0:N2}", dco.BBBoilerBankWallNoOfTubes);
            sw.WriteLine("BankWall Tube OD        \t:\t {0:N2}", dco.BBBoilerBankWallTubeOD);
            sw.WriteLine("BankWall Tube Pitch     \t:\t {0:N2}", dco.BBBoilerBankWallTubePitch);
            sw.WriteLine("Bank H.S.Area               \t:\t {0:N2}", dco.BBBoilerBankArea);
            sw.WriteLine("Bank Wall HS.Area           \t:\t {0:N2}", dco.BBBoilerBankWallRadiantSurface);
            // The division wall surface reported in the furnace section is repeated here as part
            // of the bank's heating surface listing.
            sw.WriteLine("Division Wall HS.Area       \t:\t {0:N2}", dco.FurnDivisionWallRadiantSurface);
            sw.WriteLine("Total HS.Area               \t:\t {0:N2}", dco.BBTotalBoilerBankSurfaceArea);

        }//END Method

        /// <summary>
        /// Prints superheater geometry only; its thermal results are written separately by
        /// SuperHeaterPerformance.
        /// </summary>
        public void PrintSuperHeaterDetails()
        {

            sw.WriteLine("SuperHeater Configuration Details:");
            sw.WriteLine("----------------");

            sw.WriteLine("Pitch Type                      \t:\t {0:N2}", dco.BBSHPitchType);
            sw.WriteLine("Tube OD                         \t:\t {0:N2}", dco.BBSHTubeOD);
            sw.WriteLine("Tube Thickness                \t:\t {0:N2}", dco.BBSHTubeThk);
            sw.WriteLine("Tube Length  per Section   \t:\t {0:N2}", dco.BBSHTotalTubeLengthPerSection);
            sw.WriteLine("Transverse Pitch               \t:\t {0:N2}", dco.BBSHSt);
            sw.WriteLine("Longitudinal Pitch              \t:\t {0:N2}", dco.BBSHSl);
            sw.WriteLine("No of Tubes per Section       \t:\t {0:N2}", dco.BBSHNoOfTubesPerCrossSection);
            sw.WriteLine("No of sections per Pass      \t:\t {0:N2}", dco.BBSHNoOfSectionsPerPass);
            sw.WriteLine("No of passes\t \t:\t {0:N2}", dco.BBSHNoOfPasses);
            sw.WriteLine("Heating Surf Area\t\t:\t {0:N2} ", dco.BBSHHSARedesigned);
        }

        /// <summary>
        /// Prints economiser geometry and fin data, adding the serration width only for serrated
        /// fins.
        /// </summary>
        public void PrintEconomiserDetails()
        {
            sw.WriteLine("Economiser Configuration Details:");
            sw.WriteLine("----------------");
            // Economiser type, fin name and fin type come from Input as text; the remaining values
            // come from dco.
            sw.WriteLine("Economiser Type              \t:\t {0:N2}", Input.EconomiserType);
            sw.WriteLine("Pitch Type                      \t:\t {0:N2}", dco.EconPitchType);
            sw.WriteLine("Tube OD                         \t:\t {0:N2}", dco.EconTubeOD);
            sw.WriteLine("Tube Thickness                \t:\t {0:N2}", dco.EconTubeThk);
            sw.WriteLine("Tube Length                    \t:\t {0:N2}", dco.EconTubeLength);
            sw.WriteLine("Transverse Pitch               \t:\t {0:N2}", dco.EconSt);
            sw.WriteLine("Longitudinal Pitch              \t:\t {0:N2}", dco.EconSl);
            sw.WriteLine("No of Tube Wide               \t:\t {0:N2}", dco.EconNoOfTubesWide);
            sw.WriteLine("No of Rows deep               \t:\t {0:N2}", dco.EconNoOfRowsDeep);
            sw.WriteLine("No of gas passes               \t:\t {0:N2}", dco.EconNoOfGasPasses);
            sw.WriteLine("No of water passes-Counter \t:\t {0:N2}", dco.EconNoOfWaterPassesCounter);
            sw.WriteLine("No of water passes-Parallel  \t:\t {0:N2}", dco.EconNoOfWaterPassesParallel);
            sw.WriteLine("Duct Width                       \t:\t {0:N2}", dco.EconDuctWidth);
            sw.WriteLine("Duct Length                      \t:\t {0:N2}", dco.EconDuctLength);
            sw.WriteLine("Fin/Gill details:");
            sw.WriteLine("Fin Height                        \t:\t {0:N2}", dco.InputFinHeight);
            sw.WriteLine("Fin Thickness                    \t:\t {0:N2}", dco.InputFinThk);
            sw.WriteLine("Fin Density                       \t:\t {0:N2}", dco.InputFinDensity);
            sw.WriteLine("Fin Root diameter               \t:\t {0:N2}", dco.InputFinRootOD);
            sw.WriteLine("Fin Unit Area                     \t:\t {0:N2}", dco.InputFinUnitArea);
            sw.WriteLine("Fin Name                          \t:\t {0:N2}", Input.FinName);
            // The fin type test ignores case and surrounding spaces; a null fin type would throw
            // here, and the general catch in the constructor would handle it.
            if (Input.FinType.Trim().ToUpper() == "SERRATED")
                sw.WriteLine("Fin Serration Width                             \t:\t {0:N2}", dco.InputFinSerrationWidth);
            sw.WriteLine("Heating Surf Area\t\t:\t {0:N2} ", dco.EconHSARedesigned);
        }

        /// <summary>
        /// Prints air heater geometry, including the number of shell side passes and the duct size.
        /// </summary>
        public void PrintAirHeaterDetails()
        {
            sw.WriteLine("AirHeater Configuration Details:");
            sw.WriteLine("----------------");
            sw.WriteLine("Pitch Type                      \t:\t {0:N2}", dco.AHPitchType);
            sw.WriteLine("Tube OD                         \t:\t {0:N2}", dco.AHTubeOD);
            sw.WriteLine("Tube Thickness                \t:\t {0:N2}", dco.AHTubeThk);
            sw.WriteLine("Tube Length                    \t:\t {0:N2}", dco.AHTubeLength);
            sw.WriteLine("Transverse Pitch               \t:\t {0:N2}", dco.AHSt);
            sw.WriteLine("Longitudinal Pitch              \t:\t {0:N2}", dco.AHSl);
            sw.WriteLine("No of Tubes Wide               \t:\t {0:N2}", dco.AHNoOfTubesWide);
            sw.WriteLine("No of Tubes deep               \t:\t {0:N2}", dco.AHNoOfTubesDeep);
            sw.WriteLine("No of Shell passes             \t:\t {0:N2}", dco.AHShellsidePasses);
            sw.WriteLine("Duct Width                       \t:\t {0:N2}", dco.AHDuctWidth);
            sw.WriteLine("Duct Length                      \t:\t {0:N2}", dco.AHDuctLength);
            sw.WriteLine("Heating Surf Area\t\t:\t {0:N2} ", dco.AHHSARedesigned);
        }

        /// <summary>
        /// Writes efficiencies, heat input and flows, a boiler-wide heating surface total, then one
        /// performance block per section in gas path order: furnace, screen, optional superheater,
        /// bank, optional economiser and optional air heater.
        /// </summary>
        public void PrintPerformanceDetails()
        {
            sw.WriteLine();
            sw.WriteLine("Performance Details:");
            sw.WriteLine("-------------------------");
            sw.WriteLine("Efficiency(GCV) \t\t:\t {0:N2} ", dco.CombEfficiencyGCV);
            sw.WriteLine("Efficiency(NCV) \t\t:\t {0:N2}", dco.CombEfficiencyNCV);
            sw.WriteLine("Gross Cal Value \t\t:\t {0:N2}", dco.CombGCV);
            sw.WriteLine("Net Cal Value    \t\t:\t {0:N2}", dco.CombNCV);
            sw.WriteLine("Fuel Sensible Heat\t\t:\t {0:N2}", dco.InputFuelSensibleHeat);
            sw.WriteLine("Fuel Consumption\t\t:\t {0:N2}", dco.HLFuelConsumption);
            // E3 gives scientific notation with three decimals, e.g. 1234567 is written as
            // 1.235E+006, which keeps large heat values short.
            sw.WriteLine("Gross Heat Input\t\t:\t  {0:E3}", dco.HLGrossHeatInput);
            sw.WriteLine("Net Heat Input   \t\t:\t {0:E3}", dco.HLNetHeatInput);
            sw.WriteLine("Total Heat Load  \t\t:\t {0:E3}", dco.HLTotalHeatLoad);
            // Together with the next line this splits the total gas flow in the ratio 100 :
            // FGRPercent; e.g. with FGRPercent 20 and a flow of 12000, the gas flow is 12000 / 1.2
            // = 10000 and the FGR flow is 12000 / (5 + 1) = 2000, which add back to 12000.
            sw.WriteLine("Gas Flow\t\t\t:\t {0:E3}", dco.HLGasFlow / (1 + Input.FGRPercent / 100));
            sw.WriteLine("FGR Flow\t\t:\t {0:E3}", dco.HLGasFlow / (100 / Input.FGRPercent + 1));
            sw.WriteLine("Total DraftLoss(Gas)\t:\t {0:E3}", dco.TotalDraftLoss);
            // The total adds the superheater, economiser and air heater areas whether or not those
            // sections are present, so an absent section adds whatever value dco holds for it.
            sw.WriteLine("Boiler Heating Surface Area\t:\t {0:N2}", (dco.FurnFurnaceRadiantSurface + dco.BBEffectiveScreenArea + dco.BBTotalBoilerBankSurfaceArea
                + dco.BBSHHSARedesigned + dco.EconHSARedesigned + dco.AHHSARedesigned));

            //Furnace
            FurnacePerformance();

            //BoilerBankScreen
            BoilerBankScreenPerformance();

            //SuperHeater
            if (Input.SuperHeaterPresent)
                SuperHeaterPerformance();

            //BoilerBank
            BoilerBankPerformance();

            //Economiser
            if (Input.HeatRecovery.ToUpper().Trim() == "ECONOMISER" || Input.HeatRecovery.ToUpper().Trim() == "BOTH")
                EconomiserPerformance();

            //AirHeater
            if (Input.HeatRecovery.ToUpper().Trim() == "AIRHEATER" || Input.HeatRecovery.ToUpper().Trim() == "BOTH")
                AirHeaterPerformance();

        }//END PrintPerformanceDetails

        /// <summary>
        /// Reports the furnace exit gas temperature, which the screen block below reuses as its gas
        /// inlet temperature.
        /// </summary>
        private void FurnacePerformance()
        {
            sw.WriteLine();
            sw.WriteLine("Furnace:");
            sw.WriteLine("-------------");
            sw.WriteLine("Exit Gas Temp\t\t:\t {0:N2} ", dco.FurnFurnaceExitGasTemp);
            sw.WriteLine("Eff Proj Rad Surface(EPRS)\t:\t {0:N2} ", dco.FurnFurnaceEPRS);
            sw.WriteLine("Volumetric Heat Rel Rate\t:\t {0:N2} ", dco.FurnVolumetricHeatReleaseRateActual);
        }

        /// <summary>
        /// Gas inlet is the furnace exit temperature and gas outlet is the screen exit temperature,
        /// which the superheater block takes as its own inlet.
        /// </summary>
        private void BoilerBankScreenPerformance()
        {
            sw.WriteLine();
            sw.WriteLine("Boiler Bank Screen:");
            sw.WriteLine("-------------");
            sw.WriteLine("Gas Inlet Temp\t\t:\t {0:N2} ", dco.FurnFurnaceExitGasTemp);
            sw.WriteLine("Gas Outlet Temp\t\t:\t {0:N2} ", dco.BBScreenExitGasTemp);
            sw.WriteLine("Draft Loss  \t\t:\t {0:N2} ", dco.BBDraftLossScreen);
            sw.WriteLine("Heating Surf Area\t\t:\t {0:N2} ", dco.BBEffectiveScreenArea);
            sw.WriteLine("Overall HT Coeff \t\t:\t {0:N2} ", dco.BBUo_Screen);
        }

        /// <summary>
        /// Steam enters at the saturation temperature BBHLSatTemp and gas enters at the screen exit
        /// temperature, matching the order of sections along the gas path.
        /// </summary>
        private void SuperHeaterPerformance()
        {
            sw.WriteLine();
            sw.WriteLine("SuperHeater :");
            sw.WriteLine("-------------");
            sw.WriteLine("Gas Inlet Temp\t\t:\t {0:N2} ", dco.BBScreenExitGasTemp);
            sw.WriteLine("Gas Outlet Temp\t\t:\t {0:N2} ", dco.BBSHGasOutletTempActual);
            sw.WriteLine("Steam Inlet Temp\t\t:\t {0:N2} ", dco.BBHLSatTemp);
            sw.WriteLine("Steam Outlet Temp\t:\t {0:N2} ", dco.BBSHSteamOutletTempActual);
            sw.WriteLine("Heating Surf Area\t\t:\t {0:N2} ", dco.BBSHHSARedesigned);
            sw.WriteLine("Draft Loss  \t\t:\t {0:N2} ", dco.BBSHDraftLoss);
            sw.WriteLine("Steam Press Drop\t\t:\t {0:N2} ", dco.BBSHPressureDrop);
            sw.WriteLine("Overall HT Coeff\t\t:\t {0:N2} ", dco.BBSHU);
            // Prints the desuperheater water flow as computed in dco; this method does not check
            // whether it is zero.
            sw.WriteLine("DesuperHeater Water Flow Reqd: \t {0:N2} ", dco.BBSHDSHWaterFlow);
        }//end SuperHeater performance

        /// <summary>
        /// Unlike the screen and superheater, gas inlet temperature here comes from its own field,
        /// BBGasInletTemp, and the steam side is shown at saturation temperature.
        /// </summary>
        private void BoilerBankPerformance()
        {
            sw.WriteLine();
            sw.WriteLine("Boiler Bank :");
            sw.WriteLine("-------------");
            sw.WriteLine("Gas Inlet Temp \t\t:\t {0:N2} ", dco.BBGasInletTemp);
            sw.WriteLine("Gas Outlet Temp\t\t:\t {0:N2} ", dco.BBExitGasTemp);
            sw.WriteLine("Steam Temp  \t\t:\t {0:N2} ", dco.BBHLSatTemp);
            sw.WriteLine("Heating Surf Area\t\t:\t {0:N2} ", dco.BBTotalBoilerBankSurfaceArea);
            sw.WriteLine("Draft Loss \t\t:\t {0:N2} ", dco.BBDraftLossBB);
            sw.WriteLine("Overall HT Coeff \t\t:\t {0:N2} ", dco.BBU);
        }//end BoilerBank performance

        /// <summary>
        /// Water enters at the boiler rating's water inlet temperature and leaves at the computed
        /// economiser outlet value.
        /// </summary>
        private void EconomiserPerformance()
        {
            sw.WriteLine();
            sw.WriteLine("Economiser :");
            sw.WriteLine("-------------");
            sw.WriteLine("Gas Inlet Temp\t\t:\t {0:N2} ", dco.EconGasInletTemp);
            sw.WriteLine("Gas Outlet Temp\t\t:\t {0:N2} ", dco.EconGasOutletTempActual);
            sw.WriteLine("Water Inlet Temp \t\t:\t {0:N2} ", dco.InputWaterInletTemp);
            sw.WriteLine("Water Outlet Temp\t\t:\t {0:N2} ", dco.EconWaterOutletTempActual);
            sw.WriteLine("Heating Surf Area\t\t:\t {0:N2} ", dco.EconHSARedesigned);
            sw.WriteLine("Draft Loss  \t\t:\t {0:N2} ", dco.EconDraftLoss);
            sw.WriteLine("Water Press Drop\t\t:\t {0:N2} ", dco.EconPressureDrop);
            sw.WriteLine("Overall HT Coeff \t\t:\t {0:N2} ", dco.EconU);
        }//end Economiser performance

        /// <summary>
        /// Gas figures come from the tube side fields and air figures from the shell side fields.
        /// </summary>
        private void AirHeaterPerformance()
        {
            sw.WriteLine();
            sw.WriteLine("AirHeater :");
            sw.WriteLine("-------------");
            sw.WriteLine("Gas Flow     \t\t:\t {0:N2} ", dco.AHTubesideFlow);
            sw.WriteLine("Air Flow     \t\t:\t {0:N2} ", dco.AHShellsideFlow);
            sw.WriteLine("Gas Inlet Temp\t\t:\t {0:N2} ", dco.AHTubesideInletTemp);
            sw.WriteLine("Gas Outlet Temp\t\t:\t {0:N2} ", dco.AHTubesideOutletTempActual);
            sw.WriteLine("Air Inlet Temp\t\t:\t {0:N2} ", dco.AHShellsideInletTemp);
            sw.WriteLine("Air Outlet Temp\t\t:\t {0:N2} ", dco.AHShellsideOutletTempActual);
            sw.WriteLine("Heating Surf Area\t\t:\t {0:N2} ", dco.AHHSARedesigned);
            // Gas side draft loss is read from AHPressureDrop and air side draft loss from
            // AHDraftLoss.
            sw.WriteLine("Draft Loss(Gas)\t\t:\t {0:N2} ", dco.AHPressureDrop);
            sw.WriteLine("Draft Loss(Air)\t\t:\t {0:N2} ", dco.AHDraftLoss);
            sw.WriteLine("Overall HT Coeff \t\t:\t {0:N2} ", dco.AHU);
        }//end AirHeater performance
        #region Combustion Details

        /// <summary>
        /// Prints the loss breakdown leading to GCV efficiency, gas and air quantities, excess air
        /// and the flue gas makeup by volume and by weight.
        /// </summary>
        public void PrintCombustionDetails()
        {
            // Four blank lines set the combustion block apart from the performance blocks printed
            // just before it.
            sw.WriteLine();
            sw.WriteLine();
            sw.WriteLine();
            sw.WriteLine();
            sw.WriteLine("Combustion Details");
            sw.WriteLine("------------------------");
            sw.WriteLine("Efficiency Loss Breakup (GCV basis):");
            // The seven listed losses come from different sources: four computed values and the
            // radiation, unburnt and unaccounted figures as entered.
            sw.WriteLine("Dry Gas Loss               \t:\t {0:N2}", dco.CombDryGasLoss);
            sw.WriteLine("Moisture in Fuel Loss\t:\t {0:N2}", dco.CombMoistureInFuelLoss);
            sw.WriteLine("Moisture Produced Loss\t:\t {0:N2}", dco.CombMoistureProducedLoss);
            sw.WriteLine("Moisture in Air Loss     \t:\t {0:N2}", dco.CombMoistAirLoss);
            sw.WriteLine("Radiation Loss            \t:\t {0:N2}", dco.InputRadiationLoss);
            sw.WriteLine("UnBurnt Loss              \t:\t {0:N2}", dco.InputUnBurnt);
            sw.WriteLine("UnAccounted Loss      \t:\t {0:N2}", dco.InputUnAccounted);
            sw.WriteLine("Total Losses               \t:\t {0:N2}\t\t\t\t", dco.CombTotalLoss);
            sw.WriteLine("Efficiency(GCV)         \t:\t {0:N2}\t\t\t\t", dco.CombEfficiencyGCV);
            sw.WriteLine("Gas Mass Flow           \t:\t {0:E3}", dco.HLGasFlow);
            sw.WriteLine("Unit Wet Gas              \t:\t {0:N2}", dco.CombUnitWetGas);
            sw.WriteLine("Unit Wet Air                \t:\t {0:N2}", dco.CombUnitWetActAir);
            sw.WriteLine("Excess Air                   \t:\t {0:N2}\t", dco.InputExcessAir);
            sw.WriteLine();
            sw.WriteLine("Gas Composition :");
            sw.WriteLine("----------------------");
            sw.WriteLine("\t%Volume \t%Weight");
            // Each gas species gets one row with its percentage by volume and by weight side by
            // side, five species in all.
            sw.WriteLine("CO2\t{0:N2}\t\t{1:N2}", dco.CombCO2ByVol, dco.CombCO2ByWt);
            sw.WriteLine("H2O\t{0:N2}\t\t{1:N2}", dco.CombH2OByVol, dco.CombH2OByWt);
            sw.WriteLine("SO2\t{0:N2}\t\t{1:N2}", dco.CombSO2ByVol, dco.CombSO2ByWt);
            sw.WriteLine("N2\t{0:N2}\t\t{1:N2}", dco.CombN2ByVol, dco.CombN2ByWt);
            sw.WriteLine("O2\t{0:N2}\t\t{1:N2}", dco.CombO2ByVol, dco.CombO2ByWt);
            sw.WriteLine();
            sw.WriteLine();
            sw.WriteLine("                       -------------------------------------------");
        }//END Method

        #endregion Combustion Details

        /// <summary>
        /// Fills units1 to units3 with the legend text for the selected unit system; the
        /// constructor writes them right after calling this.
        /// </summary>
        public void UnitsDesc()
        {
            // Equals is exact and case sensitive: only "MKS" and "SI" are recognised, any other
            // string falls through to FPS, and a null Units throws NullReferenceException here.
            if (Input.Units.Equals("MKS"))
            {
                units1 = "MKS Units: StmCap-Kg/hr; StmPress-Kg/Cm2; Temp-degC; Cal.Val,Sens.Heat-Kcal/Kg;Length/Dia=mm;";
                units2 = "HeatLoad-Kcal/hr; Draft Loss-mm of WC; PressureDrop-Kg/Cm2; Area-Sq.mt;GasMassFlow-kg/hr;";
                units3 = "GasNorFlow-Nm3/hr;Fin Ht/Thk/OD-mm;Density-Fins/Mt;UnitArea-M2/m;VRR-Kcal/hr/m3";
            }
            else if (Input.Units.Equals("SI"))
            {
                units1 = "SI Units: StmCap-Kg/hr; StmPress-N/mm2; Temp-degC; Cal.Val,Sens.Heat-KJ/Kg; Length/Dia=mm;";
                units2 = " HeatLoad-Watts; Draft Loss-mm of WC; PressureDrop-N/mm2; Area-Sq.mt;GasMassFlow-Kg/hr;";
                units3 = "GasNorFlow-Nm3/hr;Fin Ht/Thk/OD-mm;Density-Fins/Mt;UnitArea-M2/m;;VRR-Kw/m3";
            }
            else
            {
                // FPS is the default branch, so an unrecognised or misspelt units value produces
                // an FPS legend even though the numbers come from dco unchanged.
                units1 = "FPS Units: StmCap-Lb/hr; StmPress-Psi; Temp-degF; Cal.Val,Sens.Heat-BTU/Lb; Length/Dia=Ft/Inch;";
                units2 = "HeatLoad-BTU/hr; Draft Loss-Inches of WC; PressureDrop-Psi; Area-Sq.Ft;GasMassFlow-Lb/hr;";
                units3 = "GasNorFlow-scfm;Fin Ht/Thk/OD-Inches;Density-Fins/Inch;UnitArea-Ft2/Ft;VRR-BTU/hr/m3";
            }
        }



    }//END Class
}//END namespace
