/*
 * A two-tab Windows Forms screen for editing the application object held in the app context. On
 * load, a BindingSource is pointed at that object, so each bound control reads and writes one of
 * its properties. Choosing a priority narrows the action list to dictionary rows whose valuestr
 * starts with the priority's prefix, and choosing an action narrows the sub-action list the same
 * way. Each choice also rebuilds the read-only "POKL.x.y.z" identifier from fixed character
 * positions of the chosen entries' WARTOSC_2. The bInternalAfterShown flag decides whether
 * changing a parent choice also clears its child choices.
 */
namespace GWOPForms
{
    using GWOPBaseForm;
    using PriveTec;
    using GWOPCtx;
    using OMDictionaries;
    using VelvoTra;
    using OMUtils;
    using BravaTor;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using GWPBaseObj;

    public class Projekt : BaseForm
    {
        private IContainer components;
        private Label label2;
        private Label label1;
        private OM_TabControl oM_TabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DateTimePicker dateTimePickerWniosekOD;
        private DateTimePicker dateTimePickerProjektWniosekZaDO;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Label label6;
        private Label label7;
        private NumericUpDown numericUpDownKwotaWnioskowana;
        private NumericUpDown numericUpDownKwota;
        private ComboBox comboBox1;
        private DateTimePicker dateTimePickerRDO;
        private DateTimePicker dateTimePickerROD;
        private TextBox textBoxNazwaProjektu;
        private ComboBox comboBoxPoddzialanie;
        private ComboBox comboBoxDzialanie;
        private ComboBox comboBoxPrior;
        private BindingSource cWniosekBindingSource;
        /// <summary>
        /// Starts false and is set only by label7_Enter, and nothing in this class resets it. While
        /// it is false, the priority and action handlers refilter the lists but keep the stored
        /// child values, so values loaded from the object survive the first selection events.
        /// </summary>
        private bool bInternalAfterShown;
        /// <summary>
        /// Starts true and is set false at the end of Projekt_Load; nothing in this class reads it.
        /// </summary>
        private bool InicjujeBindings = true;
        private TextBox textBoxNUM_IDWP;
        private MaskedTextBox maskedTextBoxNUM_NR;
        private MaskedTextBox maskedTextBoxNUM_ROK;
        private MaskedTextBox maskedTextBoxNUM_NRK;
        private MaskedTextBox maskedTextBoxNUM_REG;

        /// <summary>
        /// Passes a null error object on to the two-argument constructor.
        /// </summary>
        public Projekt(CAppContext ctx) : this(ctx, null)
        {
        }

        public Projekt(CAppContext ctx, CError err) : base(ctx, err)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Marks the application as modified only once the base form reports AfterShown, so values
        /// pushed in while the form loads and binds do not count as edits.
        /// </summary>
        private void cWniosekBindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            if (base.AfterShown)
            {
                base.appCtx.Wniosek.MODYFIKOWANO = true;
            }
        }

        /// <summary>
        /// The identifier is rebuilt before filtering. When the flag is set, the sub-action is
        /// cleared in both the combo and the object, and the identifier is rebuilt a second time so
        /// it no longer uses the old sub-action entry.
        /// </summary>
        private void comboBoxDzialanie_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DajNumerUmowy();
            this.PrzefiltrujPoddzialania();
            if (this.bInternalAfterShown)
            {
                this.comboBoxPoddzialanie.Text = "";
                base.appCtx.Wniosek.PROJEKT_PODDZIALANIE = "";
                this.DajNumerUmowy();
            }
            this.comboBoxPoddzialanie.Focus();
        }

        private void comboBoxPoddzialanie_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DajNumerUmowy();
            this.textBoxNazwaProjektu.Focus();
        }

        /// <summary>
        /// Same pattern one level up: after the action list is refiltered, a set flag clears both
        /// the action and the sub-action, because neither may belong to the new priority.
        /// </summary>
        private void comboBoxPrior_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DajNumerUmowy();
            this.PrzefiltrujDzialania();
            if (this.bInternalAfterShown)
            {
                this.comboBoxDzialanie.Text = "";
                base.appCtx.Wniosek.PROJEKT_DZIALANIE = "";
                this.comboBoxPoddzialanie.Text = "";
                base.appCtx.Wniosek.PROJEKT_PODDZIALANIE = "";
                this.DajNumerUmowy();
            }
            this.comboBoxDzialanie.Focus();
        }

        /// <summary>
        /// Characters 5–6 come from the priority entry and characters 8–9 and 11–12 from the action
        /// entry. A sub-action entry, if found, replaces the last part. Parts with no selection or
        /// no dictionary match stay empty, so nothing chosen yields "POKL...". A WARTOSC_2 shorter
        /// than the position read throws ArgumentOutOfRangeException.
        /// </summary>
        private void DajNumerUmowy()
        {
            string wARTOSC_Prior = "";
            if (base.appCtx.Wniosek.PROJEKT_PRIORYTET != "")
            {
                CSlownik slownik = base.appCtx.Slowniki.DajSlownik("priorytety");
                CSlownikElement elementBySelectedValue = slownik.ELEM(base.appCtx.Wniosek.PROJEKT_PRIORYTET, false);
                if (elementBySelectedValue != null)
                {
                    wARTOSC_Prior = elementBySelectedValue.WARTOSC_2.Substring(5, 2);
                }
            }
            string wARTOSC_Dzialanie = "";
            string wARTOSC_Poddzialanie = "";
            if (base.appCtx.Wniosek.PROJEKT_DZIALANIE != "")
            {
                CSlownik slownik2 = base.appCtx.Slowniki.DajSlownik("dzialania");
                CSlownikElement element2 = slownik2.ELEM(base.appCtx.Wniosek.PROJEKT_DZIALANIE, false);
                if (element2 != null)
                {
                    wARTOSC_Dzialanie = element2.WARTOSC_2.Substring(8, 2);
                    wARTOSC_Poddzialanie = element2.WARTOSC_2.Substring(11, 2);
                }
            }
            // The sub-action's characters 11–12 override the value taken from the action entry.
            if (base.appCtx.Wniosek.PROJEKT_PODDZIALANIE != "")
            {
                CSlownik slownik3 = base.appCtx.Slowniki.DajSlownik("poddzialania");
                CSlownikElement element3 = slownik3.ELEM(base.appCtx.Wniosek.PROJEKT_PODDZIALANIE, false);
                if (element3 != null)
                {
                    wARTOSC_Poddzialanie = element3.WARTOSC_2.Substring(11, 2);
                }
            }
            // The textbox's Text binding uses OnPropertyChanged, so this assignment also updates
            // PROJEKT_NUMER_UMOWY_IDWP.
            this.textBoxNUM_IDWP.Text = string.Format("POKL.{0}.{1}.{2}", wARTOSC_Prior, wARTOSC_Dzialanie, wARTOSC_Poddzialanie);
        }

        /// <summary>
        /// Every binding targets cWniosekBindingSource, whose DataSource is only the CWniosek type
        /// until Projekt_Load assigns the live object. Both amount fields accept values from
        /// -1,000,000,000 to 1,000,000,000 with two decimals, and their handlers turn negatives
        /// positive.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            Label label5 = new Label();
            Label label4 = new Label();
            Label label3 = new Label();
            Label label22 = new Label();
            Label label21 = new Label();
            Label label20 = new Label();
            Label label19 = new Label();
            Label label18 = new Label();
            Label label17 = new Label();
            Label label16 = new Label();
            Label label13 = new Label();
            Label label12 = new Label();
            Label label15 = new Label();
            Label label14 = new Label();
            Label label11 = new Label();
            Label label10 = new Label();
            Label label9 = new Label();
            Label label8 = new Label();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Projekt));
            this.oM_TabControl1 = new OM_TabControl();
            this.tabPage1 = new TabPage();
            this.dateTimePickerProjektWniosekZaDO = new System.Windows.Forms.DateTimePicker();
            this.cWniosekBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dateTimePickerWniosekOD = new System.Windows.Forms.DateTimePicker();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.maskedTextBoxNUM_NR = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxNUM_ROK = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxNUM_NRK = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxNUM_REG = new System.Windows.Forms.MaskedTextBox();
            this.textBoxNUM_IDWP = new System.Windows.Forms.TextBox();
            this.numericUpDownKwotaWnioskowana = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownKwota = new System.Windows.Forms.NumericUpDown();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.dateTimePickerRDO = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerROD = new System.Windows.Forms.DateTimePicker();
            this.textBoxNazwaProjektu = new System.Windows.Forms.TextBox();
            this.comboBoxPoddzialanie = new System.Windows.Forms.ComboBox();
            this.comboBoxDzialanie = new System.Windows.Forms.ComboBox();
            this.comboBoxPrior = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.oM_TabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cWniosekBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKwotaWnioskowana)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKwota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label3.ForeColor = Color.White;
            label3.Location = new Point(12, 0x6b);
            label3.Name = "label3";
            label3.Size = new Size(0x93, 0x10);
            label3.TabIndex = 13;
            label3.Text = "1. Wniosek za okres";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = Color.Transparent;
            label4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label4.ForeColor = Color.White;
            label4.Location = new Point(0x29, 0x85);
            label4.Name = "label4";
            label4.Size = new Size(0x1c, 0x10);
            label4.TabIndex = 0x11;
            label4.Text = "Od";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = Color.Transparent;
            label5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label5.ForeColor = Color.White;
            label5.Location = new Point(0xe3, 0x85);
            label5.Name = "label5";
            label5.Size = new Size(0x1a, 0x10);
            label5.TabIndex = 0x13;
            label5.Text = "do";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = Color.Transparent;
            label8.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label8.ForeColor = Color.White;
            label8.Location = new Point(30, 0x5e);
            label8.Name = "label8";
            label8.Size = new Size(90, 0x10);
            label8.TabIndex = 0x12;
            label8.Text = "2.2 Priorytet";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = Color.Transparent;
            label9.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label9.ForeColor = Color.White;
            label9.Location = new Point(30, 0x7c);
            label9.Name = "label9";
            label9.Size = new Size(100, 0x10);
            label9.TabIndex = 20;
            label9.Text = "2.3 Działanie";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.BackColor = Color.Transparent;
            label10.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label10.ForeColor = Color.White;
            label10.Location = new Point(30, 0x9a);
            label10.Name = "label10";
            label10.Size = new Size(0x7e, 0x10);
            label10.TabIndex = 0x16;
            label10.Text = "2.4 Poddziałanie";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.BackColor = Color.Transparent;
            label11.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label11.ForeColor = Color.White;
            label11.Location = new Point(30, 0xba);
            label11.Name = "label11";
            label11.Size = new Size(0x8a, 0x10);
            label11.TabIndex = 0x18;
            label11.Text = "2.5 Nazwa projektu";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = Color.Transparent;
            label12.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label12.ForeColor = Color.White;
            label12.Location = new Point(30, 360);
            label12.Name = "label12";
            label12.Size = new Size(0x99, 0x10);
            label12.TabIndex = 0x1a;
            label12.Text = "2.6 Nr umowy/decyzji";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.BackColor = Color.Transparent;
            label13.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label13.ForeColor = Color.White;
            label13.Location = new Point(0xec, 0x1b1);
            label13.Name = "label13";
            label13.Size = new Size(0x1a, 0x10);
            label13.TabIndex = 0x1f;
            label13.Text = "do";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.BackColor = Color.Transparent;
            label14.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label14.ForeColor = Color.White;
            label14.Location = new Point(50, 0x1b1);
            label14.Name = "label14";
            label14.Size = new Size(0x1c, 0x10);
            label14.TabIndex = 0x1d;
            label14.Text = "Od";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.BackColor = Color.Transparent;
            label15.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label15.ForeColor = Color.White;
            label15.Location = new Point(0x1d, 0x193);
            label15.Name = "label15";
            label15.Size = new Size(200, 0x10);
            label15.TabIndex = 0x1c;
            label15.Text = "2.7 Okres realizacji projektu";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.BackColor = Color.Transparent;
            label16.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label16.ForeColor = Color.White;
            label16.Location = new Point(30, 0x1e5);
            label16.Name = "label16";
            label16.Size = new Size(0x5f, 0x10);
            label16.TabIndex = 0x21;
            label16.Text = "2.8 Płatność";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.BackColor = Color.Transparent;
            label17.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label17.ForeColor = Color.White;
            label17.Location = new Point(30, 0x200);
            label17.Name = "label17";
            label17.Size = new Size(0x192, 0x10);
            label17.TabIndex = 0x23;
            label17.Text = "2.9 Kwota wydatków kwalifikowalnych objętych wnioskiem";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.BackColor = Color.Transparent;
            label18.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label18.ForeColor = Color.White;
            label18.Location = new Point(30, 0x21e);
            label18.Name = "label18";
            label18.Size = new Size(0xb4, 0x10);
            label18.TabIndex = 0x25;
            label18.Text = "2.10 Wnioskowana kwota";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.BackColor = Color.Transparent;
            label19.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label19.ForeColor = Color.White;
            label19.Location = new Point(300, 0x169);
            label19.Name = "label19";
            label19.Size = new Size(13, 0x10);
            label19.TabIndex = 40;
            label19.Text = "-";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.BackColor = Color.Transparent;
            label20.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label20.ForeColor = Color.White;
            label20.Location = new Point(0x15f, 0x169);
            label20.Name = "label20";
            label20.Size = new Size(13, 0x10);
            label20.TabIndex = 0x2a;
            label20.Text = "-";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.BackColor = Color.Transparent;
            label21.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label21.ForeColor = Color.White;
            label21.Location = new Point(0x19d, 0x16a);
            label21.Name = "label21";
            label21.Size = new Size(13, 0x10);
            label21.TabIndex = 0x2c;
            label21.Text = "/";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.BackColor = Color.Transparent;
            label22.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            label22.ForeColor = Color.White;
            label22.Location = new Point(0x1d9, 0x16a);
            label22.Name = "label22";
            label22.Size = new Size(13, 0x10);
            label22.TabIndex = 0x2e;
            label22.Text = "-";
            // 
            // oM_TabControl1
            // 
            this.oM_TabControl1.Appearance = TabAppearance.FlatButtons;
            this.oM_TabControl1.Controls.Add(this.tabPage1);
            this.oM_TabControl1.Controls.Add(this.tabPage2);
            this.oM_TabControl1.Dock = DockStyle.Fill;
            this.oM_TabControl1.Location = new Point(0, 0);
            this.oM_TabControl1.Name = "oM_TabControl1";
            this.oM_TabControl1.SelectedIndex = 0;
            this.oM_TabControl1.Size = new Size(0x239, 0x26f);
            this.oM_TabControl1.TabIndex = 0;
            this.oM_TabControl1.SelectedIndexChanged += new EventHandler(this.oM_TabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.dateTimePickerProjektWniosekZaDO);
            this.tabPage1.Controls.Add(label5);
            this.tabPage1.Controls.Add(this.dateTimePickerWniosekOD);
            this.tabPage1.Controls.Add(label4);
            this.tabPage1.Controls.Add(label3);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new Point(4, 0x19);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(0x231, 594);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "1. Wniosek za okres";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dateTimePickerProjektWniosekZaDO
            // 
            this.dateTimePickerProjektWniosekZaDO.CalendarFont = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.dateTimePickerProjektWniosekZaDO.DataBindings.Add(new Binding("Value", this.cWniosekBindingSource, "PROJEKT_WNIOSEK_ZA_DO", true));
            this.dateTimePickerProjektWniosekZaDO.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.dateTimePickerProjektWniosekZaDO.Format = DateTimePickerFormat.Short;
            this.dateTimePickerProjektWniosekZaDO.Location = new Point(283, 0x83);
            this.dateTimePickerProjektWniosekZaDO.Name = "dateTimePickerProjektWniosekZaDO";
            this.dateTimePickerProjektWniosekZaDO.Size = new Size(0x6c, 0x16);
            this.dateTimePickerProjektWniosekZaDO.TabIndex = 1;
            // 
            // cWniosekBindingSource
            // 
            this.cWniosekBindingSource.DataSource = typeof(CWniosek);
            this.cWniosekBindingSource.CurrentItemChanged += new EventHandler(this.cWniosekBindingSource_CurrentItemChanged);
            // 
            // dateTimePickerWniosekOD
            // 
            this.dateTimePickerWniosekOD.CalendarFont = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.dateTimePickerWniosekOD.DataBindings.Add(new Binding("Value", this.cWniosekBindingSource, "PROJEKT_WNIOSEK_ZA_OD", true));
            this.dateTimePickerWniosekOD.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.dateTimePickerWniosekOD.Format = DateTimePickerFormat.Short;
            this.dateTimePickerWniosekOD.Location = new Point(0x61, 0x83);
            this.dateTimePickerWniosekOD.Name = "dateTimePickerWniosekOD";
            this.dateTimePickerWniosekOD.Size = new Size(0x6b, 0x16);
            this.dateTimePickerWniosekOD.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox1.BackgroundImage = (Image) manager.GetObject("pictureBox1.BackgroundImage");
            this.pictureBox1.Location = new Point(0x10, 0x58);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(528, 5);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(0x70, 0x30);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x138, 0x14);
            this.label2.TabIndex = 3;
            this.label2.Text = "WNIOSEK BENEFICJENTA O PŁATNOŚĆ";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(0x48, 0x12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x182, 0x14);
            this.label1.TabIndex = 2;
            this.label1.Text = "MINISTERSTWO ROZWOJU REGIONALNEGO";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.maskedTextBoxNUM_NR);
            this.tabPage2.Controls.Add(label22);
            this.tabPage2.Controls.Add(this.maskedTextBoxNUM_ROK);
            this.tabPage2.Controls.Add(label21);
            this.tabPage2.Controls.Add(this.maskedTextBoxNUM_NRK);
            this.tabPage2.Controls.Add(label20);
            this.tabPage2.Controls.Add(this.maskedTextBoxNUM_REG);
            this.tabPage2.Controls.Add(label19);
            this.tabPage2.Controls.Add(this.textBoxNUM_IDWP);
            this.tabPage2.Controls.Add(this.numericUpDownKwotaWnioskowana);
            this.tabPage2.Controls.Add(label18);
            this.tabPage2.Controls.Add(this.numericUpDownKwota);
            this.tabPage2.Controls.Add(label17);
            this.tabPage2.Controls.Add(this.comboBox1);
            this.tabPage2.Controls.Add(label16);
            this.tabPage2.Controls.Add(this.dateTimePickerRDO);
            this.tabPage2.Controls.Add(label13);
            this.tabPage2.Controls.Add(this.dateTimePickerROD);
            this.tabPage2.Controls.Add(label14);
            this.tabPage2.Controls.Add(label15);
            this.tabPage2.Controls.Add(label12);
            this.tabPage2.Controls.Add(this.textBoxNazwaProjektu);
            this.tabPage2.Controls.Add(label11);
            this.tabPage2.Controls.Add(this.comboBoxPoddzialanie);
            this.tabPage2.Controls.Add(label10);
            this.tabPage2.Controls.Add(this.comboBoxDzialanie);
            this.tabPage2.Controls.Add(label9);
            this.tabPage2.Controls.Add(this.comboBoxPrior);
            this.tabPage2.Controls.Add(label8);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.pictureBox2);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Location = new Point(4, 0x19);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(0x231, 594);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "2. Projekt";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // maskedTextBoxNUM_NR
            // 
            this.maskedTextBoxNUM_NR.DataBindings.Add(new Binding("Text", this.cWniosekBindingSource, "PROJEKT_NUMER_UMOWY_NR", true, DataSourceUpdateMode.OnPropertyChanged));
            this.maskedTextBoxNUM_NR.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.maskedTextBoxNUM_NR.Location = new Point(0x1e9, 360);
            this.maskedTextBoxNUM_NR.Mask = "00";
            this.maskedTextBoxNUM_NR.Name = "maskedTextBoxNUM_NR";
            this.maskedTextBoxNUM_NR.Size = new Size(0x18, 0x16);
            this.maskedTextBoxNUM_NR.TabIndex = 9;
            // 
            // maskedTextBoxNUM_ROK
            // 
            this.maskedTextBoxNUM_ROK.DataBindings.Add(new Binding("Text", this.cWniosekBindingSource, "PROJEKT_NUMER_UMOWY_ROK_DLA_FORM", true));
            this.maskedTextBoxNUM_ROK.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.maskedTextBoxNUM_ROK.Location = new Point(0x1b1, 360);
            this.maskedTextBoxNUM_ROK.Mask = "00";
            this.maskedTextBoxNUM_ROK.Name = "maskedTextBoxNUM_ROK";
            this.maskedTextBoxNUM_ROK.Size = new Size(0x21, 0x16);
            this.maskedTextBoxNUM_ROK.TabIndex = 8;
            // 
            // maskedTextBoxNUM_NRK
            // 
            this.maskedTextBoxNUM_NRK.DataBindings.Add(new Binding("Text", this.cWniosekBindingSource, "PROJEKT_NUMER_UMOWY_NRK_DLA_FORM", true));
            this.maskedTextBoxNUM_NRK.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.maskedTextBoxNUM_NRK.Location = new Point(370, 0x167);
            this.maskedTextBoxNUM_NRK.Mask = "000";
            this.maskedTextBoxNUM_NRK.Name = "maskedTextBoxNUM_NRK";
            this.maskedTextBoxNUM_NRK.Size = new Size(0x24, 0x16);
            this.maskedTextBoxNUM_NRK.TabIndex = 7;
            // 
            // maskedTextBoxNUM_REG
            // 
            this.maskedTextBoxNUM_REG.DataBindings.Add(new Binding("Text", this.cWniosekBindingSource, "PROJEKT_NUMER_UMOWY_REG_DLA_FORM", true));
            this.maskedTextBoxNUM_REG.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.maskedTextBoxNUM_REG.Location = new Point(0x139, 0x167);
            this.maskedTextBoxNUM_REG.Mask = "00";
            this.maskedTextBoxNUM_REG.Name = "maskedTextBoxNUM_REG";
            this.maskedTextBoxNUM_REG.RejectInputOnFirstFailure = true;
            this.maskedTextBoxNUM_REG.Size = new Size(0x24, 0x16);
            this.maskedTextBoxNUM_REG.TabIndex = 6;
            this.maskedTextBoxNUM_REG.TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            // 
            // textBoxNUM_IDWP
            // 
            this.textBoxNUM_IDWP.DataBindings.Add(new Binding("Text", this.cWniosekBindingSource, "PROJEKT_NUMER_UMOWY_IDWP", true, DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxNUM_IDWP.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.textBoxNUM_IDWP.Location = new Point(0xbb, 0x167);
            this.textBoxNUM_IDWP.Name = "textBoxNUM_IDWP";
            this.textBoxNUM_IDWP.ReadOnly = true;
            this.textBoxNUM_IDWP.Size = new Size(0x6b, 0x16);
            this.textBoxNUM_IDWP.TabIndex = 5;
            // 
            // numericUpDownKwotaWnioskowana
            // 
            this.numericUpDownKwotaWnioskowana.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numericUpDownKwotaWnioskowana.DataBindings.Add(new Binding("Value", this.cWniosekBindingSource, "KWOTA_WNIOSKOWANA", true, DataSourceUpdateMode.OnPropertyChanged));
            this.numericUpDownKwotaWnioskowana.DecimalPlaces = 2;
            this.numericUpDownKwotaWnioskowana.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.numericUpDownKwotaWnioskowana.Location = new Point(0x1b1, 540);
            this.numericUpDownKwotaWnioskowana.Maximum = new decimal(new int[] { 0x3b9aca00, 0, 0, 0 });
            this.numericUpDownKwotaWnioskowana.Minimum = new decimal(new int[] { 0x3b9aca00, 0, 0, -2147483648 });
            this.numericUpDownKwotaWnioskowana.Name = "numericUpDownKwotaWnioskowana";
            this.numericUpDownKwotaWnioskowana.Size = new Size(0x65, 0x16);
            this.numericUpDownKwotaWnioskowana.TabIndex = 14;
            this.numericUpDownKwotaWnioskowana.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownKwotaWnioskowana.ThousandsSeparator = true;
            this.numericUpDownKwotaWnioskowana.ValueChanged += new EventHandler(this.numericUpDownKwotaWnioskowana_ValueChanged);
            this.numericUpDownKwotaWnioskowana.Leave += new EventHandler(this.numericUpDownKwotaWnioskowana_Leave);
            // 
            // numericUpDownKwota
            // 
            this.numericUpDownKwota.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numericUpDownKwota.DataBindings.Add(new Binding("Value", this.cWniosekBindingSource, "KWOTA_KWALI", true, DataSourceUpdateMode.OnPropertyChanged));
            this.numericUpDownKwota.DecimalPlaces = 2;
            this.numericUpDownKwota.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.numericUpDownKwota.Location = new Point(0x1b1, 0x200);
            this.numericUpDownKwota.Maximum = new decimal(new int[] { 0x3b9aca00, 0, 0, 0 });
            this.numericUpDownKwota.Minimum = new decimal(new int[] { 0x3b9aca00, 0, 0, -2147483648 });
            this.numericUpDownKwota.Name = "numericUpDownKwota";
            this.numericUpDownKwota.Size = new Size(0x65, 0x16);
            this.numericUpDownKwota.TabIndex = 13;
            this.numericUpDownKwota.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownKwota.ThousandsSeparator = true;
            this.numericUpDownKwota.ValueChanged += new EventHandler(this.numericUpDownKwota_ValueChanged);
            this.numericUpDownKwota.Leave += new EventHandler(this.numericUpDownKwota_Leave);
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBox1.DataBindings.Add(new Binding("Text", this.cWniosekBindingSource, "PROJEKT_PLATNOSC", true, DataSourceUpdateMode.OnPropertyChanged));
            this.comboBox1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(0xb2, 0x1e2);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(356, 0x18);
            this.comboBox1.TabIndex = 12;
            // 
            // dateTimePickerRDO
            // 
            this.dateTimePickerRDO.CalendarFont = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.dateTimePickerRDO.DataBindings.Add(new Binding("Value", this.cWniosekBindingSource, "PROJEKT_REAL_DO", true, DataSourceUpdateMode.OnPropertyChanged));
            this.dateTimePickerRDO.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.dateTimePickerRDO.Format = DateTimePickerFormat.Short;
            this.dateTimePickerRDO.Location = new Point(0x124, 0x1af);
            this.dateTimePickerRDO.Name = "dateTimePickerRDO";
            this.dateTimePickerRDO.Size = new Size(0x6c, 0x16);
            this.dateTimePickerRDO.TabIndex = 11;
            // 
            // dateTimePickerROD
            // 
            this.dateTimePickerROD.CalendarFont = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.dateTimePickerROD.DataBindings.Add(new Binding("Value", this.cWniosekBindingSource, "PROJEKT_REAL_OD", true, DataSourceUpdateMode.OnPropertyChanged));
            this.dateTimePickerROD.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.dateTimePickerROD.Format = DateTimePickerFormat.Short;
            this.dateTimePickerROD.Location = new Point(0x6a, 0x1af);
            this.dateTimePickerROD.Name = "dateTimePickerROD";
            this.dateTimePickerROD.Size = new Size(0x6b, 0x16);
            this.dateTimePickerROD.TabIndex = 10;
            // 
            // textBoxNazwaProjektu
            // 
            this.textBoxNazwaProjektu.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxNazwaProjektu.DataBindings.Add(new Binding("Text", this.cWniosekBindingSource, "PROJEKT_NAZWA", true, DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxNazwaProjektu.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.textBoxNazwaProjektu.Location = new Point(0x21, 0xd0);
            this.textBoxNazwaProjektu.MaxLength = 200;
            this.textBoxNazwaProjektu.Multiline = true;
            this.textBoxNazwaProjektu.Name = "textBoxNazwaProjektu";
            this.textBoxNazwaProjektu.Size = new Size(0x1f5, 0x7f);
            this.textBoxNazwaProjektu.TabIndex = 4;
            // 
            // comboBoxPoddzialanie
            // 
            this.comboBoxPoddzialanie.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxPoddzialanie.DataBindings.Add(new Binding("Text", this.cWniosekBindingSource, "PROJEKT_PODDZIALANIE", true, DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxPoddzialanie.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.comboBoxPoddzialanie.FormattingEnabled = true;
            this.comboBoxPoddzialanie.Location = new Point(0xb2, 151);
            this.comboBoxPoddzialanie.Name = "comboBoxPoddzialanie";
            this.comboBoxPoddzialanie.Size = new Size(356, 0x18);
            this.comboBoxPoddzialanie.TabIndex = 3;
            this.comboBoxPoddzialanie.SelectedIndexChanged += new EventHandler(this.comboBoxPoddzialanie_SelectedIndexChanged);
            // 
            // comboBoxDzialanie
            // 
            this.comboBoxDzialanie.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxDzialanie.DataBindings.Add(new Binding("Text", this.cWniosekBindingSource, "PROJEKT_DZIALANIE", true, DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxDzialanie.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.comboBoxDzialanie.FormattingEnabled = true;
            this.comboBoxDzialanie.Location = new Point(0xb2, 0x79);
            this.comboBoxDzialanie.Name = "comboBoxDzialanie";
            this.comboBoxDzialanie.RightToLeft = RightToLeft.No;
            this.comboBoxDzialanie.Size = new Size(356, 0x18);
            this.comboBoxDzialanie.TabIndex = 2;
            this.comboBoxDzialanie.SelectedIndexChanged += new EventHandler(this.comboBoxDzialanie_SelectedIndexChanged);
            // 
            // comboBoxPrior
            // 
            this.comboBoxPrior.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxPrior.DataBindings.Add(new Binding("Text", this.cWniosekBindingSource, "PROJEKT_PRIORYTET", true, DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxPrior.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.comboBoxPrior.FormattingEnabled = true;
            this.comboBoxPrior.Location = new Point(0xb2, 0x5b);
            this.comboBoxPrior.Name = "comboBoxPrior";
            this.comboBoxPrior.Size = new Size(356, 0x18);
            this.comboBoxPrior.TabIndex = 1;
            this.comboBoxPrior.SelectedIndexChanged += new EventHandler(this.comboBoxPrior_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.label7.ForeColor = Color.White;
            this.label7.Location = new Point(0x89, 0x18);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x11f, 0x14);
            this.label7.TabIndex = 0;
            this.label7.Text = "Program Operacyjny Kapitał Ludzki";
            this.label7.Enter += new EventHandler(this.label7_Enter);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox2.BackgroundImage = (Image) manager.GetObject("pictureBox2.BackgroundImage");
            this.pictureBox2.Location = new Point(0x13, 0x3a);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(528, 5);
            this.pictureBox2.TabIndex = 14;
            this.pictureBox2.TabStop = false;
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(0x89, 0x18);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0xfe, 0x14);
            this.label6.TabIndex = 13;
            this.label6.Text = "Program Operacyjny Kapitał Ludzki";
            // 
            // Projekt
            // 
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new Size(0x239, 0x26f);
            base.Controls.Add(this.oM_TabControl1);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "Projekt";
            this.Text = "Projekt";
            base.Load += new EventHandler(this.Projekt_Load);
            this.oM_TabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cWniosekBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKwotaWnioskowana)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKwota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This is the only place that sets bInternalAfterShown.
        /// </summary>
        private void label7_Enter(object sender, EventArgs e)
        {
            this.bInternalAfterShown = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Turns a negative value positive when the field loses focus and writes the result to
        /// KWOTA_KWALI directly, alongside the binding.
        /// </summary>
        private void numericUpDownKwota_Leave(object sender, EventArgs e)
        {
            decimal num = ((NumericUpDown) sender).Value;
            if (num < 0M)
            {
                ((NumericUpDown) sender).Value = Math.Abs(num);
                num = Math.Abs(num);
            }
            base.appCtx.Wniosek.KWOTA_KWALI = num;
        }

        /// <summary>
        /// Assigning the absolute value raises ValueChanged again with a non-negative value, so the
        /// handler stops after one pass. For example, -250.00 becomes 250.00.
        /// </summary>
        private void numericUpDownKwota_ValueChanged(object sender, EventArgs e)
        {
            decimal num = ((NumericUpDown) sender).Value;
            if (num < 0M)
            {
                this.numericUpDownKwota.Value = Math.Abs(num);
            }
        }

        /// <summary>
        /// Same as the other amount field, but the result is written to KWOTA_WNIOSKOWANA.
        /// </summary>
        private void numericUpDownKwotaWnioskowana_Leave(object sender, EventArgs e)
        {
            decimal num = ((NumericUpDown) sender).Value;
            if (num < 0M)
            {
                ((NumericUpDown) sender).Value = Math.Abs(num);
                num = Math.Abs(num);
            }
            base.appCtx.Wniosek.KWOTA_WNIOSKOWANA = num;
        }

        /// <summary>
        /// Same single-pass correction as the other amount field.
        /// </summary>
        private void numericUpDownKwotaWnioskowana_ValueChanged(object sender, EventArgs e)
        {
            decimal num = ((NumericUpDown) sender).Value;
            if (num < 0M)
            {
                ((NumericUpDown) sender).Value = Math.Abs(num);
            }
        }

        /// <summary>
        /// Matches the tab by its Name string, so renaming tabPage2 would stop label7 from
        /// receiving focus.
        /// </summary>
        private void oM_TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.oM_TabControl1.SelectedTab.Name == "tabPage2")
            {
                this.label7.Focus();
            }
        }

        /// <summary>
        /// Does nothing when no priority is set or the priority is not in the dictionary.
        /// </summary>
        private void PrzefiltrujDzialania()
        {
            if (base.appCtx.Wniosek.PROJEKT_PRIORYTET != "")
            {
                string item = "";
                CSlownikElement element = base.appCtx.Slowniki.DajSlownik("priorytety").ELEM(base.appCtx.Wniosek.PROJEKT_PRIORYTET, false);
                CSlownik slownik2 = base.appCtx.Slowniki.DajSlownik("dzialania");
                slownik2.ELEM(base.appCtx.Wniosek.PROJEKT_DZIALANIE, false);
                if (element != null)
                {
                    // Uses the first 7 characters of the priority's WARTOSC_2 as the prefix for
                    // the action filter.
                    item = element.WARTOSC_2.Substring(0, 7);
                    DataTable table = base.appCtx.Slowniki["dzialania"];
                    // Single quotes are doubled so the prefix stays a valid DataTable.Select
                    // string literal.
                    DataRow[] dataRowArray = table.Select("valuestr like '" + item.Replace("'", "''") + "%'");
                    // The stored action is read before the combo is rebound and written back
                    // afterwards, so the current action stays selected in the new list.
                    string pROJEKT_DZIALANIE = base.appCtx.Wniosek.PROJEKT_DZIALANIE;
                    Utils.PodlaczDataSet2Combo(ref this.comboBoxDzialanie, Utils.TablicaDataRow2DataTable(table, dataRowArray), "name", "valuestr");
                    this.comboBoxDzialanie.Text = pROJEKT_DZIALANIE;
                    this.DajNumerUmowy();
                }
            }
        }

        /// <summary>
        /// Mirrors PrzefiltrujDzialania one level down, using a 10-character prefix taken from the
        /// action's WARTOSC_2.
        /// </summary>
        private void PrzefiltrujPoddzialania()
        {
            string item = "";
            if (base.appCtx.Wniosek.PROJEKT_DZIALANIE != "")
            {
                CSlownikElement element = base.appCtx.Slowniki.DajSlownik("dzialania").ELEM(base.appCtx.Wniosek.PROJEKT_DZIALANIE, false);
                CSlownik slownik2 = base.appCtx.Slowniki.DajSlownik("poddzialania");
                slownik2.ELEM(base.appCtx.Wniosek.PROJEKT_PODDZIALANIE, false);
                if (element != null)
                {
                    item = element.WARTOSC_2.Substring(0, 10);
                    DataTable table = base.appCtx.Slowniki["poddzialania"];
                    DataRow[] dataRowArray = table.Select("valuestr like '" + item.Replace("'", "''") + "%'");
                    string pROJEKT_PODDZIALANIE = base.appCtx.Wniosek.PROJEKT_PODDZIALANIE;
                    Utils.PodlaczDataSet2Combo(ref this.comboBoxPoddzialanie, Utils.TablicaDataRow2DataTable(table, dataRowArray), "name", "valuestr");
                    this.comboBoxPoddzialanie.Text = pROJEKT_PODDZIALANIE;
                    this.DajNumerUmowy();
                }
            }
        }

        /// <summary>
        /// The four combos are filled from the dictionaries first, and only then is the live object
        /// attached, so the bound Text values land on lists that already hold their items. The
        /// payment combo uses "name" for both display and value.
        /// </summary>
        private void Projekt_Load(object sender, EventArgs e)
        {
            Utils.PodlaczDataSet2Combo(ref this.comboBoxPrior, base.appCtx.Slowniki["priorytety"], "name", "valuestr");
            Utils.PodlaczDataSet2Combo(ref this.comboBoxDzialanie, base.appCtx.Slowniki["dzialania"], "name", "valuestr");
            Utils.PodlaczDataSet2Combo(ref this.comboBoxPoddzialanie, base.appCtx.Slowniki["poddzialania"], "name", "valuestr");
            Utils.PodlaczDataSet2Combo(ref this.comboBox1, base.appCtx.Slowniki["platnosci"], "name", "name");
            this.cWniosekBindingSource.DataSource = base.appCtx.Wniosek;
            this.InicjujeBindings = false;
        }

        /// <summary>
        /// ResetBindings(false) tells every bound control to reread its value from the object,
        /// without treating the property list as changed.
        /// </summary>
        private void textBoxNazwaProjektu_TextChanged(object sender, EventArgs e)
        {
            base.appCtx.Wniosek.PROJEKT_NAZWA = this.textBoxNazwaProjektu.Text;
            this.cWniosekBindingSource.ResetBindings(false);
        }
    }
}
