/*
 * Sizes a boiler furnace from the gross heat input held by a HeatLoad, then estimates the
 * temperature of the gas leaving it. The constructor runs Initialize and then Run. Initialize uses
 * heat-input bands to pick the furnace width, depth and drum spacing, and each wall's tube
 * diameter, pitch, layout type and tube count. Run turns those choices into projected, radiant and
 * tube surfaces for each wall, sums them, and solves an energy balance for the exit gas
 * temperature. All state lives in public fields and properties that later steps read, so the call
 * order inside Initialize and Run carries every dependency between steps.
 */
using System;


using ZenriTia;

namespace PRINOTRA
{
    /// <summary>
    /// Each lowercase field and its capitalised property share one storage slot. The methods mix
    /// the two forms freely, so writing through either name changes what the other returns.
    /// </summary>
    public class Furnace
    {
        /// <summary>
        /// Supplies GrossHeatInput, which selects every size band in this class. It also supplies
        /// NetHeatInput, GasFlow and SatTemp for the exit-temperature balance.
        /// </summary>
        public HeatLoad HL;
        /// <summary>
        /// In the exit-temperature loops Properties is called with a mean temperature before SpHeat
        /// is read. NormalDensity is read once, after each loop has finished.
        /// </summary>
        Gas gas;
        Combustion Comb;
        /// <summary>
        /// Only its SuperHeaterPresent flag is read, in GetFurnaceVolume, where it chooses the
        /// fraction of the maximum release rate.
        /// </summary>
        InputData Input;

        /// <summary>
        /// Written by GetFurnaceVolume, CalculateFurnacedetails and CalculateFurnaceAreas in that
        /// order during construction. The value left by CalculateFurnaceAreas is the one that
        /// remains.
        /// </summary>
        public double FurnaceActualVolume;
        /// <summary>
        /// Read by GetVRR, which divides it by 1e9, and by FEGTBolzMann for its beam-length term.
        /// It is overwritten by the same three methods as the actual volume.
        /// </summary>
        public double FurnaceEffectiveVolume;
        /// <summary>
        /// Drum spacing minus both rise terms from GetFurnaceHeight. It becomes the side wall
        /// height, while the other walls use the effective height.
        /// </summary>
        public double FurnaceMinimumHeight;
        public double FurnaceEffectiveHeight;
        /// <summary>
        /// Sum of the wall equivalent projected surfaces after each wall's division by 1,000,000.
        /// FEGTBolzMann scales it into its radiant term.
        /// </summary>
        public double FurnaceEPRS;
        public double FurnaceRadiantSurface;
        public double FurnaceTubeSurface;

        public double furnacewidth;
        public double furnacedepth;
        public double drumcentertocenter;
        public double furnaceaverageheight;
        public double furnaceexitgastemp;

        /// <summary>
        /// For every wall the factor is 1 for MEMBRANE or TANGENT, the SurfaceFactor curve of pitch
        /// over diameter for SPACE, and 0 for any other type.
        /// </summary>
        public double FrontWallSurfaceFactor;
        public double FrontWallWidth;
        public double FrontWallHeight;
        public double FrontWallEPRS;
        public double FrontWallRadiantSurface;
        public double FrontWallTubeSurface;
        public double FrontWallFinSurface;
        public double frontwalltubeod;
        public double frontwalltubethk;
        public double frontwalltubepitch;
        /// <summary>
        /// Set only in GetFrontWallDetails, and only in the top heat-input band. Below that band it
        /// keeps its default of 0.
        /// </summary>
        public double frontwallnooftubes;
        /// <summary>
        /// "NOTUBES" below a gross heat input of 45,360,000 and "MEMBRANE" from there up to
        /// 160,000,000.
        /// </summary>
        public string frontwalltype;


        public double RearWallSurfaceFactor;
        public double RearWallWidth;
        public double RearWallHeight;
        public double RearWallEPRS;
        public double RearWallRadiantSurface;
        public double RearWallTubeSurface;
        public double RearWallFinSurface;
        public double rearwalltubeod;
        public double rearwalltubethk;
        public double rearwalltubepitch;
        public double rearwallnooftubes;
        public string rearwalltype;


        public double DivisionWallSurfaceFactor;
        public double DivisionWallWidth;
        public double DivisionWallHeight;
        public double DivisionWallEPRS;
        public double DivisionWallRadiantSurface;
        public double DivisionWallTubeSurface;
        public double DivisionWallFinSurface;
        /// <summary>
        /// Copied from DivisionWallHeight in GetApertureWallDetails. It is not recomputed in Run.
        /// </summary>
        public double ApertureWallHeight;
        public double  ApertureWallEPRS;
        public double  ApertureWallRadiantSurface;
        public double  ApertureWallTubeSurface;
        public double divisionwalltubeod;
        public double divisionwalltubethk;
        public double divisionwalltubepitch;
        public double divisionwallwidth;
        public double divisionwallheight;
        public double divisionwallnooftubes;
        public string divisionwalltype;

        public double aperturewalltubeod;
        public double aperturewalltubethk;
        public double aperturewalltubepitch;
        public double aperturewallwidth;
        public double aperturewallheight;
        public double aperturewallnooftubes;
        /// <summary>
        /// Fixed at 2 by GetApertureWallDetails. It multiplies the aperture radiant surface.
        /// </summary>
        public double aperturewallnoofrows;

        public double SideWallSurfaceFactor;
        public double SideWallWidth;
        public double SideWallHeight;
        public double SideWallEPRS;
        public double SideWallRadiantSurface;
        public double SideWallTubeSurface;
        public double SideWallFinSurface;
        public double sidewalltubeod;
        public double sidewalltubethk;
        public double sidewalltubepitch;
        public double sidewallnooftubes;
        public string sidewalltype;


        public double TopWallSurfaceFactor;
        public double TopWallWidth;
        public double TopWallDepth;
        public double TopWallEPRS;
        public double TopWallRadiantSurface;
        public double TopWallTubeSurface;
        public double TopWallFinSurface;
        public double topwalltubeod;
        public double topwalltubethk;
        public double topwalltubepitch;
        public double topwallnooftubes;
        public string topwalltype;


        public double BottomWallSurfaceFactor;
        public double BottomWallWidth;
        public double BottomWallDepth;
        public double BottomWallEPRS;
        public double BottomWallRadiantSurface;
        public double BottomWallTubeSurface;
        public double BottomWallFinSurface;
        public double bottomwalltubeod;
        public double bottomwalltubethk;
        public double bottomwalltubepitch;
        public double bottomwallnooftubes;
        public string bottomwalltype;

        public double topdrumid;
        public double lowerdrumid;
        /// <summary>
        /// Design release rate, chosen as 70, 75 or 80 percent of MaxVolumetricReleaseRate. It is
        /// assigned only for gross heat input below 45,360,000.
        /// </summary>
        public double volumetricreleaserate;
        /// <summary>
        /// Gas flow divided by the gas normal density. It is set after each exit-temperature
        /// search.
        /// </summary>
        public double GasNormalFlow;
        /// <summary>
        /// Recomputed by GetVRR from gross heat input and the current effective volume. Its value
        /// therefore follows whichever method last wrote that volume.
        /// </summary>
        public double VolumetricHeatReleaseRateActual;
        /// <summary>
        /// Set from a polynomial only for gross heat input below 45,360,000. For larger loads it
        /// keeps its earlier value, which is 0 on the first pass.
        /// </summary>
        public double MaxVolumetricReleaseRate;

        /// <summary>
        /// Radiated heat through the aperture opening, computed at the end of FEGTBolzMann from the
        /// solved gas temperature.
        /// </summary>
        public double ApertureRadiation;

	/// <summary>
	/// Stores the four references, then runs Initialize and Run at once, so a new Furnace already
	/// carries sizes, surfaces and an exit temperature. HL must be usable before this returns
	/// because GetFurnaceDetails reads HL.GrossHeatInput immediately.
	/// </summary>
	public  Furnace(HeatLoad HL, Gas gas, Combustion Comb, InputData Input)
	{
            System.Console.WriteLine("************   Furnace start     *****************");

            this.HL = HL;
            this.gas = gas;
            this.Comb = Comb;
            this.Input = Input;
            Initialize();
            Run();
	}

        /// <summary>
        /// Reuses the tube types, pitches and counts chosen by Initialize. Only heights, volumes,
        /// widths and surfaces are recomputed here. If heat input or drum data change, Initialize
        /// has to run again before the tube layout follows.
        /// </summary>
        public void Run()
        {
            System.Console.WriteLine("************   Furnace Run     *****************");
            System.Console.WriteLine("++aperturewalltubeod=" + aperturewalltubeod);

            
            // Runs first because every wall calculation reads the heights this call refreshes.
            CalculateFurnacedetails();

         
            CalculateFrontWallDetails();
            // Side wall runs before top and bottom because those two copy the side wall type,
            // pitch, count and surface factor. The surface factor only gets a value inside
            // CalculateSideWallDetails.
            CalculateSideWallDetails();
            CalculateRearWallDetails();
            CalculateDivisionWallDetails();
            CalculateApertureWallDetails();
            CalculateTopWallDetails();
            CalculateBottomWallDetails();
            // Runs after every wall has been calculated, because it sums their surfaces. It also
            // overwrites both furnace volumes with its own formula.
            CalculateFurnaceAreas();

            // The exit-temperature search reads FurnaceEPRS and the effective volume left by
            // CalculateFurnaceAreas. GetVRR follows so the logged rate uses that final volume.
            FEGTBolzMann();
            GetVRR();
        }

        /// <summary>
        /// Selects furnace geometry and tube data. It must run before Run, whose calculations read
        /// the types, pitches and counts set here.
        /// </summary>
        public void Initialize()
        {
            System.Console.WriteLine("Initialize");

            // Runs first because every wall getter reads width, depth or height from it. Below a
            // gross heat input of 45,360,000 the depth only exists after this call.
            GetFurnaceDetails();
     
            GetFrontWallDetails();
            // The side wall getter runs before the top and bottom getters, which copy its values.
            GetSideWallDetails();
            GetRearWallDetails();
            // The division wall runs before the aperture, which copies its tube diameter,
            // thickness, pitch and height.
            GetDivisionWallDetails();
            GetApertureWallDetails();
            GetTopWallDetails();
            GetBottomWallDetails();

            // Below a gross heat input of 45,360,000 the effective volume was derived from
            // volumetricreleaserate, so this returns that same rate. For example, a rate of about
            // 403,767 gives back about 403,767.
            GetVRR();

        }


        /// <summary>
        /// Combines the per-wall surfaces into furnace totals after all wall calculations have run.
        /// </summary>
        public void CalculateFurnaceAreas()
        {
            System.Console.WriteLine("CalculateFurnaceAreas");

            // Uses the full average height with no reductions. This replaces the actual volume
            // that CalculateFurnacedetails set moments earlier in Run.
            FurnaceActualVolume = FurnaceWidth * FurnaceDepth * FurnaceAverageHeight;
            // Reduces width by 25.4 and depth by 12.5 but leaves the effective height untouched.
            // This is the volume FEGTBolzMann and the final GetVRR see.
            FurnaceEffectiveVolume = (FurnaceWidth - 25.4) * (FurnaceDepth - 12.5) * FurnaceEffectiveHeight;
            // Adds the front, side, rear, top, division and aperture projected surfaces. Bottom
            // wall values are not part of this sum.
            FurnaceEPRS = FrontWallEPRS + SideWallEPRS + RearWallEPRS + TopWallEPRS + DivisionWallEPRS + ApertureWallEPRS;
            // Adds front, side, rear, top and division walls only. The tube surface on the next
            // line sums the same five walls.
            FurnaceRadiantSurface = FrontWallRadiantSurface + SideWallRadiantSurface + RearWallRadiantSurface + TopWallRadiantSurface + DivisionWallRadiantSurface;
            FurnaceTubeSurface = FrontWallTubeSurface + SideWallTubeSurface + RearWallTubeSurface + TopWallTubeSurface + DivisionWallTubeSurface;
            System.Console.WriteLine("Furn eprs,rad,tube surface=" + FurnaceEPRS + "-" + FurnaceRadiantSurface + "-" + FurnaceTubeSurface);
        }

        /// <summary>
        /// Chooses the division wall tubes by gross heat input. All three bands pick TANGENT, with
        /// 50.8 diameter and 51 pitch below 45,360,000 and 76.2 diameter and 77 pitch from there up
        /// to 160,000,000. At 160,000,000 or more no branch matches and the fields keep their
        /// earlier values.
        /// </summary>
        public void GetDivisionWallDetails()
        {
            System.Console.WriteLine("GetDivisionWallDetails");
            // Thickness is set before the bands, so it is 3.66 even when no band matches.
            divisionwalltubethk = 3.66;
            if (HL.GrossHeatInput < 14100000)
            {
                divisionwalltubeod = 50.8;
                divisionwalltubepitch = 51;
                divisionwalltype = "TANGENT";
                // Below 45,360,000 the width is 80 percent of the furnace depth plus 225. A depth
                // of 5,000 gives 4,225.
                DivisionWallWidth = FurnaceDepth * 0.8+225;
            }
            else if (HL.GrossHeatInput >= 14100000 && HL.GrossHeatInput < 45360000)
            {
                divisionwalltubeod = 50.8;
                divisionwalltubepitch = 51;
                divisionwalltype = "TANGENT";
                DivisionWallWidth = FurnaceDepth * 0.8 + 225;
            }
            else if (HL.GrossHeatInput >= 45360000 && HL.GrossHeatInput < 160000000)
            {
                divisionwalltubeod = 76.2;
                divisionwalltubepitch = 77;
                divisionwalltype = "TANGENT";
                // In the top band there is no 225 addition. A depth of 5,800 gives 4,640, and the
                // remaining 20 percent of depth goes to the aperture wall.
                DivisionWallWidth = FurnaceDepth * 0.8;

            }
            // The division wall spans the full drum centre-to-centre distance, not the sloped
            // furnace heights.
            DivisionWallHeight = DrumCenterToCenter;
            // The count is pitch spans truncated, plus one. For a width of 4,640 and pitch of 77,
            // 60.26 becomes 60, giving 61 tubes.
            DivisionWallNoOfTubes = (int)(DivisionWallWidth / DivisionWallTubePitch) + 1;
        }


        /// <summary>
        /// Derives the aperture tube data from the division wall, so it must run after
        /// GetDivisionWallDetails.
        /// </summary>
        public void GetApertureWallDetails()
        {
            System.Console.WriteLine("GetApertureDetails");
            aperturewalltubethk = divisionwalltubethk;
            aperturewalltubeod = divisionwalltubeod;
            // Doubles the division wall pitch. With a division pitch of 77 the aperture pitch is
            // 154.
            aperturewalltubepitch = divisionwalltubepitch * 2;           
            // Takes 20 percent of the depth, the part the top-band division wall leaves free. A
            // depth of 5,800 gives 1,160.
            ApertureWallWidth = FurnaceDepth * 0.2;
            ApertureWallHeight = DivisionWallHeight;
            // For a width of 1,160 and pitch of 154, 7.53 truncates to 7, giving 8 tubes in each
            // of the two rows.
            aperturewallnooftubes = (int)(ApertureWallWidth / ApertureWallTubePitch) + 1;
            aperturewallnoofrows = 2;
            System.Console.WriteLine("ApertureWallHeight,DivisionWallHeight=" + ApertureWallHeight + "-" + DivisionWallHeight);
          

        }

        /// <summary>
        /// Uses one formula for every layout, because the aperture never gets a type. The width is
        /// taken as set by GetApertureWallDetails and is not recomputed.
        /// </summary>
        public void CalculateApertureWallDetails()
        {

            // The opening area is width times height, divided by 1,000,000 like every other wall
            // surface.
            ApertureWallEPRS = ApertureWallWidth * ApertureWallHeight/1000000;
            // Counts the full tube circumference for every tube in both rows.
            ApertureWallRadiantSurface = 3.1416* ApertureWallTubeOD* ApertureWallHeight* ApertureWallNoOfTubes*ApertureWallNoOfRows/1000000;
            // Set equal to the radiant surface, so the aperture has no half-circumference
            // reduction.
            ApertureWallTubeSurface = ApertureWallRadiantSurface;
        }

        /// <summary>
        /// Repeats the getter's width rule and reads the drum spacing again for the height. The
        /// tube count stays as GetDivisionWallDetails left it.
        /// </summary>
        public void CalculateDivisionWallDetails()
        {
            if (HL.GrossHeatInput < 14100000)
                DivisionWallWidth = FurnaceDepth * 0.8 + 225;
            else if (HL.GrossHeatInput >= 14100000 && HL.GrossHeatInput < 45360000)
                DivisionWallWidth = FurnaceDepth * 0.8+ 225;
            else if (HL.GrossHeatInput >= 45360000 && HL.GrossHeatInput < 160000000)
                DivisionWallWidth = FurnaceDepth * 0.8 ;
            DivisionWallHeight = DrumCenterToCenter;

            // A SPACE layout gets the SurfaceFactor curve of pitch over diameter. MEMBRANE and
            // TANGENT count as fully covered with a factor of 1, and any other type gets 0.
            if (divisionwalltype == "SPACE")
                DivisionWallSurfaceFactor = SurfaceFactor(DivisionWallTubePitch / DivisionWallTubeOD);
            else if (divisionwalltype == "MEMBRANE" || divisionwalltype == "TANGENT")
                DivisionWallSurfaceFactor = 1;
            else DivisionWallSurfaceFactor = 0;

            if (DivisionWallType == "SPACE")
            {
                // Only the SPACE layout scales the projected area by the surface factor, and its
                // radiant surface uses the full tube circumference.
                DivisionWallEPRS = DivisionWallWidth * DivisionWallHeight * DivisionWallSurfaceFactor;
                DivisionWallRadiantSurface = 3.1416 * DivisionWallTubeOD * DivisionWallHeight * DivisionWallNoOfTubes ;
                DivisionWallTubeSurface = 3.1416 * DivisionWallTubeOD * DivisionWallHeight * DivisionWallNoOfTubes ;
            }
            else if (DivisionWallType == "TANGENT")
            {

                DivisionWallEPRS = DivisionWallWidth * DivisionWallHeight;
                // TANGENT counts half of each tube's circumference as radiant, while the tube
                // surface on the next line keeps the full circumference.
                DivisionWallRadiantSurface = (3.1416 *  DivisionWallTubeOD / 2.0) * DivisionWallHeight*DivisionWallNoOfTubes ;
                DivisionWallTubeSurface = 3.1416 * DivisionWallTubeOD * DivisionWallHeight * DivisionWallNoOfTubes;
            }
            else if (DivisionWallType == "MEMBRANE")
            {
                DivisionWallEPRS = DivisionWallWidth * DivisionWallHeight;
                DivisionWallRadiantSurface = (3.1416 *  DivisionWallTubeOD / 2.0) * DivisionWallHeight*DivisionWallNoOfTubes;
                // MEMBRANE adds the web between neighbouring tubes, pitch minus diameter, per tube
                // along the wall height.
                DivisionWallFinSurface = (DivisionWallTubePitch - DivisionWallTubeOD) * DivisionWallHeight*DivisionWallNoOfTubes;

                DivisionWallRadiantSurface += DivisionWallFinSurface;
              
                DivisionWallTubeSurface = 3.1416 * DivisionWallTubeOD * DivisionWallHeight * DivisionWallNoOfTubes;

            }
            else
            {
                DivisionWallEPRS = 0;
                DivisionWallRadiantSurface = 0;
                DivisionWallTubeSurface = 0;
            }

            // All three surfaces are divided by 1,000,000 at the end, so every branch above works
            // in squared length units.
            DivisionWallEPRS = DivisionWallEPRS / 1000000;
            DivisionWallRadiantSurface /= 1000000;
            DivisionWallTubeSurface /= 1000000;

            System.Console.WriteLine("div wall width,height=" + DivisionWallWidth + "-" + DivisionWallHeight);
            System.Console.WriteLine("div wall eprs,sr,sf=" + DivisionWallEPRS + "-" + DivisionWallRadiantSurface + "-" + DivisionWallSurfaceFactor);
        }


        /// <summary>
        /// Maps the ratio of pitch to tube diameter onto an effectiveness factor through a fixed
        /// rational curve. At x = 1 it gives about 1.002. At x = 95 / 50.8 ≈ 1.87 it gives about
        /// 0.783. As x grows large it falls toward 0.1289.
        /// </summary>
        public double SurfaceFactor(double x)
        {
            double a, b, c, d;
            a = 0.1288615;
            b = 0.18295228;
            c = 1.1620911;
            d = -1.8422426;
            // The numerator and denominator both contain x raised to d. Because d is negative,
            // that term shrinks as the ratio grows and the result tends to the constant a.
            return ((a * b + c * System.Math.Pow(x, d)) / (b + System.Math.Pow(x, d))); 
        }

        /// <summary>
        /// Rear wall tubes are SPACE with 50.8 diameter and 95 pitch below a gross heat input of
        /// 45,360,000. From there up to 160,000,000 they are MEMBRANE with 76.2 diameter and 102
        /// pitch.
        /// </summary>
        public void GetRearWallDetails()
        {        
            rearwalltubethk = 3.66;
            if (HL.GrossHeatInput < 14100000)
            {
                rearwalltubeod = 50.8;
                rearwalltubepitch = 95;
                rearwalltype = "SPACE";
            }
            else if (HL.GrossHeatInput >= 14100000 && HL.GrossHeatInput < 45360000)
            {
                rearwalltubeod = 50.8;
                rearwalltubepitch = 95;
                rearwalltype = "SPACE";
            }
            else if (HL.GrossHeatInput >= 45360000 && HL.GrossHeatInput < 160000000)
            {
                rearwalltubeod = 76.2;
                rearwalltubepitch = 102;
                rearwalltype = "MEMBRANE";
            }
            // Width and height are set here because the tube count below needs them before
            // CalculateRearWallDetails runs.
            RearWallWidth = FurnaceWidth;
            RearWallHeight = FurnaceEffectiveHeight;
            // A width of 1,800 and pitch of 95 gives 18.95, which truncates to 18, giving 19
            // tubes.
            RearWallNoOfTubes = (int)(RearWallWidth / RearWallTubePitch) + 1;

        }

        /// <summary>
        /// Width and height are refreshed from the furnace geometry first, so a height changed in
        /// Run is reflected. The tube count is kept from the getter.
        /// </summary>
        public void CalculateRearWallDetails()
        {
            System.Console.WriteLine("CalculateRearWallDetails");
            RearWallWidth = FurnaceWidth;
            RearWallHeight = FurnaceEffectiveHeight;
            if (rearwalltype == "SPACE")
                RearWallSurfaceFactor = SurfaceFactor(RearWallTubePitch / RearWallTubeOD);
            else if (rearwalltype == "MEMBRANE" || rearwalltype == "TANGENT")
                RearWallSurfaceFactor = 1;
            else RearWallSurfaceFactor = 0;

            if (RearWallType == "SPACE")
            {
                System.Console.WriteLine("rear wall space");
                RearWallEPRS = RearWallWidth * RearWallHeight * RearWallSurfaceFactor;
                // In the SPACE layout the radiant length is the sum of wall height and width,
                // scaled by 0.9, with the full tube circumference. The tube surface on the next
                // line uses the same expression.
                RearWallRadiantSurface = 3.1416 * RearWallTubeOD * (RearWallHeight+RearWallWidth) * 0.9 * (RearWallNoOfTubes);
                RearWallTubeSurface = 3.1416 * RearWallTubeOD * (RearWallHeight+RearWallWidth)  * 0.9 * (RearWallNoOfTubes);
            }
            else if (RearWallType == "TANGENT")
            {
                RearWallEPRS = RearWallWidth * RearWallHeight;
                RearWallRadiantSurface = (3.1416 * RearWallTubeOD / 2.0) * RearWallHeight * RearWallNoOfTubes;
                RearWallTubeSurface = 3.1416 * RearWallTubeOD * RearWallHeight * RearWallNoOfTubes;
            }
            else if (RearWallType == "MEMBRANE")
            {
                RearWallEPRS = RearWallWidth * RearWallHeight;
                // MEMBRANE first builds the half-circumference and web terms for one tube. It then
                // multiplies both by the count and adds them together.
                RearWallRadiantSurface = (3.1416 * RearWallTubeOD / 2.0) * RearWallHeight;
                RearWallFinSurface = (RearWallTubePitch - RearWallTubeOD) * RearWallHeight;

                RearWallRadiantSurface *= RearWallNoOfTubes ;
                RearWallFinSurface *= RearWallNoOfTubes ;

                RearWallRadiantSurface += RearWallFinSurface;
               
                RearWallTubeSurface = 3.1416 * RearWallTubeOD * RearWallHeight * RearWallNoOfTubes ;
            }
            else
            {
                RearWallEPRS = 0;
                RearWallRadiantSurface = 0;
                RearWallTubeSurface = 0;
            }

            // All three surfaces are divided by 1,000,000 at the end, as for every other wall.
            RearWallEPRS = RearWallEPRS /1000000;
            RearWallRadiantSurface /= 1000000;
            RearWallTubeSurface /= 1000000;

            System.Console.WriteLine("rear wall width,height=" + RearWallWidth + "-" + RearWallHeight + "-" + RearWallSurfaceFactor);
            System.Console.WriteLine("rear wall eprs,sr,sf=" + RearWallEPRS + "-" + RearWallRadiantSurface + "-" + RearWallSurfaceFactor);
            System.Console.WriteLine("rear wall type=" + RearWallType);

        }

        /// <summary>
        /// The side wall height is the furnace minimum height, so this must run after
        /// GetFurnaceDetails has computed the heights.
        /// </summary>
        public void GetSideWallDetails()
        {
            System.Console.WriteLine("Get side wall details");
            sidewalltubethk = 3.66;

            SideWallWidth =  FurnaceDepth;
            SideWallHeight =  FurnaceMinimumHeight;
            if (HL.GrossHeatInput < 14100000)
            {
                sidewalltubeod = 50.8;
                sidewalltubepitch = 51;         
                sidewalltype = "TANGENT";
                // Below a gross heat input of 14,100,000 the tangent tubes are counted over the
                // depth less 110. A depth of 5,000 gives 4,890 / 51 = 95.9, which becomes 96
                // tubes.
                sidewallnooftubes = (int)((SideWallWidth - 110) / sidewalltubepitch) + 1;
            }
            else if (HL.GrossHeatInput >= 14100000 && HL.GrossHeatInput < 45360000)
            {
                sidewalltubeod = 63.5;
                sidewalltubepitch = 88.9;
                sidewalltype = "MEMBRANE";
                // For a depth of 5,000 and pitch of 88.9, 56.2 truncates to 56, giving 57 tubes.
                sidewallnooftubes = (int)(SideWallWidth / sidewalltubepitch) + 1;
                
            }
            else if (HL.GrossHeatInput >= 45360000 && HL.GrossHeatInput < 160000000)
            {
                sidewalltubeod = 76.2;
                sidewalltubepitch = 102;
                sidewalltype = "MEMBRANE";
                sidewallnooftubes = (int)(SideWallWidth / sidewalltubepitch) + 1;

            }
        }



        /// <summary>
        /// Reselects width and height from the current furnace geometry, then sets the surface
        /// factor that the top and bottom walls copy afterwards.
        /// </summary>
        public void CalculateSideWallDetails()
        {
            System.Console.WriteLine("cal side wall details");
            SideWallWidth = FurnaceDepth;
            SideWallHeight = FurnaceMinimumHeight;
            if (sidewalltype == "SPACE")
                SideWallSurfaceFactor = SurfaceFactor(SideWallTubePitch / SideWallTubeOD);
            else if (sidewalltype == "MEMBRANE" || sidewalltype == "TANGENT")
                SideWallSurfaceFactor = 1;
            else SideWallSurfaceFactor = 0;

            if (SideWallType == "SPACE")
            {
                SideWallEPRS = SideWallWidth * SideWallHeight * SideWallSurfaceFactor;
                SideWallRadiantSurface = 3.1416 * SideWallTubeOD * SideWallHeight  * SideWallNoOfTubes;
                SideWallTubeSurface = 3.1416 * SideWallTubeOD * SideWallHeight * SideWallNoOfTubes;
            }
            else if (SideWallType == "TANGENT")
            {
                SideWallEPRS = SideWallWidth * SideWallHeight;
                SideWallRadiantSurface = (3.1416 * SideWallTubeOD / 2.0) * SideWallHeight   * SideWallNoOfTubes;
                SideWallTubeSurface = 3.1416 * SideWallTubeOD * SideWallHeight * SideWallNoOfTubes;
            }
            else if (SideWallType == "MEMBRANE")
            {
                SideWallEPRS = SideWallWidth * SideWallHeight;
                
                // In the middle band the half circumference is 3.1416 × 63.5 / 2 ≈ 99.75 per unit
                // height. Adding the 88.9 − 63.5 = 25.4 web gives about 125.15 per tube per unit
                // height.
                SideWallRadiantSurface =  (3.1416*SideWallTubeOD/2.0) * SideWallHeight;
                SideWallFinSurface = (SideWallTubePitch - SideWallTubeOD) * SideWallHeight ;

                SideWallRadiantSurface *= SideWallNoOfTubes;
                SideWallFinSurface *= SideWallNoOfTubes;

                SideWallRadiantSurface += SideWallFinSurface;
               
                SideWallTubeSurface = 3.1416 * SideWallTubeOD * SideWallHeight * SideWallNoOfTubes;
            }
            else
            {
                SideWallEPRS = 0;
                SideWallRadiantSurface = 0;
                SideWallTubeSurface = 0;
            }

            SideWallEPRS = SideWallEPRS/1000000;
            SideWallRadiantSurface /= 1000000;
            SideWallTubeSurface /= 1000000;

            System.Console.WriteLine("side wall width,height=" + SideWallWidth + "-" + SideWallHeight);
            System.Console.WriteLine("side wall eprs,sr,sf=" + SideWallEPRS + "-" + SideWallRadiantSurface + "-" + SideWallSurfaceFactor);
            

        }

        
        /// <summary>
        /// Copies every tube property from the side wall. Called during Initialize,
        /// SideWallSurfaceFactor is still its default of 0 because CalculateSideWallDetails has not
        /// run yet. CalculateBottomWallDetails copies it again once it is set.
        /// </summary>
        public void GetBottomWallDetails()
        {
            bottomwalltubethk = sidewalltubethk;
            bottomwalltubeod = sidewalltubeod;
            bottomwalltubepitch = sidewalltubepitch;
            bottomwalltype = sidewalltype;
            BottomWallNoOfTubes = SideWallNoOfTubes;
            BottomWallSurfaceFactor = SideWallSurfaceFactor;
            // Stretches the furnace width by the cosine of the smaller angle used for the second
            // rise in GetFurnaceHeight. A width of 1,800 becomes about 1,800.07.
            BottomWallWidth = FurnaceWidth / Math.Cos(0.008726666666666667);
            BottomWallDepth = SideWallWidth;
        }

        /// <summary>
        /// Copies the side wall data again after CalculateSideWallDetails has run in Run. The wall
        /// depth is the side wall width, and the tubes run along the stretched width.
        /// </summary>
        public void CalculateBottomWallDetails()
        {
            bottomwalltubethk = SideWallTubeThk;
            bottomwalltubeod = SideWallTubeOD;
            bottomwalltubepitch = SideWallTubePitch;
            bottomwalltype = SideWallType;
            BottomWallNoOfTubes = SideWallNoOfTubes;
            BottomWallSurfaceFactor = SideWallSurfaceFactor;
            BottomWallWidth = FurnaceWidth / Math.Cos(0.008726666666666667);
            BottomWallDepth = SideWallWidth;

            if (BottomWallType == "SPACE")
            {
                BottomWallEPRS = BottomWallWidth * BottomWallDepth * BottomWallSurfaceFactor;
                // The tube length here is the stretched width rather than a height. Otherwise the
                // formulas follow the side wall pattern.
                BottomWallRadiantSurface = 3.1416 * BottomWallTubeOD * BottomWallWidth  * BottomWallNoOfTubes;
                BottomWallTubeSurface = 3.1416 * BottomWallTubeOD * BottomWallWidth * BottomWallNoOfTubes;
            }
            else if (BottomWallType == "TANGENT")
            {
                BottomWallEPRS = BottomWallWidth * BottomWallDepth;
                
                BottomWallRadiantSurface = (3.1416 * BottomWallTubeOD / 2.0) * BottomWallWidth    * BottomWallNoOfTubes;
                BottomWallTubeSurface = 3.1416 * BottomWallTubeOD * BottomWallWidth * BottomWallNoOfTubes;
            }
            else if (BottomWallType == "MEMBRANE")
            {
                BottomWallEPRS = BottomWallWidth * BottomWallDepth;


                BottomWallRadiantSurface = (3.1416 * BottomWallTubeOD / 2.0) * BottomWallWidth ;
                BottomWallFinSurface = (BottomWallTubePitch - BottomWallTubeOD) * BottomWallWidth ;

                BottomWallRadiantSurface *= BottomWallNoOfTubes ;
                BottomWallFinSurface *= BottomWallNoOfTubes ;

                BottomWallRadiantSurface += BottomWallFinSurface;
                
               
                BottomWallTubeSurface = 3.1416 * BottomWallTubeOD * BottomWallWidth * BottomWallNoOfTubes;
            }
            else
            {
                BottomWallEPRS = 0;
                BottomWallRadiantSurface = 0;
                BottomWallTubeSurface = 0;
            }

            // The bottom wall totals are computed and logged, but CalculateFurnaceAreas does not
            // include them in any furnace sum.
            BottomWallEPRS = BottomWallEPRS/1000000;
            BottomWallRadiantSurface /= 1000000;
            BottomWallTubeSurface /= 1000000;

            System.Console.WriteLine("bottom wall width,height=" + BottomWallWidth + "-" + BottomWallDepth);
            System.Console.WriteLine("bottom wall eprs,sr,sf=" + BottomWallEPRS+ "-" + BottomWallRadiantSurface + "-" + BottomWallSurfaceFactor);
            
        }

        /// <summary>
        /// Mirrors GetBottomWallDetails but stretches the width by the cosine of the larger angle.
        /// A width of 1,800 becomes about 1,806.9.
        /// </summary>
        public void GetTopWallDetails()
        {
            topwalltubethk = SideWallTubeThk;
            topwalltubeod = SideWallTubeOD;
            topwalltubepitch = SideWallTubePitch;
            topwalltype = SideWallType;
            TopWallNoOfTubes = SideWallNoOfTubes;
            TopWallSurfaceFactor = SideWallSurfaceFactor;
            TopWallWidth =  FurnaceWidth / Math.Cos(0.08726666666666667);
            TopWallDepth =   SideWallWidth;
        }

        /// <summary>
        /// Copies the side wall data again, as CalculateBottomWallDetails does, and then applies
        /// the same three layout formulas along the stretched top width.
        /// </summary>
        public void CalculateTopWallDetails()
        {
            topwalltubethk = sidewalltubethk;
            topwalltubeod = sidewalltubeod;
            topwalltubepitch = sidewalltubepitch;
            topwalltype = sidewalltype;
            TopWallNoOfTubes = SideWallNoOfTubes;
            TopWallSurfaceFactor = SideWallSurfaceFactor;
            TopWallWidth = FurnaceWidth / Math.Cos(0.08726666666666667);
            TopWallDepth = SideWallWidth;

            if (TopWallType == "SPACE")
            {
                TopWallEPRS = TopWallWidth * TopWallDepth * TopWallSurfaceFactor;
                TopWallRadiantSurface = 3.1416 * TopWallTubeOD * TopWallWidth * TopWallNoOfTubes;
                TopWallTubeSurface = 3.1416 * TopWallTubeOD * TopWallWidth * TopWallNoOfTubes;
            }
            else if (TopWallType == "TANGENT")
            {
                TopWallEPRS = TopWallWidth * TopWallDepth;

                // TANGENT counts half the circumference as radiant. Multiplication order does not
                // change the product here.
                TopWallRadiantSurface = 3.1416 * TopWallTubeOD / 2.0 * TopWallWidth * TopWallNoOfTubes;
                TopWallTubeSurface = 3.1416 * TopWallTubeOD * TopWallWidth * TopWallNoOfTubes;
            }
            else if (TopWallType == "MEMBRANE")
            {
                TopWallEPRS = TopWallWidth * TopWallDepth;


                TopWallRadiantSurface = 3.1416 * TopWallTubeOD / 2.0 * TopWallWidth;
                TopWallFinSurface = (TopWallTubePitch - TopWallTubeOD) * TopWallWidth;

                TopWallRadiantSurface *= TopWallNoOfTubes;
                TopWallFinSurface *= TopWallNoOfTubes;

                TopWallRadiantSurface += TopWallFinSurface;
               
                TopWallTubeSurface = 3.1416 * TopWallTubeOD * TopWallWidth * TopWallNoOfTubes;
            }
            else
            {
                TopWallEPRS = 0;
                TopWallRadiantSurface = 0;
                TopWallTubeSurface = 0;
            }
            // Divides all three surfaces by 1,000,000 before CalculateFurnaceAreas adds them into
            // the furnace totals.
            TopWallEPRS /= 1000000;
            TopWallRadiantSurface /= 1000000;
            TopWallTubeSurface /= 1000000;

            System.Console.WriteLine("top wall width,height=" + TopWallWidth + "-" + TopWallDepth);
            System.Console.WriteLine("top wall eprs,sr,sf=" + TopWallEPRS + "-" + TopWallRadiantSurface + "-" + TopWallSurfaceFactor);
            
        }

        /// <summary>
        /// Below a gross heat input of 45,360,000 the front wall has no tubes and a diameter and
        /// pitch of 0. Its tube count is set only in the top band.
        /// </summary>
        public void GetFrontWallDetails()
        {
            
            frontwalltubethk = 3.66;
            FrontWallWidth = FurnaceWidth;
            FrontWallHeight = FurnaceEffectiveHeight;
            if (HL.GrossHeatInput < 14100000)
            {
                frontwalltype = "NOTUBES";
                frontwalltubeod =0;
                frontwalltubepitch = 0;
            }
            else if (HL.GrossHeatInput >= 14100000 && HL.GrossHeatInput < 45360000)
            {
                frontwalltype = "NOTUBES";
                frontwalltubeod = 0;
                frontwalltubepitch = 0;
            }
            else if (HL.GrossHeatInput >= 45360000 && HL.GrossHeatInput < 160000000)
            {
                frontwalltubeod = 76.2;
                frontwalltubepitch = 102;
                frontwalltype = "MEMBRANE";
                // Subtracts 76 from the width before counting. A width of 3,800 gives 3,724 / 102
                // = 36.5, which becomes 37 tubes.
                frontwallnooftubes = (int)((FrontWallWidth - 76) / frontwalltubepitch) + 1;
            }
        }

        

        /// <summary>
        /// Width and height follow the furnace, like the rear wall. A NOTUBES wall contributes
        /// nothing to the furnace totals.
        /// </summary>
        public void CalculateFrontWallDetails()
        {
            FrontWallWidth = FurnaceWidth;
            FrontWallHeight = FurnaceEffectiveHeight;

            if (frontwalltype == "SPACE")
                FrontWallSurfaceFactor = SurfaceFactor(FrontWallTubePitch / FrontWallTubeOD);
            else if (frontwalltype == "MEMBRANE" || frontwalltype == "TANGENT")
                FrontWallSurfaceFactor = 1;
            else FrontWallSurfaceFactor = 0;

            // Unlike the other walls, the last branch here is a plain else. It handles MEMBRANE
            // and any other type string with the membrane formulas.
            if (FrontWallType == "SPACE")
            {
                FrontWallEPRS = FrontWallWidth * FrontWallHeight * FrontWallSurfaceFactor;
                FrontWallRadiantSurface = 3.1416 * FrontWallTubeOD * FrontWallHeight * FrontWallNoOfTubes ;
                FrontWallTubeSurface = 3.1416 * FrontWallTubeOD * FrontWallHeight * FrontWallNoOfTubes;

            }
            else if (FrontWallType == "TANGENT")
            {
                FrontWallEPRS = FrontWallWidth * FrontWallHeight;
                FrontWallRadiantSurface = (3.1416 * FrontWallTubeOD / 2.0) * FrontWallHeight * FrontWallNoOfTubes;
                FrontWallTubeSurface = 3.1416 * FrontWallTubeOD * FrontWallHeight * FrontWallNoOfTubes;

            }
            else if (FrontWallType == "NOTUBES")
            {
                FrontWallEPRS = 0;
                FrontWallRadiantSurface = 0;
                FrontWallTubeSurface = 0;


            }
            else
            {
                // The projected area is the full wall area even when the tube data are zero.
                FrontWallEPRS = FrontWallWidth * FrontWallHeight;


                FrontWallRadiantSurface = (3.1416 * FrontWallTubeOD / 2.0) * FrontWallHeight;
                FrontWallFinSurface = (FrontWallTubePitch - FrontWallTubeOD) * FrontWallHeight;

                FrontWallRadiantSurface *= FrontWallNoOfTubes;
                FrontWallFinSurface *= FrontWallNoOfTubes;

                FrontWallRadiantSurface += FrontWallFinSurface;
                
                FrontWallTubeSurface = 3.1416 * FrontWallTubeOD * FrontWallHeight * FrontWallNoOfTubes;
            }

            FrontWallEPRS /= 1000000;
            FrontWallRadiantSurface /= 1000000;
            FrontWallTubeSurface /= 1000000;

            System.Console.WriteLine("frontwall width,height=" + FrontWallWidth + "-" + FrontWallHeight);
            System.Console.WriteLine("front wall eprs,sr,sf=" + FrontWallEPRS + "-" + FrontWallRadiantSurface + "-" + FrontWallSurfaceFactor);
            
        }

        /// <summary>
        /// Picks the width, drum spacing and both drum diameters from twelve heat-input bands.
        /// Depth is set only from 45,360,000 upward. At 160,000,000 or more no band matches and the
        /// earlier values stay.
        /// </summary>
        public void GetFurnaceDetails()
        {
            System.Console.WriteLine("GetFurnaceDetails");
            if (HL.GrossHeatInput < 14100000)
            {                
                furnacewidth = 1800;                
                drumcentertocenter = 2700;
                topdrumid = 914;
                lowerdrumid = 609;
            }
            else if (HL.GrossHeatInput >= 14100000 && HL.GrossHeatInput < 27720000)
            {
               furnacewidth = 2200;                
               drumcentertocenter = 3500;
               topdrumid = 1066;
               lowerdrumid = 609;
            }
            else if (HL.GrossHeatInput >= 27720000 && HL.GrossHeatInput < 45360000)
            {
                furnacewidth = 2200;
                drumcentertocenter = 4000;
                topdrumid = 1220;
                lowerdrumid = 609;
            }
            else if (HL.GrossHeatInput >= 45360000 && HL.GrossHeatInput < 48600000)
            {
                furnacewidth = 3800;
                furnacedepth = 5800;                
                drumcentertocenter = 4880;
                topdrumid = 1220;
                lowerdrumid = 914;
            }
            else if (HL.GrossHeatInput >= 48600000 && HL.GrossHeatInput < 55200000)
            {
                furnacewidth = 3800;
                furnacedepth = 5800;                
                drumcentertocenter = 5480;
                topdrumid = 1220;
                lowerdrumid = 914;
            }
            else if (HL.GrossHeatInput >= 55200000 && HL.GrossHeatInput < 61500000)
            {
                furnacewidth = 3800;
                furnacedepth = 5800;                
                drumcentertocenter = 6100;
                topdrumid = 1220;
                lowerdrumid = 914;
            }
            else if (HL.GrossHeatInput >= 61500000 && HL.GrossHeatInput < 80400000)
            {
                furnacewidth = 4800;
                furnacedepth = 5900;
                drumcentertocenter = 6400;
                topdrumid = 1524;
                lowerdrumid = 914;
            }
            else if (HL.GrossHeatInput >= 80400000 && HL.GrossHeatInput < 90500000)
            {
                furnacewidth = 4800;
                furnacedepth = 5900;                
                drumcentertocenter = 7000;
                topdrumid = 1524;
                lowerdrumid = 914;
            }
            else if (HL.GrossHeatInput >= 90500000 && HL.GrossHeatInput < 96500000)
            {
                furnacewidth = 4800;                
                furnacedepth = 5900;
                drumcentertocenter = 7600;
                topdrumid = 1524;
                lowerdrumid = 914;
            }
            else if (HL.GrossHeatInput >= 96500000 && HL.GrossHeatInput < 110300000)
            {
                furnacewidth = 5000;                
                furnacedepth = 5900;
                drumcentertocenter = 8530;
                topdrumid = 1524;
                lowerdrumid = 914;
            }
            else if (HL.GrossHeatInput >= 110300000 && HL.GrossHeatInput < 125000000)
            {
                furnacewidth = 5000;
                furnacedepth = 5900;                
                drumcentertocenter = 9100;
                topdrumid = 1524;
                lowerdrumid = 914;
            }
            else if (HL.GrossHeatInput >= 125000000 && HL.GrossHeatInput < 160000000)
            {
                furnacewidth = 5000;
                furnacedepth = 6500;                
                drumcentertocenter = 9100;
                topdrumid = 1524;
                lowerdrumid = 914;
            }

            // The height must come first because GetFurnaceVolume uses the effective height, both
            // in its volume formula and to solve for depth.
            GetFurnaceHeight();
            GetFurnaceVolume();
            System.Console.WriteLine("furn vol,vrr,drumcentertocenter=" + FurnaceEffectiveVolume + "-" + VolumetricReleaseRate + "-" + drumcentertocenter);
        }

        /// <summary>
        /// Refreshes the heights, then recomputes both volumes from width, depth and height with
        /// fixed reductions. The depth is not solved again, so a depth derived in GetFurnaceVolume
        /// is kept.
        /// </summary>
        public void CalculateFurnacedetails()
        {
            GetFurnaceHeight();
            FurnaceEffectiveVolume = (furnacewidth - 25) * (furnacedepth - 25) * (FurnaceEffectiveHeight - 12);
            FurnaceActualVolume = (furnacewidth - 25) * (furnacedepth - 25) * (FurnaceAverageHeight - 12);

        }
        /// <summary>
        /// Subtracts two width-proportional rises from the drum spacing. For a width of 1,800, h1 ≈
        /// 157.5 and h2 ≈ 15.7. With a drum spacing of 2,700 the minimum height is ≈ 2,526.8, the
        /// average ≈ 2,613.4 and the effective ≈ 2,563.4.
        /// </summary>
        public void GetFurnaceHeight()
        {                        
            double h1 = furnacewidth * Math.Tan(0.08726666666666667);
            double h2 = furnacewidth * Math.Tan(0.008726666666666667);
            FurnaceMinimumHeight = drumcentertocenter - (h1 + h2);
            // The average height subtracts only half of the combined rise, so it always lies
            // between the minimum height and the drum spacing.
            furnaceaverageheight = drumcentertocenter - (h1 + h2) / 2;
            FurnaceEffectiveHeight = FurnaceAverageHeight - 50;

            System.Console.WriteLine("furn ht=" + FurnaceAverageHeight);
            
        }

        /// <summary>
        /// Below a gross heat input of 45,360,000 the depth is not taken from a table. It is solved
        /// from a target release rate, and the volume follows from that rate. Larger loads use the
        /// tabled depth directly.
        /// </summary>
        public void GetFurnaceVolume()
        {
            System.Console.WriteLine("GetFurnaceVolume");
            double x0, x1, x2, x3, x4, x5, x6, x7, x8, x9,y;

            if (HL.GrossHeatInput < 45360000)
            {
                x0 = 8.2961743;
                x1 = -2.8446619;
                x2 = 0.78596541;
                x3 = -0.10112654;
                x4 = 0.0072916571;
                x5 = -0.00031698108;
                x6 = 0.0000084761819;
                x7 = -0.00000013621228;
                x8 = 0.0000000012052906;
                x9 = -0.0000000000045087513;
                // The polynomial works in millions of heat input. A gross input of 10,000,000
                // gives y = 10.
                y = HL.GrossHeatInput / 1000000;
                // A ninth-degree polynomial evaluated term by term. At y = 10 the terms sum to
                // about 5.768.
                y = (x0) + (x1 * y) + (x2 * Math.Pow(y, 2.0)) + (x3 * Math.Pow(y, 3.0)) + (x4 * Math.Pow(y, 4.0)) + (x5 * Math.Pow(y, 5.0)) + (x6 * Math.Pow(y, 6.0)) + (x7 * Math.Pow(y, 7.0)) + (x8 * Math.Pow(y, 8.0)) + (x9 * Math.Pow(y, 9.0));

                // Multiplies by 100,000, so y = 10 gives a maximum of about 576,810.
                MaxVolumetricReleaseRate = y * 100000;
           
                // A superheater below 15,000,000 takes 70 percent and no superheater below that
                // takes 75 percent. From 15,000,000 up to 45,360,000 the fraction is 80 percent
                // whether a superheater is present or not.
                if (Input.SuperHeaterPresent == true && HL.GrossHeatInput < 15000000)
                    volumetricreleaserate = MaxVolumetricReleaseRate * 0.70;
                else if (Input.SuperHeaterPresent == false && HL.GrossHeatInput < 15000000)
                    volumetricreleaserate = MaxVolumetricReleaseRate * 0.75;
                else volumetricreleaserate = MaxVolumetricReleaseRate * 0.8;

                // Continuing the example with a superheater, the rate is about 403,767. The volume
                // is 10,000,000 / 403,767 × 1e9 ≈ 2.477e10.
                FurnaceEffectiveVolume = HL.GrossHeatInput / volumetricreleaserate * 1000000000;
                // Solves depth from volume over width times effective height. The example gives
                // 2.477e10 / (1,800 × 2,563.4) ≈ 5,368.
                furnacedepth = FurnaceEffectiveVolume / (furnacewidth * FurnaceEffectiveHeight);
            }
            else
                FurnaceEffectiveVolume = (furnacewidth - 25) * (furnacedepth - 25) * (FurnaceEffectiveHeight - 12);

            // Computed for every band, using the reduced width and depth and the average height.
            FurnaceActualVolume = (furnacewidth - 25) * (furnacedepth - 25) * (FurnaceAverageHeight - 12);
            System.Console.WriteLine("act vol,eff vol,eff height,furn depth,width" + FurnaceActualVolume + "-" + FurnaceEffectiveVolume + "-" + FurnaceEffectiveHeight + "-" + furnacedepth + "-" + furnacewidth);
            System.Console.WriteLine("drumcentertocenter=" + drumcentertocenter);
        }

        /// <summary>
        /// The first log line prints the rate left by the previous call, before this call replaces
        /// it.
        /// </summary>
        private void GetVRR()
        {
            System.Console.WriteLine("@@@@@@@@@@@@@@@VolumetricHeatReleaseRateActual,HL.GrossHeatInput,FurnaceEffectiveVolume=" + VolumetricHeatReleaseRateActual+"-"+HL.GrossHeatInput+"-"+FurnaceEffectiveVolume);
            // Gross input divided by the effective volume scaled down by 1e9. A volume of 2.477e10
            // with 10,000,000 input gives about 403,700.
            VolumetricHeatReleaseRateActual = HL.GrossHeatInput / (FurnaceEffectiveVolume / 1e+9);
            System.Console.WriteLine("MaxVolumetricReleaseRate=" + MaxVolumetricReleaseRate);
            System.Console.WriteLine("VolumetricHeatReleaseRateActual=" + VolumetricHeatReleaseRateActual);
        }
        /// <summary>
        /// Plain accessor for the design release rate set in GetFurnaceVolume.
        /// </summary>
        public double VolumetricReleaseRate
        {
            get { return volumetricreleaserate; }
            set
            {
                volumetricreleaserate = value;

            }
        }
        #region "public property"

        /// <summary>
        /// Reading furnacewidth or FurnaceWidth gives the same value. GetFurnaceHeight uses the
        /// field and CalculateFurnaceAreas uses the property.
        /// </summary>
        public double FurnaceWidth 
        {
            get { return furnacewidth; }
            set
            {
                furnacewidth = value;

            }
        }
        public double FurnaceDepth 
        {
            get { return furnacedepth; }
            set
            {
                furnacedepth = value;

            }
        }


        public double DrumCenterToCenter 
        {
            get { return drumcentertocenter; }
            set
            {
                drumcentertocenter = value;

            }
        }

        public double FurnaceAverageHeight 
        {
            get { return furnaceaverageheight; }
            set
            {
                furnaceaverageheight = value;

            }
        }


        public double ApertureWallWidth
        {
            get { return aperturewallwidth; }
            set { aperturewallwidth = value; }
        }

        public double FrontWallTubeOD 
        {
            get { return frontwalltubeod; }
            set
            {
                frontwalltubeod = value;
            }
        }
        public double FrontWallTubeThk 
        {
            get { return frontwalltubethk; }
            set
            {
                frontwalltubethk = value;

            }
        }
        public double FrontWallTubePitch 
        {
            get { return frontwalltubepitch; }
            set
            {
                frontwalltubepitch = value;

            }
        }
        public double FrontWallNoOfTubes 
        {
            get { return frontwallnooftubes; }
            set
            {
                frontwallnooftubes = value;

            }
        }
        public string FrontWallType 
        {
            get { return frontwalltype; }
            set
            {
                frontwalltype = value;

            }
        }
        
        
        
        public double SideWallTubeOD 
        {
            get { return sidewalltubeod; }
            set
            {
                sidewalltubeod = value;

            }
        }
        public double SideWallTubeThk 
        {
            get { return sidewalltubethk; }
            set
            {
                sidewalltubethk = value;

            }
        }
        public double SideWallTubePitch 
        {
            get { return sidewalltubepitch; }
            set
            {
                sidewalltubepitch = value;

            }
        }
        public double SideWallNoOfTubes 
        {
            get { return sidewallnooftubes; }
            set
            {
                sidewallnooftubes = value;

            }
        }
        public string SideWallType 
        {
            get { return sidewalltype; }
            set
            {
                sidewalltype = value;

            }
        }
        
        public double RearWallTubeOD 
        {
            get { return rearwalltubeod; }
            set
            {
                rearwalltubeod = value;

            }
        }
        public double RearWallTubeThk 
        {
            get { return rearwalltubethk; }
            set
            {
                rearwalltubethk = value;

            }
        }
        public double RearWallTubePitch 
        {
            get { return rearwalltubepitch; }
            set
            {
                rearwalltubepitch = value;

            }
        }
        public double RearWallNoOfTubes 
        {
            get { return rearwallnooftubes; }
            set
            {
                rearwallnooftubes = value;

            }
        }
        public string RearWallType
        {
            get { return rearwalltype; }
            set
            {
                rearwalltype = value;

            }
        }
        
        
        
        public double DivisionWallTubeOD 
        {
            get { return divisionwalltubeod; }
            set
            {
                divisionwalltubeod = value;

            }
        }
        public double DivisionWallTubeThk 
        {
            get { return divisionwalltubethk; }
            set
            {
                divisionwalltubethk = value;

            }
        }
        public double DivisionWallTubePitch 
        {
            get { return divisionwalltubepitch; }
            set
            {
                divisionwalltubepitch = value;

            }
        }
        public double DivisionWallNoOfTubes 
        {
            get { return divisionwallnooftubes; }
            set
            {
                divisionwallnooftubes = value;

            }
        }
        public string DivisionWallType 
        {
            get { return divisionwalltype; }
            set
            {
                divisionwalltype = value;

            }
        }
        
        public double ApertureWallTubeOD 
        {
            get { return aperturewalltubeod; }
            set
            {
                aperturewalltubeod = value;

            }
        }
        public double ApertureWallTubeThk 
        {
            get { return aperturewalltubethk; }
            set
            {
                aperturewalltubethk = value;

            }
        }
        public double ApertureWallTubePitch 
        {
            get { return aperturewalltubepitch; }
            set
            {
                aperturewalltubepitch = value;

            }
        }
        public double ApertureWallNoOfTubes 
        {
            get { return aperturewallnooftubes; }
            set
            {
                aperturewallnooftubes = value;

            }
        }
        public double ApertureWallNoOfRows 
        {
            get { return aperturewallnoofrows; }
            set
            {
                aperturewallnoofrows = value;

            }
        }
        
        public double TopWallTubeOD 
        {
            get { return topwalltubeod; }
            set
            {
                topwalltubeod = value;

            }
        }
        public double TopWallTubeThk 
        {
            get { return topwalltubethk; }
            set
            {
                topwalltubethk = value;

            }
        }
        public double TopWallTubePitch 
        {
            get { return topwalltubepitch; }
            set
            {
                topwalltubepitch = value;

            }
        }
        public double TopWallNoOfTubes 
        {
            get { return topwallnooftubes; }
            set
            {
                topwallnooftubes = value;

            }
        }
        public string TopWallType 
        {
            get { return topwalltype; }
            set
            {
                topwalltype = value;

            }
        }
        
        public double BottomWallTubeOD 
        {
            get { return bottomwalltubeod; }
            set
            {
                bottomwalltubeod = value;

            }
        }
        public double BottomWallTubeThk 
        {
            get { return bottomwalltubethk; }
            set
            {
                bottomwalltubethk = value;

            }
        }
        public double BottomWallTubePitch 
        {
            get { return bottomwalltubepitch; }
            set
            {
                bottomwalltubepitch = value;

            }
        }
        public double BottomWallNoOfTubes 
        {
            get { return bottomwallnooftubes; }
            set
            {
                bottomwallnooftubes = value;

            }
        }
        public string BottomWallType 
        {
            get { return bottomwalltype; }
            set
            {
                bottomwalltype = value;

            }
        }


        /// <summary>
        /// Holds the result of FEGTBolzMann, which is the solved gas temperature passed through (Tg
        /// − 32) / 1.8.
        /// </summary>
        public double FurnaceExitGasTemp 
        {
            get { return furnaceexitgastemp; }
            set
            {
                furnaceexitgastemp = value;

            }
        }
        public double TopDrumID 
        {
            get { return topdrumid; }
            set
            {
                topdrumid = value;

            }
        }
        public double LowerDrumID 
        {
            get { return lowerdrumid; }
            set
            {
                lowerdrumid = value;

            }
        }
        #endregion
        /// <summary>
        /// Finds a gas temperature where the radiant term plus the gas enthalpy term matches the
        /// scaled net heat input. It marches down from 2000 in steps of 5, then back up. Only
        /// GasNormalFlow is stored; the solved temperature is printed.
        /// </summary>
        public void FEGT()
        {
            // Uses FurnaceRadiantSurface rather than the projected surface that FEGTBolzMann uses.
            double surfaceradiant = FurnaceRadiantSurface * 10.765;
            double net_hi = HL.NetHeatInput / 0.252;
            double gas_temp = 2000;
            double rhs;

            // The first loop always runs at least once, so the search starts at 1995. It stops at
            // the first temperature whose right-hand side is at or below the net input.
            do
            {
                gas_temp -= 5;            
                // Passes the mean of the Fahrenheit-to-Celsius converted gas temperature and 30.
                // At 1995 that is (1090.56 + 30) / 2 ≈ 560.28.
                gas.Properties((((gas_temp - 32) / 1.8) + 30) / 2);
                rhs = surfaceradiant * 840 * Math.Pow((gas_temp + 460) / 1000, 4) - 900 + HL.GasFlow*2.204*gas.SpHeat*(gas_temp - 86);
            } while (rhs > net_hi);

            // Climbs back in steps of 5 until the right-hand side reaches the net input. The
            // result is the lowest step on the rising side, with 5-degree resolution.
            do
            {
                gas_temp += 5;
                gas.Properties((((gas_temp - 32) / 1.8) + 30) / 2);
                rhs =  surfaceradiant * 840 * Math.Pow((gas_temp + 460) / 1000, 4) - 900 + HL.GasFlow * 2.204 * gas.SpHeat * (gas_temp - 86);
            } while (rhs < net_hi);

            System.Console.WriteLine("net hi,Sr,Vol,HL.GasFlow,rhs=" + net_hi + "-" + surfaceradiant + "-" + FurnaceActualVolume / 1e9 * 35.3 + "-" + HL.GasFlow + "-" + rhs);
            System.Console.WriteLine("eprs=" + FurnaceEPRS * 10.765 );
            System.Console.WriteLine("Tg,rhs,cp="+gas_temp+"-"+rhs+"-"+gas.SpHeat);


            GasNormalFlow = HL.GasFlow / gas.NormalDensity;
            
        }

        /// <summary>
        /// Solves the same down-then-up march as FEGT but with a gray-gas radiation term. That term
        /// uses the projected surface and gas emissivity against a fixed wall temperature. It
        /// stores the exit temperature and the aperture radiation.
        /// </summary>
        public void FEGTBolzMann()
        {
            System.Console.WriteLine("************FEGTBolzMann***************");
            // initailly assume a gas temp(2000 or 2500),then fidn Cp at average gas temp between meanbeam temperature and chamber exit, then find new Tg from energy balance. Then compare the initial Tg with this new Tg. If they are not equal, assume a new Tg and proceed in a similar way to find a new Tg. Do this procedure until difference between two energy balance terms is zero.
            double surfaceradiant_evap = FurnaceEPRS * 10.765;
            // Net heat input is divided by 0.252 before it is compared with each step's right-hand
            // side.
            double net_hi = HL.NetHeatInput /0.252;
            double Tg = 2000;
            double rhs;

            // The surface of a box of furnace width, depth and effective height. It is the
            // denominator of the beam-length term on the next line.
            double surfacearea = 2 * (FurnaceWidth * FurnaceDepth + FurnaceWidth * FurnaceEffectiveHeight + FurnaceEffectiveHeight * FurnaceDepth);
            // Scales 3.4 times the effective volume over that box surface and divides by 304.8.
            // The volume is the one CalculateFurnaceAreas left.
            double k1l = 3.4 * FurnaceEffectiveVolume / surfacearea / 304.8; 
            // Evaluated once from the starting temperature of 2000 and not updated inside the
            // loops. It equals 1.6 × 1366.33 / 1000 − 0.5 ≈ 1.686.
            double k1 = 1.6 * ((Tg - 32) / 1.8 + 273) / 1000 - 0.5; 
            double P = 1.0;// total pressure in atm

            // Because the exponential lies between 0 and 1, the flame emissivity stays between 0
            // and 0.75 for a positive exponent.
            double embc = 0.75 * (1 - Math.Exp(-P * k1 * k1l));
            double epws=0.67;
            double epwe = 0.173;

            // Adds 50 to the saturation temperature, applies × 1.8 + 32, and offsets by 460. This
            // gives the fixed wall temperature in both loops.
            double TwSat = (HL.SatTemp + 50) * 1.8 + 32 + 460;


            System.Console.WriteLine("Tg,Tw=" + Tg + "-" + TwSat/100.0);
            System.Console.WriteLine("k,p,ef=" + k1 + "-" + P + "-" + embc);
            // Descends in steps of 5 from 2000 until the right-hand side no longer exceeds the net
            // input. Specific heat is read after Properties receives each step's mean temperature.
            do
            {
                Tg -= 5;
                gas.Properties((((Tg - 32) / 1.8) + 30) / 2);
                // The radiant term raises the gas temperature plus 300 to the fourth power,
                // against the fixed wall temperature. The convective term uses gas flow, specific
                // heat and the temperature minus 86.
                rhs = surfaceradiant_evap * epws * embc * epwe * ((Math.Pow((Tg + 300 + 460) / 100, 4) - Math.Pow(TwSat / 100, 4))) + HL.GasFlow * 2.204 * gas.SpHeat * (Tg - 86);
                System.Console.WriteLine("Tg,rhs,nethi=" + Tg + "-" + rhs+"-"+net_hi);
            } while (rhs > net_hi);

            // Climbs back in steps of 5 until the right-hand side reaches the net input. Tg ends
            // at that step.
            do
            {
                Tg += 5;
                gas.Properties((((Tg - 32) / 1.8) + 30) / 2);
                rhs = surfaceradiant_evap * epws * embc * epwe * ((Math.Pow((Tg + 300 + 0 + 460) / 100, 4) - Math.Pow(TwSat / 100, 4))) + HL.GasFlow * 2.204 * gas.SpHeat * (Tg - 86);
                System.Console.WriteLine("Tg,rhs,nethi=" + Tg + "-" + rhs + "-" + net_hi);
            } while (rhs < net_hi);

            System.Console.WriteLine("net hi,Vol,HL.GasFlow,rhs=" + net_hi + "-" + FurnaceActualVolume / 1e9 * 35.3 + "-" + HL.GasFlow + "-" + rhs);
            System.Console.WriteLine("eprs=" + FurnaceEPRS * 10.765);
            System.Console.WriteLine("Tg,rhs,cp=" + Tg + "-" + rhs + "-" + gas.SpHeat);

            // Reads NormalDensity after the final Properties call of the ascending loop.
            GasNormalFlow = HL.GasFlow / gas.NormalDensity;
            // Uses the solved Tg without the 300 offset and the aperture opening area. That area
            // is width times height divided by 1,000,000, then multiplied by 10.765 and 0.252.
            ApertureRadiation = epws * embc * epwe * ((Math.Pow((Tg + 460) / 100, 4) - Math.Pow(TwSat / 100, 4))) * (ApertureWallWidth * ApertureWallHeight / 1000000 * 10.765) * 0.252;
            // Stores the final Tg through (Tg − 32) / 1.8. An end temperature of 1995 becomes
            // about 1090.6.
            furnaceexitgastemp = (Tg - 32) / 1.8;
            System.Console.WriteLine("ApertureRadiation- kcal/hr=" + ApertureRadiation);
            System.Console.WriteLine("ApertureWallWidth,ApertureWallHeight=" + ApertureWallWidth+"-"+ApertureWallHeight);
            System.Console.WriteLine("DivisionWallHeight-" + DivisionWallHeight);

        }

    }
}
