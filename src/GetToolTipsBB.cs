/*
 * Attaches unit-of-measure hints to the input boxes and result labels of a boiler bank form,
 * choosing the units from the input's unit system. The constructor stores the form and input,
 * creates one ToolTip tied to the form's component container, and calls exactly one of three setup
 * methods. Each setup method labels the same set of controls and then adds the shared button
 * hints. All the work happens during construction, so the form's controls must already exist when
 * this object is created.
 */
using System.Windows.Forms;

namespace PRINOTRA {
    public class GetToolTipsBB {
        /// <summary>
        /// One ToolTip instance is shared by every setup method. Each SetToolTip call replaces any
        /// earlier text for that control, so calling a second setup method would overwrite the
        /// first.
        /// </summary>
        private ToolTip ToolTipUnits;
        private BoilerBankDataForm Out1;
        private InputData           Input;

        public GetToolTipsBB(BoilerBankDataForm o, InputData I) {
            Out1  = o;
            Input = I;

            // Passing the form's components container adds the tooltip to that container, so the
            // tooltip is disposed along with the form rather than being owned by this object.
            ToolTipUnits = new ToolTip(Out1.components);
            // The comparison is exact and case-sensitive. Any other value, such as null, an empty
            // string or "si", falls through to the MKS set.
            if (Input.Units == "SI")     SIToolTips();
            else if (Input.Units == "FPS")    FPSToolTips();
            else   MKSToolTips();
        }

        /// <summary>
        /// MKS shows lengths in millimetres, areas in m2, mass velocity in Kg/hr/m2 and
        /// temperatures in degC. The two U-value labels use Kcal/hr/m2.
        /// </summary>
        private void MKSToolTips() {
            ToolTipUnits.SetToolTip(Out1.TbSt,                  "mm");
            ToolTipUnits.SetToolTip(Out1.TbSl,                  "mm");
            ToolTipUnits.SetToolTip(Out1.TbAverageTubeHeight,   "mm");
            // The two count boxes get descriptive text instead of a unit. That text is the same in
            // all three unit systems.
            ToolTipUnits.SetToolTip(Out1.TbNoOfTubesPerRow,     "No of Tubes per row");
            ToolTipUnits.SetToolTip(Out1.TbNoOfRows,            "Total No of Rows");
            ToolTipUnits.SetToolTip(Out1.TbTubeOD,              "mm");
            ToolTipUnits.SetToolTip(Out1.TbTubeThk,             "mm");
            ToolTipUnits.SetToolTip(Out1.TbWidth,               "mm");
            ToolTipUnits.SetToolTip(Out1.TbDepth,               "mm");

            ToolTipUnits.SetToolTip(Out1.LblHSAVal,             "m2");
            ToolTipUnits.SetToolTip(Out1.LblGMVVal,             "Kg/hr/m2");
            ToolTipUnits.SetToolTip(Out1.LblSteamTempVal,       "degC");
            ToolTipUnits.SetToolTip(Out1.LblGasInletTempVal,    "degC");
            ToolTipUnits.SetToolTip(Out1.LblGasOutletTempVal,   "degC");
            ToolTipUnits.SetToolTip(Out1.LblDraftLossVal,       "mm of WC");

            // The screen result labels mirror the bank result labels above and use the same units.
            ToolTipUnits.SetToolTip(Out1.LblScreenHSAVal,           "m2");
            ToolTipUnits.SetToolTip(Out1.LblScreenGMVVal,           "Kg/hr/m2");
            ToolTipUnits.SetToolTip(Out1.LblScreenSteamTempVal,     "degC");
            ToolTipUnits.SetToolTip(Out1.LblScreenGasInletTempVal,  "degC");
            ToolTipUnits.SetToolTip(Out1.LblScreenGasOutletTempVal, "degC");
            ToolTipUnits.SetToolTip(Out1.LblScreenDraftLossVal,     "mm of WC");
            ToolTipUnits.SetToolTip(Out1.LblScreenUVal,             "Kcal/hr/m2");
            ToolTipUnits.SetToolTip(Out1.LblBBUVal,                 "Kcal/hr/m2");

            ButtonToolTips();
        }

        /// <summary>
        /// SI is identical to MKS for every control except the screen and bank U-value labels,
        /// which show Watts/m2 instead of Kcal/hr/m2.
        /// </summary>
        private void SIToolTips() {
            ToolTipUnits.SetToolTip(Out1.TbSt,                  "mm");
            ToolTipUnits.SetToolTip(Out1.TbSl,                  "mm");
            ToolTipUnits.SetToolTip(Out1.TbAverageTubeHeight,   "mm");
            ToolTipUnits.SetToolTip(Out1.TbNoOfTubesPerRow,     "No of Tubes per row");
            ToolTipUnits.SetToolTip(Out1.TbNoOfRows,            "Total No of Rows");
            ToolTipUnits.SetToolTip(Out1.TbTubeOD,              "mm");
            ToolTipUnits.SetToolTip(Out1.TbTubeThk,             "mm");
            ToolTipUnits.SetToolTip(Out1.TbWidth,               "mm");
            ToolTipUnits.SetToolTip(Out1.TbDepth,               "mm");

            ToolTipUnits.SetToolTip(Out1.LblHSAVal,             "m2");
            ToolTipUnits.SetToolTip(Out1.LblGMVVal,             "Kg/hr/m2");
            ToolTipUnits.SetToolTip(Out1.LblSteamTempVal,       "degC");
            ToolTipUnits.SetToolTip(Out1.LblGasInletTempVal,    "degC");
            ToolTipUnits.SetToolTip(Out1.LblGasOutletTempVal,   "degC");
            ToolTipUnits.SetToolTip(Out1.LblDraftLossVal,       "mm of WC");

            ToolTipUnits.SetToolTip(Out1.LblScreenHSAVal,           "m2");
            ToolTipUnits.SetToolTip(Out1.LblScreenGMVVal,           "Kg/hr/m2");
            ToolTipUnits.SetToolTip(Out1.LblScreenSteamTempVal,     "degC");
            ToolTipUnits.SetToolTip(Out1.LblScreenGasInletTempVal,  "degC");
            ToolTipUnits.SetToolTip(Out1.LblScreenGasOutletTempVal, "degC");
            ToolTipUnits.SetToolTip(Out1.LblScreenDraftLossVal,     "mm of WC");
            ToolTipUnits.SetToolTip(Out1.LblScreenUVal,             "Watts/m2");
            ToolTipUnits.SetToolTip(Out1.LblBBUVal,                 "Watts/m2");

            ButtonToolTips();
        }
        
        /// <summary>
        /// FPS mixes length units. Pitches, tube diameter and wall thickness are in inches, while
        /// average tube height, width and depth are in feet.
        /// </summary>
        private void FPSToolTips() {
            ToolTipUnits.SetToolTip(Out1.TbSt,                  "Inches");
            ToolTipUnits.SetToolTip(Out1.TbSl,                  "Inches");
            ToolTipUnits.SetToolTip(Out1.TbAverageTubeHeight,   "Ft");
            ToolTipUnits.SetToolTip(Out1.TbNoOfTubesPerRow,     "No of Tubes per row");
            ToolTipUnits.SetToolTip(Out1.TbNoOfRows,            "Total No of Rows");
            ToolTipUnits.SetToolTip(Out1.TbTubeOD,              "Inches");
            ToolTipUnits.SetToolTip(Out1.TbTubeThk,             "Inches");
            ToolTipUnits.SetToolTip(Out1.TbWidth,               "Ft");
            ToolTipUnits.SetToolTip(Out1.TbDepth,               "Ft");

            ToolTipUnits.SetToolTip(Out1.LblHSAVal,             "Ft2");
            ToolTipUnits.SetToolTip(Out1.LblGMVVal,             "Lb/hr/ft2");
            ToolTipUnits.SetToolTip(Out1.LblSteamTempVal,       "degF");
            ToolTipUnits.SetToolTip(Out1.LblGasInletTempVal,    "degF");
            ToolTipUnits.SetToolTip(Out1.LblGasOutletTempVal,   "degF");
            // Draft loss uses inches of water column here, where the metric sets use mm of WC.
            ToolTipUnits.SetToolTip(Out1.LblDraftLossVal,       "Inches of WC");

            ToolTipUnits.SetToolTip(Out1.LblScreenHSAVal,           "Ft2");
            ToolTipUnits.SetToolTip(Out1.LblScreenGMVVal,           "Lb/hr/ft2");
            ToolTipUnits.SetToolTip(Out1.LblScreenSteamTempVal,     "degF");
            ToolTipUnits.SetToolTip(Out1.LblScreenGasInletTempVal,  "degF");
            ToolTipUnits.SetToolTip(Out1.LblScreenGasOutletTempVal, "degF");
            ToolTipUnits.SetToolTip(Out1.LblScreenDraftLossVal,     "Inches of WC");
            ToolTipUnits.SetToolTip(Out1.LblScreenUVal,             "BTU/hr/Ft2");
            ToolTipUnits.SetToolTip(Out1.LblBBUVal,                 "BTU/hr/Ft2");

            ButtonToolTips();
        }

        /// <summary>
        /// Every setup method calls this last, so the Redesign and Cancel hints are the same
        /// whatever the unit system.
        /// </summary>
        private void ButtonToolTips() {
            // The embedded "\n" breaks the hint onto two lines in the tooltip popup.
            ToolTipUnits.SetToolTip(Out1.BtRedesign,                "Redesign the boier \nwith changed data.");
            ToolTipUnits.SetToolTip(Out1.BtCancel,                  "Close this form\nwithout saving.");
        }
    }
}
