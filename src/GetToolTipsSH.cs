/*
 * Attaches unit hints to the superheater form's inputs and result labels, picking one set of unit
 * names from InputData.Units: SI, FPS, or MKS for any other value. The constructor does all the
 * work, so a caller only creates this object once the form's controls exist and keeps no further
 * use for it.
 */
using System.Windows.Forms;

namespace PRINOTRA
{
	public class GetToolTipsSH
	{
		ToolTip ToolTipUnits;
		SuperHeaterDataForm Out1;
		InputData Input;

		public GetToolTipsSH(SuperHeaterDataForm o, InputData I)
		{
			Out1 = o;
			Input = I;

			// Creating the tooltip inside the form's components container ties its disposal to
			// that container.
			ToolTipUnits = new ToolTip(Out1.components);
			if (Input.Units == "SI")
				ToolTips("mm", "N/mm2", "Watts", "m2", "Kg/hr/m2", "degC", "mm of WC", "Watts/m2", "Kg/hr");
			else if (Input.Units == "FPS")
				ToolTips("Inches", "Psi", "Btu/hr", "Ft2", "Lb/hr/ft2", "degF", "Inches of WC", "BTU/hr/ft2", "Lb/hr");
			else
				ToolTips("mm", "Kg/cm2", "Kcal/hr", "m2", "Kg/hr/m2", "degC", "mm of WC", "Kcal/hr/m2", "Kg/hr");
		}

		void ToolTips(string Length, string Pressure, string Heat, string Area, string MassVelocity, string Temp, string DraftLoss, string U, string Flow)
		{
			ToolTipUnits.SetToolTip(Out1.TbTubeOD, Length);
			ToolTipUnits.SetToolTip(Out1.TbTubeThk, Length);
			// Tube length shows mm for MKS and SI, whose Length is mm, and Ft for FPS, where other
			// lengths are in inches.
			ToolTipUnits.SetToolTip(Out1.TbTubeLength, Length == "mm" ? "mm" : "Ft");
			ToolTipUnits.SetToolTip(Out1.TbSt, Length);
			ToolTipUnits.SetToolTip(Out1.TbSl, Length);
			// The count fields get a description of what they count instead of a unit.
			ToolTipUnits.SetToolTip(Out1.TbNoWide, "No of Tubes per Section");
			ToolTipUnits.SetToolTip(Out1.TbNoDeep, "No of Sections per Pass");
			ToolTipUnits.SetToolTip(Out1.TbNoPasses, "No of Passes");
			ToolTipUnits.SetToolTip(Out1.LblSteamOutletTempVal, Temp);
			ToolTipUnits.SetToolTip(Out1.LblGasOutletTempActualVal, Temp);
			ToolTipUnits.SetToolTip(Out1.LblDraftLossVal, DraftLoss);
			ToolTipUnits.SetToolTip(Out1.LblPressureDropVal, Pressure);
			ToolTipUnits.SetToolTip(Out1.LblHeatOPVal, Heat);
			ToolTipUnits.SetToolTip(Out1.LblTotalHSAVal, Area);
			ToolTipUnits.SetToolTip(Out1.LblGasMassVelocityVal, MassVelocity);
			ToolTipUnits.SetToolTip(Out1.LblUVal, U);
			ToolTipUnits.SetToolTip(Out1.LblDSHWaterFlowVal, Flow);

			ToolTipUnits.SetToolTip(Out1.BtRedesign, "Redesign the boier \nwith changed data.");
			ToolTipUnits.SetToolTip(Out1.BtCancel, "Close this form\nwithout saving.");
		}
	}
}
