/*
 * Loads a boiler design file in XML into public fields that the rest of the program reads after
 * construction. The constructor does all the work. It streams through every node with
 * XmlTextReader and switches on the node name. It then copies either the element's text or its
 * attributes, taken by position, into the matching fields. Each section element fills its own
 * group of fields, except COMPOSITION, whose layout depends on the FuelType read earlier. Fields
 * whose element or attribute is absent or empty keep their defaults: zero, false or null, except
 * FinType, which starts as an empty string.
 */
using System;
using System.Xml;

namespace PRINOTRA
{
	/// <summary>
	/// reads  boiler output data and stores it in variables
	/// </summary>
	public class ReadOutputData
	{
		/// <summary>
		/// Parses the whole file at InputFile in one pass. Any of these raises an exception out of
		/// the constructor, so the caller never receives a partly filled object: a missing file,
		/// malformed XML, a section with too few attributes, or a value that Double.Parse,
		/// Int32.Parse or bool.Parse rejects.
		/// </summary>
		public ReadOutputData (String InputFile)
		{
			Console.WriteLine("***************** Read op data *******************");
			// XmlTextReader is forward-only, so elements are handled once each, in document order.
			// A later element can depend on fields set by an earlier one, as COMPOSITION does with
			// FuelType.
			XmlTextReader OutputReader = new XmlTextReader(InputFile);
			// A null resolver stops the reader from fetching external DTDs or entities named in
			// the document, so only the file itself is read.
			OutputReader.XmlResolver = null;
			// Read visits every node, including whitespace, comments and end tags. Nodes whose
			// Name matches no case pass through the switch with no effect.
			while ( OutputReader.Read())
			{
				// An end tag has the same Name as its start tag, so attribute-based cases also run
				// on the end tag. End tags have no attributes, so the HasAttributes checks skip
				// them and the start tag's values stay in place, but the console line is printed a
				// second time.
				switch (OutputReader.Name) {
					case "TITLE":
						// TITLE, UNITS, FUELNAME and FUELTYPE take the element's text content;
						// every other case reads attributes.
						Title = OutputReader.ReadString();
						Console.WriteLine("Title=" + Title);
						break;
					case "UNITS":
						Units = OutputReader.ReadString();
						Console.WriteLine("UNITS=" + Units);
						break;
					case "BOILERRATING":
						// Attributes are addressed by index, not by name, so their order in the
						// file decides which field each value lands in. BOILERRATING needs at
						// least eight attributes: capacity, capacity type, pressure, steam
						// temperature, water inlet temperature, BET, heat recovery and superheater
						// flag. With fewer, the indexer throws ArgumentOutOfRangeException.
						if (OutputReader.HasAttributes == true)
						{
							// An empty attribute leaves the field at its current value, which is
							// its default unless an earlier element of the same name set it.
							// Double.Parse uses the current culture, so the same file can parse
							// differently on a machine that uses a comma as the decimal separator.
							if (OutputReader[0] != "")
								StmCapacity = Double.Parse(OutputReader[0]);   //Steam capacity
							if (OutputReader[1] != "")
								StmCapType = OutputReader[1];	//Steam capacity type
							if (OutputReader[2] != "")
								StmPressure = Double.Parse(OutputReader[2]);   //Steam pressure
							if (OutputReader[3] != "")
								StmTemp = Double.Parse(OutputReader[3]);   //Steam Temperature
							if (OutputReader[4] != "")
								WaterInletTemp = Double.Parse(OutputReader[4]);   // water inlet temperature
							if (OutputReader[5] != "")
								BET = Double.Parse(OutputReader[5]);	//boiler exit temperature
							if (OutputReader[6] != "")
								HeatRecovery = OutputReader[6];	//Heat recovery
							// bool.Parse accepts only "True" or "False", ignoring case and
							// surrounding white space; text such as "yes" or "1" throws
							// FormatException.
							if (OutputReader[7] != "")
								SuperHeaterPresent = bool.Parse(OutputReader[7]);	//superheater present
						}
						Console.WriteLine("cap,pre,tem,watin,type=" + StmCapacity + "-" + StmPressure + "-" + StmTemp + "-" + WaterInletTemp + "-" + StmCapType);

						break;
					case "EFFICIENCY":
						// EFFICIENCY expects three attributes in the order radiation loss,
						// unburnt, unaccounted.
						if (OutputReader.HasAttributes == true)
						{
							if (OutputReader[0] != "")
								RadiationLoss = Double.Parse(OutputReader[0]);		//radiation loss
							if (OutputReader[1] != "")
								UnBurnt = Double.Parse(OutputReader[1]);	//unburnt
							if (OutputReader[2] != "")
								UnAccounted = Double.Parse(OutputReader[2]);	//Unaccounted Unmeasured
						}
						Console.WriteLine("rad,unb,una=" + RadiationLoss + "-" + UnBurnt + "-" + UnAccounted);
						break;
					case "TEMPERATURE":
						if (OutputReader.HasAttributes == true)
						{
							if (OutputReader[0] != "")
								AmbientTemp = Double.Parse(OutputReader[0]);		//ambient temperature
						}
						// If TEMPERATURE comes before BOILERRATING in the file, BET is printed as
						// 0 because it has not been read yet.
						Console.WriteLine("Amb,bet=" + AmbientTemp + "-" + BET);
						break;
					case "FUELNAME":
						FuelName = OutputReader.ReadString();
						Console.WriteLine("FuelType=" + FuelName);
						break;
					case "FUELTYPE":
						FuelType = OutputReader.ReadString();
						Console.WriteLine("FuelType=" + FuelType);
						break;
					case "CALORIFICVAL":
						if (OutputReader.HasAttributes == true)
						{
							// Only two attributes are read here: GCV at index 0 and fuel sensible
							// heat at index 1.
							if (OutputReader[0] != "")
								GCV = Double.Parse(OutputReader[0]);	//gross calorific value
							if (OutputReader[1] != "")
								FuelSensibleHeat = Double.Parse(OutputReader[1]);	//fuel sensible heat
						}
						Console.WriteLine("GCV=" + GCV);
						break;
					case "COMPOSITION":
						// The layout of COMPOSITION depends on FuelType, so FUELTYPE must appear
						// earlier in the file; otherwise FuelType is still null and Trim throws
						// NullReferenceException. The test trims surrounding spaces but is
						// case-sensitive: "GAS" selects the gas layout, while "gas", "OIL" or any
						// other value selects the nine-attribute layout.
						if (this.FuelType.Trim() != "GAS")
						{
							// This layout needs at least nine attributes: C, H, N, O, S, ash,
							// water, excess air and the composition label. ExcessAir and
							// FuelComposition sit at indices 7 and 8 here, but at 16 and 17 in the
							// gas layout.
							if (OutputReader.HasAttributes == true)
							{
								if (OutputReader[0] != "")
									FuelC = Double.Parse(OutputReader[0]);
								if (OutputReader[1] != "")
									FuelH = Double.Parse(OutputReader[1]);
								if (OutputReader[2] != "")
									FuelN = Double.Parse(OutputReader[2]);
								if (OutputReader[3] != "")
									FuelO = Double.Parse(OutputReader[3]);
								if (OutputReader[4] != "")
									FuelS = Double.Parse(OutputReader[4]);

								if (OutputReader[5] != "")
									FuelAsh = Double.Parse(OutputReader[5]);
								if (OutputReader[6] != "")
									FuelH2O = Double.Parse(OutputReader[6]);
								if (OutputReader[7] != "")
									ExcessAir = Double.Parse(OutputReader[7]);
								if (OutputReader[8] != "")
									FuelComposition = OutputReader[8];
							}
							Console.WriteLine("FuelexeComposition=" + ExcessAir);
							Console.WriteLine("FuelComposition=" + FuelC + FuelH + FuelN + FuelS + FuelH2O);
						}
						else
						{
							// The gas layout needs at least nineteen attributes: sixteen component
							// values from CH4 through O2, then excess air, the composition label
							// and the moisture setting. MoistureInFuel is read only in this
							// branch, so it stays null for other fuel types; this branch writes
							// nothing to the console.
							if (OutputReader.HasAttributes == true)
							{
								if (OutputReader[0] != "")
									FuelCH4 = Double.Parse(OutputReader[0]);
								if (OutputReader[1] != "")
									FuelC2H4 = Double.Parse(OutputReader[1]);
								if (OutputReader[2] != "")
									FuelC2H6 = Double.Parse(OutputReader[2]);
								if (OutputReader[3] != "")
									FuelC3H6 = Double.Parse(OutputReader[3]);
								if (OutputReader[4] != "")
									FuelC3H8 = Double.Parse(OutputReader[4]);

								if (OutputReader[5] != "")
									FuelC4H10 = Double.Parse(OutputReader[5]);
								if (OutputReader[6] != "")
									FuelC5H12 = Double.Parse(OutputReader[6]);
								if (OutputReader[7] != "")
									FuelC6H6 = Double.Parse(OutputReader[7]);
								if (OutputReader[8] != "")
									FuelH2 = Double.Parse(OutputReader[8]);
								if (OutputReader[9] != "")
									FuelCO = Double.Parse(OutputReader[9]);

								if (OutputReader[10] != "")
									FuelH2S = Double.Parse(OutputReader[10]);
								// Water in a gas fuel goes to FuelH2OGAS, kept apart from FuelH2O,
								// which the other layout fills.
								if (OutputReader[11] != "")
									FuelH2OGAS = Double.Parse(OutputReader[11]);
								if (OutputReader[12] != "")
									FuelSO2 = Double.Parse(OutputReader[12]);
								if (OutputReader[13] != "")
									FuelCO2 = Double.Parse(OutputReader[13]);
								if (OutputReader[14] != "")
									FuelN2 = Double.Parse(OutputReader[14]);

								if (OutputReader[15] != "")
									FuelO2 = Double.Parse(OutputReader[15]);
								if (OutputReader[16] != "")
									ExcessAir = Double.Parse(OutputReader[16]);
								if (OutputReader[17] != "")
									FuelComposition = OutputReader[17];
								if (OutputReader[18] != "")
									MoistureInFuel = OutputReader[18];

							}



						}//gas composition
						break;
					case "FURNACE":
						// FURNACE takes five attributes in the order width, depth, drum
						// centre-to-centre distance, top drum ID and lower drum ID.
						if (OutputReader.HasAttributes == true)
						{
							if (OutputReader[0] != "")
								FurnaceWidth = Double.Parse(OutputReader[0]);
							if (OutputReader[1] != "")
								FurnaceDepth = Double.Parse(OutputReader[1]);	//fur depth
							if (OutputReader[2] != "")
								DrumCenterToCenter = Double.Parse(OutputReader[2]);	// DrumCentreToCentre
							if (OutputReader[3] != "")
								TopDrumID = Double.Parse(OutputReader[3]);
							if (OutputReader[4] != "")
								LowerDrumID = Double.Parse(OutputReader[4]);

						}
						Console.WriteLine("FurnaceWidth,dep,centocen=" + FurnaceWidth + "-" + FurnaceDepth + "-" + DrumCenterToCenter);

						break;
					case "FRONTWALL":
						// FRONTWALL, SIDEWALL, REARWALL, DIVISIONWALL and APERTUREWALL share one
						// five-attribute layout: type, tube OD, thickness, pitch and tube count.
						// The tube count goes through Int32.Parse, so a value written as "12.0"
						// throws FormatException.
						if (OutputReader.HasAttributes == true)
						{
							if (OutputReader[0] != "")
								FrontWallType = OutputReader[0];
							if (OutputReader[1] != "")
								FrontWallTubeOD = Double.Parse(OutputReader[1]);
							if (OutputReader[2] != "")
								FrontWallTubeThk = Double.Parse(OutputReader[2]);
							if (OutputReader[3] != "")
								FrontWallTubePitch = Double.Parse(OutputReader[3]);
							if (OutputReader[4] != "")
								FrontWallNoOfTubes = Int32.Parse(OutputReader[4]);
						}
						Console.WriteLine("FrontWallType,od,thk,pitch,no=" + FrontWallType + "-" + FrontWallTubeOD + "-" + FrontWallTubeThk + "-" + FrontWallTubePitch + "-" + FrontWallNoOfTubes);

						break;

					case "SIDEWALL":
						// Same five-attribute layout as FRONTWALL, stored in the side wall fields;
						// values from FRONTWALL are not copied here when SIDEWALL is absent.
						if (OutputReader.HasAttributes == true)
						{
							if (OutputReader[0] != "")
								SideWallType = OutputReader[0];
							if (OutputReader[1] != "")
								SideWallTubeOD = Double.Parse(OutputReader[1]);
							if (OutputReader[2] != "")
								SideWallTubeThk = Double.Parse(OutputReader[2]);
							if (OutputReader[3] != "")
								SideWallTubePitch = Double.Parse(OutputReader[3]);
							if (OutputReader[4] != "")
								SideWallNoOfTubes = Int32.Parse(OutputReader[4]);
						}
						Console.WriteLine("SideWallType,od,thk,pitch,no=" + SideWallType + "-" + SideWallTubeOD + "-" + SideWallTubeThk + "-" + SideWallTubePitch + "-" + SideWallNoOfTubes);

						break;
					case "REARWALL":
						if (OutputReader.HasAttributes == true)
						{
							if (OutputReader[0] != "")
								RearWallType = OutputReader[0];
							if (OutputReader[1] != "")
								RearWallTubeOD = Double.Parse(OutputReader[1]);
							if (OutputReader[2] != "")
								RearWallTubeThk = Double.Parse(OutputReader[2]);
							if (OutputReader[3] != "")
								RearWallTubePitch = Double.Parse(OutputReader[3]);
							if (OutputReader[4] != "")
								RearWallNoOfTubes = Int32.Parse(OutputReader[4]);
						}
						Console.WriteLine("RearWallType,od,thk,pitch,no=" + RearWallType + "-" + RearWallTubeOD + "-" + RearWallTubeThk + "-" + RearWallTubePitch + "-" + RearWallNoOfTubes);

						break;
					case "DIVISIONWALL":
						// Same layout again; if the file has no DIVISIONWALL element, these fields
						// stay null or zero.
						if (OutputReader.HasAttributes == true)
						{
							if (OutputReader[0] != "")
								DivisionWallType = OutputReader[0];
							if (OutputReader[1] != "")
								DivisionWallTubeOD = Double.Parse(OutputReader[1]);
							if (OutputReader[2] != "")
								DivisionWallTubeThk = Double.Parse(OutputReader[2]);
							if (OutputReader[3] != "")
								DivisionWallTubePitch = Double.Parse(OutputReader[3]);
							if (OutputReader[4] != "")
								DivisionWallNoOfTubes = Int32.Parse(OutputReader[4]);
						}
						Console.WriteLine("DivisionWallType,od,thk,pitch,no=" + DivisionWallType + "-" + DivisionWallTubeOD + "-" + DivisionWallTubeThk + "-" + DivisionWallTubePitch + "-" + DivisionWallNoOfTubes);

						break;
					case "APERTUREWALL":
						if (OutputReader.HasAttributes == true)
						{
							if (OutputReader[0] != "")
								ApertureWallType = OutputReader[0];
							if (OutputReader[1] != "")
								ApertureWallTubeOD = Double.Parse(OutputReader[1]);
							if (OutputReader[2] != "")
								ApertureWallTubeThk = Double.Parse(OutputReader[2]);
							if (OutputReader[3] != "")
								ApertureWallTubePitch = Double.Parse(OutputReader[3]);
							if (OutputReader[4] != "")
								ApertureWallNoOfTubes = Int32.Parse(OutputReader[4]);
						}
						Console.WriteLine("ApertureWallType,od,thk,pitch,no=" + ApertureWallType + "-" + ApertureWallTubeOD + "-" + ApertureWallTubeThk + "-" + ApertureWallTubePitch + "-" + ApertureWallNoOfTubes);

						break;
					case "BOILERBANKSCREEN":
						Console.WriteLine("Boiler Bank SCREEN");
						// BOILERBANKSCREEN takes nine attributes: pitch type, OD, thickness,
						// height, St, Sl, tubes per row, rows and width. Height sits at index 3,
						// before St and Sl, and tubes per row comes before row count.
						if (OutputReader.HasAttributes == true)
						{
							if (OutputReader[0] != "")
								BBScreenPitchType = OutputReader[0];
							if (OutputReader[1] != "")
								BBScreenTubeOD = Double.Parse(OutputReader[1]);

							if (OutputReader[2] != "")
								BBScreenTubeThk = Double.Parse(OutputReader[2]);

							if (OutputReader[3] != "")
								BBScreenHeight = Double.Parse(OutputReader[3]);

							if (OutputReader[4] != "")
								BBScreenSt = Double.Parse(OutputReader[4]);

							if (OutputReader[5] != "")
								BBScreenSl = Double.Parse(OutputReader[5]);

							if (OutputReader[6] != "")
								BBScreenNoOfTubesPerRow = Int32.Parse(OutputReader[6]);

							if (OutputReader[7] != "")
								BBScreenNoOfRows = Int32.Parse(OutputReader[7]);

							if (OutputReader[8] != "")
								BBScreenWidth = Double.Parse(OutputReader[8]);
						}
						Console.WriteLine("boiler=-" + BBScreenTubeOD + "-" + BBScreenTubeThk);
						break;
					case "BOILERBANK":
						Console.WriteLine("Boiler Bank");
						// BOILERBANK takes ten attributes. Index 3 is the average tube height, the
						// row count goes to BBNoOfRowsNew, and width and depth come last, at
						// indices 8 and 9.
						if (OutputReader.HasAttributes == true)
						{
							if (OutputReader[0] != "")
								BBPitchType = OutputReader[0];

							if (OutputReader[1] != "")
								BBTubeOD = Double.Parse(OutputReader[1]);

							if (OutputReader[2] != "")
								BBTubeThk = Double.Parse(OutputReader[2]);

							if (OutputReader[3] != "")
								BBAverageTubeHeight = Double.Parse(OutputReader[3]);

							if (OutputReader[4] != "")
								BBSt = Double.Parse(OutputReader[4]);

							if (OutputReader[5] != "")
								BBSl = Double.Parse(OutputReader[5]);

							if (OutputReader[6] != "")
								BBNoOfTubesPerRow = Int32.Parse(OutputReader[6]);

							if (OutputReader[7] != "")
								BBNoOfRowsNew = Int32.Parse(OutputReader[7]);

							if (OutputReader[8] != "")
								BBBoilerBankWidth = Double.Parse(OutputReader[8]);

							if (OutputReader[9] != "")
								BBBoilerBankDepth = Double.Parse(OutputReader[9]);
						}
						Console.WriteLine("boiler=-" + BBTubeOD + "-" + BBTubeThk);
						break;
					case "SUPERHEATER":
						Console.WriteLine("SuperHeater");
						// SUPERHEATER is read whether or not SuperHeaterPresent is true, because
						// the flag does not gate this case. It takes nine attributes and ends with
						// three counts: tubes per cross section, sections per pass and passes.
						if (OutputReader.HasAttributes == true)
						{
							if (OutputReader[0] != "")
								SHPitchType = OutputReader[0];

							if (OutputReader[1] != "")
								SHTubeOD = Double.Parse(OutputReader[1]);

							if (OutputReader[2] != "")
								SHTubeThk = Double.Parse(OutputReader[2]);

							if (OutputReader[3] != "")
								SHTubeLength = Double.Parse(OutputReader[3]);

							if (OutputReader[4] != "")
								SHSt = Double.Parse(OutputReader[4]);

							if (OutputReader[5] != "")
								SHSl = Double.Parse(OutputReader[5]);

							if (OutputReader[6] != "")
								SHNoOfTubesPerCrossSection = Int32.Parse(OutputReader[6]);

							if (OutputReader[7] != "")
								SHNoOfSectionsPerPass = Int32.Parse(OutputReader[7]);

							if (OutputReader[8] != "")
								SHNoOfPasses = Int32.Parse(OutputReader[8]);
						}
						Console.WriteLine("boiler=-" + SHTubeOD + "-" + SHTubeThk);
						break;
					case "ECONOMISER":
						Console.WriteLine("Economiser");
						// ECONOMISER takes fourteen attributes and prints no summary afterwards.
						// The total, counter and parallel water-pass counts at indices 9 to 11 are
						// read independently of one another.
						if (OutputReader.HasAttributes == true)
						{
							if (OutputReader[0] != "")
								EconPitchType = OutputReader[0];

							if (OutputReader[1] != "")
								EconTubeOD = Double.Parse(OutputReader[1]);

							if (OutputReader[2] != "")
								EconTubeThk = Double.Parse(OutputReader[2]);

							if (OutputReader[3] != "")
								EconTubeLength = Double.Parse(OutputReader[3]);

							if (OutputReader[4] != "")
								EconSt = Double.Parse(OutputReader[4]);

							if (OutputReader[5] != "")
								EconSl = Double.Parse(OutputReader[5]);

							if (OutputReader[6] != "")
								EconNoOfTubesWide = Int32.Parse(OutputReader[6]);

							if (OutputReader[7] != "")
								EconNoOfRowsDeep = Int32.Parse(OutputReader[7]);

							if (OutputReader[8] != "")
								EconGasPasses = Int32.Parse(OutputReader[8]);

							if (OutputReader[9] != "")
								EconNoOfWaterPassesTotal = Int32.Parse(OutputReader[9]);

							if (OutputReader[10] != "")
								EconNoOfWaterPassesCounter = Int32.Parse(OutputReader[10]);

							if (OutputReader[11] != "")
								EconNoOfWaterPassesParallel = Int32.Parse(OutputReader[11]);

							if (OutputReader[12] != "")
								EconDuctWidth = Double.Parse(OutputReader[12]);

							if (OutputReader[13] != "")
								EconDuctLength = Double.Parse(OutputReader[13]);
						}
						break;
					case "ECONTUBETYPE":
						Console.WriteLine("econ tube type");
						// ECONTUBETYPE describes the fins in ten attributes. If attribute 9 is
						// empty, FinType keeps its initial empty string, while FinName in the same
						// case stays null.
						if (OutputReader.HasAttributes == true)
						{
							if (OutputReader[0] != "")
								EconomiserType = OutputReader[0];

							if (OutputReader[1] != "")
								FinHeight = Double.Parse(OutputReader[1]);

							if (OutputReader[2] != "")
								FinThk = Double.Parse(OutputReader[2]);

							if (OutputReader[3] != "")
								FinDensity = Double.Parse(OutputReader[3]);

							if (OutputReader[4] != "")
								FinRootOD = Double.Parse(OutputReader[4]);

							if (OutputReader[5] != "")
								FinTubeOD = Double.Parse(OutputReader[5]);

							if (OutputReader[6] != "")
								FinUnitArea = Double.Parse(OutputReader[6]);

							if (OutputReader[7] != "")
								FinSerrationWidth = Double.Parse(OutputReader[7]);

							if (OutputReader[8] != "")
								FinName = OutputReader[8];

							if (OutputReader[9] != "")
								FinType = OutputReader[9];
						}

						Console.WriteLine("TUBETYPE=-" + EconomiserType + "-" + FinHeight + "-" + FinThk + "-" + FinDensity + "-" + FinRootOD + "-" + FinTubeOD + "-" + FinUnitArea);
						Console.WriteLine(FinSerrationWidth + "-" + FinName + "-" + FinType);

						break;
					case "AIRHEATER":
						Console.WriteLine("Airheater");
						// AIRHEATER takes seventeen attributes. Tube-side flow and inlet
						// temperature come at 11 and 12, and shell-side flow and inlet temperature
						// at 13 and 14. The two percentages then come shell side first (15) and
						// tube side second (16), the reverse of the flow order.
						if (OutputReader.HasAttributes == true)
						{
							if (OutputReader[0] != "")
								AHPitchType = OutputReader[0];

							if (OutputReader[1] != "")
								AHTubeOD = Double.Parse(OutputReader[1]);


							if (OutputReader[2] != "")
								AHTubeThk = Double.Parse(OutputReader[2]);

							if (OutputReader[3] != "")
								AHTubeLength = Double.Parse(OutputReader[3]);

							if (OutputReader[4] != "")
								AHSt = Double.Parse(OutputReader[4]);


							if (OutputReader[5] != "")
								AHSl = Double.Parse(OutputReader[5]);

							if (OutputReader[6] != "")
								AHWide = Int32.Parse(OutputReader[6]);

							if (OutputReader[7] != "")
								AHDeep = Int32.Parse(OutputReader[7]);

							if (OutputReader[8] != "")
								AHShellsidePasses = Int32.Parse(OutputReader[8]);

							if (OutputReader[9] != "")
								AHDuctWidth = Double.Parse(OutputReader[9]);

							if (OutputReader[10] != "")
								AHDuctLength = Double.Parse(OutputReader[10]);

							if (OutputReader[11] != "")
								AHTubesideFlow = Double.Parse(OutputReader[11]);

							if (OutputReader[12] != "")
								AHTubesideInletTemp = Double.Parse(OutputReader[12]);

							if (OutputReader[13] != "")
								AHShellsideFlow = Double.Parse(OutputReader[13]);

							if (OutputReader[14] != "")
								AHShellsideInletTemp = Double.Parse(OutputReader[14]);

							if (OutputReader[15] != "")
								AHShellsideFlowPercent = Double.Parse(OutputReader[15]);

							if (OutputReader[16] != "")
								AHTubesideFlowPercent = Double.Parse(OutputReader[16]);

						}
						break;
					case "FGR":
						// FGR holds a single attribute, the recirculation percentage at index 0.
						if (OutputReader.HasAttributes == true)
						{
							if (OutputReader[0] != "")
								FGRPercent = Double.Parse(OutputReader[0]);	//fgr
						}
						Console.WriteLine("FGRPercent=" + FGRPercent);
						break;
				}

			}
			// Close releases the file, but only after the loop reaches the end of the document.
			OutputReader.Close();
		}
		/// <summary>
		/// Filled from element text or string attributes; each stays null until its element
		/// supplies a non-empty value.
		/// </summary>
		public string Title;
		public string Units;			
		public string FuelType;			
		public string BackEnd;			
		public string StmCapType;		
		public string FuelName;			
		public string FuelComposition;	
		public string HeatRecovery;		
		public string MoistureInFuel;	
		/// <summary>
		/// Stays false unless the eighth BOILERRATING attribute parses as true.
		/// </summary>
		public bool SuperHeaterPresent;	
		public double StmCapacity;		
		public double StmPressure;		
		public double WaterInletTemp;	
		public double StmTemp;			
		public double EfficiencyGCV;			
		public double AmbientTemp;		
		public double BET;				
		public double FGRPercent;			
		public double FuelC;				
		public double FuelH;				
		public double FuelN;				
		public double FuelO;				
		public double FuelS;				
		public double FuelAsh;			
		public double FuelH2O;			
		/// <summary>
		/// Set by whichever COMPOSITION layout ran; a later COMPOSITION element overwrites it if
		/// its value is non-empty.
		/// </summary>
		public double ExcessAir;			
		public double RadiationLoss;		
		public double UnBurnt;			
		public double UnAccounted;		
		public double GCV;				
		public double FuelSensibleHeat;	

		/// <summary>
		/// Filled only when FuelType is GAS; for other fuels these stay zero, just as FuelC through
		/// FuelH2O stay zero for gas.
		/// </summary>
		public double FuelCH4;			
		public double FuelC2H4;			
		public double FuelC2H6;			
		public double FuelC3H6;			
		public double FuelC3H8;			
		public double FuelC4H10;			
		public double FuelC5H12;			
		public double FuelC6H6;			
		public double FuelH2;				
		public double FuelCO;			
		public double FuelH2S;			
		public double FuelH2OGAS;		
		public double FuelSO2;			
		public double FuelCO2;			
		public double FuelN2;			
		public double FuelO2;			

		/// <summary>
		/// Furnace and drum dimensions from FURNACE, followed by tube sizes for each wall section.
		/// </summary>
		public double FurnaceWidth;		
		public double FurnaceDepth;		
		public double DrumCenterToCenter;
		public double TopDrumID;			
		public double LowerDrumID;		
		public double FrontWallTubeOD;	
		public double FrontWallTubeThk;	
		public double SideWallTubeOD;	
		public double SideWallTubeThk;	
		public double RearWallTubeOD;	
		public double RearWallTubeThk;	
		public double DivisionWallTubeOD;
		public double DivisionWallTubeThk;
		public double ApertureWallTubeOD;
		public double ApertureWallTubeThk;

		public string FrontWallType;		
		public string SideWallType;		
		public string RearWallType;		
		public string DivisionWallType;	
		public string ApertureWallType;	
		/// <summary>
		/// Wall tube counts are parsed as whole numbers; every other wall dimension is a double.
		/// </summary>
		public int FrontWallNoOfTubes;	
		public int SideWallNoOfTubes;		
		public int RearWallNoOfTubes;		
		public int DivisionWallNoOfTubes;
		public int ApertureWallNoOfTubes;
		public double FrontWallTubePitch; 
		public double SideWallTubePitch;	
		public double RearWallTubePitch;	
		public double DivisionWallTubePitch;
		public double ApertureWallTubePitch;

		/// <summary>
		/// In each tube-bank group, St and Sl come from attributes 4 and 5 of their element.
		/// </summary>
		public double BBTubeOD;  
		public double BBTubeThk;
		public double BBAverageTubeHeight;
		public double BBSt;				
		public double BBSl;				
		public double BBBoilerBankWidth;
		public double BBBoilerBankDepth;

		public double SHTubeOD;			
		public double SHTubeThk;			
		public double SHTubeLength;		
		public double SHSt;				
		public double SHSl;			

		public double EconTubeOD;			
		public double EconTubeThk;		
		public double EconTubeLength;		
		public double EconSt;			
		public double EconSl;				
		public double EconDuctWidth;		
		public double EconDuctLength;		

		public double AHTubeOD;			
		public double AHTubeThk;			
		public double AHTubeLength;		
		public double AHSt;				
		public double AHSl;				
		public double AHDuctWidth;		
		public double AHDuctLength;		
		/// <summary>
		/// Flow and inlet-temperature values are stored as the file gives them; nothing in the
		/// reader converts or checks them against the percentages.
		/// </summary>
		public double AHTubesideFlow;		
		public double AHTubesideFlowPercent;
		public double AHTubesideInletTemp;
		public double AHShellsideFlow;	
		public double AHShellsideFlowPercent;
		public double AHShellsideInletTemp;

		public double FinHeight;			
		public double FinThk;			
		public double FinDensity;		
		public double FinRootOD;			
		public double FinTubeOD;			
		public double FinUnitArea;		
		public double FinSerrationWidth;	

		public int BBNoOfTubesPerRow;		
		public int BBNoOfRowsNew;		
		public int SHNoOfTubesPerCrossSection;
		public int SHNoOfSectionsPerPass;
		public int SHNoOfPasses;		

		public string BBPitchType;		
		public string SHPitchType;		
		public string EconPitchType;		
		public string AHPitchType;		
		public string EconomiserType;	
		public string FinName;			
		/// <summary>
		/// The only field with an initializer: FinType is "" rather than null when ECONTUBETYPE is
		/// missing or leaves it empty, so calling Trim or Equals on it does not throw.
		/// </summary>
		public string FinType = "";			
		public int EconNoOfTubesWide;		
		public int EconNoOfRowsDeep;		
		public int EconGasPasses;		
		public int EconNoOfWaterPassesTotal;
		public int EconNoOfWaterPassesCounter;
		public int EconNoOfWaterPassesParallel;
		public int AHWide;				
		public int AHDeep;				
		public int AHShellsidePasses;		

		public string BBScreenPitchType;	
		public double BBScreenTubeOD;		
		public double BBScreenTubeThk;		
		public double BBScreenSt;			
		public double BBScreenSl;			
		public double BBScreenWidth;		
		public double BBScreenHeight;		
		/// <summary>
		/// Rows and tubes per row come from attributes 7 and 6, the reverse of the order they are
		/// declared here.
		/// </summary>
		public int BBScreenNoOfRows;      
		public int BBScreenNoOfTubesPerRow;
	}
}
