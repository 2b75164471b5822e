/*
 * Edits one segment's toll plaza settings in a modal dialog. The constructor keeps the caller's
 * TollPlazaData and creates a fresh output object. ShowDialog fills the controls from the input,
 * blocks until the form closes, and returns that output object. Radio-button and lane-count
 * handlers enable or disable dependent inputs and swap the plaza diagram as the user edits. OK
 * checks that the payment shares sum to 100 before copying every control into the output; Cancel
 * leaves the output at its defaults, and static flags report the outcome.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using Freeplan.Properties;

namespace Freeplan
{
    public class frmTollPlazaInputs : Form
    {
        /// <summary>
        /// Static, so one flag serves every instance: it is set true when any instance is
        /// constructed and false when OK or Cancel closes one.
        /// </summary>
        public static bool IsOpen = false;
        /// <summary>
        /// The caller's data. It fills the controls and is the source of the ORT lane count in the
        /// ORT radio handlers.
        /// </summary>
        public TollPlazaData TollPlazaInputs;
        /// <summary>
        /// Filled only by a successful OK, so a cancelled dialog returns it with TollPlazaData's
        /// default values.
        /// </summary>
        public TollPlazaData TollPlazaOutputs;
        int SegID;

        /// <summary>
        /// Static result flag for the caller to read after ShowDialog returns: true after a
        /// validated OK, false after Cancel. The returned object alone does not tell the two apart.
        /// </summary>
        public static bool ClickOk;
        private System.ComponentModel.IContainer components;
        private GroupBox grpTradPlazaInputs;
        private RadioButton rdoTradPlaza;
        private RadioButton rdoORTandTradPlaza;
        private RadioButton rdoORTplaza;
        private GroupBox groupBox4;
        private ToolTip toolTip1;
        private NumericUpDown updnFFSpeedETC;
        private Label lblETCFFS;
        private Label label1;
        private Label lblNumETClanes;
        private Label label10;
        private Label label3;
        private Label label4;
        private GroupBox groupBox2;
        private NumericUpDown updnPctETCPay;
        private Label label5;
        private NumericUpDown updnPctACMPay;
        private Label label6;
        private NumericUpDown updnPctManPay;
        private Label label7;
        private GroupBox groupBox3;
        private NumericUpDown updnAvgServTimeACM;
        private NumericUpDown updnAvgServTimeMan;
        private Label label8;
        private Label label9;
        private GroupBox groupBox5;
        private NumericUpDown updnNumETCLanes;
        private Label label2;
        private NumericUpDown updnNumACMLanes;
        private NumericUpDown updnNumManLanes;
        private Label lblSegName;
        private NumericUpDown updnPropTrad;
        private NumericUpDown updnNumORTlanes;
        private PictureBox picInt;
        private Button btnOK;
        private Button btnCancel;

        public frmTollPlazaInputs(TollPlazaData lData)
        {
            InitializeComponent();

            TollPlazaInputs = lData;
            TollPlazaOutputs = new TollPlazaData();

            IsOpen = true;
        }

        public TollPlazaData ShowDialog(int rowIndex, string fromStreet, string toStreet, IWin32Window parent)
        {
            // The row index is zero-based, so row 0 shows as Segment # 1.
            lblSegName.Text = "Segment # " + (rowIndex + 1) + ":  From " + fromStreet + " to " + toStreet;

            SegID = rowIndex;
            // Controls are filled before the form is shown, so the CheckedChanged and ValueChanged
            // handlers run now and decide which inputs are enabled. Each value must lie within its
            // control's Minimum and Maximum, or NumericUpDown throws ArgumentOutOfRangeException.
            DisplayInputs(TollPlazaInputs);
            SetupToolTips();

            // Blocks until OK or Cancel closes the form. The DialogResult is discarded; the caller
            // reads ClickOk instead.
            base.ShowDialog(parent);

            return TollPlazaOutputs;
        }

        private void DisplayInputs(TollPlazaData TollPlazaData)
        {
            // No radio starts checked, so setting one here raises its CheckedChanged handler. Any
            // config other than the two named cases gets the combined layout.
            switch (TollPlazaData.Config)
            {
                case TollPlazaConfigType.Traditional:
                    rdoTradPlaza.Checked = true;
                    break;
                case TollPlazaConfigType.OpenRoadToll:
                    rdoORTplaza.Checked = true;
                    break;
                default:
                    rdoORTandTradPlaza.Checked = true;
                    break;
            }

            updnNumManLanes.Value =   Convert.ToDecimal(TollPlazaData.NumManLanes);
            updnNumACMLanes.Value =   Convert.ToDecimal(TollPlazaData.NumACMLanes);
            // ValueChanged fires only if the stored count differs from the control's initial 0. A
            // stored 0 therefore leaves the ETC speed and share inputs disabled, as the designer
            // set them.
            updnNumETCLanes.Value =   Convert.ToDecimal(TollPlazaData.NumETCLanes);
            // Runs after the radio handlers, so the stored count replaces the Max(2, …) value an
            // ORT handler just set. For example, a stored 0 ends as 0, not 2.
            updnNumORTlanes.Value =   Convert.ToDecimal(TollPlazaData.NumORTLanes);

            updnPctManPay.Value = Convert.ToDecimal(TollPlazaData.PctManPay);
            updnPctACMPay.Value = Convert.ToDecimal(TollPlazaData.PctACMPay);
            updnPctETCPay.Value = Convert.ToDecimal(TollPlazaData.PctETCPay);

            updnPropTrad.Value = Convert.ToDecimal(TollPlazaData.PropTraditional);

            updnAvgServTimeMan.Value = Convert.ToDecimal(TollPlazaData.AvgServTimeMan);
            updnAvgServTimeACM.Value = Convert.ToDecimal(TollPlazaData.AvgServTimeACM);

            updnFFSpeedETC.Value = Convert.ToDecimal(TollPlazaData.ETCLaneFFS);
        }

        private void SetupToolTips()
        {
            // These ranges are literals and are not read from the controls' Minimum and Maximum,
            // so changing a control's limits does not update its tooltip.
            toolTip1.SetToolTip(updnNumManLanes, "Acceptable Range: " +((short) 0)+ " - " + ((short)10) );
            toolTip1.SetToolTip(updnNumACMLanes, "Acceptable Range: " +((short) 0)+ " - " + ((short)10) );
            toolTip1.SetToolTip(updnNumETCLanes, "Acceptable Range: " +((short) 0)+ " - " + ((short)2 ) );
            toolTip1.SetToolTip(updnNumORTlanes, "Acceptable Range: " +((short) 0)+ " - " + ((short)6 ) );

            toolTip1.SetToolTip(updnPctManPay, "Acceptable Range: " +((double) 0)+ " - " + ((double)100));
            toolTip1.SetToolTip(updnPctACMPay, "Acceptable Range: " +((double) 0)+ " - " + ((double)100));
            toolTip1.SetToolTip(updnPctETCPay, "Acceptable Range: " +((double) 0)+ " - " + ((double)100));

            toolTip1.SetToolTip(updnPropTrad, "Acceptable Range: " +((double) 0)+ " - " + ((double)1));

            toolTip1.SetToolTip(updnAvgServTimeMan, "Acceptable Range: " +((double) 0)+ " - " + ((double)30));
            toolTip1.SetToolTip(updnAvgServTimeACM, "Acceptable Range: " +((double) 0)+ " - " + ((double)30));

            toolTip1.SetToolTip(updnFFSpeedETC, "Acceptable Range: " +(( 20))+ " - " + ((short)20));
        }

        private void btnOK_Click(Object sender, EventArgs e)
        {
            TollPlazaOutputs.PctManPay       = Convert.ToDouble(updnPctManPay.Value);
            TollPlazaOutputs.PctACMPay       = Convert.ToDouble(updnPctACMPay.Value);
            TollPlazaOutputs.PctETCPay       = Convert.ToDouble(updnPctETCPay.Value);

            // This is an exact comparison, and the spinners hold whole numbers. For example, 60 +
            // 30 + 10 = 100 passes, while 60 + 30 + 5 = 95 shows the error.
            double totPctPay = TollPlazaOutputs.PctManPay + TollPlazaOutputs.PctACMPay + TollPlazaOutputs.PctETCPay;
            if (totPctPay != 100)
            {
                MessageBox.Show("The payment type percentages must sum to 100.", "Input Error", MessageBoxButtons.OK,MessageBoxIcon.Error);
                // Returning keeps the dialog open for correction. The three shares already written
                // to TollPlazaOutputs are overwritten on the next OK.
                return;
            }

            TollPlazaOutputs.PropTraditional = Convert.ToDouble(updnPropTrad.Value);
            TollPlazaOutputs.NumManLanes     = Convert.ToInt32(updnNumManLanes.Value);
            TollPlazaOutputs.NumACMLanes     = Convert.ToInt32(updnNumACMLanes.Value);
            TollPlazaOutputs.NumETCLanes     = Convert.ToInt32(updnNumETCLanes.Value);
            // Totals the three traditional lane kinds, e.g. 3 manual + 2 exact-change + 1 ETC-only
            // = 6. ORT lanes are kept in their own field.
            TollPlazaOutputs.TotTradLanes    = TollPlazaOutputs.NumManLanes + TollPlazaOutputs.NumACMLanes + TollPlazaOutputs.NumETCLanes;
            TollPlazaOutputs.NumORTLanes     = Convert.ToInt32(updnNumORTlanes.Value);

            TollPlazaOutputs.AvgServTimeMan  = Convert.ToDouble(updnAvgServTimeMan.Value);
            TollPlazaOutputs.AvgServTimeACM  = Convert.ToDouble(updnAvgServTimeACM.Value);

            TollPlazaOutputs.ETCLaneFFS      = Convert.ToInt32(updnFFSpeedETC.Value);

            // Maps the radios back to Config, mirroring the switch in DisplayInputs.
            if (rdoTradPlaza.Checked)        TollPlazaOutputs.Config = TollPlazaConfigType.Traditional;
            else if (rdoORTplaza.Checked)    TollPlazaOutputs.Config = TollPlazaConfigType.OpenRoadToll;
            else                             TollPlazaOutputs.Config = TollPlazaConfigType.TradAndORT;

            ClickOk = true;
            IsOpen = false;
            // Closing ends the modal dialog and returns control to ShowDialog (under Mono a dialog
            // only disposed leaves its owner disabled). TollPlazaOutputs is a separate object, so
            // it can still be read afterwards.
            Close();
            Dispose();
        }

        private void btnCancel_Click(Object sender, EventArgs e)
        {
            // TollPlazaOutputs is left untouched, so ShowDialog returns the default object built
            // in the constructor.
            ClickOk = false;
            IsOpen = false;
            Close();
            Dispose();
        }

        private void rdoTradPlaza_CheckedChanged(object sender, EventArgs e)
        {
            // The image is assigned each time the event fires, whether this radio is being checked
            // or unchecked.
            picInt.Image = Resources.Toll_Trad;
        }

        private void rdoORTandTradPlaza_CheckedChanged(object sender, EventArgs e)
        {
            picInt.Image = Resources.Toll_ORT_w_trad;

            // The combined layout needs the traditional proportion and at least 2 ORT lanes, so a
            // stored 0 or 1 becomes 2. Leaving this layout resets both to 0, which is what OK then
            // saves.
            if (rdoORTandTradPlaza.Checked)
            {
                updnPropTrad.Enabled = true;
                updnNumORTlanes.Enabled = true;
                updnNumORTlanes.Value = Convert.ToDecimal(Math.Max(2, TollPlazaInputs.NumORTLanes));
            }
            else
            {
                updnPropTrad.Enabled = false;
                updnPropTrad.Value = Convert.ToDecimal(0d);
                updnNumORTlanes.Enabled = false;
                updnNumORTlanes.Value = Convert.ToDecimal(0);
            }
        }

        private void rdoORTplaza_CheckedChanged(object sender, EventArgs e)
        {
            picInt.Image = Resources.Toll_ORT_only;

            // ORT-only disables the whole traditional group, including lane counts, payment
            // shares, service times and ETC speed. OK still reads and saves their values.
            if (rdoORTplaza.Checked)
            {
                grpTradPlazaInputs.Enabled = false;
                updnNumORTlanes.Enabled = true;
                updnNumORTlanes.Value = Convert.ToDecimal(Math.Max(2, TollPlazaInputs.NumORTLanes));
            }
            else
            {
                grpTradPlazaInputs.Enabled = true;
                updnNumORTlanes.Enabled = false;
                updnNumORTlanes.Value = Convert.ToDecimal(0);
            }
        }


        private void updnNumETCLanes_ValueChanged(object sender, EventArgs e)
        {
            short NumETCLanes = Convert.ToInt16(updnNumETCLanes.Value);
            // ETC speed and ETC payment share are enabled only when there are ETC-only lanes. At 0
            // lanes the share is forced to 0, so the manual and exact-change shares alone must
            // reach 100 on OK.
            if (NumETCLanes > 0)
            {
                updnFFSpeedETC.Enabled = true;
                updnPctETCPay.Enabled = true;
            }
            else
            {
                updnFFSpeedETC.Enabled = false;
                updnPctETCPay.Enabled = false;
                updnPctETCPay.Value = Convert.ToDecimal(0);
            }
        }

        /// <summary>
        /// Disposes the designer-owned components, such as the tooltip, before the base form's
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. No radio starts checked, and the diagram starts as the traditional
        /// image. ETC speed is limited to 20–50 in steps of 5 and ETC-only lanes to 0–4. The ORT
        /// lane count, the traditional proportion and the ETC inputs start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpTradPlazaInputs = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.updnPctETCPay = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.updnPctACMPay = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.updnPctManPay = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.updnAvgServTimeACM = new System.Windows.Forms.NumericUpDown();
            this.updnAvgServTimeMan = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.updnFFSpeedETC = new System.Windows.Forms.NumericUpDown();
            this.lblETCFFS = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.updnNumETCLanes = new System.Windows.Forms.NumericUpDown();
            this.lblNumETClanes = new System.Windows.Forms.Label();
            this.updnNumACMLanes = new System.Windows.Forms.NumericUpDown();
            this.updnNumManLanes = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblSegName = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rdoTradPlaza = new System.Windows.Forms.RadioButton();
            this.rdoORTandTradPlaza = new System.Windows.Forms.RadioButton();
            this.rdoORTplaza = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.updnPropTrad = new System.Windows.Forms.NumericUpDown();
            this.updnNumORTlanes = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.picInt = new System.Windows.Forms.PictureBox();
            this.grpTradPlazaInputs.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnPctETCPay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnPctACMPay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnPctManPay)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnAvgServTimeACM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnAvgServTimeMan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnFFSpeedETC)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnNumETCLanes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnNumACMLanes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnNumManLanes)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnPropTrad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnNumORTlanes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInt)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTradPlazaInputs
            // 
            this.grpTradPlazaInputs.Controls.Add(this.groupBox2);
            this.grpTradPlazaInputs.Controls.Add(this.groupBox3);
            this.grpTradPlazaInputs.Controls.Add(this.updnFFSpeedETC);
            this.grpTradPlazaInputs.Controls.Add(this.lblETCFFS);
            this.grpTradPlazaInputs.Controls.Add(this.groupBox5);
            this.grpTradPlazaInputs.Location = new System.Drawing.Point(16, 305);
            this.grpTradPlazaInputs.Name = "grpTradPlazaInputs";
            this.grpTradPlazaInputs.Size = new System.Drawing.Size(621, 290);
            this.grpTradPlazaInputs.TabIndex = 6;
            this.grpTradPlazaInputs.TabStop = false;
            this.grpTradPlazaInputs.Text = "Traditional Plaza Configuration";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.updnPctETCPay);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.updnPctACMPay);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.updnPctManPay);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(309, 106);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(294, 142);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Payment Type Composition";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(17, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(183, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Note: These values must sum to 100.";
            // 
            // updnPctETCPay
            // 
            this.updnPctETCPay.Enabled = false;
            this.updnPctETCPay.Location = new System.Drawing.Point(237, 108);
            this.updnPctETCPay.Name = "updnPctETCPay";
            this.updnPctETCPay.Size = new System.Drawing.Size(41, 20);
            this.updnPctETCPay.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "ETC Payment";
            // 
            // updnPctACMPay
            // 
            this.updnPctACMPay.Location = new System.Drawing.Point(237, 82);
            this.updnPctACMPay.Name = "updnPctACMPay";
            this.updnPctACMPay.Size = new System.Drawing.Size(41, 20);
            this.updnPctACMPay.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(164, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Exact Change Required Payment";
            // 
            // updnPctManPay
            // 
            this.updnPctManPay.Location = new System.Drawing.Point(237, 56);
            this.updnPctManPay.Name = "updnPctManPay";
            this.updnPctManPay.Size = new System.Drawing.Size(41, 20);
            this.updnPctManPay.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Manual Payment";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.updnAvgServTimeACM);
            this.groupBox3.Controls.Add(this.updnAvgServTimeMan);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Location = new System.Drawing.Point(20, 173);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(269, 96);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Average Service Times";
            // 
            // updnAvgServTimeACM
            // 
            this.updnAvgServTimeACM.DecimalPlaces = 1;
            this.updnAvgServTimeACM.Location = new System.Drawing.Point(212, 60);
            this.updnAvgServTimeACM.Name = "updnAvgServTimeACM";
            this.updnAvgServTimeACM.Size = new System.Drawing.Size(41, 20);
            this.updnAvgServTimeACM.TabIndex = 3;
            // 
            // updnAvgServTimeMan
            // 
            this.updnAvgServTimeMan.DecimalPlaces = 1;
            this.updnAvgServTimeMan.Location = new System.Drawing.Point(212, 32);
            this.updnAvgServTimeMan.Name = "updnAvgServTimeMan";
            this.updnAvgServTimeMan.Size = new System.Drawing.Size(41, 20);
            this.updnAvgServTimeMan.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(152, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Exact Change Required Lanes";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 34);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Manual Lanes";
            // 
            // updnFFSpeedETC
            // 
            this.updnFFSpeedETC.Enabled = false;
            this.updnFFSpeedETC.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.updnFFSpeedETC.Location = new System.Drawing.Point(482, 43);
            this.updnFFSpeedETC.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.updnFFSpeedETC.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.updnFFSpeedETC.Name = "updnFFSpeedETC";
            this.updnFFSpeedETC.Size = new System.Drawing.Size(41, 20);
            this.updnFFSpeedETC.TabIndex = 4;
            this.updnFFSpeedETC.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // lblETCFFS
            // 
            this.lblETCFFS.AutoSize = true;
            this.lblETCFFS.Location = new System.Drawing.Point(325, 45);
            this.lblETCFFS.Name = "lblETCFFS";
            this.lblETCFFS.Size = new System.Drawing.Size(133, 13);
            this.lblETCFFS.TabIndex = 3;
            this.lblETCFFS.Text = "ETC-only Free-Flow Speed";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.updnNumETCLanes);
            this.groupBox5.Controls.Add(this.lblNumETClanes);
            this.groupBox5.Controls.Add(this.updnNumACMLanes);
            this.groupBox5.Controls.Add(this.updnNumManLanes);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Location = new System.Drawing.Point(20, 32);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(269, 123);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Number of Lanes";
            // 
            // updnNumETCLanes
            // 
            this.updnNumETCLanes.Location = new System.Drawing.Point(214, 85);
            this.updnNumETCLanes.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.updnNumETCLanes.Name = "updnNumETCLanes";
            this.updnNumETCLanes.Size = new System.Drawing.Size(41, 20);
            this.updnNumETCLanes.TabIndex = 5;
            this.updnNumETCLanes.ValueChanged += new System.EventHandler(this.updnNumETCLanes_ValueChanged);
            // 
            // lblNumETClanes
            // 
            this.lblNumETClanes.AutoSize = true;
            this.lblNumETClanes.Location = new System.Drawing.Point(6, 87);
            this.lblNumETClanes.Name = "lblNumETClanes";
            this.lblNumETClanes.Size = new System.Drawing.Size(50, 13);
            this.lblNumETClanes.TabIndex = 4;
            this.lblNumETClanes.Text = "ETC-only";
            // 
            // updnNumACMLanes
            // 
            this.updnNumACMLanes.Location = new System.Drawing.Point(214, 57);
            this.updnNumACMLanes.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.updnNumACMLanes.Name = "updnNumACMLanes";
            this.updnNumACMLanes.Size = new System.Drawing.Size(41, 20);
            this.updnNumACMLanes.TabIndex = 3;
            // 
            // updnNumManLanes
            // 
            this.updnNumManLanes.Location = new System.Drawing.Point(214, 28);
            this.updnNumManLanes.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.updnNumManLanes.Name = "updnNumManLanes";
            this.updnNumManLanes.Size = new System.Drawing.Size(41, 20);
            this.updnNumManLanes.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Exact Change Required Lanes";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Manual (ticket or change required)";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(687, 508);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 26);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(687, 559);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 26);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblSegName
            // 
            this.lblSegName.AutoSize = true;
            this.lblSegName.Location = new System.Drawing.Point(12, 9);
            this.lblSegName.Name = "lblSegName";
            this.lblSegName.Size = new System.Drawing.Size(36, 13);
            this.lblSegName.TabIndex = 0;
            this.lblSegName.Text = "Seg #";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rdoTradPlaza);
            this.groupBox4.Controls.Add(this.rdoORTandTradPlaza);
            this.groupBox4.Controls.Add(this.rdoORTplaza);
            this.groupBox4.Location = new System.Drawing.Point(16, 45);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(287, 127);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Configuration";
            // 
            // rdoTradPlaza
            // 
            this.rdoTradPlaza.AutoSize = true;
            this.rdoTradPlaza.Location = new System.Drawing.Point(17, 30);
            this.rdoTradPlaza.Name = "rdoTradPlaza";
            this.rdoTradPlaza.Size = new System.Drawing.Size(181, 17);
            this.rdoTradPlaza.TabIndex = 0;
            this.rdoTradPlaza.Text = "Traditional Plaza only on mainline";
            this.toolTip1.SetToolTip(this.rdoTradPlaza, "A mix of manual payment methods, with or without electronic tolling lanes with a reduced posted speed limit.");
            this.rdoTradPlaza.UseVisualStyleBackColor = true;
            this.rdoTradPlaza.CheckedChanged += new System.EventHandler(this.rdoTradPlaza_CheckedChanged);
            // 
            // rdoORTandTradPlaza
            // 
            this.rdoORTandTradPlaza.AutoSize = true;
            this.rdoORTandTradPlaza.Location = new System.Drawing.Point(17, 93);
            this.rdoORTandTradPlaza.Name = "rdoORTandTradPlaza";
            this.rdoORTandTradPlaza.Size = new System.Drawing.Size(241, 17);
            this.rdoORTandTradPlaza.TabIndex = 2;
            this.rdoORTandTradPlaza.Text = "Open-Road Tolling + Parallel Traditional Plaza";
            this.toolTip1.SetToolTip(this.rdoORTandTradPlaza, "All electronic tolling on the mainline with no reduction in posted speed limit,\r\nand a parallel traditional plaza connected to the mainline with off- and on-ramps.");
            this.rdoORTandTradPlaza.UseVisualStyleBackColor = true;
            this.rdoORTandTradPlaza.CheckedChanged += new System.EventHandler(this.rdoORTandTradPlaza_CheckedChanged);
            // 
            // rdoORTplaza
            // 
            this.rdoORTplaza.AutoSize = true;
            this.rdoORTplaza.Location = new System.Drawing.Point(17, 62);
            this.rdoORTplaza.Name = "rdoORTplaza";
            this.rdoORTplaza.Size = new System.Drawing.Size(224, 17);
            this.rdoORTplaza.TabIndex = 1;
            this.rdoORTplaza.Text = "Open-Road Tolling (ORT) only on mainline";
            this.toolTip1.SetToolTip(this.rdoORTplaza, "All electronic tolling on the mainline with no reduction in posted speed limit.\r\nNote that this segment will be analyzed as a basic freeway segment.");
            this.rdoORTplaza.UseVisualStyleBackColor = true;
            this.rdoORTplaza.CheckedChanged += new System.EventHandler(this.rdoORTplaza_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(33, 235);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(159, 36);
            this.label3.TabIndex = 4;
            this.label3.Text = "Proportion of demand using traditional toll plaza";
            // 
            // updnPropTrad
            // 
            this.updnPropTrad.DecimalPlaces = 2;
            this.updnPropTrad.Enabled = false;
            this.updnPropTrad.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.updnPropTrad.Location = new System.Drawing.Point(206, 236);
            this.updnPropTrad.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.updnPropTrad.Name = "updnPropTrad";
            this.updnPropTrad.Size = new System.Drawing.Size(51, 20);
            this.updnPropTrad.TabIndex = 5;
            // 
            // updnNumORTlanes
            // 
            this.updnNumORTlanes.Enabled = false;
            this.updnNumORTlanes.Location = new System.Drawing.Point(216, 200);
            this.updnNumORTlanes.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.updnNumORTlanes.Name = "updnNumORTlanes";
            this.updnNumORTlanes.Size = new System.Drawing.Size(41, 20);
            this.updnNumORTlanes.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(33, 203);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(114, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Number of ORT Lanes";
            // 
            // picInt
            // 
            this.picInt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picInt.Image = Resources.Toll_Trad;
            this.picInt.Location = new System.Drawing.Point(325, 60);
            this.picInt.Name = "picInt";
            this.picInt.Size = new System.Drawing.Size(554, 211);
            this.picInt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picInt.TabIndex = 33;
            this.picInt.TabStop = false;
            // 
            // frmTollPlazaInputs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(907, 617);
            this.ControlBox = false;
            this.Controls.Add(this.picInt);
            this.Controls.Add(this.updnNumORTlanes);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.updnPropTrad);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.lblSegName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpTradPlazaInputs);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTollPlazaInputs";
            this.Text = "Toll Plaza Data";
            this.grpTradPlazaInputs.ResumeLayout(false);
            this.grpTradPlazaInputs.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnPctETCPay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnPctACMPay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnPctManPay)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnAvgServTimeACM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnAvgServTimeMan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnFFSpeedETC)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnNumETCLanes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnNumACMLanes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnNumManLanes)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnPropTrad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnNumORTlanes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
