/*
 * Collects the results of a boiler design calculation from the combustion, heat-load, furnace,
 * boiler-bank, superheater, economiser and air-heater objects and republishes them as flat public
 * fields in the unit system named by Input.Units. The constructor stores the source objects and
 * immediately calls Run, which picks one of three conversion methods. Each method reads the source
 * objects, applies fixed multipliers or offsets where its unit system needs them, and writes the
 * result fields. Air-heater, economiser and superheater fields are filled only when
 * Input.HeatRecovery or Input.SuperHeaterPresent selects them, and TotalDraftLoss is built up step
 * by step as those blocks run. Values are read when Run executes, so later changes in the source
 * objects show up here only after Run is called again.
 */
using System;
using ZenriTia;

namespace PRINOTRA
{
    /// <summary>
    /// Holds its results in plain public fields, not properties; every conversion method writes
    /// them in place, so consumers read them after construction or after a later call to Run.
    /// </summary>
    public class DataConversionOutput
    {
        // Class objects 
        private Furnace Furn;
        private BoilerBank BB;
        private SuperHeater SH;
        private Economiser Econ;
        private AirHeater AH;

        /// <summary>
        /// Supplies the unit choice, the heat-recovery selection and the superheater flag that
        /// steer Run and the conditional blocks, plus user-entered values that are copied out.
        /// </summary>
        private InputData Input;
        /// <summary>
        /// HL here is the heat-load object passed to the constructor; the saturation temperature is
        /// read from BB.HL instead.
        /// </summary>
        private ZenriTia.Combustion  Comb;
        private ZenriTia.HeatLoad  HL;

        // Outputs
        public double StmCapacity;                      // kg/hr
        public double StmPressure;                      // kg/cm2(a)     01/001/26/04/08

        /// <summary>
        /// Copied unchanged in all three unit systems.
        /// </summary>
        public string InputFuelName;
        /// <summary>
        /// The unit comment gives the MKS form. FPS multiplies by 2.204 to give pounds per hour;
        /// MKS and SI keep kg/hr.
        /// </summary>
        public double InputStmCapacity;                 // kg/hr
        /// <summary>
        /// MKS keeps kg/cm2(a). SI multiplies by 0.0981, so 10 kg/cm2 becomes 0.981 (MPa). FPS
        /// multiplies by 14.2230, so 10 becomes 142.23 psi.
        /// </summary>
        public double InputStmPressure;                 // kg/cm2(a)     01/001/26/04/08

        /// <summary>
        /// Efficiency percentages are copied unchanged whatever the unit system.
        /// </summary>
        public double CombEfficiencyGCV;
        public double CombEfficiencyNCV;
        /// <summary>
        /// Multiplied by 2.204 only in FPS; MKS and SI copy it.
        /// </summary>
        public double HLFuelConsumption;                // kg/hm3
        /// <summary>
        /// SI multiplies by 4.186 to convert kcal to kJ, so 10000 kcal/kg gives 41860 kJ/kg. FPS
        /// multiplies by 1.8 to give Btu/lb, so 10000 gives 18000.
        /// </summary>
        public double CombGCV;                          // kcal/kg
        public double CombNCV;                          // kcal/kg
        public double InputFuelSensibleHeat;            // kcal/kg
        public double PressureDrop;                     // kg/cm2
        /// <summary>
        /// SI multiplies by 1.16278 to give watts, so 1,000,000 kcal/hr becomes 1,162,780 W. FPS
        /// divides by 0.2520 to give Btu/hr, so the same load becomes about 3,968,254.
        /// </summary>
        public double HLTotalHeatLoad;                  // kcal/hr
        public double HLGrossHeatInput;                 // kcal/hr
        public double HLNetHeatInput;                   // kcal/hr
        /// <summary>
        /// Loss percentages are copied unchanged in every unit system.
        /// </summary>
        public double CombDryGasLoss;                   // %
        public double CombMoistLoss;                    // %
        public double CombMoistureInFuelLoss;           // %    01/002/03/06/07
        public double CombMoistureProducedLoss;         // %    01/002/03/06/07
        public double CombMoistAirLoss;                 // %    01/002/03/06/07
        public double InputUnBurnt;                     // %    01/002/03/05/05
        public double InputUnAccounted;                 // %    01/002/03/05/05
        public double InputRadiationLoss;               // %    01/002/03/05/05
        public double CombTotalLoss;                    // %
        /// <summary>
        /// kg/hr in MKS and SI; FPS multiplies by 2.204 to give lb/hr.
        /// </summary>
        public double HLGasFlow;                        // kg/hr
        public double HLAirFlow;                        // kg/hr
        public double HLWaterFlow;                      // kg/hr
        public double InputExcessAir;                    // %
        public double CombUnitWetGas;                   // kg/kg of fuel
        public double CombUnitWetActAir;                // kg/kg of fuel
        /// <summary>
        /// Flue gas composition percentages carry no unit and are copied unchanged everywhere.
        /// </summary>
        public double CombCO2ByVol;                     // %
        public double CombH2OByVol;                     // %
        public double CombSO2ByVol;                     // %
        public double CombN2ByVol;                      // %
        public double CombO2ByVol;                      // %
        public double CombCO2ByWt;                      // %
        public double CombH2OByWt;                      // %
        public double CombSO2ByWt;                      // %
        public double CombN2ByWt;                       // %
        public double CombO2ByWt;                       // %
        public double TotalHSA;                         // sqm
        public double CombSO3ByVol;                     // %    01/002/03/06/07
        public double CombCOByVol;                      // %    01/002/03/06/07
        public double CombH2ByVol;                      // %    01/002/03/06/07
        public double CombSO3ByWt;                      // %    01/002/03/06/07
        public double CombCOByWt;                       // %    01/002/03/06/07
        public double CombH2ByWt;                       // %    01/002/03/06/07
        /// <summary>
        /// Temperatures stay in Celsius for MKS and SI and become Fahrenheit in FPS through
        /// C*1.8+32, so 950 C gives 1742 F.
        /// </summary>
        public double FurnFurnaceExitGasTemp;           // deg C
        public double BBScreenExitGasTemp;              // deg C
        public double BBExitGasTemp;                    // deg C
        public double InputBET;                         // deg C
        public double InputGasOutletTemp;               // deg C        
        public double HLSatTemp;                        // deg C
        public double InputWaterInletTemp;              // deg C
        public double InputStmTemp;                     // deg C
        public double EconWaterOutletTemp;              // deg C        01/002/26/06/07
        /// <summary>
        /// Small dimensions such as tube OD, thickness and pitch are divided by 25.4 in FPS to give
        /// inches (50.8 mm becomes 2 in). Longer lengths and heights are divided by 304.8 to give
        /// feet.
        /// </summary>
        public double BBTubeOD;                         // mm
        public double EconTubeOD;                       // mm
        public double BBTubeThk;                        // mm
        public double EconTubeThk;                      // mm
        public double BBAverageTubeHeight;              // mm
        public double EconTubeLength;                   // mm            
        public double BBSt;                             // mm
        public double EconSt;                           // mm
        public double BBSl;                             // mm
        public double EconSl;                           // mm

        /// <summary>
        /// Tube and row counts are copied without scaling in every unit system.
        /// </summary>
        public double BBNoOfTubesPerRow;
        public double EconNoOfTubesWide;
        public int BBNoOfRowsNew;
        public int EconNoOfRowsDeep;
        public int EconNoOfWaterPassesTotal;

        /// <summary>
        /// FPS divides these by 25.4, the same treatment the mm-of-wc draft losses get, so they
        /// come out in inches.
        /// </summary>
        public double BBDraftLossBB;                    // kg/sq.m
        public double BBDraftLossScreen;                // kg/sq.m
        public double BBEffectiveScreenArea;            // sq.m
        public double BBGasInletTemp;                   // deg C
        public double BBEffectiveBoilerBankArea;        // sq.m
        public double BBHLSatTemp;                      // deg C

        public double FurnFurnaceWidth;                 // mm
        public double FurnApertureWallWidth;            // mm
        public double BBBoilerBankWidth;                // mm
        public double EconDuctWidth;                    // mm
        public double FurnFurnaceDepth;                 // mm
        public double BBBoilerBankDepth;                // mm
        public double EconDuctLength;                   // mm
        public double FurnFurnaceAverageHeight;         // mm
        public double EconHeight;                       // mm
        /// <summary>
        /// Areas are multiplied by 10.765 in FPS to give sq.ft; MKS and SI keep sq.m.
        /// </summary>
        public double FurnFurnaceRadiantSurface;        // sq.m
        public double BBTotalBoilerBankSurfaceArea;     // sq.m
        public double BBBoilerBankWallRadiantSurface;   // sq.m
        public double BBBoilerBankArea;                 // sq.m
        public double EconHeatingSurfaceAreaProvided;   // sq.m

        public double FurnFrontWallTubeOD;              // mm
        public double FurnSideWallTubeOD;               // mm
        public double FurnTopWallTubeOD;                // mm
        public double FurnRearWallTubeOD;               // mm
        public double FurnDivisionWallTubeOD;           // mm
        public double FurnApertureWallTubeOD;
        public double FurnFrontWallTubeThk;             // mm
        public double FurnSideWallTubeThk;              // mm
        public double FurnTopWallTubeThk;               // mm
        public double FurnRearWallTubeThk;              // mm
        public double FurnDivisionWallTubeThk;          // mm
        public double FurnApertureWallTubeThk;
        public double FurnFrontWallTubePitch;           // mm
        public double FurnSideWallTubePitch;            // mm
        public double FurnTopWallTubePitch;             // mm
        public double FurnRearWallTubePitch;            // mm
        public double FurnDivisionWallTubePitch;        // mm
        public double FurnApertureWallTubePitch;
        public double FurnFrontWallNoOfTubes;
        public double FurnSideWallNoOfTubes;
        public double FurnTopWallNoOfTubes;
        public double FurnRearWallNoOfTubes;
        public double FurnDivisionWallNoOfTubes;
        public double FurnApertureWallNoOfTubes;
        public double FurnDrumCenterToCenter;           // mm
        public double FurnTopDrumID;                    // mm
        public double FurnLowerDrumID;                  // mm        
        /// <summary>
        /// FPS multiplies by 35.32 to give cubic feet, so 50 cu.m becomes 1766.
        /// </summary>
        public double FurnFurnaceEffectiveVolume;       // cu.m
        public double FurnFurnaceTubeSurface;           // sq.m
        public double FurnFurnaceEPRS;                  // sq.m
        /// <summary>
        /// FPS computes GasNormalFlow*35.3*1.056/60.0; the division by 60 turns the hourly figure
        /// into a per-minute one. For example 6000 cum/hr gives about 3727.7.
        /// </summary>
        public double FurnGasNormalFlow;                // cum/hr
        /// <summary>
        /// SI multiplies by 1.1627 and FPS by 0.1124, so 100000 kcal/cum/hr becomes 116270 in SI
        /// and 11240 in FPS.
        /// </summary>
        public double FurnVolumetricHeatReleaseRateActual;   // kcal/cum/hr
        public double FurnSideWallEPRS;                 // sq.m
        public double FurnSideWallRadiantSurface;       // sq.m
        public double FurnSideWallTubeSurface;          // sq.m        
        public double FurnRearWallEPRS;                 // sq.m
        public double FurnRearWallRadiantSurface;       // sq.m
        public double FurnRearWallTubeSurface;          // sq.m        
        public double FurnDivisionWallEPRS;             // sq.m
        public double FurnDivisionWallRadiantSurface;   // sq.m
        public double FurnDivisionWallTubeSurface;      // sq.m        
        public double FurnFrontWallEPRS;                // sq.m
        public double FurnFrontWallRadiantSurface;      // sq.m
        public double FurnFrontWallTubeSurface;         // sq.m                
        public double FurnApertureWallEPRS;             // sq.m
        public double FurnApertureWallRadiantSurface;   // sq.m
        public double FurnApertureWallTubeSurface;      // sq.m                
        public double FurnTopWallEPRS;                  // sq.m
        public double FurnTopWallRadiantSurface;        // sq.m
        public double FurnTopWallTubeSurface;           // sq.m               

        /// <summary>
        /// Air-heater fields are written only when HeatRecovery is AIRHEATER or BOTH; otherwise
        /// they keep their defaults or the values from an earlier Run.
        /// </summary>
        public double AHTubesideInletTemp;              // deg C
        public double AHTubesideOutletTempActual;       // deg C
        public double InputAmbientTemp;                 // deg C
        public double AHShellsideInletTemp;             // deg C
        public double AHShellsideOutletTempActual;      // deg C
        public double AHTubeOD;                         // mm
        public double AHTubeThk;                        // mm
        public double AHTubeLength;                     // mm
        public double AHSt;                             // mm
        public double AHSl;                             // mm
        public double AHNoOfTubesWide;
        public double AHNoOfTubesDeep;
        public double AHDuctWidth;                      // mm
        public double AHDuctLength;                     // mm
        public double AHHeight;                         // mm
        /// <summary>
        /// FPS multiplies by 10.765 to give sq.ft, like the other areas.
        /// </summary>
        public double AHHSARedesigned;                  // sq.m
        public double AHShellsidePasses;
        public double AHTubesidePasses;
        public double AHPressureDrop;                   // kg/sqcm          
        public double AHDraftLoss;                      // mm of wc             
        public double AHHeatLoad;                       // kcal/hr      
        /// <summary>
        /// FPS divides mass velocities by 4.884 to give lb/sq.ft/hr, so 10000 kg/sq.m/hr becomes
        /// about 2047.5.
        /// </summary>
        public double AHShellMassVelocityActual;        // kg/sq.m/hr  
        public double AHTubeMassVelocityActual;         // kg/sq.m/hr  
        public double AHTubesideFlow;                   // kg/hr        
        public double AHShellsideFlow;                   // kg/hr                
        /// <summary>
        /// Flow percentages are copied unchanged.
        /// </summary>
        public double AHTubesideFlowPercent;            // %    01/002/26/06/07
        public double AHShellsideFlowPercent;           // %    01/002/26/06/07
        /// <summary>
        /// Fluid names are passed through as text in every unit system.
        /// </summary>
        public string AHTubesideFluid;                  
        public string AHShellsideFluid;       

        public double InputTubesideFlow;                // kg/hr
        public double InputTubesideInletTemp;           // deg C
        public double EconTubesideOutletTempActual;     // deg C
        public double InputTubesideFouling;             // sq.m.hr.C/kCal
        public double EconTubeMassVelocityActual;       // kg/sq.m/hr  
        public double InputShellsideFlow;               // kg/hr
        public double InputShellsideInletTemp;           // deg C
        public double EconShellsideOutletTempActual;    // deg C
        public double InputShellsideFouling;                // sq.m.hr.C/kCal
        public double EconShellMassVelocityActual;                   // kg/sq.m/hr  

        /// <summary>
        /// Fin dimensions are copied in MKS and SI; FPS divides the lengths by 25.4 to give inches.
        /// </summary>
        public double InputFinHeight;                   // mm    01/002/24/10/07
        public double InputFinThk;                      // mm    01/002/24/10/07
        /// <summary>
        /// FPS multiplies this value by 0.0254.
        /// </summary>
        public double InputFinDensity;                  // 1/mm    01/002/24/10/07
        public double InputFinRootOD;                   // mm    01/002/24/10/07
        public double InputFinTubeOD;                   // mm    01/002/24/10/07
        /// <summary>
        /// FPS multiplies by 3.2810, the ratio of sq.ft to sq.m divided by the ratio of ft to m,
        /// turning sq.m per m into sq.ft per ft.
        /// </summary>
        public double InputFinUnitArea;                 // sq.m/m    01/002/24/10/07
        public double InputFinSerrationWidth;   

        /// <summary>
        /// Pass counts are copied unchanged, and only when the economiser block runs.
        /// </summary>
        public int EconNoOfWaterPassesCounter;
        public int EconNoOfWaterPassesParallel;
        public int EconNoOfGasPasses;
        public int NoOfGasPasses;
        public double EconGasInletTemp;                 // deg C
        public double EconGasOutletTempActual;          // deg C
        public double EconWaterOutletTempActual;        // deg C
        /// <summary>
        /// SI multiplies by 0.0981 and FPS by 14.2230, the same factors as the steam pressure.
        /// </summary>
        public double EconPressureDrop;                 // kg/sqcm   
        /// <summary>
        /// mm of wc in MKS and SI; FPS divides by 25.4 to give inches of water.
        /// </summary>
        public double EconDraftLoss;                    // mm of wc   
        /// <summary>
        /// SI multiplies by 1.1628 to give watts; FPS divides by 0.2520 to give Btu/hr.
        /// </summary>
        public double EconHeatLoad;                     // kcal/hr        
        public double EconHSARedesigned;                // sq.m  
        public double EconGasMassVelocityActual;        // kg/sq.m/hr   
        /// <summary>
        /// Starts as two fixed 25 terms plus the screen and bank draft losses, then grows by the
        /// air-heater, economiser and superheater terms when their blocks run. In MKS, with a
        /// screen loss of 10 and a bank loss of 30 and no optional equipment, the result is
        /// 25+10+30+25 = 90; FPS divides every term by 25.4, giving about 3.54.
        /// </summary>
        public double TotalDraftLoss;                   // mm of wc   

        public double BBSHGasOutletTempActual;          // deg C
        public double BBSHSteamOutletTempActual;        // deg C
        public double BBSHGasInletTemp;                 // deg C
        public double BBSHPressureDrop;                 // kg/sqcm   
        public double BBSHDraftLoss;                    // mm of wc   
        public double BBSHHeatLoad;                     // kcal/hr        
        public double BBSHHSARedesigned;                // sq.m  
        public double BBSHGasMassVelocityActual;        // kg/sq.m/hr   
        public double BBSHTubeOD;                       // mm
        public double BBSHTubeThk;                      // mm
        public double BBSHSt;                           // mm
        public double BBSHSl;                           // mm
        public double BBSHTubeLength;                   // mm    
        /// <summary>
        /// FPS divides by 304.8 to give feet, like the other tube lengths.
        /// </summary>
        public double BBSHTotalTubeLengthPerSection;    // mm    01/002/16/07/08      
        public double BBSHDepth; 
        public double BBGasMassVelocityBB;              // kg/sq.m/hr
        public double BBGasMassVelocityScreen;          // kg/sq.m/hr  
        public int BBSHNoOfSteamPassesCounter;
        public int BBSHNoOfSteamPassesParallel;
        public int BBSHNoOfTubesPerCrossSection;
        public int BBSHNoOfSectionsPerPass;
        /// <summary>
        /// Superheater counts are copied only when Input.SuperHeaterPresent is true.
        /// </summary>
        public int BBSHNoOfPasses;

        public int BBBoilerBankWallNoOfTubes;
        public string BBSHPitchType;
        public string EconPitchType;
        public string AHPitchType;
        public string BBPitchType;
        public string BBBoilerBankWallType;

        /// <summary>
        /// Overall heat transfer coefficients. SI multiplies by 1.1627, so 30 becomes 34.881; FPS
        /// divides by 4.883, so 30 becomes about 6.144.
        /// </summary>
        public double BBU;                              // Kcal/sqm/hrC
        public double BBUo_Screen;                      // Kcal/sqm/hrC
        public double BBSHU;                            // Kcal/sqm/hrC
        public double EconU;                            // Kcal/sqm/hrC
        public double AHU;                              // Kcal/sqm/hrC
        /// <summary>
        /// Multiplied by 2.204 in FPS to give lb/hr; copied in MKS and SI.
        /// </summary>
        public double BBSHDSHWaterFlow;                 // kg/hr

        public double BBBoilerBankWallTubeOD;           // mm        
        public double BBBoilerBankWallTubePitch;        // mm        
        // Screen Parameters 
        public string BBScreenPitchType;                // 01/001/26/04/08
        /// <summary>
        /// Screen dimensions follow the same rule as other tubes: divided by 25.4 to inches in FPS,
        /// while the width and height are divided by 304.8 to feet.
        /// </summary>
        public double BBScreenTubeOD;                   // mm   01/001/26/04/08
        public double BBScreenTubeThk;                  // mm   01/001/26/04/08
        public double BBScreenSt;                       // mm   01/001/26/04/08
        public double BBScreenSl;                       // mm   01/001/26/04/08
        public double BBScreenWidth;                    // mm   01/001/26/04/08
        public double BBScreenHeight;                   // mm   01/001/26/04/08
        public int BBScreenNoOfRows;                    // nos    01/001/26/04/08
        public int BBScreenNoOfTubesPerRow;             // nos    01/001/26/04/08

        /// <summary>
        /// Written only inside the economiser block, so it stays false when no economiser is
        /// selected and no earlier Run set it.
        /// </summary>
        public bool EconIsSteaming;

        /// <summary>
        /// Stores every source object before calling Run, since the conversion methods read them
        /// only through these fields. A newly built instance is therefore already filled in for the
        /// selected unit system.
        /// </summary>
        public DataConversionOutput(InputData Input, 
            ZenriTia.Combustion Comb,
            ZenriTia.HeatLoad  HL,
            Furnace Furn,
            SuperHeater SH,
            BoilerBank BB,
            Economiser Econ,
            AirHeater AH)
        {
            this.Input = Input;
            this.Comb = Comb;
            this.HL = HL;
            this.Furn = Furn;
            this.BB = BB;
            this.SH = SH;
            this.Econ = Econ;
            this.AH = AH;

            // Must come after the assignments above; called earlier, the conversion methods would
            // find null references.
            Run();
        }


       


        /// <summary>
        /// Dispatches on the exact, case-sensitive Input.Units string. Any other value, such as
        /// "mks", matches no case, so no method runs and every field keeps its default or its value
        /// from an earlier call. Run can be called again after the source objects change; each
        /// method assigns TotalDraftLoss before adding to it, so repeated runs do not pile up.
        /// </summary>
        public void Run()
        {
            // Writes a marker line to standard output on every call, including the one from the
            // constructor.
            Console.WriteLine("***************** dc op fired*******************");

switch (Input.Units)
{
    case "MKS":
        // MKS is the unit system the source objects already use, so this path mostly copies values
        // across.
        ConvertMKStoMKS();
        break;
    case "SI":
        ConvertMKStoSI();
        break;
    case "FPS":
        ConvertMKStoFPS();
        break;
}

        }




        /// <summary>
        /// Copies values without scaling, but still applies the heat-recovery and superheater
        /// gating and builds TotalDraftLoss, so its structure matches the other two methods step
        /// for step.
        /// </summary>
        public void ConvertMKStoMKS()
        {
            // copy calculated parameters

                // Login data 
            InputStmCapacity = Input.StmCapacity;
                 InputStmPressure = Input.StmPressure;
                InputWaterInletTemp = Input.WaterInletTemp;

                //Comb
                 CombEfficiencyGCV = Comb.EfficiencyGCV;
                 CombEfficiencyNCV = Comb.EfficiencyNCV;

                // Input
                InputFuelName = Input.FuelName;
                // Herat load
                 HLFuelConsumption = HL.FuelConsumption;
                // Comb
                 CombGCV = Comb.GCV;
                 CombNCV = Comb.NCV;
                // Input
                InputFuelSensibleHeat = Input.FuelSensibleHeat;
               
                // Heat Load
                 HLTotalHeatLoad = HL.TotalHeatLoad;
                 HLGrossHeatInput = HL.GrossHeatInput;
                 HLNetHeatInput = HL.NetHeatInput;

                // Comb
                 CombDryGasLoss  = Comb.DryGasLoss;
                 CombMoistLoss = Comb.MoistLoss;
                 CombMoistureInFuelLoss = Comb.MoistureInFuelLoss;
                 CombMoistureProducedLoss = Comb.MoistureProducedLoss;
                 CombMoistAirLoss = Comb.MoistAirLoss;
                // Input
                InputUnBurnt = Input.UnBurnt;
                InputUnAccounted = Input.UnAccounted;
                InputRadiationLoss = Input.RadiationLoss;
                // Comb
                 CombTotalLoss = Comb.TotalLoss;
                // heat load
                 HLGasFlow = HL.GasFlow;
                 HLAirFlow = HL.AirFlow;
                 HLWaterFlow = HL.WaterFlow;
                // Input
                InputExcessAir = Input.ExcessAir;
                CombUnitWetGas = Comb.UnitWetGas;
                CombUnitWetActAir = Comb.UnitWetActAir;
                // fin surface
                 InputFinHeight = Input.FinHeight;
                 InputFinThk = Input.FinThk;
                 InputFinDensity = Input.FinDensity;
                 InputFinRootOD = Input.FinRootOD;
                 InputFinTubeOD = Input.FinTubeOD;
                 InputFinUnitArea = Input.FinUnitArea;
                 InputFinSerrationWidth = Input.FinSerrationWidth;

                // Comb
                 CombCO2ByVol = Comb.CO2ByVol;
                 CombH2OByVol = Comb.H2OByVol;
                 CombSO2ByVol = Comb.SO2ByVol;
                 CombN2ByVol = Comb.N2ByVol;
                 CombO2ByVol = Comb.O2ByVol;
                 CombCO2ByWt = Comb.CO2ByWt;
                 CombH2OByWt = Comb.H2OByWt;
                 CombSO2ByWt = Comb.SO2ByWt;
                 CombN2ByWt = Comb.N2ByWt;
                 CombO2ByWt = Comb.O2ByWt;

                // Assigned rather than added, so a second Run starts from a fresh base; the blocks
                // below then add the air-heater, economiser and superheater terms in that order.
                TotalDraftLoss = 25 + BB.DraftLossScreen + BB.DraftLossBB + 25;
              
            // HeatRecovery is upper-cased and trimmed, so " both " or "AirHeater" also match, and
            // BOTH turns on this block and the economiser block. A null HeatRecovery throws
            // NullReferenceException at ToUpper. Any other text skips both blocks and leaves their
            // fields untouched.
            if(Input.HeatRecovery.ToUpper().Trim() == "AIRHEATER" || Input.HeatRecovery.ToUpper().Trim() == "BOTH")
            {
                AHPitchType = AH.PitchType;
                 AHTubesideFlow = AH.TubesideFlow;
                 AHShellsideFlow= AH.ShellsideFlow;
                AHTubesideFluid = AH.TubesideFluid;
                AHShellsideFluid = AH.ShellsideFluid;
                 AHTubesideInletTemp = AH.TubesideInletTemp;
                 AHTubesideOutletTempActual = AH.TubesideOutletTempActual;
                // In MKS and FPS the ambient temperature is copied only when an air heater is
                // selected.
                InputAmbientTemp = Input.AmbientTemp;
                 AHShellsideInletTemp = AH.ShellsideInletTemp;
                 AHShellsideOutletTempActual = AH.ShellsideOutletTempActual;
                 AHTubeOD = AH.TubeOD;
                 AHTubeThk = AH.TubeThk;
                 AHTubeLength = AH.TubeLength;
                 AHSt = AH.St;
                 AHSl = AH.Sl;
                 AHNoOfTubesWide = AH.NoOfTubesWide;
                 AHNoOfTubesDeep = AH.NoOfTubesDeep;
                 AHDuctWidth = AH.DuctWidth;
                 AHDuctLength = AH.DuctLength;
                 AHHeight = AH.Height;
                 AHHSARedesigned = AH.HSARedesigned;
                 AHShellsidePasses = AH.ShellsidePasses;
                 AHTubesidePasses = AH.TubesidePasses;
                 AHShellMassVelocityActual = AH.ShellMassVelocityActual;
                 AHTubeMassVelocityActual  = AH.TubeMassVelocityActual;
                 AHPressureDrop = AH.PressureDrop;
                 AHDraftLoss = AH.DraftLoss;
                 AHHeatLoad = AH.HeatLoad;
                TotalDraftLoss += AH.PressureDrop;
                 AHTubesideFlowPercent = AH.TubesideFlowPercent;
                 AHShellsideFlowPercent = AH.ShellsideFlowPercent;
                 AHU = AH.U;

            }

            // Uses the same normalised comparison as the air-heater test, so ECONOMISER and BOTH
            // both reach this block.
            if(Input.HeatRecovery.ToUpper().Trim() == "ECONOMISER" ||Input.HeatRecovery.ToUpper().Trim() == "BOTH")
            {
                EconGasInletTemp = Econ.GasInletTemp;
                EconGasOutletTempActual = Econ.GasOutletTempActual;
                EconWaterOutletTempActual = Econ.WaterOutletTempActual;
                EconPressureDrop = Econ.PressureDrop;
                EconDraftLoss = Econ.DraftLoss;
                EconHeatLoad = Econ.HeatLoad;
                EconHSARedesigned = Econ.HSARedesigned;
                EconGasMassVelocityActual = Econ.GasMassVelocityActual;
                EconPitchType = Econ.PitchType;
                 // The steaming flag and the pass counts are copied unchanged in every unit
                 // system.
                 EconIsSteaming = Econ.IsSteaming;
                 EconNoOfWaterPassesCounter = Econ.NoOfWaterPassesCounter;
                 EconNoOfWaterPassesParallel = Econ.NoOfWaterPassesParallel;
                 EconNoOfGasPasses = Econ.NoOfGasPasses;

                EconWaterOutletTemp = Econ.WaterOutletTemp;      
                 EconTubeOD = Econ.TubeOD;
                 EconTubeThk = Econ.TubeThk;                     
                 EconTubeLength = Econ.TubeLength;                           
                 EconSt = Econ.St;
                 EconSl = Econ.Sl;

                 EconNoOfTubesWide = Econ.NoOfTubesWide;
                EconNoOfRowsDeep  = Econ.NoOfRowsDeep ;
              EconNoOfWaterPassesTotal = Econ.NoOfWaterPassesTotal;

                 EconDuctWidth = Econ.DuctWidth;
                 EconDuctLength = Econ.DuctLength;                    
                 EconHeight = Econ.Height;
                EconHeatingSurfaceAreaProvided = Econ.HeatingSurfaceAreaProvided;   
                // Overwrites
                TotalDraftLoss += Econ.DraftLoss;
                // Copied without scaling in MKS; the other systems convert U here.
                EconU = Econ.U;
            }

            
            // Superheater values are read through BB.SH. When Input.SuperHeaterPresent is false
            // the whole block is skipped and the BBSH fields keep their earlier values.
            if(Input.SuperHeaterPresent)
            {
                BBSHGasInletTemp = BB.SH.GasInletTemp;
                BBSHGasOutletTempActual = BB.SH.GasOutletTempActual;
                BBSHSteamOutletTempActual = BB.SH.SteamOutletTempActual;
                BBSHPressureDrop = BB.SH.PressureDrop;
                BBSHDraftLoss = BB.SH.DraftLoss;
                BBSHHeatLoad = BB.SH.HeatLoad;
                BBSHHSARedesigned = BB.SH.HSARedesigned;
                BBSHGasMassVelocityActual = BB.SH.GasMassVelocityActual;
                 BBSHPitchType = BB.SH.PitchType;
                 BBSHNoOfSteamPassesCounter = BB.SH.NoOfSteamPassesCounter;
                 BBSHNoOfSteamPassesParallel = BB.SH.NoOfSteamPassesParallel;

                 BBSHTubeOD = BB.SH.TubeOD;                      
                 BBSHTubeThk = BB.SH.TubeThk;                    
                 BBSHSt = BB.SH.St;                          
                 BBSHSl = BB.SH.Sl;                         
                 BBSHTubeLength = BB.SH.TubeLength;  
                 BBSHNoOfTubesPerCrossSection = BB.SH.NoOfTubesPerCrossSection;
                 BBSHNoOfSectionsPerPass = BB.SH.NoOfSectionsPerPass;
                 BBSHNoOfPasses = BB.SH.NoOfPasses;
                 BBSHTotalTubeLengthPerSection  = BB.SH.TotalTubeLengthPerSection;
                //  Overwrites
                TotalDraftLoss += BB.SH.DraftLoss;     
                BBU = BB.U;     
                BBSHU = BB.SH.U; 
                BBSHDSHWaterFlow = BB.SH.DSHWaterFlow;
            }
          
            // BB outputs

            // Boiler bank 

                BBGasInletTemp = BB.GasInletTemp;
                // Boiler-bank values are copied whatever the heat-recovery and superheater
                // settings are.
                BBEffectiveBoilerBankArea = BB.EffectiveBoilerBankArea;
                BBEffectiveScreenArea = BB.EffectiveScreenArea;          
                // Saturation temperature is read from the boiler bank's own HL object, not from
                // the HL given to the constructor.
                BBHLSatTemp = BB.HL.SatTemp;    
                BBScreenExitGasTemp = BB.ScreenExitGasTemp;       
                BBExitGasTemp = BB.ExitGasTemp;

                

                // These inputs are passed through in MKS; FPS converts them to Fahrenheit.
                InputBET = Input.BET;           
                InputGasOutletTemp = Input.GasOutletTemp;                   
                InputStmTemp = Input.StmTemp;

                BBPitchType = BB.PitchType;
                 BBTubeOD = BB.TubeOD;
                 BBTubeThk = BB.TubeThk;                       
                 BBAverageTubeHeight = BB.AverageTubeHeight;                   
                 BBSt = BB.St;
                 BBSl = BB.Sl;
                 BBNoOfTubesPerRow = BB.NoOfTubesPerRow;
                   // Row count is an int field, copied as is.
                   BBNoOfRowsNew = BB.NoOfRowsNew;                       
                 BBBoilerBankWidth = BB.BoilerBankWidth;                   
                 BBBoilerBankWidth = BB.BoilerBankWidth;                   
                 BBBoilerBankDepth = BB.BoilerBankDepth;
            
                 // Wall type is text and is copied unchanged in every unit system.
                 BBBoilerBankWallType = BB.BoilerBankWallType;
                 BBBoilerBankWallTubeOD = BB.BoilerBankWallTubeOD;          
                 BBBoilerBankWallTubePitch = BB.BoilerBankWallTubePitch;  
                 BBBoilerBankWallNoOfTubes = BB.BoilerBankWallNoOfTubes;    

                 BBTotalBoilerBankSurfaceArea = BB.TotalBoilerBankSurfaceArea;     
                 BBBoilerBankWallRadiantSurface = BB.BoilerBankWallRadiantSurface; 
                 BBBoilerBankArea = BB.BoilerBankArea;   
                
                // Overwrites
                 BBDraftLossBB = BB.DraftLossBB;    
                 BBDraftLossScreen = BB.DraftLossScreen;
                BBGasMassVelocityScreen = BB.GasMassVelocityScreen;
                 BBGasMassVelocityBB = BB.GasMassVelocityBB;
                 // Assigned unconditionally here, so BBU ends up holding BB.U whether or not the
                 // superheater block also set it.
                 BBU = BB.U;
                 BBUo_Screen = BB.Uo_Screen;

                //m : 01/001/26/04/08
                 BBScreenPitchType = BB.ScreenPitchType;          
                 // Screen geometry is copied in MKS; FPS converts it to inches and feet.
                 BBScreenTubeOD = BB.ScreenTubeOD;            
                 BBScreenTubeThk = BB.ScreenTubeThk;           
                 BBScreenSt = BB.ScreenSt;                    
                 BBScreenSl = BB.ScreenSl;                    
                 BBScreenWidth = BB.ScreenWidth;              
                 BBScreenHeight = BB.ScreenHeight;             
                 BBScreenNoOfRows = BB.ScreenNoOfRows;         
                 BBScreenNoOfTubesPerRow = BB.ScreenNoOfTubesPerRow; 


            // Furnace

                 FurnFrontWallTubeOD = Furn.FrontWallTubeOD;          
                 // Furnace tube geometry for each wall is copied without scaling in MKS.
                 FurnSideWallTubeOD = Furn.SideWallTubeOD;          
                 FurnTopWallTubeOD = Furn.TopWallTubeOD;     
                 FurnRearWallTubeOD = Furn.RearWallTubeOD;             
                 FurnDivisionWallTubeOD = Furn.DivisionWallTubeOD; 
                 FurnApertureWallTubeOD = Furn.ApertureWallTubeOD;     
                 FurnFrontWallTubeThk = Furn.FrontWallTubeThk;  
                 FurnSideWallTubeThk = Furn.SideWallTubeThk;      
                 FurnTopWallTubeThk = Furn.TopWallTubeThk; 
                 FurnRearWallTubeThk = Furn.RearWallTubeThk;     
                 FurnDivisionWallTubeThk = Furn.DivisionWallTubeThk; 
                 FurnApertureWallTubeThk = Furn.ApertureWallTubeThk;      
                 FurnFrontWallTubePitch = Furn.FrontWallTubePitch;     
                 FurnSideWallTubePitch = Furn.SideWallTubePitch;    
                 FurnTopWallTubePitch = Furn.TopWallTubePitch;  
                 FurnRearWallTubePitch = Furn.RearWallTubePitch;     
                 FurnDivisionWallTubePitch = Furn.DivisionWallTubePitch; 
                 FurnApertureWallTubePitch = Furn.ApertureWallTubePitch;      
                 FurnFrontWallNoOfTubes = Furn.FrontWallNoOfTubes;    
                 FurnSideWallNoOfTubes = Furn.SideWallNoOfTubes;      
                 FurnTopWallNoOfTubes = Furn.TopWallNoOfTubes; 
                 FurnRearWallNoOfTubes = Furn.RearWallNoOfTubes;     
                 FurnDivisionWallNoOfTubes = Furn.DivisionWallNoOfTubes; 
                 FurnApertureWallNoOfTubes = Furn.ApertureWallNoOfTubes;           
                 FurnFurnaceWidth = Furn.FurnaceWidth;                   
                 FurnApertureWallWidth = Furn.ApertureWallWidth;
                 FurnFurnaceDepth = Furn.FurnaceDepth;                   
                 FurnDrumCenterToCenter = Furn.DrumCenterToCenter;       
                 FurnTopDrumID = Furn.TopDrumID;                         
                 FurnLowerDrumID = Furn.LowerDrumID;                     



                // Overwrites
                 FurnFurnaceExitGasTemp = Furn.FurnaceExitGasTemp;
                 // Derived furnace surfaces, volumes and flows are copied without scaling in MKS.
                 FurnFurnaceAverageHeight = Furn.FurnaceAverageHeight;          
                FurnFurnaceRadiantSurface = Furn.FurnaceRadiantSurface;    
                FurnApertureWallRadiantSurface = Furn.ApertureWallRadiantSurface;                
                FurnFurnaceEffectiveVolume = Furn.FurnaceEffectiveVolume;      
                FurnFurnaceTubeSurface = Furn.FurnaceTubeSurface;              
                FurnFurnaceEPRS = Furn.FurnaceEPRS;                            
                FurnGasNormalFlow = Furn.GasNormalFlow;                        
                FurnVolumetricHeatReleaseRateActual = Furn.VolumetricHeatReleaseRateActual;
                FurnSideWallEPRS = Furn.SideWallEPRS;                
                FurnSideWallRadiantSurface = Furn.SideWallRadiantSurface;    
                FurnSideWallTubeSurface = Furn.SideWallTubeSurface;               
                FurnRearWallEPRS = Furn.RearWallEPRS;  
                FurnRearWallRadiantSurface = Furn.RearWallRadiantSurface;    
                FurnRearWallTubeSurface = Furn.RearWallTubeSurface;               
                FurnDivisionWallEPRS = Furn.DivisionWallEPRS; 
                FurnDivisionWallRadiantSurface = Furn.DivisionWallRadiantSurface; 
                FurnDivisionWallTubeSurface = Furn.DivisionWallTubeSurface;          
                FurnFrontWallEPRS = Furn.FrontWallEPRS;        
                FurnFrontWallRadiantSurface = Furn.FrontWallRadiantSurface;   
                FurnFrontWallTubeSurface = Furn.FrontWallTubeSurface;              
                FurnApertureWallEPRS = Furn.ApertureWallEPRS;     
                FurnApertureWallRadiantSurface = Furn.ApertureWallRadiantSurface; 
                FurnApertureWallTubeSurface = Furn.ApertureWallTubeSurface;                  
                FurnTopWallEPRS = Furn.TopWallEPRS;             
                FurnTopWallRadiantSurface = Furn.TopWallRadiantSurface;    
                FurnTopWallTubeSurface = Furn.TopWallTubeSurface; 
             
        }
        

        /// <summary>
        /// Converts only pressure, energy and heat-transfer quantities. Temperatures stay in
        /// Celsius, dimensions in mm, areas in sq.m and flows in kg/hr. The multipliers are 0.0981
        /// for pressure, 4.186 for specific energy, 1.16278 for total heat loads, 1.1628 for
        /// component heat loads, and 1.1627 for U values and volumetric heat release.
        /// </summary>
        public void ConvertMKStoSI()
        {
            // Login data 
            InputStmCapacity = Input.StmCapacity;
            // For example, 10 kg/cm2 becomes 0.981.
            InputStmPressure = Input.StmPressure * 0.0981;

            InputWaterInletTemp = Input.WaterInletTemp;

            //Comb
            CombEfficiencyGCV = Comb.EfficiencyGCV;
            CombEfficiencyNCV = Comb.EfficiencyNCV;

            // Input
            InputFuelName = Input.FuelName;
            // Herat load
            HLFuelConsumption = HL.FuelConsumption;
            // Comb
            CombGCV = Comb.GCV * 4.186;
            CombNCV = Comb.NCV * 4.186;
            // Input
            InputFuelSensibleHeat = Input.FuelSensibleHeat * 4.186;

            // Heat Load
            HLTotalHeatLoad = HL.TotalHeatLoad * 1.16278;
            // Gross and net heat input use the same 1.16278 factor as the total heat load.
            HLGrossHeatInput = HL.GrossHeatInput * 1.16278;
            HLNetHeatInput = HL.NetHeatInput * 1.16278;

            // Comb
            CombDryGasLoss = Comb.DryGasLoss;
            CombMoistLoss = Comb.MoistLoss;
            CombMoistureInFuelLoss = Comb.MoistureInFuelLoss;
            CombMoistureProducedLoss = Comb.MoistureProducedLoss;
            CombMoistAirLoss = Comb.MoistAirLoss;
            // Input
            InputUnBurnt = Input.UnBurnt;
            InputUnAccounted = Input.UnAccounted;
            InputRadiationLoss = Input.RadiationLoss;
            // Comb
            CombTotalLoss = Comb.TotalLoss;
            // heat load
            HLGasFlow = HL.GasFlow;
            HLAirFlow = HL.AirFlow;
            HLWaterFlow = HL.WaterFlow;
            // Input
            InputExcessAir = Input.ExcessAir;
            CombUnitWetGas = Comb.UnitWetGas;
            CombUnitWetActAir = Comb.UnitWetActAir;
            // fin surface
            InputFinHeight = Input.FinHeight;
            InputFinThk = Input.FinThk;
            InputFinDensity = Input.FinDensity;
            InputFinRootOD = Input.FinRootOD;
            InputFinTubeOD = Input.FinTubeOD;
            InputFinUnitArea = Input.FinUnitArea;
            InputFinSerrationWidth = Input.FinSerrationWidth;

            // Comb
            CombCO2ByVol = Comb.CO2ByVol;
            CombH2OByVol = Comb.H2OByVol;
            CombSO2ByVol = Comb.SO2ByVol;
            CombN2ByVol = Comb.N2ByVol;
            CombO2ByVol = Comb.O2ByVol;
            CombCO2ByWt = Comb.CO2ByWt;
            CombH2OByWt = Comb.H2OByWt;
            CombSO2ByWt = Comb.SO2ByWt;
            CombN2ByWt = Comb.N2ByWt;
            CombO2ByWt = Comb.O2ByWt;

            // Kept in mm of wc in SI; only FPS converts the draft total.
            TotalDraftLoss = 25 + BB.DraftLossScreen + BB.DraftLossBB + 25;
            // Unlike the MKS and FPS methods, SI copies the ambient temperature outside the
            // air-heater block, so it is set for every heat-recovery choice.
            InputAmbientTemp = Input.AmbientTemp;

            if (Input.HeatRecovery.ToUpper().Trim() == "AIRHEATER" || Input.HeatRecovery.ToUpper().Trim() == "BOTH")
            {
                AHPitchType = AH.PitchType;
                AHTubesideFlow = AH.TubesideFlow;
                AHShellsideFlow = AH.ShellsideFlow;
                AHTubesideFluid = AH.TubesideFluid;
                AHShellsideFluid = AH.ShellsideFluid;
                AHTubesideInletTemp = AH.TubesideInletTemp;
                AHTubesideOutletTempActual = AH.TubesideOutletTempActual;
                AHShellsideInletTemp = AH.ShellsideInletTemp;
                AHShellsideOutletTempActual = AH.ShellsideOutletTempActual;
                AHTubeOD = AH.TubeOD;
                AHTubeThk = AH.TubeThk;
                AHTubeLength = AH.TubeLength;
                AHSt = AH.St;
                AHSl = AH.Sl;
                AHNoOfTubesWide = AH.NoOfTubesWide;
                AHNoOfTubesDeep = AH.NoOfTubesDeep;
                AHDuctWidth = AH.DuctWidth;
                AHDuctLength = AH.DuctLength;
                AHHeight = AH.Height;
                AHHSARedesigned = AH.HSARedesigned;
                AHShellsidePasses = AH.ShellsidePasses;
                AHTubesidePasses = AH.TubesidePasses;
                AHShellMassVelocityActual = AH.ShellMassVelocityActual;
                AHTubeMassVelocityActual = AH.TubeMassVelocityActual;
                AHPressureDrop = AH.PressureDrop;
                AHDraftLoss = AH.DraftLoss;
                // For example, 500000 kcal/hr becomes 581400.
                AHHeatLoad = AH.HeatLoad * 1.1628;
                TotalDraftLoss += AH.PressureDrop;
                AHTubesideFlowPercent = AH.TubesideFlowPercent;
                AHShellsideFlowPercent = AH.ShellsideFlowPercent;
                AHU = AH.U * 1.1627;
            }
            
            if (Input.HeatRecovery.ToUpper().Trim() == "ECONOMISER" || Input.HeatRecovery.ToUpper().Trim() == "BOTH")
            {
                EconGasInletTemp = Econ.GasInletTemp;
                EconGasOutletTempActual = Econ.GasOutletTempActual;
                EconWaterOutletTempActual = Econ.WaterOutletTempActual;

                // Pressure drop uses the 0.0981 factor, while the draft loss on the next line
                // stays in mm of wc.
                EconPressureDrop = Econ.PressureDrop * 0.0981;
                EconDraftLoss = Econ.DraftLoss;
                EconHeatLoad = Econ.HeatLoad * 1.1628;
                EconHSARedesigned = Econ.HSARedesigned;
                EconGasMassVelocityActual = Econ.GasMassVelocityActual;
                EconPitchType = Econ.PitchType;
                EconIsSteaming = Econ.IsSteaming;
                EconNoOfWaterPassesCounter = Econ.NoOfWaterPassesCounter;
                EconNoOfWaterPassesParallel = Econ.NoOfWaterPassesParallel;
                 EconNoOfGasPasses = Econ.NoOfGasPasses;

                EconWaterOutletTemp = Econ.WaterOutletTemp;
                EconTubeOD = Econ.TubeOD;
                 EconTubeThk = Econ.TubeThk;                     
                 EconTubeLength = Econ.TubeLength;                           
                 EconSt = Econ.St;
                 EconSl = Econ.Sl;

                 EconNoOfTubesWide = Econ.NoOfTubesWide;
                EconNoOfRowsDeep  = Econ.NoOfRowsDeep ;
              EconNoOfWaterPassesTotal = Econ.NoOfWaterPassesTotal;

                EconDuctWidth = Econ.DuctWidth;
                EconDuctLength = Econ.DuctLength;
                EconHeight = Econ.Height;
                EconHeatingSurfaceAreaProvided = Econ.HeatingSurfaceAreaProvided;
                // Overwrites
                TotalDraftLoss += Econ.DraftLoss;
                // Same 1.1627 factor as the air-heater and boiler-bank U values.
                EconU = Econ.U * 1.1627;
            }

            if (Input.SuperHeaterPresent)
            {
                BBSHGasInletTemp = BB.SH.GasInletTemp;
                BBSHGasOutletTempActual = BB.SH.GasOutletTempActual;
                BBSHSteamOutletTempActual = BB.SH.SteamOutletTempActual;


                // Superheater pressure drop and heat load use the same factors as the economiser.
                BBSHPressureDrop = BB.SH.PressureDrop * 0.0981;
                BBSHDraftLoss = BB.SH.DraftLoss;
                BBSHHeatLoad = BB.SH.HeatLoad * 1.1628;
                BBSHHSARedesigned = BB.SH.HSARedesigned;
                BBSHGasMassVelocityActual = BB.SH.GasMassVelocityActual;
                BBSHPitchType = BB.SH.PitchType;
                 BBSHNoOfSteamPassesCounter = BB.SH.NoOfSteamPassesCounter;
                 BBSHNoOfSteamPassesParallel = BB.SH.NoOfSteamPassesParallel;
                 
                 BBSHTubeOD = BB.SH.TubeOD;                      
                 BBSHTubeThk = BB.SH.TubeThk;                    
                 BBSHSt = BB.SH.St;                          
                 BBSHSl = BB.SH.Sl;                         
                 BBSHTubeLength = BB.SH.TubeLength;  
                 BBSHNoOfTubesPerCrossSection = BB.SH.NoOfTubesPerCrossSection;
                 BBSHNoOfSectionsPerPass = BB.SH.NoOfSectionsPerPass;
                 BBSHNoOfPasses = BB.SH.NoOfPasses;
                 BBSHTotalTubeLengthPerSection  = BB.SH.TotalTubeLengthPerSection;                 


                // Overwrites
                TotalDraftLoss += BB.SH.DraftLoss;
                // The desuperheater water flow on the next line stays in kg/hr in SI.
                BBSHU = BB.SH.U * 1.1627;
                BBSHDSHWaterFlow  = BB.SH.DSHWaterFlow;
            }

            // BB outputs

            // Boiler bank 

            BBGasInletTemp = BB.GasInletTemp;
            BBEffectiveBoilerBankArea = BB.EffectiveBoilerBankArea;
            BBEffectiveScreenArea = BB.EffectiveScreenArea;
            BBHLSatTemp = BB.HL.SatTemp;

            // Exit gas temperatures stay in Celsius in SI.
            FurnFurnaceExitGasTemp = Furn.FurnaceExitGasTemp;
            BBScreenExitGasTemp = BB.ScreenExitGasTemp;
            BBExitGasTemp = BB.ExitGasTemp;

            

            InputBET = Input.BET;
            InputGasOutletTemp = Input.GasOutletTemp;
            InputStmTemp = Input.StmTemp;

            BBPitchType = BB.PitchType;
            // Some furnace wall values are assigned here and again in the full furnace group
            // further down, from the same sources, so the later assignment is the one that
            // remains.
            FurnSideWallTubeOD = Furn.SideWallTubeOD;
            FurnDivisionWallTubeOD = Furn.DivisionWallTubeOD; 
            BBTubeOD = BB.TubeOD;
            FurnSideWallTubeThk = Furn.SideWallTubeThk;
            FurnDivisionWallTubeThk = Furn.DivisionWallTubeThk;  
            BBTubeThk = BB.TubeThk;                       
            BBAverageTubeHeight = BB.AverageTubeHeight;                   
            BBSt = BB.St;
            BBSl = BB.Sl;
            FurnApertureWallNoOfTubes = Furn.ApertureWallNoOfTubes;
            BBNoOfTubesPerRow = BB.NoOfTubesPerRow;
             BBNoOfRowsNew = BB.NoOfRowsNew;            
             FurnFurnaceWidth = Furn.FurnaceWidth;                   
             FurnApertureWallWidth = Furn.ApertureWallWidth;
            BBBoilerBankWidth = BB.BoilerBankWidth;                   
            BBBoilerBankWidth = BB.BoilerBankWidth;                   
            FurnFurnaceDepth = Furn.FurnaceDepth;
            BBBoilerBankDepth = BB.BoilerBankDepth;

            FurnFurnaceAverageHeight = Furn.FurnaceAverageHeight;     
            FurnFurnaceRadiantSurface = Furn.FurnaceRadiantSurface;
            FurnApertureWallRadiantSurface = Furn.ApertureWallRadiantSurface;
            
            BBBoilerBankWallType = BB.BoilerBankWallType;
             BBBoilerBankWallTubeOD = BB.BoilerBankWallTubeOD;          
             BBBoilerBankWallTubePitch = BB.BoilerBankWallTubePitch;  
             BBBoilerBankWallNoOfTubes = BB.BoilerBankWallNoOfTubes;    

             BBTotalBoilerBankSurfaceArea = BB.TotalBoilerBankSurfaceArea;     
             BBBoilerBankWallRadiantSurface = BB.BoilerBankWallRadiantSurface;
            BBBoilerBankArea = BB.BoilerBankArea;
            

            // Overwrites
             BBDraftLossBB = BB.DraftLossBB;
             BBDraftLossScreen = BB.DraftLossScreen;
            BBGasMassVelocityScreen = BB.GasMassVelocityScreen;
             BBGasMassVelocityBB = BB.GasMassVelocityBB;
             // The screen coefficient uses the same 1.1627 factor as the bank coefficient.
             BBU = BB.U * 1.1627;
             BBUo_Screen = BB.Uo_Screen * 1.1627;

            //m : 01/001/26/04/08
             BBScreenPitchType = BB.ScreenPitchType;          
             BBScreenTubeOD = BB.ScreenTubeOD;            
             BBScreenTubeThk = BB.ScreenTubeThk;           
             BBScreenSt = BB.ScreenSt;                    
             BBScreenSl = BB.ScreenSl;                    
             BBScreenWidth = BB.ScreenWidth;              
             BBScreenHeight = BB.ScreenHeight;             
             BBScreenNoOfRows = BB.ScreenNoOfRows;         
             BBScreenNoOfTubesPerRow = BB.ScreenNoOfTubesPerRow;             

            

             FurnFrontWallTubeOD = Furn.FrontWallTubeOD;          
             FurnSideWallTubeOD = Furn.SideWallTubeOD;          
             FurnTopWallTubeOD = Furn.TopWallTubeOD;     
             FurnRearWallTubeOD = Furn.RearWallTubeOD;             
             FurnDivisionWallTubeOD = Furn.DivisionWallTubeOD; 
             FurnApertureWallTubeOD = Furn.ApertureWallTubeOD;     
             FurnFrontWallTubeThk = Furn.FrontWallTubeThk;  
             FurnSideWallTubeThk = Furn.SideWallTubeThk;      
             FurnTopWallTubeThk = Furn.TopWallTubeThk; 
             FurnRearWallTubeThk = Furn.RearWallTubeThk;     
             FurnDivisionWallTubeThk = Furn.DivisionWallTubeThk; 
             FurnApertureWallTubeThk = Furn.ApertureWallTubeThk;      
             FurnFrontWallTubePitch = Furn.FrontWallTubePitch;     
             FurnSideWallTubePitch = Furn.SideWallTubePitch;    
             FurnTopWallTubePitch = Furn.TopWallTubePitch;  
             FurnRearWallTubePitch = Furn.RearWallTubePitch;     
             FurnDivisionWallTubePitch = Furn.DivisionWallTubePitch; 
             FurnApertureWallTubePitch = Furn.ApertureWallTubePitch;      
             FurnFrontWallNoOfTubes = Furn.FrontWallNoOfTubes;    
             FurnSideWallNoOfTubes = Furn.SideWallNoOfTubes;      
             FurnTopWallNoOfTubes = Furn.TopWallNoOfTubes; 
             FurnRearWallNoOfTubes = Furn.RearWallNoOfTubes;     
             FurnDivisionWallNoOfTubes = Furn.DivisionWallNoOfTubes; 
             FurnApertureWallNoOfTubes = Furn.ApertureWallNoOfTubes;          
             FurnFurnaceWidth = Furn.FurnaceWidth;                   
             FurnFurnaceDepth = Furn.FurnaceDepth;                   
             FurnDrumCenterToCenter = Furn.DrumCenterToCenter;       
             FurnTopDrumID = Furn.TopDrumID;                         
             FurnLowerDrumID = Furn.LowerDrumID;                     


            // Overwrites
             FurnFurnaceAverageHeight = Furn.FurnaceAverageHeight;          
            FurnFurnaceRadiantSurface = Furn.FurnaceRadiantSurface;    
            FurnApertureWallRadiantSurface = Furn.ApertureWallRadiantSurface;                
            FurnFurnaceEffectiveVolume = Furn.FurnaceEffectiveVolume;      
            FurnFurnaceTubeSurface = Furn.FurnaceTubeSurface;              
            FurnFurnaceEPRS = Furn.FurnaceEPRS;                            
            FurnGasNormalFlow = Furn.GasNormalFlow;                        
            // The only furnace value this method scales: for example, 100000 kcal/cum/hr becomes
            // 116270. The surfaces and volumes around it stay in sq.m and cu.m.
            FurnVolumetricHeatReleaseRateActual = Furn.VolumetricHeatReleaseRateActual * 1.1627; 
            FurnSideWallEPRS = Furn.SideWallEPRS;                
            FurnSideWallRadiantSurface = Furn.SideWallRadiantSurface;    
            FurnSideWallTubeSurface = Furn.SideWallTubeSurface;               
            FurnRearWallEPRS = Furn.RearWallEPRS;  
            FurnRearWallRadiantSurface = Furn.RearWallRadiantSurface;    
            FurnRearWallTubeSurface = Furn.RearWallTubeSurface;               
            FurnDivisionWallEPRS = Furn.DivisionWallEPRS; 
            FurnDivisionWallRadiantSurface = Furn.DivisionWallRadiantSurface; 
            FurnDivisionWallTubeSurface = Furn.DivisionWallTubeSurface;          
            FurnFrontWallEPRS = Furn.FrontWallEPRS;        
            FurnFrontWallRadiantSurface = Furn.FrontWallRadiantSurface;   
            FurnFrontWallTubeSurface = Furn.FrontWallTubeSurface;              
            FurnApertureWallEPRS = Furn.ApertureWallEPRS;     
            FurnApertureWallRadiantSurface = Furn.ApertureWallRadiantSurface; 
            FurnApertureWallTubeSurface = Furn.ApertureWallTubeSurface;                  
            FurnTopWallEPRS = Furn.TopWallEPRS;             
            FurnTopWallRadiantSurface = Furn.TopWallRadiantSurface;    
            FurnTopWallTubeSurface = Furn.TopWallTubeSurface; 
            
           
        }

        /// <summary>
        /// Converts almost every dimensional value: mass flows times 2.204, temperatures C*1.8+32,
        /// small dimensions divided by 25.4, lengths divided by 304.8, areas times 10.765, heat
        /// loads divided by 0.2520, mass velocities divided by 4.884, U values divided by 4.883,
        /// and draft losses divided by 25.4. Percentages, counts, pass numbers and strings are
        /// copied unchanged.
        /// </summary>
        public void ConvertMKStoFPS()
        {
            // Login data 
            InputStmCapacity = Input.StmCapacity * 2.204;
            // 14.2230 turns kg/cm2 into psi, so 10 becomes 142.23.
            InputStmPressure = Input.StmPressure * 14.2230;
            // For example, 105 C becomes 105*1.8+32 = 221 F.
            InputWaterInletTemp = Input.WaterInletTemp * 1.8 + 32;
            //Comb
            CombEfficiencyGCV = Comb.EfficiencyGCV;
            CombEfficiencyNCV = Comb.EfficiencyNCV;

            // Input
            InputFuelName = Input.FuelName;
            // Herat load
            HLFuelConsumption = HL.FuelConsumption * 2.204;
            // Comb
            CombGCV = Comb.GCV * 1.8;
            // NCV and fuel sensible heat use the same 1.8 factor as GCV.
            CombNCV = Comb.NCV * 1.8;
            // Input
            InputFuelSensibleHeat = Input.FuelSensibleHeat * 1.8;
            // Heat Load
            
            HLTotalHeatLoad =  HL.TotalHeatLoad / 0.2520;
            // Dividing by 0.2520 gives Btu/hr; 252000 kcal/hr becomes 1,000,000.
            HLGrossHeatInput =  HL.GrossHeatInput / 0.2520;
            HLNetHeatInput = HL.NetHeatInput / 0.2520;
            

            // Comb
            CombDryGasLoss  = Comb.DryGasLoss;
            CombMoistLoss = Comb.MoistLoss;
            CombMoistureInFuelLoss = Comb.MoistureInFuelLoss;
            CombMoistureProducedLoss = Comb.MoistureProducedLoss;
            CombMoistAirLoss = Comb.MoistAirLoss;
            // Input
            InputUnBurnt = Input.UnBurnt;
            InputUnAccounted = Input.UnAccounted;
            InputRadiationLoss = Input.RadiationLoss;
            // Comb
            CombTotalLoss = Comb.TotalLoss;
           


            // heat load
            HLGasFlow = HL.GasFlow * 2.204;
            // Air and water flows use the same 2.204 factor as gas flow.
            HLAirFlow = HL.AirFlow * 2.204;
            HLWaterFlow = HL.WaterFlow * 2.204;
            // Input
            InputExcessAir = Input.ExcessAir;
            CombUnitWetGas = Comb.UnitWetGas;
            CombUnitWetActAir = Comb.UnitWetActAir;
            // fin surface
            InputFinHeight = Input.FinHeight / 25.4 ;
            // Fin lengths are divided by 25.4 to give inches.
            InputFinThk = Input.FinThk / 25.4;
            InputFinDensity = Input.FinDensity * 0.0254;
            InputFinRootOD = Input.FinRootOD / 25.4;
            InputFinTubeOD = Input.FinTubeOD / 25.4 ;
            // Unit fin area goes from sq.m per m to sq.ft per ft with 3.2810.
            InputFinUnitArea = Input.FinUnitArea * 3.2810;
            InputFinSerrationWidth = Input.FinSerrationWidth  / 25.4;

            // Comb
            CombCO2ByVol = Comb.CO2ByVol;
            CombH2OByVol = Comb.H2OByVol;
            CombSO2ByVol = Comb.SO2ByVol;
            CombN2ByVol = Comb.N2ByVol;
            CombO2ByVol = Comb.O2ByVol;
            CombCO2ByWt = Comb.CO2ByWt;
            CombH2OByWt = Comb.H2OByWt;
            CombSO2ByWt = Comb.SO2ByWt;
            CombN2ByWt = Comb.N2ByWt;
            CombO2ByWt = Comb.O2ByWt;

            // The whole base sum is divided by 25.4, and each later addition is divided too, so
            // the total stays in inches of water.
            TotalDraftLoss = (25 + BB.DraftLossScreen + BB.DraftLossBB + 25)/25.4;

            if(Input.HeatRecovery.ToUpper().Trim() == "AIRHEATER" || Input.HeatRecovery.ToUpper().Trim() == "BOTH")
            {
                AHPitchType = AH.PitchType;
                AHTubesideFlow = AH.TubesideFlow * 2.204;
                AHShellsideFlow= AH.ShellsideFlow * 2.204;
                AHTubesideFluid = AH.TubesideFluid;
                AHShellsideFluid = AH.ShellsideFluid;
                AHTubesideInletTemp = AH.TubesideInletTemp * 1.8 + 32;
                AHTubesideOutletTempActual = AH.TubesideOutletTempActual * 1.8 + 32;
                // Converted only inside the air-heater block in FPS.
                InputAmbientTemp = Input.AmbientTemp * 1.8 + 32;
                AHShellsideInletTemp = AH.ShellsideInletTemp * 1.8 + 32;
                AHShellsideOutletTempActual = AH.ShellsideOutletTempActual * 1.8 + 32;
                AHTubeOD = AH.TubeOD / 25.4;
                AHTubeThk = AH.TubeThk / 25.4;
                // Tube length and duct sizes use 304.8 to give feet, so 3048 mm becomes 10 ft.
                AHTubeLength = AH.TubeLength / 304.8;
                AHSt = AH.St / 25.4;
                AHSl = AH.Sl / 25.4;
                AHNoOfTubesWide = AH.NoOfTubesWide ;
                AHNoOfTubesDeep = AH.NoOfTubesDeep;
                AHDuctWidth = AH.DuctWidth / 304.8 ;
                AHDuctLength = AH.DuctLength / 304.8;
                AHHeight = AH.Height / 304.8;
                // For example, 100 sq.m becomes 1076.5 sq.ft.
                AHHSARedesigned = AH.HSARedesigned * 10.765;
                AHShellsidePasses = AH.ShellsidePasses;
                AHTubesidePasses = AH.TubesidePasses;
                // For example, 10000 kg/sq.m/hr becomes about 2047.5 lb/sq.ft/hr.
                AHShellMassVelocityActual = AH.ShellMassVelocityActual/4.884;
                AHTubeMassVelocityActual  = AH.TubeMassVelocityActual/4.884;
                AHPressureDrop = AH.PressureDrop / 25.4;
                AHDraftLoss = AH.DraftLoss/25.4;
                // Dividing by 0.2520 gives Btu/hr, the same as the other heat loads.
                AHHeatLoad = AH.HeatLoad / 0.2520;
                TotalDraftLoss += AH.PressureDrop/25.4;
                AHTubesideFlowPercent = AH.TubesideFlowPercent;
                AHShellsideFlowPercent = AH.ShellsideFlowPercent;
                // 4.883 converts kcal/sqm/hr/C into Btu/sqft/hr/F, so 30 becomes about 6.144.
                AHU = AH.U / 4.883;

            }
            if(Input.HeatRecovery.ToUpper().Trim() == "ECONOMISER" ||Input.HeatRecovery.ToUpper().Trim() == "BOTH")
            {
                // Economiser temperatures take the same C*1.8+32 form.
                EconGasInletTemp = Econ.GasInletTemp * 1.8 + 32;
                EconGasOutletTempActual = Econ.GasOutletTempActual * 1.8 + 32;
                EconWaterOutletTempActual = Econ.WaterOutletTempActual * 1.8 + 32;

                // Same 14.2230 factor as the steam pressure, giving psi.
                EconPressureDrop = Econ.PressureDrop * 14.2230;
                EconDraftLoss = Econ.DraftLoss / 25.4;
                EconHeatLoad = Econ.HeatLoad / 0.2520;
                EconHSARedesigned = Econ.HSARedesigned * 10.765;
                EconGasMassVelocityActual = Econ.GasMassVelocityActual/4.884;
                EconPitchType = Econ.PitchType;
                EconIsSteaming = Econ.IsSteaming;
                EconNoOfWaterPassesCounter = Econ.NoOfWaterPassesCounter;
                EconNoOfWaterPassesParallel = Econ.NoOfWaterPassesParallel;
                 EconNoOfGasPasses = Econ.NoOfGasPasses;

                EconWaterOutletTemp = Econ.WaterOutletTemp * 1.8 + 32;
                EconTubeOD = Econ.TubeOD / 25.4;
                 EconTubeThk = Econ.TubeThk / 25.4;                     
                 EconTubeLength = Econ.TubeLength / 304.8;                           
                 EconSt = Econ.St / 25.4;
                 EconSl = Econ.Sl / 25.4;
                EconNoOfTubesWide = Econ.NoOfTubesWide ;
                EconNoOfRowsDeep = Econ.NoOfRowsDeep ;
                 EconNoOfWaterPassesTotal = Econ.NoOfWaterPassesTotal;

                EconDuctWidth = Econ.DuctWidth / 304.8 ;
                 EconDuctLength = Econ.DuctLength / 304.8;                    
                 EconHeight = Econ.Height / 304.8;
                EconHeatingSurfaceAreaProvided = Econ.HeatingSurfaceAreaProvided * 10.765;   
                // Overwrites
                TotalDraftLoss += Econ.DraftLoss/25.4;
                EconWaterOutletTemp = Econ.WaterOutletTemp * 1.8 + 32;
                EconU = Econ.U / 4.883;
            }

            if(Input.SuperHeaterPresent)
            {
                BBSHGasInletTemp = BB.SH.GasInletTemp * 1.8 + 32;
                BBSHGasOutletTempActual = BB.SH.GasOutletTempActual * 1.8 + 32;
                BBSHSteamOutletTempActual = BB.SH.SteamOutletTempActual * 1.8 + 32;

                // Superheater pressure drop, draft loss and heat load follow the same factors as
                // the economiser.
                BBSHPressureDrop = BB.SH.PressureDrop * 14.2230;
                BBSHDraftLoss = BB.SH.DraftLoss / 25.4;
                BBSHHeatLoad = BB.SH.HeatLoad / 0.2520;
                BBSHHSARedesigned = BB.SH.HSARedesigned * 10.765;
                BBSHGasMassVelocityActual = BB.SH.GasMassVelocityActual/4.884;
                BBSHPitchType = BB.SH.PitchType;
                 BBSHNoOfSteamPassesCounter = BB.SH.NoOfSteamPassesCounter;
                 BBSHNoOfSteamPassesParallel = BB.SH.NoOfSteamPassesParallel;
                 
                 BBSHTubeOD = BB.SH.TubeOD / 25.4;                      
                 BBSHTubeThk = BB.SH.TubeThk / 25.4;                    
                 BBSHSt = BB.SH.St / 25.4;                          
                 BBSHSl = BB.SH.Sl / 25.4;                         
                 BBSHTubeLength = BB.SH.TubeLength / 304.8;  
                 BBSHNoOfTubesPerCrossSection = BB.SH.NoOfTubesPerCrossSection;
                 BBSHNoOfSectionsPerPass = BB.SH.NoOfSectionsPerPass;
                 BBSHNoOfPasses = BB.SH.NoOfPasses;
                 // Divided by 304.8, like the other tube lengths, to give feet.
                 BBSHTotalTubeLengthPerSection  = BB.SH.TotalTubeLengthPerSection/304.8;
                 
                 
                 
                 
                //  Overwrites
                 TotalDraftLoss += BB.SH.DraftLoss/25.4 ;
                // Same 4.883 divisor as the other U values.
                BBSHU = BB.SH.U / 4.883;
                BBSHDSHWaterFlow = BB.SH.DSHWaterFlow * 2.204;
            }

            // BB outputs
            // Boiler bank 

            
              BBGasInletTemp = BB.GasInletTemp  * 1.8 + 32;
                 // Effective areas are multiplied by 10.765 to give sq.ft.
                 BBEffectiveBoilerBankArea = BB.EffectiveBoilerBankArea* 10.765;
                 BBEffectiveScreenArea = BB.EffectiveScreenArea* 10.765; 
                 // Saturation temperature from BB.HL is converted to Fahrenheit like every other
                 // temperature.
                 BBHLSatTemp = BB.HL.SatTemp * 1.8 + 32;
                
                FurnFurnaceExitGasTemp = Furn.FurnaceExitGasTemp  * 1.8 + 32;
                BBScreenExitGasTemp = BB.ScreenExitGasTemp * 1.8 + 32;
                BBExitGasTemp = BB.ExitGasTemp * 1.8 + 32;

                
                InputBET = Input.BET * 1.8 + 32;
                InputGasOutletTemp = Input.GasOutletTemp * 1.8 + 32; 
                InputStmTemp = Input.StmTemp * 1.8 + 32;

                BBPitchType = BB.PitchType;
                FurnSideWallTubeOD = Furn.SideWallTubeOD  / 25.4;
                FurnDivisionWallTubeOD = Furn.DivisionWallTubeOD /25.4; 
                BBTubeOD = BB.TubeOD / 25.4;
                FurnSideWallTubeThk = Furn.SideWallTubeThk/ 25.4;
                FurnDivisionWallTubeThk = Furn.DivisionWallTubeThk / 25.4;  
                BBTubeThk = BB.TubeThk / 25.4;                       
                BBAverageTubeHeight = BB.AverageTubeHeight / 304.8;                   
                BBSt = BB.St / 25.4;
                BBSl = BB.Sl / 25.4;

                FurnApertureWallNoOfTubes = Furn.ApertureWallNoOfTubes;
                // Counts are copied without scaling.
                BBNoOfTubesPerRow = BB.NoOfTubesPerRow;
                 BBNoOfRowsNew = BB.NoOfRowsNew;                       
                 FurnFurnaceWidth = Furn.FurnaceWidth / 304.8 ;                   
                 FurnApertureWallWidth = Furn.ApertureWallWidth / 304.8 ;
                BBBoilerBankWidth = BB.BoilerBankWidth / 304.8 ;                   
                FurnFurnaceDepth = Furn.FurnaceDepth / 304.8 ;
                BBBoilerBankDepth = BB.BoilerBankDepth/ 304.8 ;

                 FurnFurnaceAverageHeight = Furn.FurnaceAverageHeight/ 304.8;     
                FurnFurnaceRadiantSurface = Furn.FurnaceRadiantSurface * 10.765;
                FurnApertureWallRadiantSurface = Furn.ApertureWallRadiantSurface * 10.765;
                
                BBBoilerBankWallType = BB.BoilerBankWallType;
                 // Wall tube OD and pitch are divided by 25.4 to give inches; the tube count is
                 // copied.
                 BBBoilerBankWallTubeOD = BB.BoilerBankWallTubeOD / 25.4;          
                 BBBoilerBankWallTubePitch = BB.BoilerBankWallTubePitch / 25.4;  
                 BBBoilerBankWallNoOfTubes = BB.BoilerBankWallNoOfTubes;    

                 BBTotalBoilerBankSurfaceArea = BB.TotalBoilerBankSurfaceArea* 10.765;     
                 BBBoilerBankWallRadiantSurface = BB.BoilerBankWallRadiantSurface* 10.765;
                BBBoilerBankArea = BB.BoilerBankArea* 10.765;
               
                // Overwrites
                 BBDraftLossBB = BB.DraftLossBB/25.4;
                 // Draft losses in kg/sq.m are divided by 25.4, the same as values in mm of wc.
                 BBDraftLossScreen = BB.DraftLossScreen/25.4;
                BBGasMassVelocityScreen = BB.GasMassVelocityScreen/4.884;
                BBGasMassVelocityBB = BB.GasMassVelocityBB /4.884;
                 // Both coefficients use the 4.883 divisor.
                 BBU = BB.U / 4.883;
                 BBUo_Screen = BB.Uo_Screen / 4.883;

                //m : 01/001/26/04/08
                 BBScreenPitchType = BB.ScreenPitchType;          
                 BBScreenTubeOD = BB.ScreenTubeOD / 25.4;            
                 BBScreenTubeThk = BB.ScreenTubeThk/25.4;           
                 BBScreenSt = BB.ScreenSt/25.4;                    
                 BBScreenSl = BB.ScreenSl/25.4;                    
                 BBScreenWidth = BB.ScreenWidth/304.8;              
                 BBScreenHeight = BB.ScreenHeight/304.8;             
                 // Screen row and tube counts are copied unchanged.
                 BBScreenNoOfRows = BB.ScreenNoOfRows;         
                 BBScreenNoOfTubesPerRow = BB.ScreenNoOfTubesPerRow;             

                 FurnFrontWallTubeOD = Furn.FrontWallTubeOD / 25.4;          
                 FurnSideWallTubeOD = Furn.SideWallTubeOD / 25.4;          
                 FurnTopWallTubeOD = Furn.TopWallTubeOD / 25.4;     
                 FurnRearWallTubeOD = Furn.RearWallTubeOD / 25.4;             
                 FurnDivisionWallTubeOD = Furn.DivisionWallTubeOD / 25.4; 
                 FurnApertureWallTubeOD = Furn.ApertureWallTubeOD / 25.4;     
                 FurnFrontWallTubeThk = Furn.FrontWallTubeThk / 25.4;  
                 FurnSideWallTubeThk = Furn.SideWallTubeThk / 25.4;      
                 FurnTopWallTubeThk = Furn.TopWallTubeThk / 25.4; 
                 FurnRearWallTubeThk = Furn.RearWallTubeThk / 25.4;     
                 FurnDivisionWallTubeThk = Furn.DivisionWallTubeThk/ 25.4; 
                 FurnApertureWallTubeThk = Furn.ApertureWallTubeThk/ 25.4;      
                 FurnFrontWallTubePitch = Furn.FrontWallTubePitch/ 25.4;     
                 FurnSideWallTubePitch = Furn.SideWallTubePitch/ 25.4;    
                 FurnTopWallTubePitch = Furn.TopWallTubePitch/ 25.4;  
                 FurnRearWallTubePitch = Furn.RearWallTubePitch/ 25.4;     
                 FurnDivisionWallTubePitch = Furn.DivisionWallTubePitch/ 25.4; 
                 FurnApertureWallTubePitch = Furn.ApertureWallTubePitch/ 25.4;      
                 FurnFrontWallNoOfTubes = Furn.FrontWallNoOfTubes;    
                 FurnSideWallNoOfTubes = Furn.SideWallNoOfTubes;      
                 FurnTopWallNoOfTubes = Furn.TopWallNoOfTubes; 
                 FurnRearWallNoOfTubes = Furn.RearWallNoOfTubes;     
                 FurnDivisionWallNoOfTubes = Furn.DivisionWallNoOfTubes; 
                 FurnApertureWallNoOfTubes = Furn.ApertureWallNoOfTubes;          
                 FurnFurnaceWidth = Furn.FurnaceWidth / 304.8;                   
                 FurnFurnaceDepth = Furn.FurnaceDepth/ 304.8;                   
                 // The drum centre distance is a length divided by 304.8 to give feet, while the
                 // drum IDs below are divided by 25.4 to give inches.
                 FurnDrumCenterToCenter = Furn.DrumCenterToCenter/ 304.8;       
                 FurnTopDrumID = Furn.TopDrumID/ 25.4;                         
                 FurnLowerDrumID = Furn.LowerDrumID/ 25.4;                     



                // Overwrites
                 FurnFurnaceAverageHeight = Furn.FurnaceAverageHeight/ 304.8;          
                FurnFurnaceRadiantSurface = Furn.FurnaceRadiantSurface * 10.765;    
                FurnApertureWallRadiantSurface = Furn.ApertureWallRadiantSurface * 10.765;             
                // 35.32 converts cu.m to cu.ft.
                FurnFurnaceEffectiveVolume = Furn.FurnaceEffectiveVolume * 35.32 ;      
                FurnFurnaceTubeSurface = Furn.FurnaceTubeSurface * 10.765;              
                FurnFurnaceEPRS = Furn.FurnaceEPRS * 10.765;                            
                // 6000 cum/hr gives 6000*35.3 = 211800, times 1.056 = 223660.8, divided by 60 ≈
                // 3727.7.
                FurnGasNormalFlow = Furn.GasNormalFlow * 35.3 *1.056/60.0;                        
                // For example, 100000 kcal/cum/hr becomes 11240.
                FurnVolumetricHeatReleaseRateActual = Furn.VolumetricHeatReleaseRateActual * 0.1124; 
                FurnSideWallEPRS = Furn.SideWallEPRS * 10.765;                
                FurnSideWallRadiantSurface = Furn.SideWallRadiantSurface * 10.765;    
                FurnSideWallTubeSurface = Furn.SideWallTubeSurface * 10.765;               
                FurnRearWallEPRS = Furn.RearWallEPRS * 10.765;  
                FurnRearWallRadiantSurface = Furn.RearWallRadiantSurface * 10.765;    
                FurnRearWallTubeSurface = Furn.RearWallTubeSurface * 10.765;               
                FurnDivisionWallEPRS = Furn.DivisionWallEPRS * 10.765; 
                FurnDivisionWallRadiantSurface = Furn.DivisionWallRadiantSurface * 10.765; 
                FurnDivisionWallTubeSurface = Furn.DivisionWallTubeSurface * 10.765;          
                FurnFrontWallEPRS = Furn.FrontWallEPRS * 10.765;        
                FurnFrontWallRadiantSurface = Furn.FrontWallRadiantSurface * 10.765;   
                FurnFrontWallTubeSurface = Furn.FrontWallTubeSurface * 10.765;              
                FurnApertureWallEPRS = Furn.ApertureWallEPRS * 10.765;     
                FurnApertureWallRadiantSurface = Furn.ApertureWallRadiantSurface * 10.765; 
                FurnApertureWallTubeSurface = Furn.ApertureWallTubeSurface * 10.765;                  
                FurnTopWallEPRS = Furn.TopWallEPRS * 10.765;             
                FurnTopWallRadiantSurface = Furn.TopWallRadiantSurface * 10.765;    
                FurnTopWallTubeSurface = Furn.TopWallTubeSurface * 10.765; 
            
        }

    }
}
