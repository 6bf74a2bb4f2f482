/*
 * Attaches hover texts to the controls of an OutputForm, mostly naming the unit of the value each
 * label or text box shows. The constructor reads the unit system from InputData once and runs
 * exactly one of three setup methods (SI, FPS, or MKS as the fallback). Each of those ends by
 * calling ButtonToolTips, so the button texts are the same in every unit system. All texts go
 * through one shared ToolTip, and nothing here refreshes them, so a later change to Units needs a
 * new instance.
 */
using System.Windows.Forms;

namespace PRINOTRA
{
	public class GetToolTipsOP 
	{
        
        /// <summary>
        /// One ToolTip instance serves every control; SetToolTip stores a separate text per control
        /// on it.
        /// </summary>
        private ToolTip ToolTipUnits;
		/// <summary>
		/// The form whose labels, text boxes and buttons get tooltips; those controls must already
		/// exist when the constructor runs, since every setup method reads them directly.
		/// </summary>
		private OutputForm Out1;
		/// <summary>
		/// Read only in the constructor, to pick the unit system.
		/// </summary>
		private InputData Input;
		public GetToolTipsOP(OutputForm o,InputData I)//Constructor
		{
			Out1=o;
			Input=I;
            // Passing the form's components container registers the ToolTip with it, so it is
            // disposed together with the form's other components.
            ToolTipUnits = new System.Windows.Forms.ToolTip(Out1.components);

			// The comparison is exact and case-sensitive: only "SI" and "FPS" are recognised, and
			// any other value, such as "si", "MKS" or null, falls through to the MKS texts.
			if(Input.Units=="SI")
				SIToolTips();
            else if(Input.Units=="FPS")
                FPSToolTips();
            else
				MKSToolTips();
		}
		
		/// <summary>
		/// Metric fallback set: heat in Kcal/hr, calorific values in Kcal/Kg, temperatures in degC
		/// and pressure in Kg/cm2(g).
		/// </summary>
		private void MKSToolTips()
        {
            // Here the text is a caption for the value rather than a unit, because a fuel name has
            // no unit.
            ToolTipUnits.SetToolTip(Out1.LblFuelNameVal, "Fuel Name");
            ToolTipUnits.SetToolTip(Out1.LblEffGCVVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblEffNCVVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblBETVal, "DegC");
            ToolTipUnits.SetToolTip(Out1.LblFuelConsVal, "Kg/hr");
            ToolTipUnits.SetToolTip(Out1.LblFuelGCVVal, "Kcal/Kg");
            ToolTipUnits.SetToolTip(Out1.LblFuelNCVVal, "Kcal/Kg");

            // Pressure drop is shown as a height of water column, in millimetres in both metric
            // sets and in inches in FPS.
            ToolTipUnits.SetToolTip(Out1.LblPressureDropVal, "mm of WC");
            ToolTipUnits.SetToolTip(Out1.LblHeatOPVal, "Kcal/hr");
            ToolTipUnits.SetToolTip(Out1.LblGrossHeatIPVal, "Kcal/hr");
            ToolTipUnits.SetToolTip(Out1.LblNetHeatIPVal, "Kcal/hr");
            ToolTipUnits.SetToolTip(Out1.LblTotalHSAVal, "M2");
            ToolTipUnits.SetToolTip(Out1.LblBlrExitTempVal, "degC");

            ToolTipUnits.SetToolTip(Out1.LblDGLossVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblMoistPFLossVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblMoistAirLossVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblUnBurntLossVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblMarginLossVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblRadLossVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblTotalLossVal, "Percent");

            ToolTipUnits.SetToolTip(Out1.LblGasMassFlowVal, "Kg/hr");
            // This label is the caption, not the value, so its tooltip spells out the
            // abbreviation; the value label on the next line gets the unit.
            ToolTipUnits.SetToolTip(Out1.LblFGR, "Flue Gas Recirculation");
            ToolTipUnits.SetToolTip(Out1.LblFGRVal, "Kg/hr");
            ToolTipUnits.SetToolTip(Out1.LblGasNVolFlowVal, "Nm3/hr");

            ToolTipUnits.SetToolTip(Out1.LblExcessAirVal, "Percent");
            // Ratios per unit mass of fuel, so the unit depends only on the mass unit: Kg here and
            // in SI, Lb in FPS.
            ToolTipUnits.SetToolTip(Out1.LblUnitWetGasVal, "Kg/kg of Fuel");
            ToolTipUnits.SetToolTip(Out1.LblUnitWetAirVal, "Kg/kg of Fuel");

            ToolTipUnits.SetToolTip(Out1.LblCO2Val, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblCO2WtVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblH2OWtVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblH2OVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblSO2Val, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblSO2WtVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblN2Val, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblN2WtVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblN2Val, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblO2Val, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblO2WtVal, "Percent");

            // Text boxes on the output form get unit tooltips just as the labels do.
            ToolTipUnits.SetToolTip(Out1.TbOPCapacityVal, "Kg/hr");
            ToolTipUnits.SetToolTip(Out1.TbOPPressureVal, "Kg/cm2(g)");
            // The list view gets usage help instead of a unit; the same text is used in all three
            // unit systems.
            ToolTipUnits.SetToolTip(Out1.LvwData, "Click Column Headers\nto configure the section.\nFor eg. click Furnace above\nto configure Furnace.");
            
            // Called last so the button texts are added after the unit texts in every branch.
            ButtonToolTips();
        }
        
        /// <summary>
        /// SI differs from the MKS set in calorific value (KJ/Kg), heat rates (Watts) and pressure
        /// (N/mm2(g)); mass flows stay in Kg/hr and temperatures in degC.
        /// </summary>
        private void SIToolTips()
        {
            ToolTipUnits.SetToolTip(Out1.LblFuelNameVal,"Fuel Name");
			ToolTipUnits.SetToolTip(Out1.LblEffGCVVal,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblEffNCVVal,"Percent");
            ToolTipUnits.SetToolTip(Out1.LblBETVal, "DegC");
			ToolTipUnits.SetToolTip(Out1.LblFuelConsVal,"Kg/hr");
			ToolTipUnits.SetToolTip(Out1.LblFuelGCVVal,"KJ/Kg");
			ToolTipUnits.SetToolTip(Out1.LblFuelNCVVal,"KJ/Kg");
			ToolTipUnits.SetToolTip(Out1.LblPressureDropVal,"mm of WC");
			// Heat output and both heat inputs switch from Kcal/hr to Watts, a rate rather than an
			// energy per hour.
			ToolTipUnits.SetToolTip(Out1.LblHeatOPVal,"Watts");
			ToolTipUnits.SetToolTip(Out1.LblGrossHeatIPVal,"Watts");
			ToolTipUnits.SetToolTip(Out1.LblNetHeatIPVal,"Watts");
			ToolTipUnits.SetToolTip(Out1.LblTotalHSAVal,"M2");
			ToolTipUnits.SetToolTip(Out1.LblBlrExitTempVal,"degC");
			ToolTipUnits.SetToolTip(Out1.LblDGLossVal,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblMoistPFLossVal,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblMoistAirLossVal,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblUnBurntLossVal,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblMarginLossVal,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblRadLossVal,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblTotalLossVal,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblGasMassFlowVal,"Kg/hr");
			ToolTipUnits.SetToolTip(Out1.LblFGR,"Flue Gas Recirculation");
			ToolTipUnits.SetToolTip(Out1.LblFGRVal,"Kg/hr");
			ToolTipUnits.SetToolTip(Out1.LblGasNVolFlowVal,"Nm3/hr");
			ToolTipUnits.SetToolTip(Out1.LblExcessAirVal,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblUnitWetGasVal,"Kg/kg of Fuel");
			ToolTipUnits.SetToolTip(Out1.LblUnitWetAirVal,"Kg/kg of Fuel");
			ToolTipUnits.SetToolTip(Out1.LblCO2Val,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblCO2WtVal,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblH2OWtVal,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblH2OVal,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblSO2Val,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblSO2WtVal,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblN2Val,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblN2WtVal,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblN2Val,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblO2Val,"Percent");
			ToolTipUnits.SetToolTip(Out1.LblO2WtVal,"Percent");
			ToolTipUnits.SetToolTip(Out1.TbOPCapacityVal,"Kg/hr");
			// Gauge pressure in N/mm2 for SI, compared with Kg/cm2(g) for MKS and PSI(g) for FPS.
			ToolTipUnits.SetToolTip(Out1.TbOPPressureVal,"N/mm2(g)");
            ToolTipUnits.SetToolTip(Out1.LvwData, "Click Column Headers\nto configure the section.\nFor eg. click Furnace above\nto configure Furnace.");
            
			ButtonToolTips();
		  }

        /// <summary>
        /// Imperial set: masses in Lb, temperatures in degF, heat in BTU, area in Ft2 and normal
        /// volume flow in scfm.
        /// </summary>
        private void FPSToolTips()
        {//FPS
            ToolTipUnits.SetToolTip(Out1.LblFuelNameVal, "Fuel Name");
            ToolTipUnits.SetToolTip(Out1.LblEffGCVVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblEffNCVVal, "Percent");
            // The temperature unit changes to Fahrenheit here while the efficiency and loss
            // percentages stay unitless, as in the other two sets.
            ToolTipUnits.SetToolTip(Out1.LblBETVal, "DegF");
            ToolTipUnits.SetToolTip(Out1.LblFuelConsVal, "Lb/hr");
            ToolTipUnits.SetToolTip(Out1.LblFuelGCVVal, "BTU/Lb");
            ToolTipUnits.SetToolTip(Out1.LblFuelNCVVal, "BTU/Lb");
            ToolTipUnits.SetToolTip(Out1.LblPressureDropVal, "Inches of WC");
            ToolTipUnits.SetToolTip(Out1.LblHeatOPVal, "BTU/hr");
            ToolTipUnits.SetToolTip(Out1.LblGrossHeatIPVal, "BTU/hr");
            ToolTipUnits.SetToolTip(Out1.LblNetHeatIPVal, "BTU/hr");
            ToolTipUnits.SetToolTip(Out1.LblTotalHSAVal, "Ft2");
            ToolTipUnits.SetToolTip(Out1.LblBlrExitTempVal, "degF");
            ToolTipUnits.SetToolTip(Out1.LblDGLossVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblMoistPFLossVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblMoistAirLossVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblUnBurntLossVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblMarginLossVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblRadLossVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblTotalLossVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblGasMassFlowVal, "Lb/hr");
            ToolTipUnits.SetToolTip(Out1.LblFGR, "Flue Gas Recirculation");
            ToolTipUnits.SetToolTip(Out1.LblFGRVal, "Lb/hr");
            // Gas volume flow is given in scfm in FPS, a per-minute rate, while both metric sets
            // use Nm3/hr, a per-hour rate.
            ToolTipUnits.SetToolTip(Out1.LblGasNVolFlowVal, "scfm");
            ToolTipUnits.SetToolTip(Out1.LblExcessAirVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblUnitWetGasVal, "Lb/Lb of Fuel");
            ToolTipUnits.SetToolTip(Out1.LblUnitWetAirVal, "Lb/Lb of Fuel");
            ToolTipUnits.SetToolTip(Out1.LblCO2Val, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblCO2WtVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblH2OWtVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblH2OVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblSO2Val, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblSO2WtVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblN2Val, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblN2WtVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblN2Val, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblO2Val, "Percent");
            ToolTipUnits.SetToolTip(Out1.LblO2WtVal, "Percent");
            ToolTipUnits.SetToolTip(Out1.TbOPCapacityVal, "Lb/hr");
            // The "(g)" suffix marks gauge pressure in all three unit systems.
            ToolTipUnits.SetToolTip(Out1.TbOPPressureVal, "PSI(g)");
            ToolTipUnits.SetToolTip(Out1.LvwData, "Click Column Headers\nto configure the section.\nFor eg. click Furnace above\nto configure Furnace.");

            ButtonToolTips();
        }//End of FPSToolTips

        /// <summary>
        /// Describes what each button does; shared by the three unit methods, so a new button added
        /// here appears in every unit system.
        /// </summary>
        private void ButtonToolTips()
        {
            ToolTipUnits.SetToolTip(Out1.BtSave,"Save the Project.");
			ToolTipUnits.SetToolTip(Out1.BtRedesign,"Redesign the boier \nwith changed data.");
			ToolTipUnits.SetToolTip(Out1.BtExit,"Exit");
		}
	}
}
