/*
 * Builds an economiser configuration screen whose input boxes, pickers and result labels are
 * placed on the Economiser tab of an OutputForm rather than on this form. The boxes are filled
 * from a DataConversionOutput, and the result labels show its figures. The constructor creates
 * every control object first, then lays them out in three group boxes. It then locks fin fields
 * according to the economiser type, loads a schematic image that is drawn on each repaint of the
 * tab, and attaches tool tips. The form itself carries only a status bar with a clock that updates
 * once a second. Pressing Redesign hands this form to DataConversionRedesign, asks the OutputForm
 * to redesign, and closes; RedisplayForm rewrites the result labels from dco.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;

namespace PRINOTRA
{
    /// <summary>
    /// A window whose visible content is mostly hosted on Out1.TabEconomiser. Its public control
    /// fields let other classes that are given the form instance, such as GetToolTipsEcon and
    /// DataConversionRedesign, reach the controls.
    /// </summary>
    public class EconomiserDataForm : Form
    {
        private Panel panel;

        
        /// <summary>
        /// Economiser model. Here only IsSteaming is read, for the warning label; the model is also
        /// passed on to DataConversionRedesign.
        /// </summary>
        public Economiser Econ;
        /// <summary>
        /// Owner of the TabEconomiser page that receives the group boxes, buttons and paint
        /// handler; its Redesign is called when the user presses Redesign.
        /// </summary>
        private OutputForm Out1;
        /// <summary>
        /// Source of every initial text box value, the pitch type, and each performance figure
        /// shown in the value labels.
        /// </summary>
        public DataConversionOutput dco;
        /// <summary>
        /// Supplies EconomiserType, which decides which fin controls are locked, and FinType, which
        /// sets the initial fin combo selection.
        /// </summary>
        public InputData Input;
        /// <summary>
        /// Container that owns the status bar timer, so the timer is disposed together with the
        /// form in Dispose.
        /// </summary>
        public IContainer components;
        
        /// <summary>
        /// Caption labels and matching "Val" labels that show computed results. All of them are
        /// constructed in CreateLabels before any layout method touches them.
        /// </summary>
        public Label LblGasInletTemp;
        public Label LblGasOutletTempActual;
        public Label LblDraftLoss;
        public Label LblPressureDrop;
        public Label LblHeatOP;
        public Label LblTotalHSA;
        public Label LblGasInletTempVal;
        public Label LblPressureDropVal;
        public Label LblHeatOPVal;
        public Label LblTotalHSAVal;
        public Label LblUnitsDesc;
        public Label LblWaterInletTemp;
        public Label LblGasMassVelocity;
        public Label LblGasMassVelocityVal;
        public Label LblWaterFlow;
        public Label LblSt;
        public Label LblSl;
        public Label LblTubeLength;
        public Label LblNoWide;
        public Label LblNoDeep;
        public Label LblNoOfGasPasses;
        public Label LblNoOfWaterPassesCounter;
        public Label LblNoOfWaterPassesParallel;
        public Label LblEcon;
        public Label LblTubeOD;
        public Label LblTubeThk;
        public Label LblWaterOutletTemp;
        public Label LblWaterOutletTempVal;
        public Label LblU;
        public Label LblUVal;
        public Label LblGasOutletTempActualVal;
        public Label LblDraftLossVal;
        public Label LblFinHeight;
        public Label LblFinThk;
        public Label LblFinDensity;
        public Label LblFinUnitArea;
        public Label LblFinRootOD;
        public Label LblSerrationWidth;
        public Label LblFinType;
        public Label LblPitchType;
        public Label LblDuctWidth;
        public Label LblDuctLength;
        public Label LblSteaming;
        
        /// <summary>
        /// Editable numeric inputs. Each one placed through AddGBTextBox or AddTextBox gets the
        /// txt_KeyPress filter.
        /// </summary>
        public TextBox TbFinHeight;
        public TextBox TbFinThk;
        public TextBox TbFinDensity;
        public TextBox TbFinUnitArea;
        public TextBox TbFinRootOD;
        public TextBox TbWaterFlow;
        public TextBox TbSt;
        public TextBox TbSl;
        public TextBox TbTubeLength;
        public TextBox TbNoWide;
        public TextBox TbNoDeep;
        public TextBox TbNoOfWaterPassesCounter;
        public TextBox TbNoOfWaterPassesParallel;
        public TextBox TbWaterInletTemp;
        public TextBox TbTubeOD;
        public TextBox TbTubeThk;
        public TextBox TbSerrationWidth;
        public TextBox TbDuctWidth;
        public TextBox TbDuctLength;
        
        /// <summary>
        /// Pitch and fin type pickers. They are constructed in CreateLabels, not in
        /// CreateTextBoxes.
        /// </summary>
        public ComboBox CbFinType;
        public ComboBox CbPitchType;
        
        public Button BtRedesign;
        public Button BtCancel;
        
        public GroupBox GbEconomiserDetails;
        public GroupBox GbFinDetails;
        public GroupBox GbPerformanceDetails;
        
        /// <summary>
        /// Help text, date and time panels of the status bar; the date and time panels are
        /// rewritten by TimerOnClick every second.
        /// </summary>
        public StatusBarPanel sbpDate;
        public StatusBarPanel sbpTime;
        public StatusBarPanel sbpMenuHelp;
        public System.Windows.Forms.StatusBar sb;
        
        /// <summary>
        /// Schematic image loaded from resources by GetECImage and drawn by PaintEcon.
        /// </summary>
        private System.Drawing.Image ECImg;

        /// <summary>
        /// Order matters: the controls must exist before the Add methods set their properties, and
        /// the fin group must be built before the type checks disable parts of it.
        /// </summary>
        public EconomiserDataForm(OutputForm Out1,
                                    Economiser Econ, 
                                    DataConversionOutput dco,
                                  InputData Input)
        {
            this.Out1 = Out1;
            this.Econ = Econ;
            this.dco = dco;
            this.Input = Input;
            components = new System.ComponentModel.Container();
            // Client area of 790 by 470 pixels. AutoScroll is turned on below in case the content
            // is larger than this.
            ClientSize = new System.Drawing.Size(790, 470);            
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            AutoScroll = true;
            // Loads the icon from a file next to the executable, so the constructor fails if
            // icon1.ico is not in Application.StartupPath.
            Icon = new Icon(Application.StartupPath + "\\icon1.ico");
            Text = "Configure - Economiser";
            
            // The handler is attached to the tab of the other form, so the schematic is drawn
            // there. Paint events are handled later on the message loop, by which point GetECImage
            // below has set ECImg.
            Out1.TabEconomiser.Paint += new PaintEventHandler(PaintEcon);

            //Code to Get the StatusBar
            GetStatusBar();


            // These three calls only construct objects; without them every AddGB call would
            // dereference a null field.
            CreateLabels();
            CreateTextBoxes();
            CreateButtons();

            // Wires the Redesign and Cancel click handlers and places the Redesign button on the
            // tab.
            AddButtons();          

            //GroupBox EconomiserDetails
            AddEconomiserDetails();
            // The fin group has to exist before DisableFinDetails or DisableFinType runs. Both
            // comparisons ignore case and surrounding spaces, and any other economiser type leaves
            // all fin controls enabled.
            AddFinDetails();
            AddPerformanceDetails();

            //04 Sep 14 * We check if Econ type is BARE TUBE or GILLED TUBE and appropriately disable the Fin details accordingly
            if(Input.EconomiserType.Trim().ToUpper() == "BARE TUBE")
                DisableFinDetails();
            else if(Input.EconomiserType.Trim().ToUpper() == "GILLED TUBE")
                DisableFinType();

            //07 Dec2014 Added code for display of Economiser Schematic Diagram
            GetECImage();

            //To display Tool Tips when the mouse pointer moves over the textboxes and buttons
            new GetToolTipsEcon(this, Input);          
        }

        /// <summary>
        /// Reads the image named ECImg from the resource set whose base name is also ECImg in the
        /// running assembly.
        /// </summary>
        private void GetECImage()
        {
            // The base name has no namespace prefix, so the embedded resource must be named
            // exactly "ECImg" for the lookup to succeed.
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("ECImg", System.Reflection.Assembly.GetExecutingAssembly());
            ECImg = (Image)rm.GetObject("ECImg");
        }

        /// <summary>
        /// Runs on each repaint of TabEconomiser. It draws the schematic at x 475, y 10, scaled to
        /// 295 by 342, to the right of the group boxes, which end at x 445.
        /// </summary>
        public void PaintEcon(Object obj, PaintEventArgs pea)
        {
            Graphics g = pea.Graphics;            
            g.DrawImage(ECImg, 475, 10, 295, 342);            
            
            // Passes the tab's paint arguments on to this form's own OnPaint, which raises this
            // form's Paint event using the tab's Graphics.
            OnPaint(pea);
        }

        /// <summary>
        /// Builds the left group box, at (10,10) and 210 by 305 pixels, in two columns: captions at
        /// x 10 and inputs at x 125. Rows are 20 pixels apart. The first row sits 3 pixels higher
        /// so the combo box lines up with its caption.
        /// </summary>
        private void AddEconomiserDetails()
        {
            int LblPointVerDistance = 20;
            int VerDisplacement = 0;
            int LblPointHorDistance = 10;
            int HorDisplacement = 0;
            int LblWidth = 100, LblHeight = 20;

            GbEconomiserDetails = new GroupBox();
            GbEconomiserDetails.Location = new System.Drawing.Point(10, 10);
            GbEconomiserDetails.Size = new System.Drawing.Size(210, 305);
            GbEconomiserDetails.TabStop = false;
            GbEconomiserDetails.Text = "Economiser Details";
            Out1.TabEconomiser.Controls.Add(GbEconomiserDetails);

            // Worked positions: Tube Pitch at y 20+0-3=17, Water In Temp at 20+20=40, then from
            // Tube OD on, y is 20*k+40, so Tube OD is at 60 and DuctLength at 20*11+40=260, which
            // fits inside the height of 305.
            AddGBLabel(LblPitchType, new Point(LblPointHorDistance + HorDisplacement, LblPointVerDistance + VerDisplacement - 3),
                        new Size(LblWidth, LblHeight), GbEconomiserDetails, "Tube Pitch");
            VerDisplacement = 20;

            AddGBLabel(LblWaterInletTemp, new Point(LblPointHorDistance + HorDisplacement, LblPointVerDistance + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbEconomiserDetails, "Water In Temp");
            VerDisplacement = 40;

            AddGBLabel(LblTubeOD, new Point(LblPointHorDistance + HorDisplacement, LblPointVerDistance + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbEconomiserDetails, "Tube OD");

            AddGBLabel(LblTubeThk, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 2) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbEconomiserDetails, "Tube Thk");

            AddGBLabel(LblTubeLength, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 3) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbEconomiserDetails, "Tube Length");

            // The two pitch captions and the two water pass captions are 10 pixels wider (110) so
            // their longer text fits.
            AddGBLabel(LblSt, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 4) + VerDisplacement),
                        new Size(LblWidth + 10, LblHeight), GbEconomiserDetails, "TransversePitch");

            AddGBLabel(LblSl, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 5) + VerDisplacement),
                        new Size(LblWidth + 10, LblHeight), GbEconomiserDetails, "Longitud. Pitch");

            AddGBLabel(LblNoWide, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 6) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbEconomiserDetails, "Wide");

            AddGBLabel(LblNoDeep, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 7) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbEconomiserDetails, "Deep");

            AddGBLabel(LblNoOfWaterPassesCounter, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 8) + VerDisplacement),
                        new Size(LblWidth + 10, LblHeight), GbEconomiserDetails, "WaterPass-Counter");

            AddGBLabel(LblNoOfWaterPassesParallel, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 9) + VerDisplacement),
                        new Size(LblWidth + 10, LblHeight), GbEconomiserDetails, "WaterPass-Parallel");

            AddGBLabel(LblDuctWidth, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 10) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbEconomiserDetails, "DuctWidth");

            AddGBLabel(LblDuctLength, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 11) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbEconomiserDetails, "DuctLength");

            // Switches to the input column. VerDisplacement is reset to 0 so the combo box lands
            // on the same row as Tube Pitch, and the same offsets as the captions are repeated
            // after it.
            LblPointHorDistance = 125;
            VerDisplacement = 0;

            // Starts at index 0, "Inline". The next check moves the selection to "Staggered" only
            // when dco reports that type, ignoring case and spaces; any other value stays Inline.
            AddGBComboBox(CbPitchType, new Point(LblPointHorDistance + HorDisplacement, LblPointVerDistance + VerDisplacement - 3),
                        new Size(LblWidth - 20, LblHeight), 0, GbEconomiserDetails, new string[] { "Inline", "Staggered" }, 0);

            if(dco.EconPitchType.ToUpper().Trim() == "STAGGERED")
                CbPitchType.SelectedIndex = 1;

            VerDisplacement = 20;

            // Each box is 60 pixels wide and shows its dco value rounded to 2 decimals by
            // AddGBTextBox.
            AddGBTextBox(TbWaterInletTemp, new Point(LblPointHorDistance + HorDisplacement, LblPointVerDistance + VerDisplacement),
                        new Size(LblWidth - 40, LblHeight), GbEconomiserDetails, dco.InputWaterInletTemp);
            VerDisplacement = 40;

            AddGBTextBox(TbTubeOD, new Point(LblPointHorDistance + HorDisplacement, LblPointVerDistance + VerDisplacement),
                        new Size(LblWidth - 40, LblHeight), GbEconomiserDetails, dco.EconTubeOD);

            AddGBTextBox(TbTubeThk, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 2) + VerDisplacement),
                        new Size(LblWidth - 40, LblHeight), GbEconomiserDetails, dco.EconTubeThk);

            AddGBTextBox(TbTubeLength, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 3) + VerDisplacement),
                        new Size(LblWidth - 40, LblHeight), GbEconomiserDetails, dco.EconTubeLength);

            AddGBTextBox(TbSt, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 4) + VerDisplacement),
                        new Size(LblWidth - 40, LblHeight), GbEconomiserDetails, dco.EconSt);

            AddGBTextBox(TbSl, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 5) + VerDisplacement),
                        new Size(LblWidth - 40, LblHeight), GbEconomiserDetails, dco.EconSl);

            AddGBTextBox(TbNoWide, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 6) + VerDisplacement),
                        new Size(LblWidth - 40, LblHeight), GbEconomiserDetails, dco.EconNoOfTubesWide);

            AddGBTextBox(TbNoDeep, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 7) + VerDisplacement),
                        new Size(LblWidth - 40, LblHeight), GbEconomiserDetails, dco.EconNoOfRowsDeep);

            AddGBTextBox(TbNoOfWaterPassesCounter, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 8) + VerDisplacement),
                        new Size(LblWidth - 40, LblHeight), GbEconomiserDetails, dco.EconNoOfWaterPassesCounter);

            AddGBTextBox(TbNoOfWaterPassesParallel, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 9) + VerDisplacement),
                        new Size(LblWidth - 40, LblHeight), GbEconomiserDetails, dco.EconNoOfWaterPassesParallel);

            AddGBTextBox(TbDuctWidth, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 10) + VerDisplacement),
                        new Size(LblWidth - 40, LblHeight), GbEconomiserDetails, dco.EconDuctWidth);

            AddGBTextBox(TbDuctLength, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 11) + VerDisplacement),
                        new Size(LblWidth - 40, LblHeight), GbEconomiserDetails, dco.EconDuctLength);

        }

        /// <summary>
        /// Builds the fin group at (230,10), 200 by 180 pixels, with 18-pixel rows: six numeric
        /// rows, then the fin type picker 5 pixels lower at y 18*7+5=131 to leave room for the
        /// taller combo box.
        /// </summary>
        private void AddFinDetails()
        {
            int LblPointVerDistance = 18;
            int VerDisplacement = 0;
            int LblPointHorDistance = 10;
            int HorDisplacement = 0;
            int LblWidth = 70, LblHeight = 16;

            GbFinDetails = new GroupBox();
            GbFinDetails.Location = new System.Drawing.Point(230, 10);
            GbFinDetails.Size = new System.Drawing.Size(200, 180);
            GbFinDetails.TabStop = false;
            GbFinDetails.Text = "Fin/Gill Details";
            Out1.TabEconomiser.Controls.Add(GbFinDetails);

            AddGBLabel(LblFinHeight, new Point(LblPointHorDistance + HorDisplacement, LblPointVerDistance + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbFinDetails, "Height");

            AddGBLabel(LblFinThk, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 2) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbFinDetails, "Thk");

            AddGBLabel(LblFinDensity, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 3) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbFinDetails, "Density");

            AddGBLabel(LblFinRootOD, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 4) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbFinDetails, "Root OD");

            AddGBLabel(LblFinUnitArea, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 5) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbFinDetails, "Unit Area");

            AddGBLabel(LblSerrationWidth, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 6) + VerDisplacement),
                        new Size(LblWidth + 10, LblHeight), GbFinDetails, "Serra Width");

            AddGBLabel(LblFinType, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 7) + VerDisplacement + 5),
                        new Size(LblWidth, LblHeight), GbFinDetails, "Fin Type");

            // Input column at x 100. Boxes are 50 wide while the fin combo is 70 wide.
            LblPointHorDistance = 100;

            AddGBTextBox(TbFinHeight, new Point(LblPointHorDistance + HorDisplacement, LblPointVerDistance + VerDisplacement),
                        new Size(LblWidth - 20, LblHeight), GbFinDetails, dco.InputFinHeight);

            AddGBTextBox(TbFinThk, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 2) + VerDisplacement),
                        new Size(LblWidth - 20, LblHeight), GbFinDetails, dco.InputFinThk);

            AddGBTextBox(TbFinDensity, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 3) + VerDisplacement),
                        new Size(LblWidth - 20, LblHeight), GbFinDetails, dco.InputFinDensity);

            AddGBTextBox(TbFinRootOD, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 4) + VerDisplacement),
                        new Size(LblWidth - 20, LblHeight), GbFinDetails, dco.InputFinRootOD);

            AddGBTextBox(TbFinUnitArea, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 5) + VerDisplacement),
                        new Size(LblWidth - 20, LblHeight), GbFinDetails, dco.InputFinUnitArea);

            AddGBTextBox(TbSerrationWidth, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 6) + VerDisplacement),
                        new Size(LblWidth - 20, LblHeight), GbFinDetails, dco.InputFinSerrationWidth);

            // AddGBComboBox sets index 0 ("Solid") before the change handler is attached, so that
            // first selection does not run CbFinType_Selected.
            AddGBComboBox(CbFinType, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 7) + VerDisplacement + 5),
                        new Size(LblWidth, LblHeight), 0, GbFinDetails, new string[] { "Solid", "Serrated" }, 0);            

            // The handler is attached before the SERRATED check, so setting index 1 below fires
            // CbFinType_Selected, which enables the serration box.
            CbFinType.SelectedIndexChanged += new EventHandler(CbFinType_Selected);

            if(Input.FinType.Trim().ToUpper() == "SERRATED")
                CbFinType.SelectedIndex = 1;

            // Covers the Solid case, where no change event has fired, by disabling the serration
            // box without zeroing its value from dco.
            if (CbFinType.Text.Trim().ToUpper() != "SERRATED")
                TbSerrationWidth.Enabled = false; 
        }

        /// <summary>
        /// Used for bare tube economisers. It blanks the fin type, sets each fin dimension box to
        /// "0", and disables every fin control, so no fin values can be typed in.
        /// </summary>
        private void DisableFinDetails()
        {
            CbFinType.Text = "";
            TbFinHeight.Text = "0"; 
            TbFinThk.Text = "0";
            TbFinDensity.Text = "0"; 
            TbFinUnitArea.Text = "0"; 
            TbFinRootOD.Text = "0"; 
            TbSerrationWidth.Text = "0"; 

            CbFinType.Enabled = false;
            TbFinHeight.Enabled = false; 
            TbFinThk.Enabled = false;
            TbFinDensity.Enabled = false; 
            TbFinUnitArea.Enabled = false; 
            TbFinRootOD.Enabled = false; 
            TbSerrationWidth.Enabled = false; 
        }

        /// <summary>
        /// Keeps serration width meaningful only for serrated fins. Switching to Solid forces the
        /// box to "0" and locks it, and switching to Serrated unlocks it but keeps its current
        /// text.
        /// </summary>
        public void CbFinType_Selected(Object o, EventArgs e)
        {
            if (CbFinType.Text.Trim().ToUpper() != "SERRATED")
            {
                TbSerrationWidth.Text = "0";
                TbSerrationWidth.Enabled = false; 
            }
            else
                TbSerrationWidth.Enabled = true; 
        }

        /// <summary>
        /// Used for gilled tubes: only the fin type is locked, and the fin dimension boxes stay
        /// editable.
        /// </summary>
        private void DisableFinType()
        {
            CbFinType.Enabled = false;               
        }

        /// <summary>
        /// Builds the results group at (230,200), 215 by 210 pixels: captions at x 10 with 20-pixel
        /// rows, and read-only value labels at x 140, 65 pixels wide.
        /// </summary>
        private void AddPerformanceDetails()
        {
            int LblPointVerDistance = 20;
            int VerDisplacement = 0;
            int LblPointHorDistance = 10;
            int HorDisplacement = 0;
            int LblWidth = 120, LblHeight = 20;

            GbPerformanceDetails = new GroupBox();
            GbPerformanceDetails.Location = new System.Drawing.Point(230, 200);
            GbPerformanceDetails.Size = new System.Drawing.Size(215, 210);
            GbPerformanceDetails.TabStop = false;
            GbPerformanceDetails.Text = "Performance Details";
            Out1.TabEconomiser.Controls.Add(GbPerformanceDetails);

            AddGBLabel(LblWaterOutletTemp, new Point(LblPointHorDistance + HorDisplacement, LblPointVerDistance + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbPerformanceDetails, "Water Out Temp");

            AddGBLabel(LblGasOutletTempActual, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 2) + VerDisplacement),
                        new Size(LblWidth + 5, LblHeight), GbPerformanceDetails, "GasOutTemp(Actual)");

            AddGBLabel(LblDraftLoss, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 3) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbPerformanceDetails, "Total Draft Loss");

            AddGBLabel(LblPressureDrop, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 4) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbPerformanceDetails, "WaterPressDrop");

            AddGBLabel(LblHeatOP, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 5) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbPerformanceDetails, "Heat Load");

            AddGBLabel(LblTotalHSA, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 6) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbPerformanceDetails, "Heating Surf. Area");

            AddGBLabel(LblGasMassVelocity, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 7) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbPerformanceDetails, "Gas Mass Vel");

            AddGBLabel(LblU, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 8) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbPerformanceDetails, "Overall HTC");

            // The steaming notice is placed on row 9 (y 180) and widened to 200 pixels. It is
            // always added, with empty text when Econ does not report steaming.
            AddGBLabel(LblSteaming, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 9) + VerDisplacement),
                        new Size(200, LblHeight), GbPerformanceDetails, EconSteaming());
            LblSteaming.ForeColor = Color.DarkRed;
            

            LblPointHorDistance = 140;
            LblWidth = 65;

            AddGBLabelVal(LblWaterOutletTempVal, new Point(LblPointHorDistance + HorDisplacement, LblPointVerDistance + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbPerformanceDetails, dco.EconWaterOutletTempActual);

            AddGBLabelVal(LblGasOutletTempActualVal, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 2) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbPerformanceDetails, dco.EconGasOutletTempActual);

            AddGBLabelVal(LblDraftLossVal, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 3) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbPerformanceDetails, dco.EconDraftLoss);

            AddGBLabelVal(LblPressureDropVal, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 4) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbPerformanceDetails, dco.EconPressureDrop);

            // The heat load label is 8 pixels wider (73) because large loads are shown in the
            // longer "e06" form.
            AddGBLabelVal(LblHeatOPVal, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 5) + VerDisplacement),
                        new Size(LblWidth + 8, LblHeight), GbPerformanceDetails, dco.EconHeatLoad);

            AddGBLabelVal(LblTotalHSAVal, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 6) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbPerformanceDetails, dco.EconHSARedesigned);

            AddGBLabelVal(LblGasMassVelocityVal, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 7) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbPerformanceDetails, dco.EconGasMassVelocityActual);

            AddGBLabelVal(LblUVal, new Point(LblPointHorDistance + HorDisplacement, (LblPointVerDistance * 8) + VerDisplacement),
                        new Size(LblWidth, LblHeight), GbPerformanceDetails, dco.EconU);

        }

        /// <summary>
        /// Rewrites the value labels from dco's current figures. Unlike AddGBLabelVal, values below
        /// 1 are rounded to 2 decimals here, so 0.1234 shows as "0.12".
        /// </summary>
        public void RedisplayForm()
        {
            LblWaterOutletTempVal.Text = Math.Round(dco.EconWaterOutletTempActual, 2).ToString();
            LblGasOutletTempActualVal.Text = Math.Round(dco.EconGasOutletTempActual, 2).ToString();
            LblDraftLossVal.Text = Math.Round(dco.EconDraftLoss, 2).ToString();
            LblPressureDropVal.Text = Math.Round(dco.EconPressureDrop, 2).ToString();            
            LblTotalHSAVal.Text = Math.Round(dco.EconHSARedesigned, 2).ToString();
            LblGasMassVelocityVal.Text = Math.Round(dco.EconGasMassVelocityActual, 2).ToString();
            LblUVal.Text = Math.Round(dco.EconU, 2).ToString();

            // Heat load uses the same threshold as AddGBLabelVal: 2500000 becomes 2.5 and is shown
            // as "2.5e06", while 95000.456 is shown as "95000.46".
            double lHeatLoad = dco.EconHeatLoad;
            if (lHeatLoad > 100000)
            {
                lHeatLoad = lHeatLoad / 1000000;
                LblHeatOPVal.Text = Math.Round(lHeatLoad, 3).ToString() + "e06";
            }
            else
                LblHeatOPVal.Text = Math.Round(dco.EconHeatLoad, 2).ToString();
        }

        /// <summary>
        /// Returns the red warning text shown under the results when the economiser model flags
        /// steaming, and an empty string otherwise.
        /// </summary>
        private string EconSteaming()
        {
            if (Econ.IsSteaming)
                return ("Economiser may steam. Pl check.");
            else
                return ("");
        }

        /// <summary>
        /// Places a caption label inside a group box with flat styling. The label keeps whatever
        /// font and alignment it already had.
        /// </summary>
        public void AddGBLabel(Label LblName, Point LblPoint, Size LblSize, GroupBox Gb, string LblText)
        {
            LblName.Location = LblPoint;
            LblName.Size = LblSize;
            LblName.Text = LblText;            
            LblName.FlatStyle = FlatStyle.Flat;
            Gb.Controls.Add(LblName);
        }

        /// <summary>
        /// Formats a number for display in three ranges. Above 100000 the value is scaled to
        /// millions with 3 decimals and an "e06" suffix; below 1, including any negative value, it
        /// gets 3 decimals; anything else gets 2.
        /// </summary>
        public void AddGBLabelVal(Label LblName, Point LblPoint, Size LblSize, GroupBox Gb, double LblText)
        {
            LblName.Location = LblPoint;
            LblName.Size = LblSize;

            // Examples: 1234567 gives 1.234567, shown as "1.235e06"; 150000 gives "0.15e06";
            // 0.04567 gives "0.046"; 123.456 gives "123.46". ToString follows the current culture,
            // so the decimal separator may be a comma.
            if (LblText > 100000)
            {
                LblText = LblText / 1000000;
                LblName.Text = Math.Round(LblText, 3).ToString() + "e06";
            }
            else if (LblText < 1)
                LblName.Text = Math.Round(LblText, 3).ToString();
            else
                LblName.Text = Math.Round(LblText, 2).ToString();

            LblName.ForeColor = Color.DarkBlue;      
            LblName.FlatStyle = FlatStyle.Flat;
            Gb.Controls.Add(LblName);
        }

        /// <summary>
        /// Places an input box in a group box, pre-filled with the value rounded to 2 decimals
        /// (50.8123 shows as "50.81"), and attaches the key filter.
        /// </summary>
        public void AddGBTextBox(TextBox TbName, Point TbPoint, Size TbSize, GroupBox Gb, double TbText)
        {
            TbName.Location = TbPoint;
            TbName.Size = TbSize;
            // Each call adds another handler, so placing the same box twice would run the filter
            // twice per key press.
            TbName.KeyPress +=new KeyPressEventHandler(txt_KeyPress); 
            TbName.Text = Math.Round(TbText, 2).ToString();
            TbName.BorderStyle = BorderStyle.FixedSingle;
            TbName.ForeColor = Color.DarkBlue;
            Gb.Controls.Add(TbName);
        }

        /// <summary>
        /// Appends the choices to any items the box already has, then selects SelIndex. SelIndex
        /// must be a valid position in the resulting list, or setting SelectedIndex throws.
        /// </summary>
        public void AddGBComboBox(ComboBox CbName, Point CbPoint, Size CbSize, int CbSelectedIndex, GroupBox Gb, string[] CbText, int SelIndex)
        {
            CbName.Location = CbPoint;
            CbName.Size = CbSize;
            CbName.ForeColor = Color.DarkBlue;
            for (int i = 0; i < CbText.Length; i++)
                CbName.Items.Add(CbText[i]);
            Gb.Controls.Add(CbName);
            // Setting the index after the items are added is required, because an index beyond the
            // item count is rejected.
            CbName.SelectedIndex = SelIndex;
        }

        /// <summary>
        /// The Redesign button is placed at (540,380) on the tab, below the schematic. Both click
        /// handlers are wired here.
        /// </summary>
        private void AddButtons()
        {      
            AddButtons(BtRedesign, new Point(540, 380), new Size(90, 22), "Redesign");
            BtRedesign.Click += new EventHandler(BtRedesign_Clicked);
            BtCancel.Click += new EventHandler(BtCancel_Clicked);
            
            
        }

        /// <summary>
        /// Creates a DataConversionRedesign with this form and the models, then triggers the
        /// OutputForm redesign, and finally closes this form. The new object is not stored, so
        /// whatever it does happens while it is being constructed, before Out1.Redesign runs.
        /// </summary>
        private void BtRedesign_Clicked(object obj, EventArgs e)
        {
            new DataConversionRedesign(Out1, this, Econ, Input);
            Out1.Redesign();
            Close();
        }

        /// <summary>
        /// Closes the form without touching dco or the economiser model.
        /// </summary>
        private void BtCancel_Clicked(object obj, EventArgs e)
        {
            Close();

        }

        //Code to create Labels, Button and Text/ComboBoxes
        private void CreateLabels()
        {
            // Must run before any layout method. It also constructs the two combo boxes.
            LblGasInletTemp = new System.Windows.Forms.Label();
            LblGasInletTempVal = new System.Windows.Forms.Label();
            LblGasOutletTempActual = new System.Windows.Forms.Label();
            LblGasOutletTempActualVal = new System.Windows.Forms.Label();
            LblDraftLoss = new System.Windows.Forms.Label();
            LblDraftLossVal = new System.Windows.Forms.Label();
            LblPressureDrop = new System.Windows.Forms.Label();
            LblPressureDropVal = new System.Windows.Forms.Label();
            LblHeatOP = new System.Windows.Forms.Label();
            LblHeatOPVal = new System.Windows.Forms.Label();
            LblTotalHSA = new System.Windows.Forms.Label();
            LblTotalHSAVal = new System.Windows.Forms.Label();
            LblUnitsDesc = new System.Windows.Forms.Label();
            LblWaterInletTemp = new System.Windows.Forms.Label();
            LblGasMassVelocity = new System.Windows.Forms.Label();
            LblGasMassVelocityVal = new System.Windows.Forms.Label();
            LblWaterFlow = new System.Windows.Forms.Label();
            LblSt = new System.Windows.Forms.Label();
            LblSl = new System.Windows.Forms.Label();
            LblTubeLength = new System.Windows.Forms.Label();
            LblNoWide = new System.Windows.Forms.Label();
            LblNoDeep = new System.Windows.Forms.Label();
            LblNoOfGasPasses = new System.Windows.Forms.Label();
            LblNoOfWaterPassesCounter = new System.Windows.Forms.Label();
            LblNoOfWaterPassesParallel = new System.Windows.Forms.Label();
            LblEcon = new System.Windows.Forms.Label();
            LblTubeOD = new System.Windows.Forms.Label();
            LblTubeThk = new System.Windows.Forms.Label();
            LblWaterOutletTemp = new System.Windows.Forms.Label();
            LblWaterOutletTempVal = new System.Windows.Forms.Label();
            LblFinHeight = new System.Windows.Forms.Label();
            LblFinThk = new System.Windows.Forms.Label();
            LblFinDensity = new System.Windows.Forms.Label();
            LblFinUnitArea = new System.Windows.Forms.Label();
            LblFinRootOD = new System.Windows.Forms.Label();
            LblSerrationWidth = new System.Windows.Forms.Label();
            LblFinType = new System.Windows.Forms.Label();
            LblPitchType = new System.Windows.Forms.Label();
            LblDuctWidth = new System.Windows.Forms.Label();
            LblDuctLength = new System.Windows.Forms.Label();
            LblSteaming = new System.Windows.Forms.Label();
            LblU = new System.Windows.Forms.Label();
            LblUVal = new System.Windows.Forms.Label();
            CbFinType = new System.Windows.Forms.ComboBox();
            CbPitchType = new System.Windows.Forms.ComboBox();
        }

        private void CreateButtons()
        {
            // Both buttons are constructed here so that AddButtons can wire their click handlers.
            BtRedesign = new System.Windows.Forms.Button();
            BtCancel = new System.Windows.Forms.Button();
        }

        private void CreateTextBoxes()
        {
            // Constructs every input box that later receives a position, text and key filter.
            TbFinHeight = new System.Windows.Forms.TextBox();
            TbFinThk = new System.Windows.Forms.TextBox();
            TbFinDensity = new System.Windows.Forms.TextBox();
            TbFinUnitArea = new System.Windows.Forms.TextBox();
            TbFinRootOD = new System.Windows.Forms.TextBox();
            TbWaterFlow = new System.Windows.Forms.TextBox();
            TbSt = new System.Windows.Forms.TextBox();
            TbSl = new System.Windows.Forms.TextBox();
            TbTubeLength = new System.Windows.Forms.TextBox();
            TbNoWide = new System.Windows.Forms.TextBox();
            TbNoDeep = new System.Windows.Forms.TextBox();
            TbNoOfWaterPassesCounter = new System.Windows.Forms.TextBox();
            TbNoOfWaterPassesParallel = new System.Windows.Forms.TextBox();
            TbWaterInletTemp = new System.Windows.Forms.TextBox();
            TbTubeOD = new System.Windows.Forms.TextBox();
            TbTubeThk = new System.Windows.Forms.TextBox();
            TbSerrationWidth = new System.Windows.Forms.TextBox();
            TbDuctWidth = new System.Windows.Forms.TextBox();
            TbDuctLength = new System.Windows.Forms.TextBox();
        }

        /// <summary>
        /// Variant of AddGBLabel that places the caption directly on the tab instead of inside a
        /// group box.
        /// </summary>
        public void AddLabel(Label LblName, Point LblPoint, Size LblSize, String LblText)
        {
            LblName.Location = LblPoint;
            LblName.Size = LblSize;
            LblName.Text = LblText;
            Out1.TabEconomiser.Controls.Add(LblName);
        }
        
        /// <summary>
        /// Tab-level counterpart of AddGBLabelVal without the below-1 case, so 0.04567 is shown as
        /// "0.05" here. Values above 100000 still get the "e06" form.
        /// </summary>
        public void AddLabelVal(Label LblName, Point LblPoint, Size LblSize, double LblText)
        {
            LblName.Location = LblPoint;
            LblName.Size = LblSize;

            if (LblText > 100000)
            {
                LblText = LblText / 1000000;
                LblName.Text = Math.Round(LblText, 3).ToString() + "e06";
            }
            else
                LblName.Text = Math.Round(LblText, 2).ToString();

            // FlatStyle is assigned twice; the second assignment, Flat, is the one that remains.
            LblName.FlatStyle = FlatStyle.Popup;  
            LblName.ForeColor = Color.DarkBlue;
            LblName.FlatStyle = FlatStyle.Flat;  
            Out1.TabEconomiser.Controls.Add(LblName);
        }

        /// <summary>
        /// Tab-level counterpart of AddGBTextBox: same rounding to 2 decimals and the same key
        /// filter, but placed directly on the tab.
        /// </summary>
        public void AddTextBox(TextBox TbName, Point TbPoint, Size TbSize, double TbText)
        {
            TbName.Location = TbPoint;
            TbName.Size = TbSize;            
            TbName.Text = Math.Round(TbText, 2).ToString();
            TbName.KeyPress +=new KeyPressEventHandler(txt_KeyPress);            
            TbName.BorderStyle = BorderStyle.FixedSingle;
            TbName.ForeColor = Color.DarkBlue;
            Out1.TabEconomiser.Controls.Add(TbName);
        }

        /// <summary>
        /// Accepts the character codes 48 to 57, the digits '0' to '9', plus the codes listed
        /// below. Every other typed character, including a minus sign or a letter, is rejected.
        /// </summary>
        private static bool CheckForNumeric(char ch)
        {
            int iNumb = ch;
            if ((iNumb < 48 || iNumb > 57) && (iNumb != 44) && (iNumb != 46) && (iNumb != 8)) //44 - ',', 46 - '.', 8 - Backspace
                return false;
            return true;
        }

        /// <summary>
        /// Shared KeyPress handler for the numeric boxes. Marking the event handled stops a
        /// rejected character from reaching the text.
        /// </summary>
        private void txt_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if (!CheckForNumeric(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Tab-level button placement with white background, black text and flat style. The
        /// button's click handlers are wired by the caller.
        /// </summary>
        public void AddButtons(Button BtName, Point BtPoint, Size BtSize, string BtText)
        {

            BtName.Location = BtPoint;
            BtName.Size = BtSize;           
            BtName.Text = BtText;
            BtName.BackColor = Color.White;
            BtName.ForeColor = Color.Black;
            

            BtName.FlatStyle = FlatStyle.Flat;
            Out1.TabEconomiser.Controls.Add(BtName); 
        }

        /// <summary>
        /// Places a dark red link label directly on the tab. Link behaviour, such as click
        /// handling, is left to the caller.
        /// </summary>
        public void AddLinkLabel(LinkLabel LlblName, Point LlblPoint, Size LlblSize, string LlblText)
        {
            LlblName.Location = LlblPoint;
            LlblName.Size = LlblSize;
            LlblName.Text = LlblText;
            LlblName.ForeColor = Color.DarkRed;
            Out1.TabEconomiser.Controls.Add(LlblName);
        }

        /// <summary>
        /// Tab-level counterpart of AddGBComboBox, with the same rule that SelIndex must be valid
        /// after the items are appended; it does not set ForeColor.
        /// </summary>
        public void AddComboBox(ComboBox CbName, Point CbPoint, Size CbSize, int CbSelectedIndex, string[] CbText, int SelIndex)
        {
            CbName.Location = CbPoint;
            CbName.Size = CbSize;            
            for (int i = 0; i < CbText.Length; i++)
                CbName.Items.Add(CbText[i]);
            Out1.TabEconomiser.Controls.Add(CbName);
            CbName.SelectedIndex = SelIndex;
        }

        //05 Sep 14 - GUI Status Bar implemented
        private void GetStatusBar()
        {
            // The status bar belongs to this form, not to the tab, so it shows at the bottom of
            // this window.
            sb = new System.Windows.Forms.StatusBar();
            sb.Parent = this;
            sb.ShowPanels = true;

            sbpMenuHelp = new System.Windows.Forms.StatusBarPanel();
            sbpMenuHelp.Text = "For Help, Press Ctrl+H";
            // Spring lets the help panel take all width not used by the date and time panels,
            // which size to their text.
            sbpMenuHelp.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            sbpMenuHelp.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Sunken;

            sbpDate = new System.Windows.Forms.StatusBarPanel();
            sbpDate.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;

            sbpTime = new System.Windows.Forms.StatusBarPanel();
            sbpTime.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;

            sb.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] { sbpMenuHelp, sbpDate, sbpTime });

            // The timer is registered in components, so it is disposed with the form. The date and
            // time panels stay empty until the first tick, one second after start.
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer(components);
            tmr.Tick += new EventHandler(TimerOnClick);
            tmr.Interval = 1000;
            tmr.Start();
        }

        /// <summary>
        /// Runs every second. It shows the date and time in the current culture's short formats, so
        /// the time text changes only once per minute.
        /// </summary>
        private void TimerOnClick(object obj, EventArgs e)
        {
            System.DateTime Now = System.DateTime.Now;
            sbpDate.Text = Now.ToShortDateString();
            sbpTime.Text = Now.ToShortTimeString();
        }

        

        /// <summary>
        /// Disposing components also disposes the clock timer, so it stops ticking before the base
        /// form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        
        
    }
}
