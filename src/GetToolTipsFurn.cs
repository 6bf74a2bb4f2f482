/*
 * Attaches unit-of-measure tooltips to the value labels, tube and furnace dimension text boxes,
 * and two buttons of a FurnaceDataForm. The constructor builds one ToolTip, reads the unit system
 * from InputData once, and runs one of three setup methods. Each setup method assigns its own unit
 * strings to the same set of controls and then calls ButtonToolTips, so the button hints are the
 * same in every unit system. Within this class nothing updates the tips after construction, so a
 * later change to Input.Units needs a new instance to show different units.
 */
using System.Windows.Forms;

namespace PRINOTRA
{
    /// <summary>
    /// Keeps no state beyond the tooltip and the two references passed in; all the work happens as
    /// a side effect of construction.
    /// </summary>
    public class GetToolTipsFurn
    {
        /// <summary>
        /// ToolTipUnits is the single ToolTip shared by all setup methods; Out1 supplies the
        /// controls, and Input is read only for its Units string.
        /// </summary>
        ToolTip ToolTipUnits; FurnaceDataForm Out1; InputData Input;
        /// <summary>
        /// Both arguments are dereferenced straight away, and every tip is assigned before the
        /// constructor returns.
        /// </summary>
        public GetToolTipsFurn(FurnaceDataForm o, InputData I)
        {
            Out1 = o; Input = I;
            // Passing the form's components container registers the tooltip with it, so the
            // tooltip is disposed together with the form's other components.
            ToolTipUnits = new ToolTip(Out1.components);
            // The match is exact and case-sensitive: "SI" and "FPS" select their methods, and any
            // other value, including "si", an empty string or null, falls through to the MKS
            // labels.
            if (Input.Units == "SI") SIToolTips();
            else if (Input.Units == "FPS") FPSToolTips();
            else
                MKSToolTips();
        }
        /// <summary>
        /// Metric labels with heat quantities in kilocalories; apart from LblHIVal and LblVRRVal it
        /// sets the same strings as SIToolTips.
        /// </summary>
        void MKSToolTips()
        {
            ToolTipUnits.SetToolTip(Out1.LblFurnaceVolumeVal, "M3");
            ToolTipUnits.SetToolTip(Out1.LblTotalTubeSurfaceVal, "M2");
            ToolTipUnits.SetToolTip(Out1.LblEPRSVal, "M2");
            // Heat input is shown in Kcal/hr here, while SI uses Watts and FPS uses BTU/hr;
            // LblVRRVal uses the same heat unit per cubic metre.
            ToolTipUnits.SetToolTip(Out1.LblHIVal, "Kcal/hr");
            ToolTipUnits.SetToolTip(Out1.LblFEGTVal, "degC");
            ToolTipUnits.SetToolTip(Out1.LblGasFlowVal, "Kg/hr");
            ToolTipUnits.SetToolTip(Out1.LblVRRVal, "Kcal/hr/m3");
            // Tube outside diameter, wall thickness and pitch for all five tube groups (front,
            // side, rear, division wall, aperture) are in millimetres in this system.
            ToolTipUnits.SetToolTip(Out1.TbFrontWallTubeOD, "mm");
            ToolTipUnits.SetToolTip(Out1.TbSideWallTubeOD, "mm");
            ToolTipUnits.SetToolTip(Out1.TbRearWallTubeOD, "mm");
            ToolTipUnits.SetToolTip(Out1.TbDivisionWallTubeOD, "mm");
            ToolTipUnits.SetToolTip(Out1.TbApertureTubeOD, "mm");
            ToolTipUnits.SetToolTip(Out1.TbFrontWallTubeThk, "mm");
            ToolTipUnits.SetToolTip(Out1.TbSideWallTubeThk, "mm");
            ToolTipUnits.SetToolTip(Out1.TbRearWallTubeThk, "mm");
            ToolTipUnits.SetToolTip(Out1.TbDivisionWallTubeThk, "mm");
            ToolTipUnits.SetToolTip(Out1.TbApertureTubeThk, "mm");
            ToolTipUnits.SetToolTip(Out1.TbFrontWallTubePitch, "mm");
            ToolTipUnits.SetToolTip(Out1.TbSideWallTubePitch, "mm");
            ToolTipUnits.SetToolTip(Out1.TbRearWallTubePitch, "mm");
            ToolTipUnits.SetToolTip(Out1.TbDivisionWallTubePitch, "mm");
            ToolTipUnits.SetToolTip(Out1.TbApertureTubePitch, "mm");
            // Tube counts have no unit, so the tooltip names the quantity instead, and the text is
            // the same in all three systems.
            ToolTipUnits.SetToolTip(Out1.TbFrontWallNoOfTubes, "No Of Tubes");
            ToolTipUnits.SetToolTip(Out1.TbSideWallNoOfTubes, "No Of Tubes");
            ToolTipUnits.SetToolTip(Out1.TbRearWallNoOfTubes, "No Of Tubes");
            ToolTipUnits.SetToolTip(Out1.TbDivisionWallNoOfTubes, "No Of Tubes");
            ToolTipUnits.SetToolTip(Out1.TbApertureNoOfTubes, "No Of Tubes");
            ToolTipUnits.SetToolTip(Out1.TbFurnaceWidth, "mm");
            ToolTipUnits.SetToolTip(Out1.TbFurnaceDepth, "mm");
            ToolTipUnits.SetToolTip(Out1.TbDrumCenterToCenter, "mm");
            ToolTipUnits.SetToolTip(Out1.TbTopDrumID, "mm");
            ToolTipUnits.SetToolTip(Out1.TbLowerDrumID, "mm");
            // The button hints are shared by all three setup methods, so they are written once in
            // ButtonToolTips and called here.
            ButtonToolTips();
        }
        /// <summary>
        /// Identical to MKSToolTips except that heat input and volumetric heat release are in Watts
        /// and Watts/m3; lengths stay in millimetres.
        /// </summary>
        void SIToolTips()
        {
            ToolTipUnits.SetToolTip(Out1.LblFurnaceVolumeVal, "M3");
            ToolTipUnits.SetToolTip(Out1.LblTotalTubeSurfaceVal, "M2");
            ToolTipUnits.SetToolTip(Out1.LblEPRSVal, "M2");
            ToolTipUnits.SetToolTip(Out1.LblHIVal, "Watts");
            ToolTipUnits.SetToolTip(Out1.LblFEGTVal, "degC");
            ToolTipUnits.SetToolTip(Out1.LblGasFlowVal, "Kg/hr");
            ToolTipUnits.SetToolTip(Out1.LblVRRVal, "Watts/m3");
            ToolTipUnits.SetToolTip(Out1.TbFrontWallTubeOD, "mm");
            ToolTipUnits.SetToolTip(Out1.TbSideWallTubeOD, "mm");
            ToolTipUnits.SetToolTip(Out1.TbRearWallTubeOD, "mm");
            ToolTipUnits.SetToolTip(Out1.TbDivisionWallTubeOD, "mm");
            ToolTipUnits.SetToolTip(Out1.TbApertureTubeOD, "mm");
            ToolTipUnits.SetToolTip(Out1.TbFrontWallTubeThk, "mm");
            ToolTipUnits.SetToolTip(Out1.TbSideWallTubeThk, "mm");
            ToolTipUnits.SetToolTip(Out1.TbRearWallTubeThk, "mm");
            ToolTipUnits.SetToolTip(Out1.TbDivisionWallTubeThk, "mm");
            ToolTipUnits.SetToolTip(Out1.TbApertureTubeThk, "mm");
            ToolTipUnits.SetToolTip(Out1.TbFrontWallTubePitch, "mm");
            ToolTipUnits.SetToolTip(Out1.TbSideWallTubePitch, "mm");
            ToolTipUnits.SetToolTip(Out1.TbRearWallTubePitch, "mm");
            ToolTipUnits.SetToolTip(Out1.TbDivisionWallTubePitch, "mm");
            ToolTipUnits.SetToolTip(Out1.TbApertureTubePitch, "mm");
            ToolTipUnits.SetToolTip(Out1.TbFrontWallNoOfTubes, "No Of Tubes");
            ToolTipUnits.SetToolTip(Out1.TbSideWallNoOfTubes, "No Of Tubes");
            ToolTipUnits.SetToolTip(Out1.TbRearWallNoOfTubes, "No Of Tubes");
            ToolTipUnits.SetToolTip(Out1.TbDivisionWallNoOfTubes, "No Of Tubes");
            ToolTipUnits.SetToolTip(Out1.TbApertureNoOfTubes, "No Of Tubes");
            ToolTipUnits.SetToolTip(Out1.TbFurnaceWidth, "mm");
            ToolTipUnits.SetToolTip(Out1.TbFurnaceDepth, "mm");
            ToolTipUnits.SetToolTip(Out1.TbDrumCenterToCenter, "mm");
            ToolTipUnits.SetToolTip(Out1.TbTopDrumID, "mm");
            ToolTipUnits.SetToolTip(Out1.TbLowerDrumID, "mm");
            ButtonToolTips();
        }
        /// <summary>
        /// Imperial labels: volumes and areas in cubic and square feet, temperatures in degF, and
        /// flow in Lb/hr.
        /// </summary>
        void FPSToolTips()
        {
            ToolTipUnits.SetToolTip(Out1.LblFurnaceVolumeVal, "Ft3");
            ToolTipUnits.SetToolTip(Out1.LblTotalTubeSurfaceVal, "Ft2");
            ToolTipUnits.SetToolTip(Out1.LblEPRSVal, "Ft2");
            ToolTipUnits.SetToolTip(Out1.LblHIVal, "BTU/hr");
            ToolTipUnits.SetToolTip(Out1.LblFEGTVal, "degF");
            ToolTipUnits.SetToolTip(Out1.LblGasFlowVal, "Lb/hr");
            ToolTipUnits.SetToolTip(Out1.LblVRRVal, "BTU/hr/Ft3");
            // Tube sizes use inches, a finer unit than the feet used further down for overall
            // furnace dimensions.
            ToolTipUnits.SetToolTip(Out1.TbFrontWallTubeOD, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbSideWallTubeOD, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbRearWallTubeOD, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbDivisionWallTubeOD, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbApertureTubeOD, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbFrontWallTubeThk, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbSideWallTubeThk, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbRearWallTubeThk, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbDivisionWallTubeThk, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbApertureTubeThk, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbFrontWallTubePitch, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbSideWallTubePitch, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbRearWallTubePitch, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbDivisionWallTubePitch, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbApertureTubePitch, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbFrontWallNoOfTubes, "No Of Tubes");
            ToolTipUnits.SetToolTip(Out1.TbSideWallNoOfTubes, "No Of Tubes");
            ToolTipUnits.SetToolTip(Out1.TbRearWallNoOfTubes, "No Of Tubes");
            ToolTipUnits.SetToolTip(Out1.TbDivisionWallNoOfTubes, "No Of Tubes");
            ToolTipUnits.SetToolTip(Out1.TbApertureNoOfTubes, "No Of Tubes");
            // Furnace width, depth and drum centre distance are in feet, while the two drum inside
            // diameters that follow go back to inches.
            ToolTipUnits.SetToolTip(Out1.TbFurnaceWidth, "Ft");
            ToolTipUnits.SetToolTip(Out1.TbFurnaceDepth, "Ft");
            ToolTipUnits.SetToolTip(Out1.TbDrumCenterToCenter, "Ft");
            ToolTipUnits.SetToolTip(Out1.TbTopDrumID, "Inches");
            ToolTipUnits.SetToolTip(Out1.TbLowerDrumID, "Inches");
            ButtonToolTips();
        }
        /// <summary>
        /// Sets the hints for the redesign and cancel buttons, which don't depend on the unit
        /// system; the "\n" in each string splits the tooltip over two lines.
        /// </summary>
        void ButtonToolTips()
        {
            ToolTipUnits.SetToolTip(Out1.BtRedesign, "Redesign the boier \nwith changed data.");
            ToolTipUnits.SetToolTip(Out1.BtCancel, "Close this form\nwithout saving.");
        }
    }
}
