/*
 * Attaches hover tooltips to an economiser data form, showing the unit of measure for each input
 * text box and result label in the unit system named by the input data, plus short help on the two
 * buttons. The constructor stores the form and the input, creates one ToolTip owned by the form's
 * component container, and then runs exactly one of three unit routines chosen by the units
 * string. Each unit routine sets text on the same set of fields and then calls the shared button
 * routine, so every path gives the buttons identical help text. All of the work happens during
 * construction, and the object does nothing further once built.
 */
using System.Windows.Forms;

namespace PRINOTRA
{
    public class GetToolTipsEcon
    {
        /// <summary>
        /// The one ToolTip shared by all routines; a control holds a single text per ToolTip, so a
        /// later SetToolTip on the same control replaces the earlier text.
        /// </summary>
        ToolTip ToolTipUnits;
        EconomiserDataForm Out1;
        /// <summary>
        /// Read only in the constructor to pick the unit system and never consulted again, so
        /// changing Units afterwards does not refresh the tips.
        /// </summary>
        InputData Input;

        /// <summary>
        /// The form's controls must already exist when this runs, because each routine reads them
        /// from the form.
        /// </summary>
        public GetToolTipsEcon(EconomiserDataForm o, InputData I)
        {
            Out1 = o;
            Input = I;

            // Passing the form's components container registers the ToolTip with it, so the
            // ToolTip is disposed along with the form and needs no separate cleanup.
            ToolTipUnits = new ToolTip(Out1.components);
            // The comparison is exact and case-sensitive: "SI" and "FPS" select their own
            // routines, and any other value, including "si", an empty string or null, falls
            // through to the MKS labels.
            if (Input.Units == "SI")
                SIToolTips();
            else if (Input.Units == "FPS") FPSToolTips();
            else MKSToolTips();
        }

        /// <summary>
        /// Metric labels with heat in Kcal/hr and pressure drop in Kg/cm2; counts such as tubes
        /// wide, rows deep and water passes get a short description instead of a unit.
        /// </summary>
        void MKSToolTips()
        {
            ToolTipUnits.SetToolTip(this.Out1.TbFinHeight, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbFinThk, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbFinDensity, "Fins/m");
            ToolTipUnits.SetToolTip(this.Out1.TbFinUnitArea, "M2/m");
            ToolTipUnits.SetToolTip(this.Out1.TbFinRootOD, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbWaterFlow, "Kg/hr");
            ToolTipUnits.SetToolTip(this.Out1.TbSt, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbSl, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbTubeLength, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbNoWide, "No of Tubes wide");
            ToolTipUnits.SetToolTip(this.Out1.TbNoDeep, "No of Rows Deep");
            ToolTipUnits.SetToolTip(this.Out1.TbNoOfWaterPassesCounter, "No of Water passes - Counter flow");
            ToolTipUnits.SetToolTip(this.Out1.TbNoOfWaterPassesParallel, "No of Water passes - Parallel flow");
            ToolTipUnits.SetToolTip(this.Out1.TbWaterInletTemp, "degC");
            ToolTipUnits.SetToolTip(this.Out1.TbTubeOD, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbTubeThk, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbSerrationWidth, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbDuctWidth, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbDuctLength, "mm");
            ToolTipUnits.SetToolTip(this.Out1.LblPressureDropVal, "Kg/cm2");
            ToolTipUnits.SetToolTip(this.Out1.LblHeatOPVal, "Kcal/hr");
            ToolTipUnits.SetToolTip(this.Out1.LblTotalHSAVal, "m2");
            ToolTipUnits.SetToolTip(this.Out1.LblGasMassVelocityVal, "Kg/hr/m2");
            ToolTipUnits.SetToolTip(this.Out1.LblWaterOutletTempVal, "degC");
            ToolTipUnits.SetToolTip(this.Out1.LblGasOutletTempActualVal, "degC");
            ToolTipUnits.SetToolTip(this.Out1.LblDraftLossVal, "mm of WC");
            ToolTipUnits.SetToolTip(this.Out1.LblUVal, "Kcal/hr/m2");

            // Called last in each unit routine so the button help is set once, whichever branch
            // ran.
            ButtonToolTips();
        }

        /// <summary>
        /// Lengths, flow and temperatures match the MKS labels; only pressure drop (N/mm2), heat
        /// output (Watts) and U value (Watts/m2) differ.
        /// </summary>
        void SIToolTips()
        {
            ToolTipUnits.SetToolTip(this.Out1.TbFinHeight, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbFinThk, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbFinDensity, "Fins/m");
            ToolTipUnits.SetToolTip(this.Out1.TbFinUnitArea, "M2/m");
            ToolTipUnits.SetToolTip(this.Out1.TbFinRootOD, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbWaterFlow, "Kg/hr");
            ToolTipUnits.SetToolTip(this.Out1.TbSt, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbSl, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbTubeLength, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbNoWide, "No of Tubes wide");
            ToolTipUnits.SetToolTip(this.Out1.TbNoDeep, "No of Rows Depp");
            ToolTipUnits.SetToolTip(this.Out1.TbNoOfWaterPassesCounter, "No of Water passes - Counter flow");
            ToolTipUnits.SetToolTip(this.Out1.TbNoOfWaterPassesParallel, "No of Water passes - Parallel flow");
            ToolTipUnits.SetToolTip(this.Out1.TbWaterInletTemp, "degC");
            ToolTipUnits.SetToolTip(this.Out1.TbTubeOD, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbTubeThk, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbSerrationWidth, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbDuctWidth, "mm");
            ToolTipUnits.SetToolTip(this.Out1.TbDuctLength, "mm");
            ToolTipUnits.SetToolTip(this.Out1.LblPressureDropVal, "N/mm2");
            ToolTipUnits.SetToolTip(this.Out1.LblHeatOPVal, "Watts");
            ToolTipUnits.SetToolTip(this.Out1.LblTotalHSAVal, "m2");
            ToolTipUnits.SetToolTip(this.Out1.LblGasMassVelocityVal, "Kg/hr/m2");
            ToolTipUnits.SetToolTip(this.Out1.LblWaterOutletTempVal, "degC");
            ToolTipUnits.SetToolTip(this.Out1.LblGasOutletTempActualVal, "degC");
            ToolTipUnits.SetToolTip(this.Out1.LblDraftLossVal, "mm of WC");
            ToolTipUnits.SetToolTip(this.Out1.LblUVal, "Watts/m2");

            ButtonToolTips();

        }

        /// <summary>
        /// Imperial labels: small dimensions in Inches, tube length and duct sizes in Ft,
        /// temperatures in degF and draft loss in Inches of WC.
        /// </summary>
        void FPSToolTips()
        {
            ToolTipUnits.SetToolTip(this.Out1.TbFinHeight, "Inches");
            ToolTipUnits.SetToolTip(this.Out1.TbFinThk, "Inches");
            ToolTipUnits.SetToolTip(this.Out1.TbFinDensity, "Fins/Inches");
            ToolTipUnits.SetToolTip(this.Out1.TbFinUnitArea, "Ft2/ft");
            ToolTipUnits.SetToolTip(this.Out1.TbFinRootOD, "Inches");
            ToolTipUnits.SetToolTip(this.Out1.TbWaterFlow, "Lb/hr");
            ToolTipUnits.SetToolTip(this.Out1.TbSt, "Inches");
            ToolTipUnits.SetToolTip(this.Out1.TbSl, "Inches");
            ToolTipUnits.SetToolTip(this.Out1.TbTubeLength, "Ft");
            ToolTipUnits.SetToolTip(this.Out1.TbNoWide, "No of Tubes wide");
            ToolTipUnits.SetToolTip(this.Out1.TbNoDeep, "No of Rows Depp");
            ToolTipUnits.SetToolTip(this.Out1.TbNoOfWaterPassesCounter, "No of Water passes - Counter flow");
            ToolTipUnits.SetToolTip(this.Out1.TbNoOfWaterPassesParallel, "No of Water passes - Parallel flow");
            ToolTipUnits.SetToolTip(this.Out1.TbWaterInletTemp, "degF");
            ToolTipUnits.SetToolTip(this.Out1.TbTubeOD, "Inches");
            ToolTipUnits.SetToolTip(this.Out1.TbTubeThk, "Inches");
            ToolTipUnits.SetToolTip(this.Out1.TbSerrationWidth, "Inches");
            ToolTipUnits.SetToolTip(this.Out1.TbDuctWidth, "Ft");
            ToolTipUnits.SetToolTip(this.Out1.TbDuctLength, "Ft");
            ToolTipUnits.SetToolTip(this.Out1.LblPressureDropVal, "Psi");
            ToolTipUnits.SetToolTip(this.Out1.LblHeatOPVal, "Btu/hr");
            ToolTipUnits.SetToolTip(this.Out1.LblTotalHSAVal, "Ft2");
            ToolTipUnits.SetToolTip(this.Out1.LblGasMassVelocityVal, "Lb/hr/ft2");
            ToolTipUnits.SetToolTip(this.Out1.LblWaterOutletTempVal, "degF");
            ToolTipUnits.SetToolTip(this.Out1.LblGasOutletTempActualVal, "degF");
            ToolTipUnits.SetToolTip(this.Out1.LblDraftLossVal, "Inches of WC");
            ToolTipUnits.SetToolTip(this.Out1.LblUVal, "BTU/hr/ft2");

            ButtonToolTips();
        }

        /// <summary>
        /// Help text that does not depend on the unit system; the \n splits each tip over two lines
        /// in the popup.
        /// </summary>
        void ButtonToolTips()
        {
            ToolTipUnits.SetToolTip(this.Out1.BtRedesign, "Redesign the boier \nwith changed data.");
            ToolTipUnits.SetToolTip(this.Out1.BtCancel, "Close this form\nwithout saving.");
        }
    }
}
