using System;

namespace ZenriTia
{
	/// <summary>
	/// Properties of liquid water at a temperature, from IAPWS-IF97 region 1 at the saturation pressure
	/// (at least atmospheric), the IAPWS 2008 viscosity and IAPWS 2011 conductivity releases (no critical enhancement).
	/// Temperature in deg C, results in kcal, kg, m, s, h, deg C.
	/// </summary>
	public class Water
	{
		//region 1
		static readonly int[] I = { 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 3, 4, 4, 4, 5, 8, 8, 21, 23, 29, 30, 31, 32 };
		static readonly int[] J = { -2, -1, 0, 1, 2, 3, 4, 5, -9, -7, -1, 0, 1, 3, -3, 0, 1, 3, 17, -4, 0, 6, -5, -2, 10, -8, -11, -6, -29, -31, -38, -39, -40, -41 };
		static readonly double[] N = { 0.14632971213167, -0.84548187169114, -0.37563603672040e1, 0.33855169168385e1, -0.95791963387872,
			0.15772038513228, -0.16616417199501e-1, 0.81214629983568e-3, 0.28319080123804e-3, -0.60706301565874e-3,
			-0.18990068218419e-1, -0.32529748770505e-1, -0.21841717175414e-1, -0.52838357969930e-4, -0.47184321073267e-3,
			-0.30001780793026e-3, 0.47661393906987e-4, -0.44141845330846e-5, -0.72694996297594e-15, -0.31679644845054e-4,
			-0.28270797985312e-5, -0.85205128120103e-9, -0.22425281908000e-5, -0.65171222895601e-6, -0.14341729937924e-12,
			-0.40516996860117e-6, -0.12734301741641e-8, -0.17424871230634e-9, -0.68762131295531e-18, 0.14478307828521e-19,
			0.26335781662795e-22, -0.11947622640071e-22, 0.18228094581404e-23, -0.93537087292458e-25 };
		//viscosity, IAPWS 2008: H0 and H[i,j] for (1/T-1)^i (rho-1)^j
		static readonly double[] H0 = { 1.67752, 2.20462, 0.6366564, -0.241605 };
		static readonly double[,] H =
		{
			{ 5.20094e-1, 2.22531e-1, -2.81378e-1, 1.61913e-1, -3.25372e-2, 0, 0 },
			{ 8.50895e-2, 9.99115e-1, -9.06851e-1, 2.57399e-1, 0, 0, 0 },
			{ -1.08374, 1.88797, -7.72479e-1, 0, 0, 0, 0 },
			{ -2.89555e-1, 1.26613, -4.89837e-1, 0, 6.98452e-2, 0, -4.35673e-3 },
			{ 0, 0, -2.57040e-1, 0, 0, 8.72102e-3, 0 },
			{ 0, 1.20573e-1, 0, 0, 0, 0, -5.93264e-4 }
		};
		//conductivity, IAPWS 2011: L0 and L[i,j] for (1/T-1)^i (rho-1)^j
		static readonly double[] L0 = { 2.443221e-3, 1.323095e-2, 6.770357e-3, -3.454586e-3, 4.096266e-4 };
		static readonly double[,] L =
		{
			{ 1.60397357, -0.646013523, 0.111443906, 0.102997357, -0.0504123634, 0.00609859258 },
			{ 2.33771842, -2.78843778, 1.53616167, -0.463045512, 0.0832827019, -0.00719201245 },
			{ 2.19650529, -4.54580785, 3.55777244, -1.40944978, 0.275418278, -0.0205938816 },
			{ -1.21051378, 1.60812989, -0.621178141, 0.0716373224, 0, 0 },
			{ -2.7203370, 4.57586331, -3.18369245, 1.1168348, -0.19268305, 0.012913842 }
		};

		public double Enthalpy, SpHeat, Density, DynViscosity, Conductivity;

		public void Properties(double Temp)
		{
			// Clamps to 350 deg C, the IF97 region 1 limit of 623.15 K, so hotter input returns
			// the 350 deg C values.
			double T = Math.Min(Temp, 350) + 273.15, h, cp;
			// Pressure is floored at 0.101325 MPa, one atmosphere. Below 100 deg C, water is
			// evaluated at atmospheric pressure, not at its lower saturation pressure.
			Region1(Math.Max(Steam.SatPressure(T), 0.101325), T, out h, out cp, out Density);
			// kJ/kg to kcal/kg. At 100 deg C, 419.17 / 4.1868 gives about 100.1 kcal/kg.
			Enthalpy = h / 4.1868;
			SpHeat = cp / 4.1868;
			DynViscosity = Mu(T, Density);
			// W/m K to kcal/h m K: 3.6 / 4.1868 = 0.859845.
			Conductivity = Lambda(T, Density) * 0.859845;
		}

		// region 1 at p (MPa), T (K): h (kJ/kg), cp (kJ/kg K), rho (kg/m3)
		static void Region1(double p, double T, out double h, out double cp, out double rho)
		{
			// IF97 reducing values are p* = 16.53 MPa and T* = 1386 K.
			double pi = p / 16.53, tau = 1386 / T, gp = 0, gt = 0, gtt = 0;
			for (int i = 0; i < N.Length; i++)
			{
				gp -= N[i] * I[i] * Math.Pow(7.1 - pi, I[i] - 1) * Math.Pow(tau - 1.222, J[i]);
				gt += N[i] * Math.Pow(7.1 - pi, I[i]) * J[i] * Math.Pow(tau - 1.222, J[i] - 1);
				gtt += N[i] * Math.Pow(7.1 - pi, I[i]) * J[i] * (J[i] - 1) * Math.Pow(tau - 1.222, J[i] - 2);
			}
			// h = R T tau gamma_tau, and T tau is always 1386. R = 0.461526 kJ/kg K.
			h = 0.461526 * 1386 * gt;
			cp = -0.461526 * tau * tau * gtt;
			// v = R T gamma_pi / p*, with p* in kPa (16530), which gives m3/kg. rho is its
			// inverse.
			rho = 16530 / (0.461526 * T * gp);
		}

		// IAPWS 2008 viscosity (Pa s) at T (K), rho (kg/m3), mu0*mu1
		internal static double Mu(double T, double rho)
		{
			// T* = 647.096 K and rho* = 322 kg/m3.
			double t = T / 647.096, r = rho / 322, s0 = 0, s1 = 0;
			for (int i = 0; i < 4; i++)
				s0 += H0[i] / Math.Pow(t, i);
			// The zero entries in H contribute nothing, so the full 6 x 7 sweep matches the sparse
			// table.
			for (int i = 0; i < 6; i++)
				for (int j = 0; j < 7; j++)
					s1 += H[i, j] * Math.Pow(1 / t - 1, i) * Math.Pow(r - 1, j);
			// mu0 is in units of 100 uPa s, hence 1e-4 for Pa s. mu1 is the exponential.
			return 1e-4 * Math.Sqrt(t) / s0 * Math.Exp(r * s1);
		}

		// IAPWS 2011 thermal conductivity (W/m K) at T (K), rho (kg/m3), lambda0*lambda1
		internal static double Lambda(double T, double rho)
		{
			double t = T / 647.096, r = rho / 322, s0 = 0, s1 = 0;
			for (int i = 0; i < 5; i++)
				s0 += L0[i] / Math.Pow(t, i);
			for (int i = 0; i < 5; i++)
				for (int j = 0; j < 6; j++)
					s1 += L[i, j] * Math.Pow(1 / t - 1, i) * Math.Pow(r - 1, j);
			// lambda0 is in mW/m K, hence 1e-3 for W/m K.
			return 1e-3 * Math.Sqrt(t) / s0 * Math.Exp(r * s1);
		}
	}
}
