/*
 * Parses the input form's text boxes into doubles and, for SI or FPS entries, rescales them to the
 * MKS units the design works in. MKS input, or any other units text, passes through unchanged.
 * Every box is parsed before any conversion, so a non-numeric entry throws FormatException and no
 * field gets converted.
 */
using System;

namespace PRINOTRA
{
	/// <summary>
	/// Takes the input form's values from the units chosen there (MKS, SI, FPS) to MKS,
	/// with the factors of DataConversionRedesign and DataConversionOutput
	/// </summary>
	public class DataConversionInput
	{
		public double WaterInletTemp, StmCapacity, StmPressure, GCV, FuelSensibleHeat, AmbientTemp, BackEndTemp, StmTemp;	// C, kg/hr, kg/cm2(g), kcal/kg
		public double FinHeight, FinThk, FinDensity, FinRootOD, FinTubeOD, FinUnitArea;		// mm, fins/m, m2/m

		public DataConversionInput(NewProjectForm npf)
		{
			Console.WriteLine("***************** Data conversion input *******************");
			WaterInletTemp = double.Parse(npf.TbWaterInletTemp.Text);
			StmCapacity = double.Parse(npf.TbStmCapacity.Text);
			StmPressure = double.Parse(npf.TbStmPressure.Text);
			GCV = double.Parse(npf.TbGCV.Text);
			FuelSensibleHeat = double.Parse(npf.TbSHFuel.Text);
			AmbientTemp = double.Parse(npf.TbAmbientTemp.Text);
			BackEndTemp = double.Parse(npf.TbBackEndTemp.Text);
			StmTemp = double.Parse(npf.TbStmTemp.Text);
			FinHeight = double.Parse(npf.TbFinHeight.Text);
			FinThk = double.Parse(npf.TbFinThk.Text);
			FinDensity = double.Parse(npf.TbFinDensity.Text);
			FinRootOD = double.Parse(npf.TbFinRootOD.Text);
			FinTubeOD = double.Parse(npf.TbFinTubeOD.Text);
			FinUnitArea = double.Parse(npf.TbFinUnitArea.Text);

			if (npf.CbUnits.Text.ToUpper().Trim() == "SI")
			{
				// SI differs from MKS only in pressure and heat. For example, 1 MPa / 0.0981 ≈
				// 10.19 kg/cm2 and 41860 kJ/kg / 4.186 = 10000 kcal/kg, while temperatures, flow
				// and fin sizes are kept.
				StmPressure /= 0.0981;
				GCV /= 4.186;
				FuelSensibleHeat /= 4.186;
			}
			else if (npf.CbUnits.Text.ToUpper().Trim() == "FPS")
			{
				// Temperatures go from F to C, as in (212 - 32) / 1.8 = 100, and lengths go from
				// inches to mm. Fin density goes from fins per inch to fins per metre, as in 10 /
				// 0.0254 ≈ 394.
				WaterInletTemp = (WaterInletTemp - 32) / 1.8;
				StmCapacity /= 2.204;
				StmPressure /= 14.223;
				GCV /= 1.8;
				FuelSensibleHeat /= 1.8;
				AmbientTemp = (AmbientTemp - 32) / 1.8;
				BackEndTemp = (BackEndTemp - 32) / 1.8;
				StmTemp = (StmTemp - 32) / 1.8;
				FinHeight *= 25.4;
				FinThk *= 25.4;
				FinDensity /= 0.0254;
				FinRootOD *= 25.4;
				FinTubeOD *= 25.4;
				FinUnitArea /= 3.281;
			}
		}
	}
}
