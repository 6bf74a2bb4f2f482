/*
 * Gives saturation temperature, saturated and superheated steam enthalpy, and the superheated
 * steam's specific heat, density, viscosity and conductivity at a gauge pressure. Properties
 * converts the pressure and gets the saturation temperature from the region 4 equation. It then
 * evaluates the region 2 equation once at saturation and once at the outlet temperature, passing
 * the resulting density to Water's transport functions. SatPressure is the inverse region 4
 * equation, used by Water.
 */
using System;

namespace ZenriTia
{
	/// <summary>
	/// Properties of saturated and superheated steam from IAPWS-IF97 (region 2, region 4)
	/// and the IAPWS 2008 viscosity and IAPWS 2011 conductivity releases (no critical enhancement).
	/// Pressure in kg/cm2 gauge, temperature in deg C, results in kcal, kg, m, s, deg C.
	/// </summary>
	public class Steam
	{
		//region 4: n1..n10
		static readonly double[] N4 = { 0.11670521452767e4, -0.72421316703206e6, -0.17073846940092e2, 0.12020824702470e5, -0.32325550322333e7,
			0.14915108613530e2, -0.48232657361591e4, 0.40511340542057e6, -0.23855557567849, 0.65017534844798e3 };
		//region 2, ideal-gas part
		static readonly int[] J0 = { 0, 1, -5, -4, -3, -2, -1, 2, 3 };
		static readonly double[] N0 = { -0.96927686500217e1, 0.10086655968018e2, -0.56087911283020e-2, 0.71452738081455e-1, -0.40710498223928,
			0.14240819171444e1, -0.43839511319450e1, -0.28408632460772, 0.21268463753307e-1 };
		//region 2, residual part
		static readonly int[] I = { 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 4, 4, 4, 5, 6, 6, 6, 7, 7, 7, 8, 8, 9, 10, 10, 10, 16, 16, 18, 20, 20, 20, 21, 22, 23, 24, 24, 24 };
		static readonly int[] J = { 0, 1, 2, 3, 6, 1, 2, 4, 7, 36, 0, 1, 3, 6, 35, 1, 2, 3, 7, 3, 16, 35, 0, 11, 25, 8, 36, 13, 4, 10, 14, 29, 50, 57, 20, 35, 48, 21, 53, 39, 26, 40, 58 };
		static readonly double[] N = { -0.17731742473213e-2, -0.17834862292358e-1, -0.45996013696365e-1, -0.57581259083432e-1, -0.50325278727930e-1,
			-0.33032641670203e-4, -0.18948987516315e-3, -0.39392777243355e-2, -0.43797295650573e-1, -0.26674547914087e-4,
			0.20481737692309e-7, 0.43870667284435e-6, -0.32277677238570e-4, -0.15033924542148e-2, -0.40668253562649e-1,
			-0.78847309559367e-9, 0.12790717852285e-7, 0.48225372718507e-6, 0.22922076337661e-5,
			-0.16714766451061e-10, -0.21171472321355e-2, -0.23895741934104e2, -0.59059564324270e-17, -0.12621808899101e-5, -0.38946842435739e-1,
			0.11256211360459e-10, -0.82311340897998e1, 0.19809712802088e-7, 0.10406965210174e-18, -0.10234747095929e-12, -0.10018179379511e-8,
			-0.80882908646985e-10, 0.10693031879409, -0.33662250574171, 0.89185845355421e-24, 0.30629316876232e-12, -0.42002467698208e-5,
			-0.59056029685639e-25, 0.37826947613457e-5, -0.12768608934681e-14, 0.73087610595061e-28, 0.55414715350778e-16, -0.94369707241210e-6 };

		public double SatTemp, SatEnthalpy, SuperEnthalpy, SpHeat, AvgSpHeat, SuperDensity, SuperDynViscosity, SuperConductivity;

		public void Properties(double Pressure, double Temp)
		{
			// Atmospheric pressure is added and the result converted to MPa absolute, so 10 kg/cm2
			// gauge gives 11.0332 * 0.0980665, about 1.082 MPa.
			double p = (Pressure + 1.0332) * 0.0980665, h, cp, rho;
			double Ts = SatTemperature(p);
			SatTemp = Ts - 273.15;
			// Region 2 evaluated at the saturation temperature gives the enthalpy of saturated
			// vapour.
			Region2(p, Ts, out h, out cp, out rho);
			SatEnthalpy = h / 4.1868;

			// A temperature at or below saturation is raised to saturation, so without superheat
			// SuperEnthalpy equals SatEnthalpy.
			double T = Math.Max(Temp, SatTemp) + 273.15;
			Region2(p, T, out h, out cp, out rho);
			SuperEnthalpy = h / 4.1868;
			SpHeat = cp / 4.1868;
			SuperDensity = rho;
			SuperDynViscosity = Water.Mu(T, rho);
			// W/m K times 0.859845 gives kcal/m h C, and dividing by 3600 turns that into a
			// per-second value.
			SuperConductivity = Water.Lambda(T, rho) * 0.859845 / 3600;
			// This is the mean specific heat over the superheat range; when the superheat is 0.01
			// C or less, the spot value is used instead.
			AvgSpHeat = Temp - SatTemp > 0.01 ? (SuperEnthalpy - SatEnthalpy) / (Temp - SatTemp) : SpHeat;
			Console.WriteLine("Steam p(abs MPa),SatTemp,SatEnthalpy,SuperEnthalpy=" + p + "-" + SatTemp + "-" + SatEnthalpy + "-" + SuperEnthalpy);
		}

		// region 2 at p (MPa), T (K): h (kJ/kg), cp (kJ/kg K), rho (kg/m3)
		static void Region2(double p, double T, out double h, out double cp, out double rho)
		{
			// The ideal-gas part of the pressure derivative is exactly 1/p, so the sum starts from
			// it and only the residual terms are added.
			double tau = 540 / T, gt = 0, gtt = 0, gp = 1 / p;
			for (int i = 0; i < J0.Length; i++)
			{
				gt += N0[i] * J0[i] * Math.Pow(tau, J0[i] - 1);
				gtt += N0[i] * J0[i] * (J0[i] - 1) * Math.Pow(tau, J0[i] - 2);
			}
			for (int i = 0; i < N.Length; i++)
			{
				gp += N[i] * I[i] * Math.Pow(p, I[i] - 1) * Math.Pow(tau - 0.5, J[i]);
				gt += N[i] * Math.Pow(p, I[i]) * J[i] * Math.Pow(tau - 0.5, J[i] - 1);
				gtt += N[i] * Math.Pow(p, I[i]) * J[i] * (J[i] - 1) * Math.Pow(tau - 0.5, J[i] - 2);
			}
			// h = R*T*tau*gamma_tau, and T*tau is the constant 540 K; R is 0.461526 kJ/kg K.
			h = 0.461526 * 540 * gt;
			cp = -0.461526 * tau * tau * gtt;
			// Density from v = R*T*gamma_pi/p; the factor 1000 reconciles kJ with MPa.
			rho = 1000 / (0.461526 * T * gp);
		}

		// region 4: saturation temperature (K) at p (MPa)
		static double SatTemperature(double p)
		{
			// The backward equation works in terms of the fourth root of pressure in MPa.
			double b = Math.Pow(p, 0.25);
			double E = b * b + N4[2] * b + N4[5];
			double F = N4[0] * b * b + N4[3] * b + N4[6];
			double G = N4[1] * b * b + N4[4] * b + N4[7];
			double D = 2 * G / (-F - Math.Sqrt(F * F - 4 * E * G));
			return (N4[9] + D - Math.Sqrt((N4[9] + D) * (N4[9] + D) - 4 * (N4[8] + N4[9] * D))) / 2;
		}

		// region 4: saturation pressure (MPa) at T (K)
		internal static double SatPressure(double T)
		{
			// This is the inverse of SatTemperature, and its result is raised to the fourth power
			// to give MPa.
			double th = T + N4[8] / (T - N4[9]);
			double A = th * th + N4[0] * th + N4[1];
			double B = N4[2] * th * th + N4[3] * th + N4[4];
			double C = N4[5] * th * th + N4[6] * th + N4[7];
			return Math.Pow(2 * C / (-B + Math.Sqrt(B * B - 4 * A * C)), 4);
		}
	}
}
