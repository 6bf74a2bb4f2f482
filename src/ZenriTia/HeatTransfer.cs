/*
 * Computes the overall heat transfer coefficient Uo, the gas-side draft loss per tube row and the
 * tube-side pressure drop per metre for three tube types: bare, finned and gilled. Each public
 * entry method (HTC, HTCFinTube, HTCGillTube) copies its arguments into fields and then calls
 * private steps in a fixed order, each reading fields set by the steps before it. InputData
 * supplies fin geometry and fin type. PressureDrop stands apart and uses only its own arguments.
 */
using System;
using ArrangementFactor;
using PRINOTRA;
namespace ZenriTia
{
	/// <summary>
	/// One instance can be reused for several tube types, because every entry method reassigns the
	/// fields it reads. Any field an entry method does not assign keeps its value from the previous
	/// call.
	/// </summary>
	public class HeatTransfer
	{
		#region CLASS VARIABLES
		/// <summary>
		/// Read only by the finned and gilled paths, for FinType, FinHeight, FinThk, FinDensity,
		/// FinSerrationWidth, FinRootOD and FinUnitArea.
		/// </summary>
		public InputData Input;

		public double Nui;
		public double Nuo;
		public double F;
		public double tod;
		public double thk;
		public double tid;
		public double std;
		public double sld;
		public double ki;
		public double Rei;
		public double Pri;
		public double Ri;
		public double ko;
		public double Reo;
		public double Pro;
		public double Ro;
		public double km;
		public double Tg;
		public double Ts;
		public double Pc;
		public double Pw;
		/// <summary>
		/// Uo, DraftLossPerRow and PressureDropPerMt hold the results; callers read them after an
		/// entry method returns.
		/// </summary>
		public double Uo;
		public double DraftLossPerRow;
		public double PressureDropPerMt;
		public string Section;
		public string PitchType;

		/// <summary>
		/// Working values shared between the private steps of one calculation; h, b, d, st and sl
		/// are in inches after conversion by the /25.4 divisions.
		/// </summary>
		double c1;
		double c2;
		double c3;
		double c4;
		double c5;
		double c6;
		double h;
		double n;
		double s;
		double Ao;
		double Af;
		double At;
		double Ai;
		double G;
		double d;
		double di;
		double dmu;
		double b;
		double Nd;
		double st;
		double sl;
		double E;
		double Eff;
		double m;
		double K;
		double w;
		double Wg;
		double L;
		double Nw;
		double Re;
		double Rho;
		double Rhow;
		double WMV;
		double ta;
		double tb;
		double tf;
		double tg;
		double ts;
		double cp;
		double Hc;
		double Hn;
		double ho;
		double hi;
		double bl;
		double ws;
		double De;
		double Ree;
		double GMV;
		double GasNormalDensity;
		double tgi;
		double tgo;
		double GasFlow;
		int NdApproximate;

		#endregion CLASS VARIABLES

		public HeatTransfer(InputData Input)
		{
			Console.WriteLine("***************** HT obj *******************");
			this.Input = Input;
		}

		/// <summary>
		/// Bare-tube path: tid is derived first, because Hi and Rm divide by it, and only then are
		/// Uo, the draft loss and the pressure drop computed.
		/// </summary>
		public void HTC( double tod,
			double thk,
			double std,
			double sld,
			double ki,
			double Rei,
			double Pri,
			double Ri,
			double ko,
			double Reo,
			double Pro,
			double Ro,
			double km,
			double Pc,
			double Pw,
			double Tg,
			double Ts,
			double G,
			double Rho,
			double Rhow,
			double WMV,
			string PitchType,
			string Section ) 
		{
			Console.WriteLine("***************** HT htc *******************");
			Console.WriteLine("++++++++  HT -      HTC Bare Tube");
			this.tod = tod;
			this.thk = thk;
			this.std = std;
			this.sld = sld;
			this.ki = ki;
			this.Rei = Rei;
			this.Pri = Pri;
			this.Ri = Ri;
			this.ko = ko;
			this.Reo = Reo;
			this.Pro = Pro;
			this.Ro = Ro;
			this.km = km;
			this.Tg = Tg;
			this.Ts = Ts;
			this.Pc = Pc;
			this.Pw = Pw;
			this.G = G;
			this.Rho = Rho;
			this.Rhow = Rhow;
			this.WMV = WMV;
			this.Section = Section;
			this.PitchType = PitchType;

			tid = tod - 2.0 * thk;

			// Uo reads the Hi, Ho and Rm properties, which recompute on each access, so Nui, Nuo
			// and F are overwritten as a side effect.
			CalculateBareTubeUo();
			Console.WriteLine("hi=" + Hi);
			Console.WriteLine("ho=" + Ho);
			Console.WriteLine("rm=" + Rm);
			Console.WriteLine("U=" + Uo);
			
			BareTubeDraftLossPerRow();
			
			TubeSidePressureDropPerMt();
		}

		public double Hi
		{
			get
			{
				// The match is exact and case-sensitive, with no trimming; any other Section value
				// uses the correlation.
				if (Section == "BOILERBANK")
					return 8000.0;
				else
				{
					// Example: Rei = 10000 and Pri = 1 give 0.023 × 10000^0.8 ≈ 0.023 × 1584.9 ≈
					// 36.45.
					Nui = 0.023 * Math.Pow(Rei,0.8) * Math.Pow(Pri,0.4);
					Console.WriteLine("Nui,Rei,Pri,ki,tid=" + Nui + "-" + Rei + "-" + Pri + "-" + ki + "-" + tid);
					return Nui*ki/tid * 1000.0; // 1000 is unit conversion factor
				}
			}
		}	

		public double Ho
		{
			get
			{
				ArrangementFactor.ArrangementFactor af = new ArrangementFactor.ArrangementFactor();

				// PitchType must be non-null; any value other than INLINE, after trimming and case
				// folding, is treated as staggered.
				if (PitchType.Trim().ToUpper() == "INLINE")
				    F = af.GetArrangementFactor(Reo, std, sld);
				else
					F = af.GetArrangementFactorSTG(Reo, std, sld);
				
				Console.WriteLine("f==="+F);
				// Ho is the sum of this convective term and the non-luminous radiation term from
				// NonLuminousHTC.
				Nuo = 0.35 * F * Math.Pow(Reo, 0.6) * Math.Pow(Pro, 0.3);
				double hc = Nuo * ko / tod * 1000.0;
				Console.WriteLine("Reo,Pro,Nuo,ho,hn=" + Reo + "-" + Pro + "-" + Nuo + "-" + hc);
				double hn = NonLuminousHTC();
				Console.WriteLine("Reo,Pro,Nuo,ho,hn=" + Reo + "-" + Pro + "-" + Nuo + "-" + hc + "-" + hn);
				return hc+hn;

			}
		}

		public double Rm
		{
			get
			{
				// Example: tod = 60, thk = 5 gives tid = 50; with km = 40, 60/2/40 × ln(1.2) ≈
				// 0.75 × 0.1823 ≈ 0.1367, then /1000 ≈ 1.37e-4.
				return tod/2.0/km*Math.Log(tod/tid) / 1000.0;
			}
		}	

		public void CalculateBareTubeUo()
		{
			Console.WriteLine("Uo,Ho,Rm,Hi,tod,tid,Ro,Ri=" + Uo + "-" + Ho + "-" + Rm + "-" + Hi + "-" + tod + "-" + tid + "-" + Ro + "-" + Ri);	
			   
			// Hi and Ri are scaled by tod/tid so that every resistance in the sum refers to the
			// outer surface.
			Uo = 1.0/(1.0/Ho + Rm + 1.0/Hi*(tod/tid) + Ro + Ri*(tod/tid));
		}

		public double NonLuminousHTC()
		{
			// Returning 0 here also avoids a zero denominator in the Math.Pow((Pc+Pw)*L, 0.5) term
			// below.
			if (Pc+Pw == 0) return 0;
			
			double L = 1.08*tod*(std*sld-0.785)/1000;
			double a = (0.8 + 1.6*Pw) * (1 - 0.38*(Tg+273)/1000) * (Pc+Pw) /Math.Pow((Pc+Pw)*L,0.5);
			double es = 0.9 * (1 - Math.Exp(-a*L));
			// Converts Celsius to Rankine (×1.8 + 32 + 460), e.g. 100 °C → 672; Tg must differ
			// from Ts, or the quotient below is 0/0 and yields NaN.
			double Tgr = Tg * 1.8 +32 + 460;
			double Tsr = Ts * 1.8 +32 + 460;
			double hn = 1.557E-9 * es * (Math.Pow(Tgr,4) - Math.Pow(Tsr,4)) / (Tgr-Tsr);
			Console.WriteLine(L + "-" + a + "-" + es + "-" + Tgr + "-" + Tsr);
			hn = hn * 4.882;
			Console.WriteLine("hn=" + hn);
			return hn;

		}

		public void BareTubeDraftLossPerRow()
		{
			double ArrangeFactor;
			// The correlation branch follows the same INLINE test as Ho, so both use one pitch
			// classification.
			if (PitchType.Trim().ToUpper() == "INLINE")
				ArrangeFactor = Math.Pow(Reo, -0.15) * (0.044 + 0.08 * sld / Math.Pow((std - 1.0) ,(0.43 + 1.13 / sld)));
			else
				ArrangeFactor = Math.Pow(Reo ,-0.16) * (0.25 + 0.1175 / Math.Pow((std - 1.0 ),1.08));
			
			// Overwrites the field G, so a second call without a new HTC call divides it again.
			G = G/4.882;	
			// Converts kg/m³ to lb/ft³ (×2.204 lb per kg, /35.32 ft³ per m³).
			double rho = Rho*2.204 / 35.32;
			//'9.3 is a nondimensional no.
			DraftLossPerRow = 9.3 * Math.Pow(10 , -10) * ArrangeFactor * G * G / rho * 1.1;
			Console.WriteLine("fg,G,Rho,DraftLossPerRow=" + ArrangeFactor + "-" + G + "-" + rho + "-" + DraftLossPerRow);

		}

		/// <summary>
		/// Shared by all three tube paths; it reads only Rei, tod, thk, WMV and Rhow, so it can run
		/// last in each.
		/// </summary>
		public void TubeSidePressureDropPerMt()
		{
			// Example: Rei = 10000 gives 10000^0.32 ≈ 19.05, so f ≈ 0.0014 + 0.00656 ≈ 0.00796.
			double f = 0.0014 + 0.125/Math.Pow(Rei,0.32);
			double id = (tod-2.0*thk)/1000.0;
			double length = 1; // In meter
			// Divides by 3600 to turn a per-hour rate into a per-second rate; the length is fixed
			// at one metre, giving a drop per metre.
			double wmv = (WMV)/3600.0;
			PressureDropPerMt = (4.0*f*length*wmv*wmv*0.102)/(2.0*id*10360.0*Rhow)*1.05;
			Console.WriteLine("f,id,wmv,PressureDropPerMt=" + f + "-" + id + "-" + wmv +"-"+ PressureDropPerMt);	
		}

		/// <summary>
		/// This funciton is used to calculate the pressure drop of the flue gas according to the NAB
		/// technical information.
		/// </summary>
		/// <param name="InletTemp">Inler Temp of the Flue Gas.</param>
		/// <param name="OutletTemp">Outlet Temp of the Flue Gas.</param>
		/// <param name="ID">Is the ID of Passess Fins Included.</param>
		/// <param name="tubelength">Total Tube Length.</param>
		/// <param name="Rho">Flue Gas Density.</param>
		public double PressureDrop(double InletTemp, double OutletTemp, double GMV, double ID, double tubelength, double Rho)
		{
			// Converts to Fahrenheit, inches and feet on local copies only; no fields are read or
			// changed, so this can be called at any time.
			InletTemp = InletTemp*1.8 + 32.0;
			OutletTemp = OutletTemp*1.8 + 32.0;
			GMV = GMV / 4.884;
			ID = ID / 25.4;
			double specificVolume = (1.0 / Rho ) * 16.0;
			tubelength = tubelength / 304.8;

			double p1 = 0.0000753 * Math.Pow(GMV,2) * (InletTemp + 460.0) * 1.05;
			double p2 = 0.00006667 * Math.Pow(GMV,2) * (InletTemp - OutletTemp);

			double viscosity = 8.50E-6 * (InletTemp + OutletTemp) + 0.019;

			double Fn = (0.021 / Math.Pow(ID * GMV,0.2) ) * Math.Pow(viscosity,0.2);

			double p3 = (24.0 * Fn * Math.Pow(GMV,2) * tubelength * specificVolume) / (32.8 * ID * 5.204  );

			// p2 is subtracted, so a gas that cools (InletTemp above OutletTemp) lowers the total.
			double pDrop = (p1 - p2 + p3) * 25.4;
			Console.WriteLine("in,out,gmv,id,len" + InletTemp + "-" + OutletTemp + "-" + GMV + "-" + ID + "-" + tubelength);
			Console.WriteLine("p1,p2,p3,p" + p1 + "-" + p2 + "-" + p3 + "-" + pDrop);
			Console.WriteLine("Fn,vol=" + Fn + "-" + specificVolume);
			return pDrop;
		}

		/// <summary>
		/// Finned-tube path. The call order matters: coefficients and geometry first, then Hc, then
		/// Hn (which also sets Af and At), then fin efficiency, then hi and Uo, and finally the
		/// losses.
		/// </summary>
		public void HTCFinTube( double tod,
			double thk,
			double std,
			double sld,
			double ki,
			double Rei,
			double Pri,
			double Ri,
			double ko,
			double Reo,
			double Pro,
			double Ro,
			double km,
			double Pc,
			double Pw,
			double Tg,
			double Ts,
			string PitchType,
			string Section,
			double dmu,
			double L,
			int Nw,
			double cp,
			double Rho,
			int NdApproximate,
			double Rhow,
			double WMV,
			double tgi,
			double tgo,
			double GasFlow) 
		{
            Console.WriteLine("++++++++  HT -      HTC Finned Tube");
			this.tod = tod;
			this.thk = thk;
			this.std = std;
			this.sld = sld;
			this.ki = ki;
			this.Rei = Rei;
			this.Pri = Pri;
			this.Ri = Ri;
			this.ko = ko;
			this.Reo = Reo;
			this.Pro = Pro;
			this.Ro = Ro;
			this.km = km;
			this.Tg = Tg;
			this.Ts = Ts;
			this.Pc = Pc;
			this.Pw = Pw;
			this.dmu = dmu;
			this.L = L;
			this.Nw = Nw;
			this.PitchType = PitchType;
			this.Section = Section;

			this.cp = cp;
			this.Rho = Rho;
			this.Rhow = Rhow;
			this.WMV = WMV;
			this.tgi = tgi;
			this.tgo = tgo;
			this.GasFlow = GasFlow;
			this.NdApproximate = NdApproximate;
			Console.WriteLine("+++++ L=" + L);
			this.GetEscoaCoefficients();
			this.CalculateHc();
			this.CalculateHn();
			this.FinEfficiency();
			this.CalculateHi();
			this.CalculateUo();
			this.FinDraftLossPerRow();
			this.TubeSidePressureDropPerMt();
		}

		/// <summary>
		/// Also sets di in inches, which CalculateUo and CalculateGillUo need for Ai; it must
		/// therefore run before either of them.
		/// </summary>
		public void CalculateHi()
		{
			di = (tod-2.0*thk)/25.4;
			if(Section == "BOILERBANK")
				hi = 8000;
			else
			{
				Nui = 0.023*Math.Pow(Rei,0.8)*Math.Pow(Pri,0.4);
				hi = Nui * ki / (di*25.4) *1000;
				Console.WriteLine("Nui,Rei,Pri,hi=" + Nui + "-" + Rei + "-" + Pri + "-" + ki + "-" + hi);
			}
		}	

		private void CalculateUo()
		{
			Ai = 3.1416 * di / 12.0;
			double rl = (At / Ai) * (d / 2.0 / 12.0 / km) * Math.Log(d / di);
			double AR = (At / Ai);

			// AR = At/Ai refers the inner-side terms to the total outer area; fin efficiency
			// scales only the gas-side term ho.
			Uo = 1.0/(AR/(hi/4.883) + AR*(Ri*4.883) + Ro*4.883 + rl + 1.0/(Eff*ho))*4.883;
			Console.WriteLine("AR,hi,Ri,Ro,rm,Eff,ho=" + AR + "-" + hi + "-" + Ri + "-" + Ro + "-" + rl + "-" + Eff + "-" + ho);
			Console.WriteLine("di,Ai,rm,AR=" + di + "-" + Ai + "-" + rl + "-" + AR);
			Console.WriteLine("Finned mks U=" +Uo);
		}

		/// <summary>
		/// Needs Hc and Hn from the earlier steps and Af, At, b, h and d from the geometry step;
		/// run earlier, it would use stale or zero values.
		/// </summary>
		private void FinEfficiency()
		{
			K = km/1.4883; // Converting BTU/hr/ft2/F to W/m2/K
			ho = Hc + Hn;

			m = Math.Pow((24.0 * ho / (K*b)) ,0.5);
			E = 1.0/(1.0 + 0.002292*m*m*h*h*Math.Pow((d + 2*h)/d, 0.5));
			// Only the fin share Af/At of the area loses effectiveness; example: E = 0.8 and Af/At
			// = 0.9 give Eff = 1 − 0.2 × 0.9 = 0.82.
			Eff = 1.0 - (1 - E)*Af/At; //Efficiency of the fin

			Console.WriteLine("k,km,ho,m,E,Eff=" + K + "-" + km + "-" + ho + "-" + m + "-" + E + "-" + Eff);
		}	

		private void CalculateHn()
		{
			// Solid fins count the full annular fin area; any other FinType is treated as serrated
			// and needs FinSerrationWidth to be non-zero.
			if(Input.FinType.Trim().ToUpper() == "SOLID")
			{
				Af = 3.1416 * n * (4.0*d*h + 4.0*h*h + 2.0*b*d + 4.0*b*h)/24.0; // In sqr ft
				At = Af + 3.1416 * d * (1.0 - n*b)/12.0;
			}
			else
			{
				ws = Input.FinSerrationWidth/25.4;   //'fin serration width in inches
				Af = 3.1416 * d * n * (2.0 *h * (ws + b) + b * ws)/(12.0 * ws);  //'Convert tube OD in inches; Af in Sqr ft
				At = Af + 3.1416 * d *(1.0 - n * b)/12.0;
			}
			// bl is the beam length passed to the emissivity formula below, built from the pitches
			// and At.
			bl = 3.4*st*0.0254*sl*0.0254*1.1/(At*0.3048);

			if(Pc+Pw == 0)
				Hn = 0;
			else
			{
				double a = (0.8 + 1.6*Pw) * (1 - 0.38*(Tg+273)/1000) * (Pc+Pw) /Math.Pow((Pc+Pw)*bl,0.5);
				double es = 0.9 * (1 - Math.Exp(-a*bl));
				double Tgr = Tg * 1.8 +32 + 460;
				double Tsr = Ts * 1.8 +32 + 460;
				Hn = 1.73E-9 * es * (Math.Pow(Tgr,4) - Math.Pow(Tsr,4)) / (Tgr-Tsr);
				Console.WriteLine(bl + "-" + a + "-" + es + "-" + Tgr + "-" + Tsr);
			}
			Console.WriteLine("hn fps,Af,At,bl,pc,pw=" + Hn + "-" + Af + "-" + At + "-" + bl + "-" + Pc + "-" + Pw);
		}

		private void CalculateHc()
		{
			ts = Ts * 1.8 + 32.0;
			tg = Tg * 1.8 + 32.0;
			// ta is the surface temperature plus 110 in Fahrenheit; it is used only in the
			// temperature-ratio factor below.
			ta = ts + 110;
			Hc = c1*c3*c5 * Math.Pow((d + 2.0 * h)/d,0.5) * Math.Pow((tg + 460.0)/(ta + 460.0) , 0.25);
			Hc = Hc * G * cp * Math.Pow(1/Pro, 0.67);
			Console.WriteLine("Hc,ts,tg,ta=" + Hc + "-" + ts + "-" + tg + "-" + ta);
		}
		
		/// <summary>
		/// Besides c1 to c6, this sets the geometry (h, b, n, d, st, sl, Ao, s), the converted L,
		/// the mass flux G and Re, all of which later steps read.
		/// </summary>
		private void GetEscoaCoefficients()
		{
			Console.WriteLine("+++++++++ GetEscoaCoefficients ++++++++");
			Nd = NdApproximate;

			h = Input.FinHeight/25.4;
			b = Input.FinThk/25.4;
			// Example: 200 fins per metre × 0.0254 = 5.08 per inch; with b = 1/25.4 ≈ 0.0394, s =
			// 1/5.08 − 0.0394 ≈ 0.157.
			n = Input.FinDensity * 0.0254;
			d = tod/25.4;
			st = std*d;
			sl = sld*d;
			
			L = L/304.8;
			
			Ao = d / 12.0 + n*b*h/6.0;
			// s divides h in the c3 and c4 exponents, so it must stay positive; n·b of 1 or more
			// breaks them.
			s = 1.0/n - b;
			Wg = GasFlow*2.204;
			G = Wg/((st/12.0 - Ao)*L*Nw); // From PFI standard
			Console.WriteLine("std,st,L,Nw=" + std + "-" + st + "-" + L + "-" + Nw);
			dmu = dmu*2418.29;
			Re = G*d/12.0/dmu;
			Console.WriteLine("G,d,dmu,Wg,s,Ao,Re=" + G + "-" + d + "-" + dmu + "-" + Wg + "-" + s + "-" + Ao + "-" + Re);
			
			// c1 feeds Hc and c2 feeds the friction factor; both fall as Re rises.
			c1 = 0.25*Math.Pow(Re,-0.35);
			c2 = 0.07 + 8*Math.Pow(Re, -0.45);

			// Four coefficient sets are chosen by fin type (SOLID or not) and pitch (INLINE or
			// not); Nd enters only c5 and c6.
			if (Input.FinType.Trim().ToUpper()=="SOLID")
			{
				if (PitchType.Trim().ToUpper()=="INLINE")
				{
					c3 = 0.20 + 0.65*Math.Exp(-0.25*h/s);
					c4 = 0.08*Math.Pow((0.15*st/d),(-1.1*Math.Pow((h/s),0.15)));
					c5 = 1.10 - (0.75 - 1.5*Math.Exp(-0.7*Nd))*Math.Exp(-2.0*sl/st);
					c6 = 1.60 - (0.75 - 1.5*Math.Exp(-0.7*Nd))*Math.Exp(-0.2*Math.Pow((sl/st),2));
				}
				else
				{
					c3 = 0.35 + 0.65*Math.Exp(-0.25*h/s);
					c4 = 0.11*Math.Pow((0.05*st/d),(-0.7*Math.Pow((h/s),0.2)));
					c5 = 0.7 + (0.7-0.8*Math.Exp(-0.15*Math.Pow(Nd,2)))*Math.Exp(-1.0*sl/st);
					c6 = 1.1 + (1.8-2.1*Math.Exp(-0.15*Math.Pow(Nd,2)))*Math.Exp(-2.0*sl/st) - (0.7-0.8*Math.Exp(-0.15*Math.Pow(Nd,2)))*Math.Exp(-0.6*sl/st);
				}
			
			}
			else
			{
				if (PitchType.Trim().ToUpper()=="INLINE")
				{
					c3 = 0.35 + 0.5*Math.Exp(-0.35*h/s);
					c4 = 0.08*Math.Pow((0.15*st/d),(-1.1*Math.Pow((h/s),0.2)));
					c5 = 1.10 - (0.75 - 1.5*Math.Exp(-0.7*Nd))*Math.Exp(-2.0*sl/st);
					c6 = 1.60 - (0.75 - 1.5*Math.Exp(-0.7*Nd))*Math.Exp(-0.2*Math.Pow((sl/st),2));
				}
				else
				{
					c3 = 0.55 + 0.45*Math.Exp(-0.35*h/s);
					c4 = 0.11*Math.Pow((0.05*st/d),(-0.7*Math.Pow((h/s),0.23)));
					c5 = 0.7 + (0.7-0.8*Math.Exp(-0.15*Math.Pow(Nd,2)))*Math.Exp(-1.0*sl/st);
					c6 = 1.1 + (1.8-2.1*Math.Exp(-0.15*Math.Pow(Nd,2)))*Math.Exp(-2.0*sl/st) - (0.7-0.8*Math.Exp(-0.15*Math.Pow(Nd,2)))*Math.Exp(-0.6*sl/st);
				}
			}
			Console.WriteLine("c1,c2,c3,c4,c5,c6=" + c1 + "-" + c2 + "-" + c3 + "-" + c4 + "-" + c5 + "-" + c6);
		}

		private void FinDraftLossPerRow()
		{
			double f;
			// Here STAGGERED is tested, so any other value, including unrecognised ones, takes the
			// linear ratio branch.
			if(PitchType.Trim().ToUpper()== "STAGGERED")
				f = c2*c4*c6*Math.Pow((d + 2*h)/d, 0.5);
			else
				f = c2*c4*c6*(d + 2*h)/d;

			double a = (st/12 - Ao)/(st/12);
			double tg1 = tgi * 1.8 + 32;
			double tg2 = tgo * 1.8 + 32;
			// Uses tg from CalculateHc, so that method must run first; NdApproximate of zero gives
			// a division by zero.
			double deltaf = ((1.0 + Math.Pow(a,2))/ (4.0 * NdApproximate)) * (tg2 - tg1)/(tg + 460.0);
			double rhof = Rho * 2.204/35.32;
			DraftLossPerRow = ((f + deltaf) * G * G)/(rhof*1.083E+9);
			Console.WriteLine("f,a,B,tg1,tg2,rho,dp=" + f + "-" + deltaf + "-" + a + "-" + tg1 + "-" + tg2 + "-" + rhof + "-" + DraftLossPerRow);
		}

		/// <summary>
		/// Gilled-tube path: Hc and Hn come from their own correlations, geometry from GetAtAndAf,
		/// and the shared fin efficiency, hi and tube-side steps are then reused.
		/// </summary>
		public void HTCGillTube( double tod,
			double thk,
			double std,
			double sld,
			double ki,
			double Rei,
			double Pri,
			double Ri,
			double ko,
			double Ree,
			double Pro,
			double Ro,
			double km,
			double Pc,
			double Pw,
			double Tg,
			double Ts,
			string PitchType,
			string Section,
			double dmu,
			double L,
			int Nw,
			double cp,
			double De,
			double GMV,
			double GasNormalDensity,
			double Rhow,
			double WMV) 
		{
            Console.WriteLine("++++++++  HT -      HTC Gilled Tube");
			this.tod = tod;
			this.thk = thk;
			this.std = std;
			this.sld = sld;
			this.ki = ki;
			this.Rei = Rei;
			this.Pri = Pri;
			this.Ri = Ri;
			this.ko = ko;
			this.Reo = Reo;
			this.Pro = Pro;
			this.Ro = Ro;
			this.Ree = Ree;
			this.km = km;
			this.Tg = Tg;
			this.Ts = Ts;
			this.Pc = Pc;
			this.Pw = Pw;
			this.dmu = dmu;
			this.L = L;
			this.Nw = Nw;
			this.PitchType = PitchType;
			this.Section = Section;

			this.cp = cp;
			this.De = De;
			this.GMV = GMV;
			this.GasNormalDensity = GasNormalDensity;
			this.WMV = WMV;
			this.Rhow = Rhow;
			Console.WriteLine("+++++ L=" + L);

			this.CalculateGillHc();
			this.CalculateGillHn();
			this.GetAtAndAf();
			this.FinEfficiency();
			this.CalculateHi();
			this.CalculateGillUo();
			this.GillDraftLossPerRow();
			this.TubeSidePressureDropPerMt();
		}

		private void CalculateGillUo()
		{
			Ai = 3.1416 * di / 12.0;
			// rootGap is FinRootOD minus tod − 2·thk, so the rl denominator reduces to that inner
			// bore.
			double rootGap = Input.FinRootOD - (tod-2.0*thk);
			double rl = (Input.FinRootOD/km)/1000.0 * (Input.FinRootOD + 2.0 * (Input.FinDensity/1000.0) * Input.FinHeight * (Input.FinRootOD + Input.FinHeight))/ (Input.FinRootOD - rootGap);
			double AR = (At / Ai);

			Uo = 1.0/( AR/hi*4.883 + Ri*4.883*AR + Ro*4.882 + rl*4.883 + 1.0/(Eff*ho) )*4.883;
			// Staggered pitch raises Uo by 15 percent; the test is on STAGGERED, so other values
			// keep the inline result.
			if (PitchType.Trim().ToUpper() == "STAGGERED")
				Uo = Uo * 1.15;
				
			Console.WriteLine("di,Ai,rm,AR=" + di + "-" + Ai + "-" + rl + "-" + AR);
			Console.WriteLine("Finned fps U=" +Uo);
		} 

		private void GetAtAndAf()
		{
			// Nd is fixed at 5 here, unlike the finned path, which takes it from NdApproximate.
			Nd = 5.0;
			h = Input.FinHeight/25.4;
			b = Input.FinThk/25.4;
			n = Input.FinDensity * 0.0254;
			d = tod/25.4;
			st = std * d;
			sl = sld * d;
			
			// L is converted in place, so this expects the millimetre value just stored by
			// HTCGillTube.
			L = L/304.8;

			Af = 3.1416 * n * (4*d*h + 4*h*h + 2*b*d + 4*b*h)/24.0; // In sqr ft
			At = Af + 3.1416*d*(1 - n*b)/12.0;
		}

		public void CalculateGillHc()
		{
			// The correlation uses Ree and GMV rather than the Escoa coefficients, so GetAtAndAf
			// does not need to run first.
			Hc = 0.448*Math.Pow(Ree, -0.415)*Math.Pow(Pro,0.667)*cp;
			Hc = Hc * GMV;
			Hc = Hc/4.883; // To conver the gill Hc to metric System
			Console.WriteLine("Reo,Pro,Nuo,ho,hn,hc=" + Reo + "-" + Pro + "-" + Nuo + "-" + ho + "-" + Hc);
		}

		private void CalculateGillHn()
		{	
			// The beam length comes from pitches times tod over FinUnitArea, so FinUnitArea must
			// be non-zero.
			bl = 3.4*(std*tod)*(sld*tod)*1.1/(Input.FinUnitArea*1000.0)/1000.0;
			
			if(Pc+Pw == 0)
				Hn = 0;
			else
			{
				double a = (0.8 + 1.6*Pw) * (1 - 0.38*(Tg+273)/1000) * (Pc+Pw) /Math.Pow((Pc+Pw)*bl,0.5);
				double es = 0.9 * (1 - Math.Exp(-a*bl));
				double Tgr = Tg * 1.8 +32 + 460;
				double Tsr = Ts * 1.8 +32 + 460;
				Hn = 1.73E-9 * es * (Math.Pow(Tgr,4) - Math.Pow(Tsr,4)) / (Tgr-Tsr);
				Console.WriteLine(bl + "-" + a + "-" + es + "-" + Tgr + "-" + Tsr);
			}
			Console.WriteLine("hn fps,Af,At,bl,pc,pw=" + Hn + "-" + Af + "-" + At + "-" + bl + "-" + Pc + "-" + Pw);
		}

		private void GillDraftLossPerRow()
		{
			double tg1 = Tg*1.8 + 32 + 460;
			double DL;
			double pa = 29.92;
			// mw scales the loss by 29.63/mw and pa is fixed at 29.92, so the pressure ratio is
			// always 1.
			double mw = GasNormalDensity*22.4;
			double fa = GetFactor();
			double gmv = GMV/4.883;
			DL = 0.006535947712418301*Math.Pow((gmv/1000.0),1.682);
			DraftLossPerRow = fa*DL*(tg1/1000.0)*(29.92/pa)*(29.63/mw);
			Console.WriteLine("T,DL,F,Pa,MW,Draftlossperorw=" + tg1 + "-" + DL + "-" + fa + "-" + pa + "-" + mw + "-" + DraftLossPerRow);
		}

		/// <summary>
		/// Returns a draft-loss factor from pitch type, st (inches) and HW (fin outer diameter in
		/// inches). Example: FinRootOD 50 and FinHeight 25 give HW ≈ 3.94; with st &lt; 6.5 this is
		/// 0.95 inline and 1.0 otherwise.
		/// </summary>
		private double GetFactor()
		{
			double HW = (Input.FinRootOD + 2.0 * Input.FinHeight) / 25.4;
			double F  = 0;

			if(PitchType.Trim().ToUpper()=="INLINE")
			{
				// st comes from GetAtAndAf, which runs before GillDraftLossPerRow in HTCGillTube.
				if(st < 6.5)
				{
					if(HW < 4.7)
						F = 0.95;
					else
						F = 0.92;
				}
				else
				{
					if(HW < 3.6)
						F = 0.95;
					else
						F = 0.86;
				}
			}
			else
			{
				if(st < 6.5)
				{
					if(HW < 4.7)
						F = 1.0;
					else
						F = 0.92;
				}
				else
				{
					if(HW < 3.6)
						F = 1.0;
					else
						F = 0.86;
				}
			}

			return F;
		}
	}
}
