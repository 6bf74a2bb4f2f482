using System;

namespace ArrangementFactor
{
	/// <summary>
	/// Tube bank arrangement factor F in Nu = 0.35 F Re^0.6 Pr^0.3 (HeatTransfer.Ho),
	/// taken from Zukauskas' correlations for banks of tubes in cross flow
	/// (in-line Nu = 0.27 Re^0.63, staggered Nu = 0.35 (St/Sl)^0.2 Re^0.6, 0.40 Re^0.6 for St/Sl of 2 and over)
	/// </summary>
	public class ArrangementFactor
	{
		// in-line bank; std, sld: transverse and longitudinal pitch over tube OD
		public double GetArrangementFactor(double Re, double std, double sld)
		{
			// Solves 0.35 F Re^0.6 = 0.27 Re^0.63 for F, so F grows slowly with Re; Re 10000 gives
			// about 1.02.
			return 0.27 / 0.35 * Math.Pow(Re, 0.03);
		}

		// staggered bank
		public double GetArrangementFactorSTG(double Re, double std, double sld)
		{
			if (std / sld >= 2)
				return 0.40 / 0.35;
			return Math.Pow(std / sld, 0.2);
		}
	}
}
