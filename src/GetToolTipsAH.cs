/*
 * Attaches hover text to the air heater form's result labels and input boxes, naming the unit of
 * measure for each value in the unit system chosen in the input data. The constructor creates one
 * ToolTip, then picks one of three unit tables from Input.Units. Each table sets the same
 * controls, and each ends by calling the shared button method, so the two buttons get identical
 * text in every unit system. The form's controls and its components container must already exist,
 * because every method reads them through the stored form reference.
 */
using System.Windows.Forms;

namespace PRINOTRA
{
    public class GetToolTipsAH
    {
        /// <summary>
        /// One ToolTip instance serves every control on the form, so a later SetToolTip call on the
        /// same control replaces the earlier text.
        /// </summary>
        ToolTip ToolTipUnits;
        // Pass the form
        AirHeaterDataForm Out1;
        /// <summary>
        /// Only the Units string is read, and only once, inside the constructor.
        /// </summary>
        InputData Input;
        public GetToolTipsAH(AirHeaterDataForm o, InputData I)
        {
            // To get the reference of the output form
            Out1 = o;
            Input = I;
            // Passing the form's components container adds the tooltip to it, so it is disposed
            // together with the form's other components.
            ToolTipUnits = new ToolTip(Out1.components);
            // The comparisons are exact, case-sensitive string equality, so "si", "fps", null or
            // any other value falls through to the MKS table.
            if (Input.Units == "SI")
                SIToolTips();
            else if (Input.Units == "FPS")
                FPSToolTips();
            else
                MKSToolTips();
        }
        /// <summary>
        /// Metric lengths in mm and flows in Kg/hr, with heat quantities expressed in Kcal/hr.
        /// </summary>
        private void MKSToolTips()
        {
            ToolTipUnits.SetToolTip(Out1.LblTubesideFlowVal, "Kg/hr");
            ToolTipUnits.SetToolTip(Out1.LblTubesideInletTempVal, "degC");
            ToolTipUnits.SetToolTip(Out1.LblTubesideOutletTempVal, "degC");
            ToolTipUnits.SetToolTip(Out1.LblShellsideFlowVal, "Kg/hr");
            ToolTipUnits.SetToolTip(Out1.TbShellsideInletTemp, "degC");
            ToolTipUnits.SetToolTip(Out1.LblShellsideOutletTempVal, "degC");
            ToolTipUnits.SetToolTip(Out1.TbSt, "mm");
            ToolTipUnits.SetToolTip(Out1.TbSl, "mm");
            ToolTipUnits.SetToolTip(Out1.TbTubeLength, "mm");
            // Count fields get a short description instead of a unit, since their values have no
            // dimension.
            ToolTipUnits.SetToolTip(Out1.TbNoWide, "No of Tubes wide");
            ToolTipUnits.SetToolTip(Out1.TbNoDeep, "No of Rows Deep");
            ToolTipUnits.SetToolTip(Out1.TbNoOfGasPasses, "No of Shell Passes");
            ToolTipUnits.SetToolTip(Out1.TbTubeOD, "mm");
            ToolTipUnits.SetToolTip(Out1.TbTubeThk, "mm");
            ToolTipUnits.SetToolTip(Out1.TbDuctWidth, "mm");
            ToolTipUnits.SetToolTip(Out1.TbDuctLength, "mm");
            // Draft loss and pressure drop are both given as a height of water column.
            ToolTipUnits.SetToolTip(Out1.LblDraftLossVal, "mm of WC");
            ToolTipUnits.SetToolTip(Out1.LblPressureDropVal, "mm of WC");

            ToolTipUnits.SetToolTip(Out1.LblHeatOPVal, "Kcal/hr");
            ToolTipUnits.SetToolTip(Out1.LblTotalHSAVal, "m2");
            ToolTipUnits.SetToolTip(Out1.LblShellMassVelocityVal, "Kg/hr/m2");
            ToolTipUnits.SetToolTip(Out1.LblTubeMassVelocityVal, "Kg/hr/m2");
            ToolTipUnits.SetToolTip(Out1.LblUVal, "Kcal/hr/m2");

            ButtonToolTips();
        }
        /// <summary>
        /// Identical to the MKS table except for the heat output and the U value, which read Watts
        /// and Watts/m2 instead of Kcal/hr and Kcal/hr/m2.
        /// </summary>
        private void SIToolTips()
        {
            ToolTipUnits.SetToolTip(Out1.LblTubesideFlowVal, "Kg/hr");
            ToolTipUnits.SetToolTip(Out1.LblTubesideInletTempVal, "degC");
            ToolTipUnits.SetToolTip(Out1.LblTubesideOutletTempVal, "degC");
            ToolTipUnits.SetToolTip(Out1.LblShellsideFlowVal, "Kg/hr");
            ToolTipUnits.SetToolTip(Out1.TbShellsideInletTemp, "degC");
            ToolTipUnits.SetToolTip(Out1.LblShellsideOutletTempVal, "degC");
            ToolTipUnits.SetToolTip(Out1.TbSt, "mm");
            ToolTipUnits.SetToolTip(Out1.TbSl, "mm");
            ToolTipUnits.SetToolTip(Out1.TbTubeLength, "mm");
            ToolTipUnits.SetToolTip(Out1.TbNoWide, "No of Tubes wide");
            ToolTipUnits.SetToolTip(Out1.TbNoDeep, "No of Rows Deep");
            ToolTipUnits.SetToolTip(Out1.TbNoOfGasPasses, "No of Shell Passes");
            ToolTipUnits.SetToolTip(Out1.TbTubeOD, "mm");
            ToolTipUnits.SetToolTip(Out1.TbTubeThk, "mm");
            ToolTipUnits.SetToolTip(Out1.TbDuctWidth, "mm");
            ToolTipUnits.SetToolTip(Out1.TbDuctLength, "mm");
            ToolTipUnits.SetToolTip(Out1.LblDraftLossVal, "mm of WC");
            ToolTipUnits.SetToolTip(Out1.LblPressureDropVal, "mm of WC");

            ToolTipUnits.SetToolTip(Out1.LblHeatOPVal, "Watts");
            ToolTipUnits.SetToolTip(Out1.LblTotalHSAVal, "m2");
            ToolTipUnits.SetToolTip(Out1.LblShellMassVelocityVal, "Kg/hr/m2");
            ToolTipUnits.SetToolTip(Out1.LblTubeMassVelocityVal, "Kg/hr/m2");
            ToolTipUnits.SetToolTip(Out1.LblUVal, "Watts/m2");

            ButtonToolTips();
        }
        /// <summary>
        /// Imperial units are mixed by size: tube pitches, outer diameter and wall thickness in
        /// inches, while tube length and duct dimensions are in feet.
        /// </summary>
        private void FPSToolTips()
        {
            ToolTipUnits.SetToolTip(Out1.LblTubesideFlowVal, "Lb/hr");
            ToolTipUnits.SetToolTip(Out1.LblTubesideInletTempVal, "degF");
            ToolTipUnits.SetToolTip(Out1.LblTubesideOutletTempVal, "degF");
            ToolTipUnits.SetToolTip(Out1.LblShellsideFlowVal, "Lb/hr");
            ToolTipUnits.SetToolTip(Out1.TbShellsideInletTemp, "degF");
            ToolTipUnits.SetToolTip(Out1.LblShellsideOutletTempVal, "degF");
            ToolTipUnits.SetToolTip(Out1.TbSt, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbSl, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbTubeLength, "Ft");
            ToolTipUnits.SetToolTip(Out1.TbNoWide, "No of Tubes wide");
            ToolTipUnits.SetToolTip(Out1.TbNoDeep, "No of Rows Deep");
            ToolTipUnits.SetToolTip(Out1.TbNoOfGasPasses, "No of Shell Passes");
            ToolTipUnits.SetToolTip(Out1.TbTubeOD, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbTubeThk, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbDuctWidth, "Ft");
            ToolTipUnits.SetToolTip(Out1.TbDuctLength, "Ft");
            ToolTipUnits.SetToolTip(Out1.LblDraftLossVal, "Inches of WC");
            ToolTipUnits.SetToolTip(Out1.LblPressureDropVal, "Inches of WC");

            // Heat-related entries switch to BTU, and the areas to square feet.
            ToolTipUnits.SetToolTip(Out1.LblHeatOPVal, "BTU/hr");
            ToolTipUnits.SetToolTip(Out1.LblTotalHSAVal, "Ft2");
            ToolTipUnits.SetToolTip(Out1.LblShellMassVelocityVal, "Lb/hr/ft2");
            ToolTipUnits.SetToolTip(Out1.LblTubeMassVelocityVal, "Lb/hr/ft2");
            ToolTipUnits.SetToolTip(Out1.LblUVal, "BTU/hr/ft2");

            ButtonToolTips();
        }
        /// <summary>
        /// Runs last in each unit table and does not depend on the unit system, so both buttons
        /// read the same in every mode.
        /// </summary>
        private void ButtonToolTips()
        {
            // The embedded newline breaks the tooltip text onto two lines.
            ToolTipUnits.SetToolTip(Out1.BtRedesign, "Redesign the boier \nwith changed data.");
            ToolTipUnits.SetToolTip(Out1.BtCancel, "Close this form\nwithout saving.");
        }

    }
}
