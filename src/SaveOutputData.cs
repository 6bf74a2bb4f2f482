/*
 * Saves the boiler project to an XML file at the given path: the constructor does all the work as
 * it runs. It writes one root element, INPUT-WTPB. Its children hold the title and units, boiler
 * rating, efficiency, ambient temperature, fuel, furnace walls, the boiler bank screen and the
 * bank itself. Superheater, economiser and air heater sections are added only when the input asks
 * for them, and a closing FGR element is always written. Every value is written as a string
 * through ToString. Errors are caught and shown in a message box instead of being thrown, so the
 * caller gets no exception back when a save fails.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace PRINOTRA
{
    /// <summary>
    /// Holds no state: creating an instance is the save itself, and the object is of no use
    /// afterwards.
    /// </summary>
    public class SaveOutputData
    {
        /// <summary>
        /// Input is read in every case and Furn and BB are read every time, but BB.SH is read only
        /// when Input.SuperHeaterPresent is true. Econ and AH are read only when Input.HeatRecovery
        /// selects them. Input.FuelType and Input.HeatRecovery are trimmed and compared, so a null
        /// in either ends in the general catch below.
        /// </summary>
        public SaveOutputData(string ProjectFileName, InputData Input, Furnace Furn, BoilerBank BB, 
            Economiser Econ, AirHeater AH)
        {
            System.Console.WriteLine("***************** Save op data *******************");
            // Starts as null so the finally block can tell whether the writer was ever created.
            XmlTextWriter Xtw = null;

            try
            {
                // With a null encoding the writer writes UTF-8 and leaves out the encoding
                // attribute. An existing file at the path is truncated and overwritten.
                Xtw = new XmlTextWriter(ProjectFileName, null);
                Xtw.Formatting = Formatting.Indented;
                // Writes the XML declaration. Every WriteStartElement after this must be matched
                // by a WriteEndElement in the same nesting order.
                Xtw.WriteStartDocument();

                // The root element stays open until the end, so every section below becomes its
                // child.
                Xtw.WriteStartElement("INPUT-WTPB");

                Xtw.WriteElementString("TITLE", Input.Title);
                Xtw.WriteElementString("UNITS", Input.Units);

                // Every value of this element is an attribute, so all of them must be written
                // before any child content. HEATRECOVERY and SUPERHEATERPRESENT here are the same
                // values that later decide which optional sections are written.
                Xtw.WriteStartElement("BOILERRATING");
                Xtw.WriteAttributeString("CAPACITY", Input.StmCapacity.ToString());
                Xtw.WriteAttributeString("TYPE", Input.StmCapType.ToString());
                Xtw.WriteAttributeString("PRESSURE", Input.StmPressure.ToString());
                Xtw.WriteAttributeString("STMTEMP", Input.StmTemp.ToString());
                Xtw.WriteAttributeString("WATERINLETTEMP", Input.WaterInletTemp.ToString());
                Xtw.WriteAttributeString("BET", Input.BET.ToString());
                Xtw.WriteAttributeString("HEATRECOVERY", Input.HeatRecovery.ToString());
                Xtw.WriteAttributeString("SUPERHEATERPRESENT", Input.SuperHeaterPresent.ToString());
                Xtw.WriteEndElement();

                Xtw.WriteStartElement("EFFICIENCY");
                Xtw.WriteAttributeString("RADIATIONLOSS", Input.RadiationLoss.ToString());
                Xtw.WriteAttributeString("UNBURNT", Input.UnBurnt.ToString());
                Xtw.WriteAttributeString("UNACCOUNTED", Input.UnAccounted.ToString());
                Xtw.WriteEndElement();

                Xtw.WriteStartElement("TEMPERATURE");
                Xtw.WriteAttributeString("AMBIENTTEMP", Input.AmbientTemp.ToString());
                Xtw.WriteEndElement();

                // FUEL stays open across CALORIFICVAL and COMPOSITION and is closed only after
                // COMPOSITION, so both become its children.
                Xtw.WriteStartElement("FUEL");
                Xtw.WriteElementString("FUELNAME", Input.FuelName);
                Xtw.WriteElementString("FUELTYPE", Input.FuelType);
                Xtw.WriteStartElement("CALORIFICVAL");
                Xtw.WriteAttributeString("GCV", Input.GCV.ToString());
                Xtw.WriteAttributeString("FUELSENSIBLEHEAT", Input.FuelSensibleHeat.ToString());
                Xtw.WriteEndElement();

                Xtw.WriteStartElement("COMPOSITION");
                // The test trims but is case-sensitive. A FuelType of " GAS " takes the gas
                // branch, while "Gas" takes the elemental branch. Compare the case-insensitive
                // HeatRecovery test further down.
                if (Input.FuelType.Trim() != "GAS")
                {
                    // Elemental analysis branch. EXCESSAIR and FUELCOMPOSITION are written in both
                    // branches, so those two attributes are present whatever the fuel type, while
                    // the composition attribute names differ between the branches.
                    Xtw.WriteAttributeString("C", Input.FuelC.ToString());
                    Xtw.WriteAttributeString("H", Input.FuelH.ToString());
                    Xtw.WriteAttributeString("N", Input.FuelN.ToString());
                    Xtw.WriteAttributeString("O", Input.FuelO.ToString());
                    Xtw.WriteAttributeString("S", Input.FuelS.ToString());
                    Xtw.WriteAttributeString("ASH", Input.FuelAsh.ToString());
                    Xtw.WriteAttributeString("H2O", Input.FuelH2O.ToString());
                    Xtw.WriteAttributeString("EXCESSAIR", Input.ExcessAir.ToString());
                    Xtw.WriteAttributeString("FUELCOMPOSITION", Input.FuelComposition);
                }
                else
                {
                    // The gas attributes use mixed-case names such as FuelCH4, unlike the
                    // upper-case names used elsewhere. A reader of this file must match them
                    // exactly. Only this branch writes MOISTUREINFUEL.
                    Xtw.WriteAttributeString("FuelCH4", Input.FuelCH4.ToString());
                    Xtw.WriteAttributeString("FuelC2H4", Input.FuelC2H4.ToString());
                    Xtw.WriteAttributeString("FuelC2H6", Input.FuelC2H6.ToString());
                    Xtw.WriteAttributeString("FuelC3H6", Input.FuelC3H6.ToString());
                    Xtw.WriteAttributeString("FuelC3H8", Input.FuelC3H8.ToString());
                    Xtw.WriteAttributeString("FuelC4H10", Input.FuelC4H10.ToString());
                    Xtw.WriteAttributeString("FuelC5H12", Input.FuelC5H12.ToString());
                    Xtw.WriteAttributeString("FuelC6H6", Input.FuelC6H6.ToString());
                    Xtw.WriteAttributeString("FuelH2", Input.FuelH2.ToString());
                    Xtw.WriteAttributeString("FuelCO", Input.FuelCO.ToString());
                    Xtw.WriteAttributeString("FuelH2S", Input.FuelH2S.ToString());
                    Xtw.WriteAttributeString("FuelH2OGAS", Input.FuelH2OGAS.ToString());
                    Xtw.WriteAttributeString("FuelSO2", Input.FuelSO2.ToString());
                    Xtw.WriteAttributeString("FuelCO2", Input.FuelCO2.ToString());
                    Xtw.WriteAttributeString("FuelN2", Input.FuelN2.ToString());
                    Xtw.WriteAttributeString("FuelO2", Input.FuelO2.ToString());
                    Xtw.WriteAttributeString("EXCESSAIR", Input.ExcessAir.ToString());
                    Xtw.WriteAttributeString("FUELCOMPOSITION", Input.FuelComposition);
                    Xtw.WriteAttributeString("MOISTUREINFUEL", Input.MoistureInFuel);
                    // Console trace of the moisture value only; it has no effect on the file.
                    System.Console.WriteLine("MOISTUREINFUEL" + Input.MoistureInFuel);
                }
                // Closes COMPOSITION; the next call closes FUEL.
                Xtw.WriteEndElement();
                Xtw.WriteEndElement();

                // The furnace's own attributes must come before the wall child elements. An
                // attribute written after a child has started would make the writer throw.
                Xtw.WriteStartElement("FURNACE");
                Xtw.WriteAttributeString("WIDTH", Furn.FurnaceWidth.ToString());
                Xtw.WriteAttributeString("DEPTH", Furn.FurnaceDepth.ToString());
                Xtw.WriteAttributeString("DRUMCENTOCEN", Furn.DrumCenterToCenter.ToString());
                Xtw.WriteAttributeString("TOPDRUMID", Furn.TopDrumID.ToString());
                Xtw.WriteAttributeString("LOWERDRUMID", Furn.LowerDrumID.ToString());

                // Front
                Xtw.WriteStartElement("FRONTWALL");
                Xtw.WriteAttributeString("TYPE", Furn.FrontWallType.ToString());
                Xtw.WriteAttributeString("TUBEOD", Furn.FrontWallTubeOD.ToString());
                Xtw.WriteAttributeString("TUBETHK", Furn.FrontWallTubeThk.ToString());
                Xtw.WriteAttributeString("TUBEPITCH", Furn.FrontWallTubePitch.ToString());
                Xtw.WriteAttributeString("NOOFTUBES", Furn.FrontWallNoOfTubes.ToString());
                Xtw.WriteEndElement();

                // Side
                Xtw.WriteStartElement("SIDEWALL");
                Xtw.WriteAttributeString("TYPE", Furn.SideWallType.ToString());
                Xtw.WriteAttributeString("TUBEOD", Furn.SideWallTubeOD.ToString());
                Xtw.WriteAttributeString("TUBETHK", Furn.SideWallTubeThk.ToString());
                Xtw.WriteAttributeString("TUBEPITCH", Furn.SideWallTubePitch.ToString());
                Xtw.WriteAttributeString("NOOFTUBES", Furn.SideWallNoOfTubes.ToString());
                Xtw.WriteEndElement();

                // Rear
                Xtw.WriteStartElement("REARWALL");
                Xtw.WriteAttributeString("TYPE", Furn.RearWallType.ToString());
                Xtw.WriteAttributeString("TUBEOD", Furn.RearWallTubeOD.ToString());
                Xtw.WriteAttributeString("TUBETHK", Furn.RearWallTubeThk.ToString());
                Xtw.WriteAttributeString("TUBEPITCH", Furn.RearWallTubePitch.ToString());
                Xtw.WriteAttributeString("NOOFTUBES", Furn.RearWallNoOfTubes.ToString());
                Xtw.WriteEndElement();

                // Division
                Xtw.WriteStartElement("DIVISIONWALL");
                Xtw.WriteAttributeString("TYPE", Furn.DivisionWallType.ToString());
                Xtw.WriteAttributeString("TUBEOD", Furn.DivisionWallTubeOD.ToString());
                Xtw.WriteAttributeString("TUBETHK", Furn.DivisionWallTubeThk.ToString());
                Xtw.WriteAttributeString("TUBEPITCH", Furn.DivisionWallTubePitch.ToString());
                Xtw.WriteAttributeString("NOOFTUBES", Furn.DivisionWallNoOfTubes.ToString());
                Xtw.WriteEndElement();

                // Aperture
                Xtw.WriteStartElement("APERTUREWALL");
                // Unlike the other walls, the aperture wall's TYPE is a literal written here and
                // not a value read from Furn.
                Xtw.WriteAttributeString("TYPE", "");
                Xtw.WriteAttributeString("TUBEOD", Furn.ApertureWallTubeOD.ToString());
                Xtw.WriteAttributeString("TUBETHK", Furn.ApertureWallTubeThk.ToString());
                Xtw.WriteAttributeString("TUBEPITCH", Furn.ApertureWallTubePitch.ToString());
                Xtw.WriteAttributeString("NOOFTUBES", Furn.ApertureWallNoOfTubes.ToString());
                Xtw.WriteEndElement();

                // Closes FURNACE, which makes the five wall elements its children.
                Xtw.WriteEndElement();
                                
                Xtw.WriteStartElement("BOILERBANKSCREEN");
                // Whatever the pitch type's ToString returns is upper-cased, so the saved value
                // does not depend on how that name is cased. The same pattern is used for every
                // PITCHTYPE below.
                Xtw.WriteAttributeString("PITCHTYPE", BB.ScreenPitchType.ToString().ToUpper());
                Xtw.WriteAttributeString("TUBEOD", BB.ScreenTubeOD.ToString());
                Xtw.WriteAttributeString("TUBETHK", BB.ScreenTubeThk.ToString());
                Xtw.WriteAttributeString("HEIGHT", BB.ScreenHeight.ToString());
                Xtw.WriteAttributeString("ST", BB.ScreenSt.ToString());
                Xtw.WriteAttributeString("SL", BB.ScreenSl.ToString());
                Xtw.WriteAttributeString("TUBESPERROW", BB.ScreenNoOfTubesPerRow.ToString());
                Xtw.WriteAttributeString("NOOFROWS", BB.ScreenNoOfRows.ToString());
                Xtw.WriteAttributeString("WIDTH", BB.ScreenWidth.ToString());
                Xtw.WriteEndElement();

                // Written as a sibling of BOILERBANKSCREEN, not nested inside it. NOOFROWS here
                // comes from NoOfRowsNew, while the screen takes its row count from
                // ScreenNoOfRows.
                Xtw.WriteStartElement("BOILERBANK");
                Xtw.WriteAttributeString("PITCHTYPE", BB.PitchType.ToString().ToUpper());
                Xtw.WriteAttributeString("TUBEOD", BB.TubeOD.ToString());
                Xtw.WriteAttributeString("TUBETHK", BB.TubeThk.ToString());
                Xtw.WriteAttributeString("AVERAGETUBEHEIGHT", BB.AverageTubeHeight.ToString());
                Xtw.WriteAttributeString("ST", BB.St.ToString());
                Xtw.WriteAttributeString("SL", BB.Sl.ToString());
                Xtw.WriteAttributeString("TUBESPERROW", BB.NoOfTubesPerRow.ToString());
                Xtw.WriteAttributeString("NOOFROWS", BB.NoOfRowsNew.ToString());
                Xtw.WriteAttributeString("WIDTH", BB.BoilerBankWidth.ToString());
                Xtw.WriteAttributeString("DEPTH", BB.BoilerBankDepth.ToString());
                Xtw.WriteEndElement();

                // The only place BB.SH is read. When SuperHeaterPresent is false no SUPERHEATER
                // element is written at all.
                if (Input.SuperHeaterPresent)
                {
                    Xtw.WriteStartElement("SUPERHEATER");
                    Xtw.WriteAttributeString("PITCHTYPE", BB.SH.PitchType.ToString().ToUpper());
                    Xtw.WriteAttributeString("TUBEOD", BB.SH.TubeOD.ToString());
                    Xtw.WriteAttributeString("TUBETHK", BB.SH.TubeThk.ToString());
                    // TUBELENGTHPERSECTION is filled from TotalTubeLengthPerSection.
                    Xtw.WriteAttributeString("TUBELENGTHPERSECTION", BB.SH.TotalTubeLengthPerSection.ToString());
                    Xtw.WriteAttributeString("ST", BB.SH.St.ToString());
                    Xtw.WriteAttributeString("SL", BB.SH.Sl.ToString());
                    Xtw.WriteAttributeString("NOOFTUBESPERSECTION", BB.SH.NoOfTubesPerCrossSection.ToString());
                    Xtw.WriteAttributeString("NOOFSECTIONSPERPASS", BB.SH.NoOfSectionsPerPass.ToString());
                    Xtw.WriteAttributeString("NOOFPASSES", BB.SH.NoOfPasses.ToString());
                    Xtw.WriteEndElement();
                }

                // The value is upper-cased and trimmed before comparing, so " Economiser" matches.
                // "Both" becomes "BOTH" and runs this block and the air heater block, writing
                // ECONOMISER, ECONTUBETYPE and then AIRHEATER. Any other value, such as "NONE",
                // writes neither section and leaves Econ and AH unread.
                if (Input.HeatRecovery.ToUpper().Trim() == "ECONOMISER" ||
                     Input.HeatRecovery.ToUpper().Trim() == "BOTH")
                {
                    Xtw.WriteStartElement("ECONOMISER");
                    Xtw.WriteAttributeString("PITCHTYPE", Econ.PitchType.ToString().ToUpper());
                    Xtw.WriteAttributeString("TUBEOD", Econ.TubeOD.ToString());
                    Xtw.WriteAttributeString("TUBETHK", Econ.TubeThk.ToString());
                    Xtw.WriteAttributeString("TUBELENGTH", Econ.TubeLength.ToString());
                    Xtw.WriteAttributeString("ST", Econ.St.ToString());
                    Xtw.WriteAttributeString("SL", Econ.Sl.ToString());
                    Xtw.WriteAttributeString("WIDE", Econ.NoOfTubesWide.ToString());
                    Xtw.WriteAttributeString("DEEP", Econ.NoOfRowsDeep.ToString());
                    Xtw.WriteAttributeString("GASPASSES", Econ.NoOfGasPasses.ToString());
                    Xtw.WriteAttributeString("WATERPASSESTOTAL", Econ.NoOfWaterPassesTotal.ToString());
                    Xtw.WriteAttributeString("WATERPASSESCOUNTER", Econ.NoOfWaterPassesCounter.ToString());
                    Xtw.WriteAttributeString("WATERPASSESPARALLEL", Econ.NoOfWaterPassesParallel.ToString());
                    Xtw.WriteAttributeString("DUCTWIDTH", Econ.DuctWidth.ToString());
                    Xtw.WriteAttributeString("DUCTLENGTH", Econ.DuctLength.ToString());
                    Xtw.WriteEndElement();

                    // The fin data are read from Input, not from Econ. They go into a separate
                    // element written right after ECONOMISER, as its sibling and not inside it.
                    Xtw.WriteStartElement("ECONTUBETYPE");
                    Xtw.WriteAttributeString("ECONOMISERTYPE",Input.EconomiserType.ToString().ToUpper());
                    Xtw.WriteAttributeString("FINHEIGHT",Input.FinHeight.ToString());
                    Xtw.WriteAttributeString("FINTHK",Input.FinThk.ToString());
                    Xtw.WriteAttributeString("FINDENSITY",Input.FinDensity.ToString());
                    Xtw.WriteAttributeString("FINROOTOD",Input.FinRootOD.ToString());
                    Xtw.WriteAttributeString("FINTUBEOD", Input.FinTubeOD.ToString());
                    Xtw.WriteAttributeString("FINUNITAREA", Input.FinUnitArea.ToString());
                    Xtw.WriteAttributeString("FINSERRATIONWIDTH",Input.FinSerrationWidth.ToString());
                    Xtw.WriteAttributeString("FINNAME",Input.FinName);
                    Xtw.WriteAttributeString("FINTYPE",Input.FinType);
                    Xtw.WriteEndElement();
                    // Console traces of the fin values joined by "-". They are for diagnostics
                    // only and have no effect on the file.
                    System.Console.WriteLine(Input.EconomiserType 
                                             + "-" + Input.FinHeight 
                                             + "-" + Input.FinThk 
                                             + "-" + Input.FinDensity);
                    System.Console.WriteLine(Input.FinRootOD 
                                             + "-" + Input.FinTubeOD 
                                             + "-" + Input.FinUnitArea 
                                             + "-" + Input.FinSerrationWidth 
                                             + "-" + Input.FinName 
                                             + "-" + Input.FinType
                                             );
                }
                // Same trimmed, upper-cased test as the economiser block. This one accepts
                // "AIRHEATER" or "BOTH", so "BOTH" writes both sections.
                if (Input.HeatRecovery.ToUpper().Trim() == "AIRHEATER" ||
                     Input.HeatRecovery.ToUpper().Trim() == "BOTH")
                {
                    Xtw.WriteStartElement("AIRHEATER");
                    Xtw.WriteAttributeString("PITCHTYPE", AH.PitchType.ToString().ToUpper());
                    Xtw.WriteAttributeString("TUBEOD", AH.TubeOD.ToString());
                    Xtw.WriteAttributeString("TUBETHK", AH.TubeThk.ToString());
                    Xtw.WriteAttributeString("TUBELENGTH", AH.TubeLength.ToString());
                    Xtw.WriteAttributeString("ST", AH.St.ToString());
                    Xtw.WriteAttributeString("SL", AH.Sl.ToString());
                    Xtw.WriteAttributeString("WIDE", AH.NoOfTubesWide.ToString());
                    Xtw.WriteAttributeString("DEEP", AH.NoOfTubesDeep.ToString());
                    Xtw.WriteAttributeString("SHELLPASSES", AH.ShellsidePasses.ToString());
                    Xtw.WriteAttributeString("DUCTWIDTH", AH.DuctWidth.ToString());
                    Xtw.WriteAttributeString("DUCTLENGTH", AH.DuctLength.ToString());
                    Xtw.WriteAttributeString("TUBESIDEFLOW", AH.TubesideFlow.ToString());
                    Xtw.WriteAttributeString("TUBESIDEINLETTEMP", AH.TubesideInletTemp.ToString());
                    Xtw.WriteAttributeString("SHELLSIDEFLOW", AH.ShellsideFlow.ToString());
                    Xtw.WriteAttributeString("SHELLSIDEINLETTEMP", AH.ShellsideInletTemp.ToString());
                    Xtw.WriteAttributeString("SHELLSIDEFLOWPERCENT", AH.ShellsideFlowPercent.ToString());
                    Xtw.WriteAttributeString("TUBESIDEFLOWPERCENT", AH.TubesideFlowPercent.ToString());
                    Xtw.WriteEndElement();
                }
                // Written whatever the other flags are, as the last child of the root.
                Xtw.WriteStartElement("FGR");
                Xtw.WriteAttributeString("FGRPERCENT", Input.FGRPercent.ToString());
                Xtw.WriteEndElement();

                // Closes INPUT-WTPB. Every element opened above has been closed by this point, so
                // the nesting is complete.
                Xtw.WriteEndElement();
                
                // Ends the document, which also closes any element still open.
                Xtw.WriteEndDocument();
                // Flushes the buffered output to the file before it is closed.
                Xtw.Flush();
                // Closed here on success. The finally block closes it again, which covers the
                // paths where an exception left it open.
                Xtw.Close();
                System.Console.WriteLine("***************** Save op data ended*******************");
            }
            catch (System.IO.DirectoryNotFoundException ex)
            {
                // Caught before the general Exception handler, since C# rejects a specific catch
                // placed after a broader one. This case is raised when a folder in the path does
                // not exist. The caption points the user to the expected xml folder, and the
                // exception text is shown as the message.
                MessageBox.Show(ex.Message, "Directory not Found. Check for PRINOTRA\\xml directory", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other failure lands here and is shown, then swallowed. That includes a null
                // object passed in for a section that gets written, or an I/O error. Because the
                // writer already created the file, the file on disk may then hold only part of the
                // document.
                MessageBox.Show(ex.Message, "Error opening file", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Xtw stays null only when creating the writer itself failed; otherwise it is
                // closed here whether the save worked or not.
                if (Xtw != null) Xtw.Close();
                
            }
        }      
    }
}
