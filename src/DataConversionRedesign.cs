/*
 * Reads the entries of one boiler-section data form (furnace, superheater, boiler bank, economiser
 * or air heater) or of the output form, converts them to MKS units, and writes them into the
 * matching section object or the shared InputData. The constructor records the form by its runtime
 * type name, casts the section argument, reads the unit system from Out1.Input.Units, and calls
 * Run at once. Run picks one Convert method by unit system and form type. That method parses the
 * form's text boxes into this object's public staging fields. The matching Assign method then
 * copies those fields onto the target objects. Because parsing finishes before any assignment, a
 * text box that fails to parse stops the pass before the section object is changed.
 */
using System;
using System.Windows.Forms;

namespace PRINOTRA
{
    /// <summary>
    /// Each instance does its whole conversion inside the constructor. Afterwards the public
    /// staging fields still hold the converted values of that pass.
    /// </summary>
    public class DataConversionRedesign
    {
        /// <summary>
        /// Main output form. Its Input.Units chooses the unit system, and on the boiler bank path
        /// its Furn receives the screen tube data as the furnace aperture wall.
        /// </summary>
        public OutputForm Out1;
        /// <summary>
        /// Set only when the form passed in is an OutputForm; steam capacity and pressure are read
        /// from it.
        /// </summary>
        public OutputForm opf;
        /// <summary>
        /// Only the form field that matches datafrm's runtime type is assigned; the rest stay null.
        /// Each Convert method reads its own form field, so it only works when reached through the
        /// FormName switch.
        /// </summary>
        public FurnaceDataForm fdf;
        public BoilerBankDataForm bbdf;
        public EconomiserDataForm edf;
        public AirHeaterDataForm adf;
        public SuperHeaterDataForm sdf;
        /// <summary>
        /// Target sections cast from the Section argument; only the one for the current form is
        /// set. The superheater path stores its section in BB and writes through BB.SH.
        /// </summary>
        public Economiser Econ;
        public BoilerBank BB ;
        public Furnace Furn ;
        public SuperHeater SH ;
        public AirHeater AH;
    	/// <summary>
    	/// Shared input record. It receives economiser water and fin data, steam capacity and
    	/// pressure, and the air heater's shell-side inlet temperature as the ambient temperature.
    	/// </summary>
    	public InputData Input;
    	/// <summary>
    	/// Unit system text copied from Out1.Input.Units at construction. Run compares it after
    	/// ToUpper and Trim, so " fps " matches FPS, and any value other than MKS, SI or FPS makes
    	/// Run change nothing.
    	/// </summary>
    	string units;
        /// <summary>
        /// Full runtime type name of the data form, including the PRINOTRA namespace. Both switches
        /// match on it, so a form class renamed or moved to another namespace falls through every
        /// case.
        /// </summary>
        string FormName;

        public double InputGasInletTemp;
        public double InputGasOutletTemp;
        public double InputWaterFlow;
        public double InputWaterInletTemp;

        /// <summary>
        /// Economiser staging values. On the FPS path, lengths entered in inches are multiplied by
        /// 25.4 and those entered in feet by 304.8; counts are parsed as integers on every path.
        /// </summary>
        public double EconTubeOD;
        public double EconTubeThk;
        public double EconSt ;
        public double EconSl ;
        public double EconTubeLength;
        public int EconNoOfTubesWide;
        public int EconNoOfRowsDeep;
        public int EconNoOfWaterPassesCounter;
        public int EconNoOfWaterPassesParallel;
    	
     	/// <summary>
     	/// Fin staging values, filled by the economiser Convert methods and copied into Input by
     	/// EconAssignValues.
     	/// </summary>
     	public double InputGasFlow;
        public double EconDuctWidth ;
        public double EconDuctLength;
        public double InputFinHeight;
        public double InputFinThk   ;
        public double InputFinDensity  ;
        public double InputFinRootOD;
        public double InputFinTubeOD    ;
        public double InputFinUnitArea ;
        public double InputFinSerrationWidth;
    

        /// <summary>
        /// Air heater staging values. Flow percentages are parsed the same way under every unit
        /// system; temperatures and lengths are converted on the FPS path.
        /// </summary>
        public double AHTubesideFlowPercent;

        public double AHTubesideOutletTempActual;
        public double InputTubesideFouling;
        public double  AHTubeMassVelocityActual;

        public double AHShellsideFlowPercent;
        public double AHShellsideInletTemp;
        public double AHShellsideOutletTempActual;
        public double InputShellsideFouling;
        public double  AHShellMassVelocityActual;

        public int AHNoOfTubesDeep;
        public int  AHShellsidePasses ;
        public int  AHTubesidePasses  ;
        public int AHNoOfTubesWide;
        public double AHTubeOD;
        public double AHTubeThk  ;
        public double AHSt ;
        public double AHSl;
        public double AHTubeLength;
        public double AHDuctWidth  ;
        public double AHDuctLength  ;

        /// <summary>
        /// Furnace wall types are stored as upper-cased copies of the combo box text.
        /// </summary>
        public string FurnFrontWallType;
        public string FurnSideWallType;
        public string FurnRearWallType  ;
        public string FurnDivisionWallType;
        public double FurnFrontWallTubeOD;
        public double FurnSideWallTubeOD;
        public double FurnRearWallTubeOD;
        public double FurnDivisionWallTubeOD;
        public double FurnApertureWallTubeOD;
        public double FurnFrontWallTubeThk;
        public double FurnSideWallTubeThk;
        public double FurnRearWallTubeThk;
        public double FurnDivisionWallTubeThk;
        public double FurnApertureWallTubeThk;
        public double FurnFrontWallTubePitch;
        public double FurnSideWallTubePitch;
        public double FurnRearWallTubePitch  ;
        public double FurnDivisionWallTubePitch;
        public double FurnApertureWallTubePitch;
        public int FurnFrontWallNoOfTubes;
        public int FurnSideWallNoOfTubes  ;
        public int FurnRearWallNoOfTubes  ;
        public int FurnDivisionWallNoOfTubes;
        public int FurnApertureWallNoOfTubes;
        public double FurnFurnaceWidth  ;
        public double FurnFurnaceDepth  ;
        public double FurnDrumCenterToCenter;
        public double FurnTopDrumID;
        public double FurnLowerDrumID   ;

        /// <summary>
        /// Boiler bank tube and bank geometry. Heights, widths and depths are entered in feet on
        /// the FPS path, and tube sizes and pitches in inches.
        /// </summary>
        public double BBTubeOD  ;
        public double BBTubeThk;
        public double BBAverageTubeHeight;
        public double BBSt;
        public double BBSl ;
        public double BBBoilerBankWidth;
        public double BBBoilerBankDepth ;
        public int BBNoOfTubesPerRow;
        public int BBNoOfRowsNew  ;

        /// <summary>
        /// Screen tube geometry. BBAssignValues also copies it into Out1.Furn as the furnace
        /// aperture wall.
        /// </summary>
        public double BBScreenTubeOD  ;
        public double BBScreenTubeThk;
        public double BBScreenHeight;
        public double BBScreenSt   ;
        public double BBScreenSl ;
        public double BBScreenWidth;
        public int BBScreenNoOfTubesPerRow  ;
        public int BBScreenNoOfRows ;

        /// <summary>
        /// Superheater staging values, written later through BB.SH rather than through the SH
        /// field.
        /// </summary>
        public double SHTubeOD   ;
        public double SHTubeThk  ;
        public double SHSt  ;
        public double SHSl;
        public double SHTotalTubeLengthPerSection  ;
        public double SHDuctWidth;
        public double SHDuctLength;
        public int SHNoOfTubesPerCrossSection;
        public int SHNoOfSectionsPerPass;
        public int SHNoOfPasses   ;
        public int SHNoOfSteamPassesCounter;
        public int SHNoOfSteamPassesParallel  ;

        /// <summary>
        /// Steam capacity and pressure after unit conversion, copied into Input by OPAssignValues.
        /// </summary>
        public double InputStmCapacity;
        public double InputStmPressure;

        /// <summary>
        /// Takes datafrm and Section as object so one constructor serves every form. Section must
        /// have the type paired with the form in the switch, or the cast throws
        /// InvalidCastException. Out1 and Out1.Input must be non-null because units is read from
        /// them before Run.
        /// </summary>
        public DataConversionRedesign(OutputForm Out1, object datafrm,
		object Section, InputData Input)
        {
            this.Out1 = Out1;
            this.Input = Input;
            Console.WriteLine(datafrm.GetType().ToString());
			FormName = datafrm.GetType().ToString();
            
            switch(FormName)
            {
                case "PRINOTRA.FurnaceDataForm":
                    {
                        fdf =(FurnaceDataForm)datafrm;
                        Furn=(Furnace)Section;
                        break;
                    }
                    // A superheater form is paired with a BoilerBank section, not a SuperHeater.
                    // SHAssignValues writes through BB.SH, so the caller must pass the boiler bank
                    // that holds the superheater.
                    case "PRINOTRA.SuperHeaterDataForm":
                    {
                        sdf =(SuperHeaterDataForm)datafrm;
                        BB=(BoilerBank)Section;
                        break;
                    }
                    
                case "PRINOTRA.BoilerBankDataForm" :
                    {
                        bbdf =(BoilerBankDataForm)datafrm;
                        BB=(BoilerBank)Section;
                        break;
                    }
                    
                case "PRINOTRA.EconomiserDataForm" :
                    {
                        edf =(EconomiserDataForm)datafrm;
                        Econ=(Economiser)Section;
                        break;
                    }
                    
                case "PRINOTRA.AirHeaterDataForm" :
                    {
                        adf =(AirHeaterDataForm)datafrm;
                        AH=(AirHeater)Section;
                        break;
                    }
                    
                // The output form case sets no section; its values go only into Input.
                case "PRINOTRA.OutputForm" :
                    {
                        opf =(OutputForm)datafrm;
                        break;
                    }
                    
            }
            // Units is read after the form switch and just before Run, which needs it to choose
            // the conversion.
            units = Out1.Input.Units;
            // Callers get a finished conversion from new and need not call Run. Calling Run again
            // rereads the form and reassigns every value.
            Run();
        } // end public DataConversionRedesign

        /// <summary>
        /// Two-level dispatch: the unit system selects the Convert variant and the form name
        /// selects the section. In every case Convert must run before Assign, because Assign only
        /// copies the staging fields that Convert fills.
        /// </summary>
        public void Run()
        {
            Console.WriteLine("***************** Dc redesign *******************");
            // A null units string throws NullReferenceException here. An unmatched value skips
            // every case and leaves all targets as they were.
            switch(units.ToUpper().Trim())
            {
                case "MKS" :
                    {
                        switch(FormName)
                        {case "PRINOTRA.FurnaceDataForm":
                                {
                                    FurnConvertMKStoMKS();
                                    FurnAssignValues();
                                    break;
                                }
                            case "PRINOTRA.SuperHeaterDataForm":
                                {
                                    SHConvertMKStoMKS();
                                    SHAssignValues();
                                    break;
                                }
                            case "PRINOTRA.BoilerBankDataForm" :
                                {
                                    BBConvertMKStoMKS();
                                    BBAssignValues();
                                    break;
                                }
                            case "PRINOTRA.EconomiserDataForm" :
                                {
                                    EconConvertMKStoMKS();
                                    EconAssignValues();
                                    break;
                                }
                            case "PRINOTRA.AirHeaterDataForm" :
                                {
                                    AHConvertMKStoMKS();
                                    AHAssignValues();
                                    break;
                                }
                            case "PRINOTRA.OutputForm" :
                                {
                                    OPConvertMKStoMKS();
                                    OPAssignValues();
                                    break;
                                }
                        }
                        break;
                    }
                    
                // For the section forms, the SI Convert methods parse exactly like the MKS ones
                // and pass values through unchanged. Only OPConvertSItoMKS rescales a value, the
                // pressure.
                case "SI" :
                    {
                        switch(FormName)
                        {case "PRINOTRA.FurnaceDataForm":
                                {
                                    FurnConvertSItoMKS();
                                    FurnAssignValues();
                                    break;
                                }
                            case "PRINOTRA.SuperHeaterDataForm":
                                {
                                    SHConvertSItoMKS();
                                    SHAssignValues();
                                    break;
                                }
                            case "PRINOTRA.BoilerBankDataForm" :
                                {
                                    BBConvertSItoMKS();
                                    BBAssignValues();
                                    break;
                                }
                            case "PRINOTRA.EconomiserDataForm" :
                                {
                                    EconConvertSItoMKS();
                                    EconAssignValues();
                                    break;
                                }
                            case "PRINOTRA.AirHeaterDataForm" :
                                {
                                    AHConvertSItoMKS();
                                    AHAssignValues();
                                    break;
                                }
                            case "PRINOTRA.OutputForm" :
                                {
                                    OPConvertSItoMKS();
                                    OPAssignValues();
                                    break;
                                }
                        }
                        break;
                    }
                    
                // The FPS methods scale imperial lengths and temperatures; tube counts, pass
                // counts and flow percentages pass unchanged.
                case "FPS" :
                    {
                        switch(FormName)
                        {case "PRINOTRA.FurnaceDataForm":
                                {
                                    FurnConvertFPStoMKS();
                                    FurnAssignValues();
                                    break;
                                }
                            case "PRINOTRA.SuperHeaterDataForm":
                                {
                                    SHConvertFPStoMKS();
                                    SHAssignValues();
                                    break;
                                }
                            case "PRINOTRA.BoilerBankDataForm" :
                                {
                                    BBConvertFPStoMKS();
                                    BBAssignValues();
                                    break;
                                }
                            case "PRINOTRA.EconomiserDataForm" :
                                {
                                    EconConvertFPStoMKS();
                                    EconAssignValues();
                                    break;
                                }
                            case "PRINOTRA.AirHeaterDataForm" :
                                {
                                    AHConvertFPStoMKS();
                                    AHAssignValues();
                                    break;
                                }
                            case "PRINOTRA.OutputForm" :
                                {
                                    OPConvertFPStoMKS();
                                    OPAssignValues();
                                    break;
                                }
                        }
                        break;
                    }
            } // switch end
            
            Console.WriteLine("***************** Dc redesign close*******************");
        } // end public void run()



        /// <summary>
        /// Parses every furnace text box as typed. double.Parse and int.Parse use the current
        /// culture and throw FormatException on empty or non-numeric text. An empty box therefore
        /// aborts the pass before FurnAssignValues changes Furn.
        /// </summary>
        public void FurnConvertMKStoMKS()
        {
            FurnFrontWallType = fdf.CbFrontWallType.Text.ToUpper();
            FurnSideWallType =fdf.CbSideWallType.Text.ToUpper();
            FurnRearWallType = fdf.CbRearWallType.Text.ToUpper() ;
            FurnDivisionWallType =fdf.CbDivisionWallType.Text.ToUpper() ;
            FurnFrontWallTubeOD =double.Parse(fdf.TbFrontWallTubeOD.Text);
            FurnSideWallTubeOD = double.Parse(fdf.TbSideWallTubeOD.Text);
            FurnRearWallTubeOD = double.Parse(fdf.TbRearWallTubeOD.Text);
            FurnDivisionWallTubeOD = double.Parse(fdf.TbDivisionWallTubeOD.Text);
            FurnApertureWallTubeOD = double.Parse(fdf.TbApertureTubeOD.Text);
            FurnFrontWallTubeThk = double.Parse(fdf.TbFrontWallTubeThk.Text);
            FurnSideWallTubeThk = double.Parse(fdf.TbSideWallTubeThk.Text);
            FurnRearWallTubeThk = double.Parse(fdf.TbRearWallTubeThk.Text);
            FurnDivisionWallTubeThk = double.Parse(fdf.TbDivisionWallTubeThk.Text);
            FurnApertureWallTubeThk = double.Parse(fdf.TbApertureTubeThk.Text);
            FurnFrontWallTubePitch = double.Parse(fdf.TbFrontWallTubePitch.Text);
            FurnSideWallTubePitch = double.Parse(fdf.TbSideWallTubePitch.Text);
            FurnRearWallTubePitch = double.Parse(fdf.TbRearWallTubePitch.Text);
            FurnDivisionWallTubePitch = double.Parse(fdf.TbDivisionWallTubePitch.Text);
            FurnApertureWallTubePitch = double.Parse(fdf.TbApertureTubePitch.Text);
            // Tube counts use int.Parse, so an entry such as 12.0 throws instead of being
            // truncated.
            FurnFrontWallNoOfTubes = int.Parse(fdf.TbFrontWallNoOfTubes.Text);
            FurnSideWallNoOfTubes = int.Parse(fdf.TbSideWallNoOfTubes.Text);
            FurnRearWallNoOfTubes =int.Parse( fdf.TbRearWallNoOfTubes.Text);
            FurnDivisionWallNoOfTubes = int.Parse(fdf.TbDivisionWallNoOfTubes.Text);
            FurnApertureWallNoOfTubes = int.Parse(fdf.TbApertureNoOfTubes.Text);
            FurnFurnaceWidth =double.Parse(fdf.TbFurnaceWidth.Text);
            FurnFurnaceDepth = double.Parse(fdf.TbFurnaceDepth.Text);
            FurnDrumCenterToCenter = double.Parse(fdf.TbDrumCenterToCenter.Text);
            FurnTopDrumID =double.Parse( fdf.TbTopDrumID.Text);
            FurnLowerDrumID =double.Parse(fdf.TbLowerDrumID.Text);
            // Logs counts read from fdf.Furn before FurnAssignValues runs in this pass.
            Console.WriteLine("Furnace dcr=" + fdf.Furn.RearWallNoOfTubes + "-" + fdf.Furn.ApertureWallNoOfTubes);
        }
        /// <summary>
        /// Same parsing as the MKS path. SI furnace entries are taken in the same length units, so
        /// no factor is applied.
        /// </summary>
        public void FurnConvertSItoMKS()
        {
            FurnFrontWallType = fdf.CbFrontWallType.Text.ToUpper();
            FurnSideWallType = fdf.CbSideWallType.Text.ToUpper();
            FurnRearWallType = fdf.CbRearWallType.Text.ToUpper();
            FurnDivisionWallType = fdf.CbDivisionWallType.Text.ToUpper();
            FurnFrontWallTubeOD = double.Parse(fdf.TbFrontWallTubeOD.Text);
            FurnSideWallTubeOD = double.Parse(fdf.TbSideWallTubeOD.Text);
            FurnRearWallTubeOD = double.Parse(fdf.TbRearWallTubeOD.Text);
            FurnDivisionWallTubeOD = double.Parse(fdf.TbDivisionWallTubeOD.Text);
            FurnApertureWallTubeOD = double.Parse(fdf.TbApertureTubeOD.Text);
            FurnFrontWallTubeThk = double.Parse(fdf.TbFrontWallTubeThk.Text);
            FurnSideWallTubeThk = double.Parse(fdf.TbSideWallTubeThk.Text);
            FurnRearWallTubeThk = double.Parse(fdf.TbRearWallTubeThk.Text);
            FurnDivisionWallTubeThk = double.Parse(fdf.TbDivisionWallTubeThk.Text);
            FurnApertureWallTubeThk = double.Parse(fdf.TbApertureTubeThk.Text);
            FurnFrontWallTubePitch = double.Parse(fdf.TbFrontWallTubePitch.Text);
            FurnSideWallTubePitch = double.Parse(fdf.TbSideWallTubePitch.Text);
            FurnRearWallTubePitch = double.Parse(fdf.TbRearWallTubePitch.Text);
            FurnDivisionWallTubePitch = double.Parse(fdf.TbDivisionWallTubePitch.Text);
            FurnApertureWallTubePitch = double.Parse(fdf.TbApertureTubePitch.Text);
            FurnFrontWallNoOfTubes = int.Parse(fdf.TbFrontWallNoOfTubes.Text);
            FurnSideWallNoOfTubes = int.Parse(fdf.TbSideWallNoOfTubes.Text);
            FurnRearWallNoOfTubes = int.Parse(fdf.TbRearWallNoOfTubes.Text);
            FurnDivisionWallNoOfTubes = int.Parse(fdf.TbDivisionWallNoOfTubes.Text);
            FurnApertureWallNoOfTubes = int.Parse(fdf.TbApertureNoOfTubes.Text);
            FurnFurnaceWidth = double.Parse(fdf.TbFurnaceWidth.Text);
            FurnFurnaceDepth = double.Parse(fdf.TbFurnaceDepth.Text);
            FurnDrumCenterToCenter = double.Parse(fdf.TbDrumCenterToCenter.Text);
            FurnTopDrumID = double.Parse(fdf.TbTopDrumID.Text);
            FurnLowerDrumID = double.Parse(fdf.TbLowerDrumID.Text);
        }
        /// <summary>
        /// Tube diameters, thicknesses, pitches and drum IDs are entered in inches and multiplied
        /// by 25.4 to give millimetres. For example, a 2.5 in tube OD becomes 63.5.
        /// </summary>
        public void FurnConvertFPStoMKS()
        {
            FurnFrontWallType = fdf.CbFrontWallType.Text.ToUpper();
            FurnSideWallType = fdf.CbSideWallType.Text.ToUpper();
            FurnRearWallType = fdf.CbRearWallType.Text.ToUpper();
            FurnDivisionWallType = fdf.CbDivisionWallType.Text.ToUpper();
            FurnFrontWallTubeOD = (double.Parse(fdf.TbFrontWallTubeOD.Text))*25.4;
            FurnSideWallTubeOD = (double.Parse(fdf.TbSideWallTubeOD.Text)) * 25.4;
            FurnRearWallTubeOD = (double.Parse(fdf.TbRearWallTubeOD.Text)) * 25.4;
            FurnDivisionWallTubeOD = (double.Parse(fdf.TbDivisionWallTubeOD.Text)) * 25.4;
            FurnApertureWallTubeOD = (double.Parse(fdf.TbApertureTubeOD.Text)) * 25.4;
            FurnFrontWallTubeThk = (double.Parse(fdf.TbFrontWallTubeThk.Text)) * 25.4;
            FurnSideWallTubeThk = (double.Parse(fdf.TbSideWallTubeThk.Text)) * 25.4;
            FurnRearWallTubeThk = (double.Parse(fdf.TbRearWallTubeThk.Text)) * 25.4;
            FurnDivisionWallTubeThk = (double.Parse(fdf.TbDivisionWallTubeThk.Text)) * 25.4;
            FurnApertureWallTubeThk = (double.Parse(fdf.TbApertureTubeThk.Text)) * 25.4;
            FurnFrontWallTubePitch = (double.Parse(fdf.TbFrontWallTubePitch.Text)) * 25.4;
            FurnSideWallTubePitch = (double.Parse(fdf.TbSideWallTubePitch.Text)) * 25.4;
            FurnRearWallTubePitch = (double.Parse(fdf.TbRearWallTubePitch.Text)) * 25.4;
            FurnDivisionWallTubePitch = (double.Parse(fdf.TbDivisionWallTubePitch.Text)) * 25.4;
            FurnApertureWallTubePitch = (double.Parse(fdf.TbApertureTubePitch.Text)) * 25.4;
            FurnFrontWallNoOfTubes = int.Parse(fdf.TbFrontWallNoOfTubes.Text);
            FurnSideWallNoOfTubes = int.Parse(fdf.TbSideWallNoOfTubes.Text);
            FurnRearWallNoOfTubes = int.Parse(fdf.TbRearWallNoOfTubes.Text);
            FurnDivisionWallNoOfTubes = int.Parse(fdf.TbDivisionWallNoOfTubes.Text);
            FurnApertureWallNoOfTubes = int.Parse(fdf.TbApertureNoOfTubes.Text);
            // Overall furnace width, depth and drum spacing are entered in feet and multiplied by
            // 304.8 (12 x 25.4). For example, a 20 ft width becomes 6096.
            FurnFurnaceWidth = (double.Parse(fdf.TbFurnaceWidth.Text)) * 304.8;
            FurnFurnaceDepth = (double.Parse(fdf.TbFurnaceDepth.Text)) * 304.8;
            FurnDrumCenterToCenter = (double.Parse(fdf.TbDrumCenterToCenter.Text)) * 304.8;
            FurnTopDrumID = (double.Parse(fdf.TbTopDrumID.Text)) * 25.4;
            FurnLowerDrumID = (double.Parse(fdf.TbLowerDrumID.Text)) * 25.4;
        }
        /// <summary>
        /// Copies the staging fields onto Furn one for one. Furn is non-null only when the
        /// constructor received a FurnaceDataForm with a Furnace section.
        /// </summary>
        private void FurnAssignValues()
        {
            Console.WriteLine(" ********** FurnAssignValues *********");
            Furn.FrontWallType = FurnFrontWallType;
            Furn.SideWallType = FurnSideWallType;
            Furn.RearWallType = FurnRearWallType;
            Furn.DivisionWallType = FurnDivisionWallType;
            Furn.FrontWallTubeOD = FurnFrontWallTubeOD;
            Furn.SideWallTubeOD = FurnSideWallTubeOD;
            Furn.RearWallTubeOD = FurnRearWallTubeOD;
            Furn.DivisionWallTubeOD = FurnDivisionWallTubeOD;
            Furn.ApertureWallTubeOD = FurnApertureWallTubeOD;
            Furn.FrontWallTubeThk = FurnFrontWallTubeThk;
            Furn.SideWallTubeThk = FurnSideWallTubeThk;
            Furn.RearWallTubeThk = FurnRearWallTubeThk;
            Furn.DivisionWallTubeThk = FurnDivisionWallTubeThk;
            Furn.ApertureWallTubeThk = FurnApertureWallTubeThk;
            Furn.FrontWallTubePitch = FurnFrontWallTubePitch;
            Furn.SideWallTubePitch = FurnSideWallTubePitch;
            Furn.RearWallTubePitch = FurnRearWallTubePitch;
            Furn.DivisionWallTubePitch = FurnDivisionWallTubePitch;
            Furn.ApertureWallTubePitch = FurnApertureWallTubePitch;
            Furn.FrontWallNoOfTubes = FurnFrontWallNoOfTubes;
            Furn.SideWallNoOfTubes = FurnSideWallNoOfTubes;
            Furn.RearWallNoOfTubes = FurnRearWallNoOfTubes;
            Furn.DivisionWallNoOfTubes = FurnDivisionWallNoOfTubes;
            Furn.ApertureWallNoOfTubes = FurnApertureWallNoOfTubes;
            Furn.FurnaceWidth = FurnFurnaceWidth;
            Furn.FurnaceDepth = FurnFurnaceDepth;
            Furn.DrumCenterToCenter = FurnDrumCenterToCenter;
            Furn.TopDrumID = FurnTopDrumID;
            Furn.LowerDrumID = FurnLowerDrumID;
        }

        /// <summary>
        /// Parses boiler bank and screen entries as typed. The row count from TbNoOfRows goes to
        /// the field stored as NoOfRowsNew.
        /// </summary>
        public void BBConvertMKStoMKS()
        {
            BBTubeOD =double.Parse(bbdf.TbTubeOD.Text);
            BBTubeThk =double.Parse(bbdf.TbTubeThk.Text);
            BBAverageTubeHeight = double.Parse(bbdf.TbAverageTubeHeight.Text);
            BBSt = double.Parse(bbdf.TbSt.Text);
            BBSl = double.Parse(bbdf.TbSl.Text);
            BBNoOfTubesPerRow = int.Parse(bbdf.TbNoOfTubesPerRow.Text);
            BBNoOfRowsNew = int.Parse(bbdf.TbNoOfRows.Text);
            BBBoilerBankWidth = double.Parse(bbdf.TbWidth.Text);
            BBBoilerBankDepth =double.Parse( bbdf.TbDepth.Text);
            BBScreenTubeOD =double.Parse(bbdf.TbScreenTubeOD.Text);
            BBScreenTubeThk =double.Parse( bbdf.TbScreenTubeThk.Text);
            BBScreenHeight = double.Parse(bbdf.TbScreenHeight.Text);
            BBScreenSt = double.Parse(bbdf.TbScreenSt.Text);
            BBScreenSl = double.Parse(bbdf.TbScreenSl.Text);
            BBScreenNoOfTubesPerRow = int.Parse(bbdf.TbScreenNoOfTubesPerRow.Text);
            BBScreenNoOfRows = int.Parse(bbdf.TbScreenNoOfRows.Text);
            BBScreenWidth = double.Parse(bbdf.TbScreenWidth.Text);
        }
        /// <summary>
        /// Identical to the MKS parse; no factor is applied for SI.
        /// </summary>
        public void BBConvertSItoMKS()
        {
            BBTubeOD =double.Parse(bbdf.TbTubeOD.Text);
            BBTubeThk =double.Parse(bbdf.TbTubeThk.Text);
            BBAverageTubeHeight = double.Parse(bbdf.TbAverageTubeHeight.Text);
            BBSt = double.Parse(bbdf.TbSt.Text);
            BBSl = double.Parse(bbdf.TbSl.Text);
            BBNoOfTubesPerRow = int.Parse(bbdf.TbNoOfTubesPerRow.Text);
            BBNoOfRowsNew = int.Parse(bbdf.TbNoOfRows.Text);
            BBBoilerBankWidth = double.Parse(bbdf.TbWidth.Text);
            BBBoilerBankDepth =double.Parse( bbdf.TbDepth.Text);
            BBScreenTubeOD =double.Parse(bbdf.TbScreenTubeOD.Text);
            BBScreenTubeThk =double.Parse( bbdf.TbScreenTubeThk.Text);
            BBScreenHeight = double.Parse(bbdf.TbScreenHeight.Text);
            BBScreenSt = double.Parse(bbdf.TbScreenSt.Text);
            BBScreenSl = double.Parse(bbdf.TbScreenSl.Text);
            BBScreenNoOfTubesPerRow = int.Parse(bbdf.TbScreenNoOfTubesPerRow.Text);
            BBScreenNoOfRows = int.Parse(bbdf.TbScreenNoOfRows.Text);
            BBScreenWidth = double.Parse(bbdf.TbScreenWidth.Text);
        }
        /// <summary>
        /// Tube sizes and pitches are scaled from inches (x25.4); heights, widths and depths from
        /// feet (x304.8). For example, an St of 4 in becomes 101.6 and an average tube height of 10
        /// ft becomes 3048.
        /// </summary>
        public void BBConvertFPStoMKS()
        {
            BBTubeOD = (double.Parse(bbdf.TbTubeOD.Text))*25.4;
            BBTubeThk = (double.Parse(bbdf.TbTubeThk.Text))*25.4;
            BBAverageTubeHeight = (double.Parse(bbdf.TbAverageTubeHeight.Text))*304.8;
            BBSt = (double.Parse(bbdf.TbSt.Text))*25.4;
            BBSl = (double.Parse(bbdf.TbSl.Text))*25.4;
            BBNoOfTubesPerRow = int.Parse(bbdf.TbNoOfTubesPerRow.Text);
            BBNoOfRowsNew = int.Parse(bbdf.TbNoOfRows.Text);
            BBBoilerBankWidth = (double.Parse(bbdf.TbWidth.Text))*304.8;
            BBBoilerBankDepth = (double.Parse(bbdf.TbDepth.Text))*304.8;
            BBScreenTubeOD = (double.Parse(bbdf.TbScreenTubeOD.Text))*25.4;
            BBScreenTubeThk = (double.Parse(bbdf.TbScreenTubeThk.Text))*25.4;
            BBScreenHeight = (double.Parse(bbdf.TbScreenHeight.Text))*304.8;
            BBScreenSt = (double.Parse(bbdf.TbScreenSt.Text))*25.4;
            BBScreenSl = (double.Parse(bbdf.TbScreenSl.Text))*25.4;
            BBScreenNoOfTubesPerRow = int.Parse(bbdf.TbScreenNoOfTubesPerRow.Text);
            BBScreenNoOfRows = int.Parse(bbdf.TbScreenNoOfRows.Text);
            BBScreenWidth = (double.Parse(bbdf.TbScreenWidth.Text))*304.8;
        }

        /// <summary>
        /// Fills BB, then pushes the screen data into Out1.Furn as the aperture wall. A boiler bank
        /// edit therefore also changes the furnace geometry held by the output form, and Out1.Furn
        /// must be non-null.
        /// </summary>
        public void BBAssignValues()
        {
            BB.TubeOD = BBTubeOD;
            BB.TubeThk = BBTubeThk;
            BB.AverageTubeHeight = BBAverageTubeHeight;
            BB.St = BBSt;
            BB.Sl = BBSl;
            BB.NoOfTubesPerRow = BBNoOfTubesPerRow;
            BB.NoOfRowsNew = BBNoOfRowsNew;
            BB.BoilerBankWidth = BBBoilerBankWidth;
            BB.BoilerBankDepth = BBBoilerBankDepth;
            // Pitch type is read straight from the combo box instead of being staged, and it is
            // upper-cased and trimmed.
            BB.PitchType = bbdf.CbPitchType.Text.ToUpper().Trim();
            BB.ScreenTubeOD = BBScreenTubeOD;
            BB.ScreenTubeThk = BBScreenTubeThk;
            BB.ScreenHeight = BBScreenHeight;
            BB.ScreenSt = BBScreenSt;
            BB.ScreenSl = BBScreenSl;
            BB.ScreenNoOfTubesPerRow = BBScreenNoOfTubesPerRow;
            BB.ScreenNoOfRows = BBScreenNoOfRows;
            BB.ScreenWidth =BBScreenWidth;
            BB.ScreenPitchType = bbdf.CbScreenPitchType.Text.ToUpper().Trim();
            // Logs the aperture values before they are overwritten; the log after the assignments
            // shows the new OD.
            Console.WriteLine("++Out1.Furn.ApertureWallTubeOD,Out1.Furn.ApertureWallTubeThk   ==" +   Out1.Furn.ApertureWallTubeOD  +   "-" +  Out1.Furn.ApertureWallTubeThk); 
            // Screen OD, thickness, height and width map directly. The transverse pitch ScreenSt
            // becomes the aperture tube pitch, tubes per row becomes the tube count, and screen
            // rows becomes the aperture row count. ScreenSl is not copied.
            Out1.Furn.ApertureWallTubeOD = BBScreenTubeOD;
            Out1.Furn.ApertureWallTubeThk = BBScreenTubeThk;
            Out1.Furn.ApertureWallHeight = BBScreenHeight;
            Out1.Furn.ApertureWallWidth = BBScreenWidth;
            Out1.Furn.ApertureWallTubePitch = BBScreenSt;
            Out1.Furn.ApertureWallNoOfTubes = BBScreenNoOfTubesPerRow;
            Out1.Furn.ApertureWallNoOfRows = BBScreenNoOfRows;
            Console.WriteLine("++Out1.Furn.ApertureWallTubeOD  ==" + Out1.Furn.ApertureWallTubeOD ); 
        }

        /// <summary>
        /// Parses water inlet temperature, economiser geometry and fin data as typed. A parse
        /// failure leaves Econ and Input unchanged.
        /// </summary>
        public void EconConvertMKStoMKS()
        {
            InputWaterInletTemp =double.Parse(edf.TbWaterInletTemp.Text);
            EconTubeOD = double.Parse(edf.TbTubeOD.Text);
            EconTubeThk =double.Parse(edf.TbTubeThk.Text);
            EconSt =double.Parse(edf.TbSt.Text);
            EconSl = double.Parse(edf.TbSl.Text);
            EconTubeLength = double.Parse(edf.TbTubeLength.Text);
            EconNoOfTubesWide = int.Parse(edf.TbNoWide.Text);
            EconNoOfRowsDeep =int.Parse(edf.TbNoDeep.Text);
            EconNoOfWaterPassesCounter = int.Parse(edf.TbNoOfWaterPassesCounter.Text);
            EconNoOfWaterPassesParallel = int.Parse(edf.TbNoOfWaterPassesParallel.Text);
            EconDuctWidth = double.Parse(edf.TbDuctWidth.Text);
            EconDuctLength =double.Parse(edf.TbDuctLength.Text);
            InputFinHeight =double.Parse(edf.TbFinHeight.Text);
            InputFinThk =double.Parse(edf.TbFinThk.Text);
            InputFinDensity = double.Parse(edf.TbFinDensity.Text);
            InputFinRootOD = double.Parse(edf.TbFinRootOD.Text);
            InputFinUnitArea = double.Parse(edf.TbFinUnitArea.Text);
            InputFinSerrationWidth = double.Parse(edf.TbSerrationWidth.Text);
        }

        /// <summary>
        /// Identical to the MKS parse; SI entries pass unchanged.
        /// </summary>
        public void EconConvertSItoMKS()
        {
            InputWaterInletTemp =double.Parse(edf.TbWaterInletTemp.Text);
            EconTubeOD = double.Parse(edf.TbTubeOD.Text);
            EconTubeThk =double.Parse(edf.TbTubeThk.Text);
            EconSt =double.Parse(edf.TbSt.Text);
            EconSl = double.Parse(edf.TbSl.Text);
            EconTubeLength = double.Parse(edf.TbTubeLength.Text);
            EconNoOfTubesWide = int.Parse(edf.TbNoWide.Text);
            EconNoOfRowsDeep =int.Parse(edf.TbNoDeep.Text);
            EconNoOfWaterPassesCounter = int.Parse(edf.TbNoOfWaterPassesCounter.Text);
            EconNoOfWaterPassesParallel = int.Parse(edf.TbNoOfWaterPassesParallel.Text);
            EconDuctWidth = double.Parse(edf.TbDuctWidth.Text);
            EconDuctLength =double.Parse(edf.TbDuctLength.Text);
            InputFinHeight =double.Parse(edf.TbFinHeight.Text);
            InputFinThk =double.Parse(edf.TbFinThk.Text);
            InputFinDensity = double.Parse(edf.TbFinDensity.Text);
            InputFinRootOD = double.Parse(edf.TbFinRootOD.Text);
            InputFinUnitArea = double.Parse(edf.TbFinUnitArea.Text);
            InputFinSerrationWidth = double.Parse(edf.TbSerrationWidth.Text);
        }

        /// <summary>
        /// Water inlet temperature goes from Fahrenheit to Celsius, e.g. 212 becomes (212-32)/1.8 =
        /// 100. Tube sizes and pitches are multiplied by 25.4; tube length and duct sizes by 304.8.
        /// </summary>
        public void EconConvertFPStoMKS()
        {
            InputWaterInletTemp = (double.Parse(edf.TbWaterInletTemp.Text)-32)/1.8;
            EconTubeOD = (double.Parse(edf.TbTubeOD.Text))*25.4;
            EconTubeThk = (double.Parse(edf.TbTubeThk.Text))*25.4;
            EconSt = (double.Parse(edf.TbSt.Text)) * 25.4;
            EconSl = (double.Parse(edf.TbSl.Text))*25.4;
            EconTubeLength = (double.Parse(edf.TbTubeLength.Text))*304.8;
            EconNoOfTubesWide = int.Parse(edf.TbNoWide.Text);
            EconNoOfRowsDeep = int.Parse(edf.TbNoDeep.Text);
            EconNoOfWaterPassesCounter = int.Parse(edf.TbNoOfWaterPassesCounter.Text);
            EconNoOfWaterPassesParallel = int.Parse(edf.TbNoOfWaterPassesParallel.Text);
            EconDuctWidth = (double.Parse(edf.TbDuctWidth.Text))*304.8;
            EconDuctLength = (double.Parse(edf.TbDuctLength.Text))*304.8;
            InputFinHeight = (double.Parse(edf.TbFinHeight.Text))*25.4;
            InputFinThk = (double.Parse(edf.TbFinThk.Text))*25.4;
            // Dividing by 0.0254 turns a count per inch into a count per metre. For example, 5
            // fins per inch becomes about 196.85.
            InputFinDensity = (double.Parse(edf.TbFinDensity.Text))/0.0254;
            InputFinRootOD = (double.Parse(edf.TbFinRootOD.Text))*25.4;
            // Divided by 3.281, the number of feet in a metre. For example, an entry of 3.281
            // becomes 1.
            InputFinUnitArea = (double.Parse(edf.TbFinUnitArea.Text))/3.281;
            InputFinSerrationWidth = (double.Parse(edf.TbSerrationWidth.Text))*25.4;
        }

        /// <summary>
        /// Sends water and fin values to the shared Input and geometry to Econ. Fin type is copied
        /// with its case as typed, while pitch type is upper-cased.
        /// </summary>
        private void EconAssignValues()
        {
            Console.WriteLine("EconAssignValues");
            Input.WaterInletTemp = InputWaterInletTemp;
            Input.FinType = edf.CbFinType.Text;
            Econ.TubeOD = EconTubeOD;
            Econ.TubeThk = EconTubeThk;
            Econ.St = EconSt;
            Econ.Sl = EconSl;
            Econ.TubeLength = EconTubeLength;
            Econ.NoOfTubesWide = EconNoOfTubesWide;
            Econ.NoOfRowsDeep = EconNoOfRowsDeep;
            Econ.NoOfWaterPassesCounter = EconNoOfWaterPassesCounter;
            Econ.NoOfWaterPassesParallel = EconNoOfWaterPassesParallel;
            Econ.DuctWidth = EconDuctWidth;
            Econ.DuctLength = EconDuctLength;
            Econ.PitchType = edf.CbPitchType.Text.ToUpper();
            Input.FinHeight = InputFinHeight;
            Input.FinThk = InputFinThk;
            Input.FinDensity = InputFinDensity;
            Input.FinRootOD = InputFinRootOD;
            // Fin tube OD comes from the economiser tube OD, so after this pass the two always
            // match.
            Input.FinTubeOD = EconTubeOD;
            Input.FinUnitArea = InputFinUnitArea;
            Input.FinSerrationWidth = InputFinSerrationWidth;
        }

        /// <summary>
        /// Maps form boxes onto superheater terms: TbNoWide gives tubes per cross section and
        /// TbNoDeep gives sections per pass.
        /// </summary>
        private void SHConvertMKStoMKS()
        {
            SHTubeOD = double.Parse(sdf.TbTubeOD.Text);
            SHTubeThk = double.Parse(sdf.TbTubeThk.Text);
            SHTotalTubeLengthPerSection = double.Parse(sdf.TbTubeLength.Text);
            SHSt =  double.Parse(sdf.TbSt.Text);
            SHSl = double.Parse(sdf.TbSl.Text);
            SHNoOfTubesPerCrossSection = int.Parse(sdf.TbNoWide.Text);
            SHNoOfSectionsPerPass =  int.Parse(sdf.TbNoDeep.Text);
            SHNoOfPasses =  int.Parse(sdf.TbNoPasses.Text);
        }

        /// <summary>
        /// Identical to the MKS parse; SI values pass unchanged.
        /// </summary>
        public void SHConvertSItoMKS()
        {
    		SHTubeOD = double.Parse(sdf.TbTubeOD.Text);
            SHTubeThk = double.Parse(sdf.TbTubeThk.Text);
            SHTotalTubeLengthPerSection = double.Parse(sdf.TbTubeLength.Text);
            SHSt =  double.Parse(sdf.TbSt.Text);
            SHSl = double.Parse(sdf.TbSl.Text);
            SHNoOfTubesPerCrossSection = int.Parse(sdf.TbNoWide.Text);
            SHNoOfSectionsPerPass =  int.Parse(sdf.TbNoDeep.Text);
            SHNoOfPasses =  int.Parse(sdf.TbNoPasses.Text);
        }

        /// <summary>
        /// Tube length per section is entered in feet (x304.8, e.g. 15 ft gives 4572). Tube sizes
        /// and pitches are entered in inches (x25.4).
        /// </summary>
        public void SHConvertFPStoMKS()
        {
    		SHTubeOD = (double.Parse(sdf.TbTubeOD.Text))*25.4;
            SHTubeThk = (double.Parse(sdf.TbTubeThk.Text))*25.4;
            SHTotalTubeLengthPerSection = (double.Parse(sdf.TbTubeLength.Text))*304.8;
            SHSt =  (double.Parse(sdf.TbSt.Text))*25.4;
            SHSl = (double.Parse(sdf.TbSl.Text))*25.4;
            SHNoOfTubesPerCrossSection = int.Parse(sdf.TbNoWide.Text);
            SHNoOfSectionsPerPass =  int.Parse(sdf.TbNoDeep.Text);
            SHNoOfPasses =  int.Parse(sdf.TbNoPasses.Text);
        }

        /// <summary>
        /// Writes through BB.SH, so BB must be the boiler bank passed with the superheater form,
        /// and its SH must be non-null.
        /// </summary>
        public void SHAssignValues()
        {
              Console.WriteLine("+++++++++ SHAssignValues+++++++++++++++");
            BB.SH.TubeOD = SHTubeOD;
            BB.SH.TubeThk = SHTubeThk;
            BB.SH.TotalTubeLengthPerSection = SHTotalTubeLengthPerSection;
            BB.SH.St = SHSt;
            BB.SH.Sl = SHSl;
            BB.SH.NoOfTubesPerCrossSection = SHNoOfTubesPerCrossSection;
            BB.SH.NoOfSectionsPerPass = SHNoOfSectionsPerPass;
            BB.SH.NoOfPasses =  SHNoOfPasses;
    		BB.SH.PitchType = sdf.CbPitchType.Text.ToUpper().Trim();
             Console.WriteLine("BB.SH.TubeOD,BB.SH.TubeThk,BB.SH.NoOfTubesWide" + BB.SH.TubeOD +  "-" + BB.SH.TubeThk);
        }

        /// <summary>
        /// Steam capacity and pressure pass through unchanged on the MKS path.
        /// </summary>
        public void OPConvertMKStoMKS()
         {
            InputStmCapacity =double.Parse(opf.TbOPCapacityVal.Text);
            InputStmPressure =double.Parse(opf.TbOPPressureVal.Text);
        }
        /// <summary>
        /// Dividing by 0.0981 converts MPa to kgf/cm², so 0.981 becomes 10. Capacity is unchanged.
        /// </summary>
        public void OPConvertSItoMKS()
         {
            InputStmCapacity =double.Parse(opf.TbOPCapacityVal.Text);
            InputStmPressure =double.Parse(opf.TbOPPressureVal.Text)/0.0981;
        }
        /// <summary>
        /// Capacity is divided by 2.204 (pounds per kilogram), so 10000 becomes about 4537.
        /// Pressure is divided by 14.223 (psi per kgf/cm²), so 142.23 becomes 10.
        /// </summary>
        public void OPConvertFPStoMKS()
        {
            InputStmCapacity =double.Parse(opf.TbOPCapacityVal.Text)/2.204;
            InputStmPressure =double.Parse(opf.TbOPPressureVal.Text)/14.223;
        }
         /// <summary>
         /// Copies both values into Input; no section object is involved on this path.
         /// </summary>
         public void OPAssignValues()
         {
           Input.StmCapacity = InputStmCapacity;
            Input.StmPressure = InputStmPressure;
        }

        /// <summary>
        /// Parses air heater entries as typed. The count from TbNoOfGasPasses becomes the
        /// shell-side pass count.
        /// </summary>
        public void AHConvertMKStoMKS()
          {
          	AHTubesideFlowPercent = double.Parse(adf.TbTubesideFlowPercent.Text);
            AHShellsideFlowPercent = double.Parse(adf.TbShellsideFlowPercent.Text);
            AHShellsideInletTemp =double.Parse(adf.TbShellsideInletTemp.Text);
            AHTubeOD = double.Parse(adf.TbTubeOD.Text);
            AHTubeThk = double.Parse(adf.TbTubeThk.Text);
            AHSt = double.Parse(adf.TbSt.Text);
            AHSl = double.Parse(adf.TbSl.Text) ;
            AHTubeLength = double.Parse(adf.TbTubeLength.Text);
            AHNoOfTubesWide = int.Parse(adf.TbNoWide.Text);
            AHNoOfTubesDeep = int.Parse(adf.TbNoDeep.Text);
            AHShellsidePasses = int.Parse(adf.TbNoOfGasPasses.Text);
            AHDuctWidth = double.Parse(adf.TbDuctWidth.Text);
            AHDuctLength = double.Parse(adf.TbDuctLength.Text);
          }    
        
        /// <summary>
        /// Identical to the MKS parse; SI entries pass unchanged.
        /// </summary>
        public void AHConvertSItoMKS()
          {
          	AHTubesideFlowPercent = double.Parse(adf.TbTubesideFlowPercent.Text);
            AHShellsideFlowPercent = double.Parse(adf.TbShellsideFlowPercent.Text);
            AHShellsideInletTemp =double.Parse(adf.TbShellsideInletTemp.Text);
            AHTubeOD = double.Parse(adf.TbTubeOD.Text);
            AHTubeThk = double.Parse(adf.TbTubeThk.Text);
            AHSt = double.Parse(adf.TbSt.Text);
            AHSl = double.Parse(adf.TbSl.Text) ;
            AHTubeLength = double.Parse(adf.TbTubeLength.Text);
            AHNoOfTubesWide = int.Parse(adf.TbNoWide.Text);
            AHNoOfTubesDeep = int.Parse(adf.TbNoDeep.Text);
            AHShellsidePasses = int.Parse(adf.TbNoOfGasPasses.Text);
            AHDuctWidth = double.Parse(adf.TbDuctWidth.Text);
            AHDuctLength = double.Parse(adf.TbDuctLength.Text);
          }    
        
     	/// <summary>
     	/// Flow percentages are ratios and stay as entered. Shell-side inlet temperature goes from
     	/// Fahrenheit to Celsius (86 becomes 30). Tube sizes and pitches are multiplied by 25.4;
     	/// tube length and duct sizes by 304.8.
     	/// </summary>
     	public void AHConvertFPStoMKS()
     	{
     		AHTubesideFlowPercent = double.Parse(adf.TbTubesideFlowPercent.Text);
            AHShellsideFlowPercent =  double.Parse(adf.TbShellsideFlowPercent.Text);
            AHShellsideInletTemp = (double.Parse(adf.TbShellsideInletTemp.Text)-32)/1.8;
            AHTubeOD = (double.Parse(adf.TbTubeOD.Text))*25.4;
            AHTubeThk = (double.Parse(adf.TbTubeThk.Text))*25.4;
            AHSt = (double.Parse(adf.TbSt.Text))*25.4;
            AHSl = (double.Parse(adf.TbSl.Text))*25.4;
            AHTubeLength = (double.Parse(adf.TbTubeLength.Text))*304.8;
            AHNoOfTubesWide = int.Parse(adf.TbNoWide.Text);
            AHNoOfTubesDeep = int.Parse(adf.TbNoDeep.Text);
            AHShellsidePasses = int.Parse(adf.TbNoOfGasPasses.Text);
            AHDuctWidth = (double.Parse(adf.TbDuctWidth.Text))*304.8; 
            AHDuctLength = (double.Parse(adf.TbDuctLength.Text))*304.8;
     	}
		/// <summary>
		/// Copies the staged air heater values onto AH, which must be the AirHeater passed with the
		/// form.
		/// </summary>
		private void AHAssignValues()
          {
			Console.WriteLine(" ********** AHAssignValues *********");
             AH.TubesideFlowPercent = AHTubesideFlowPercent;
            AH.ShellsideFlowPercent =AHShellsideFlowPercent;
            AH.ShellsideInletTemp = AHShellsideInletTemp;
            // The shell-side inlet temperature is also stored as Input.AmbientTemp, so the shared
            // ambient temperature follows this entry.
            Input.AmbientTemp =AHShellsideInletTemp;
            AH.TubeOD = AHTubeOD;
            AH.TubeThk = AHTubeThk;
            AH.St = AHSt;
            AH.Sl = AHSl;
            AH.TubeLength = AHTubeLength;
            AH.NoOfTubesWide = AHNoOfTubesWide;
            AH.NoOfTubesDeep = AHNoOfTubesDeep;
            AH.ShellsidePasses = AHShellsidePasses;
            AH.DuctWidth =AHDuctWidth;
            AH.DuctLength =AHDuctLength;
            // Pitch type is upper-cased but not trimmed, unlike on the boiler bank and superheater
            // paths.
            AH.PitchType = adf.CbPitchType.Text.ToUpper();
          }
          
    } // end class
} // end namespace PRINOTRA
