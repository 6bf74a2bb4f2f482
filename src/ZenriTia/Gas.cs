using System;

namespace ZenriTia
{
	/// <summary>
	/// Properties of a flue gas or of air at atmospheric pressure, mixed from its components by volume.
	/// cp: Kyle's cubic fits as tabled by Cengel and Boles (273-1800 K);
	/// viscosity and conductivity: Sutherland's law with White's constants (SO2's viscosity from Crane, SO3 taking it),
	/// the conductivity of SO2 and SO3 from Eucken's relation;
	/// viscosity mixed by Herning and Zipperer, conductivity with the cube root of the molar mass.
	/// </summary>
	public class Gas
	{
		//CO2, H2O, O2, N2, SO2, SO3, H2, CO
		static readonly double[] M = { 44.01, 18.015, 32.0, 28.013, 64.06, 80.06, 2.016, 28.01 };
		/// <summary>
		/// Rows follow the order of M; each holds a, b, c, d of cp = a + bT + cT^2 + dT^3 in
		/// kJ/kmol K, with T in K.
		/// </summary>
		static readonly double[,] Cp =
		{
			{ 22.26, 5.981e-2, -3.501e-5, 7.469e-9 },
			{ 32.24, 0.1923e-2, 1.055e-5, -3.595e-9 },
			{ 25.48, 1.520e-2, -0.7155e-5, 1.312e-9 },
			{ 28.90, -0.1571e-2, 0.8081e-5, -2.873e-9 },
			{ 25.78, 5.795e-2, -3.812e-5, 8.612e-9 },
			{ 16.40, 14.58e-2, -11.20e-5, 32.42e-9 },
			{ 29.11, -0.1916e-2, 0.4003e-5, -0.8704e-9 },
			{ 28.16, 0.1675e-2, 0.5372e-5, -2.222e-9 }
		};
		//Sutherland: mu0 (kg/m s) at T0 (K), S; k0 (W/m K) at T0 (K), S
		static readonly double[,] Su =
		{
			{ 1.370e-5, 273, 222, 0.0146, 273, 1800 },
			{ 1.12e-5, 350, 1064, 0.0181, 300, 2200 },
			{ 1.919e-5, 273, 139, 0.0244, 273, 240 },
			{ 1.663e-5, 273, 107, 0.0242, 273, 150 },
			{ 1.254e-5, 293.65, 416, 0, 0, 0 },
			{ 1.254e-5, 293.65, 416, 0, 0, 0 },
			{ 8.411e-6, 273, 97, 0.168, 273, 120 },
			{ 1.657e-5, 273, 136, 0.0232, 273, 180 }
		};

		Combustion Comb;
		double[] y = new double[8];

		public double SpHeat, Density, NormalDensity, DynViscosity, Conductivity;
		public double SpSpHeat, SpDensity, SpNormalDensity, SpDynViscosity, SpConductivity;

		public Gas(Combustion Comb)
		{
			this.Comb = Comb;
		}

		// composition in % by volume
		public Gas(double CO2, double H2O, double O2, double N2, double SO2, double SO3, double H2, double CO)
		{
			y = new double[] { CO2, H2O, O2, N2, SO2, SO3, H2, CO };
		}

		public void Properties(double t)
		{
			double[] p = Mix(t);
			SpHeat = p[0]; Density = p[1]; NormalDensity = p[2]; DynViscosity = p[3]; Conductivity = p[4];
		}

		public void SpProperties(double t)
		{
			double[] p = Mix(t);
			SpSpHeat = p[0]; SpDensity = p[1]; SpNormalDensity = p[2]; SpDynViscosity = p[3]; SpConductivity = p[4];
		}

		static double Sutherland(double x0, double T0, double S, double T)
		{
			return x0 * Math.Pow(T/T0, 1.5) * (T0 + S) / (T + S);
		}

		// cp kcal/kg C, density kg/m3, normal density kg/Nm3, viscosity kg/m s, conductivity kcal/m h C
		private double[] Mix(double t)
		{
			// The composition is re-read from Comb on every call, so a Gas built on a Combustion
			// follows later changes to it.
			if (Comb != null)
				y = new double[] { Comb.CO2ByVol, Comb.H2OByVol, Comb.O2ByVol, Comb.N2ByVol, Comb.SO2ByVol, Comb.SO3ByVol, Comb.H2ByVol, Comb.COByVol };

			double T = t + 273.15, n = 0, mw = 0, cp = 0, mu1 = 0, mu2 = 0, k1 = 0, k2 = 0;
			for (int i = 0; i < 8; i++)
			{
				// Zero or negative fractions are skipped. If every fraction is zero, n stays 0 and
				// all results become NaN.
				if (y[i] <= 0) continue;
				double x = y[i];
				double cpi = Cp[i,0] + Cp[i,1]*T + Cp[i,2]*T*T + Cp[i,3]*T*T*T;	// kJ/kmol K
				double mui = Sutherland(Su[i,0], Su[i,1], Su[i,2], T);
				double ki = Su[i,3] > 0 ? Sutherland(Su[i,3], Su[i,4], Su[i,5], T)
					: mui * (cpi + 1.25*8.314) / M[i] * 1000;
				n += x;
				mw += x * M[i];
				cp += x * cpi;
				mu1 += x * mui * Math.Sqrt(M[i]);
				mu2 += x * Math.Sqrt(M[i]);
				k1 += x * ki * Math.Pow(M[i], 1.0/3);
				k2 += x * Math.Pow(M[i], 1.0/3);
			}
			// Fractions need not sum to 100, since every sum is divided by n.
			mw /= n;
			// 22.414 Nm3 per kmol gives kg/Nm3; for air, 28.96 / 22.414 = 1.292. The density at t
			// scales this by 273.15/T, giving 0.946 at 100 C.
			double normal = mw / 22.414;
			// Dividing kJ/kmol K by the molar mass and by 4.1868 gives kcal/kg C. 0.859845 turns
			// W/m K into kcal/m h C.
			return new double[] { cp / n / mw / 4.1868, normal * 273.15 / T, normal, mu1 / mu2, k1 / k2 * 0.859845 };
		}
	}
}
