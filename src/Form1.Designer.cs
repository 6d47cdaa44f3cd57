namespace VideoTest
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Cogitance.VideoCogStream videoCogStream1 = new Cogitance.VideoCogStream();
            this.videoCogControl1 = new Cogitance.VideoCogControl();
            this.startProcessing = new System.Windows.Forms.Button();
            this.selectInput = new System.Windows.Forms.Button();
            this.selectOutput = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.pictureBoxGauss = new System.Windows.Forms.PictureBox();
            this.pictureBoxEdge = new System.Windows.Forms.PictureBox();
            this.buttonPreview = new System.Windows.Forms.Button();
            this.pictureBoxMultiply = new System.Windows.Forms.PictureBox();
            this.labelPolumjerVeci = new System.Windows.Forms.Label();
            this.labelPolumjerManji = new System.Windows.Forms.Label();
            this.labelGamma = new System.Windows.Forms.Label();
            this.labePolumjer = new System.Windows.Forms.Label();
            this.labelRazlika = new System.Windows.Forms.Label();
            this.labelIteracija = new System.Windows.Forms.Label();
            this.numericUpDownPolumjer = new System.Windows.Forms.NumericUpDown();
            this.trackBarPolumjer = new System.Windows.Forms.TrackBar();
            this.trackBarRazlika = new System.Windows.Forms.TrackBar();
            this.trackBarIteracija = new System.Windows.Forms.TrackBar();
            this.numericUpDownRazlika = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownIteracija = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGamma = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPolumjerManji = new System.Windows.Forms.NumericUpDown();
            this.trackBarPolumjerManji = new System.Windows.Forms.TrackBar();
            this.trackBarPolumjerVeci = new System.Windows.Forms.TrackBar();
            this.numericUpDownPolumjerVeci = new System.Windows.Forms.NumericUpDown();
            this.labelKonacno = new System.Windows.Forms.Label();
            this.labelParametriSelektivni = new System.Windows.Forms.Label();
            this.labelParametriRubovi = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabVideo = new System.Windows.Forms.TabPage();
            this.tabPostavke = new System.Windows.Forms.TabPage();
            this.groupBoxRubovi = new System.Windows.Forms.GroupBox();
            this.numericUpDownOstrina = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownOsjetljivost = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxPrikazRubova = new System.Windows.Forms.CheckBox();
            this.checkBoxKvantizacija = new System.Windows.Forms.CheckBox();
            this.numericUpDownKvantizacija = new System.Windows.Forms.NumericUpDown();
            this.labelKvantizacija = new System.Windows.Forms.Label();
            this.groupBoxKvantizcaija = new System.Windows.Forms.GroupBox();
            this.buttonSpremiSliku = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGauss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEdge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMultiply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPolumjer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPolumjer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRazlika)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarIteracija)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRazlika)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIteracija)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPolumjerManji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPolumjerManji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPolumjerVeci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPolumjerVeci)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabVideo.SuspendLayout();
            this.tabPostavke.SuspendLayout();
            this.groupBoxRubovi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOstrina)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOsjetljivost)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKvantizacija)).BeginInit();
            this.groupBoxKvantizcaija.SuspendLayout();
            this.SuspendLayout();
            // 
            // videoCogControl1
            // 
            this.videoCogControl1.BackColor = System.Drawing.SystemColors.Control;
            videoCogStream1.GrabberEnabled = false;
            videoCogStream1.Height = 1F;
            videoCogStream1.Left = 0F;
            videoCogStream1.Opacity = 0F;
            videoCogStream1.Source = null;
            videoCogStream1.SourceInputIndex = -2147467259;
            videoCogStream1.Top = 0F;
            videoCogStream1.TVChannel = -1;
            videoCogStream1.TVCountryCode = -2147467259;
            videoCogStream1.TVTunerInput = -2147467259;
            videoCogStream1.Width = 1F;
            this.videoCogControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.videoCogControl1.Debug = false;
            this.videoCogControl1.DesignPreview = false;
            this.videoCogControl1.Fullscreen = false;
            this.videoCogControl1.Location = new System.Drawing.Point(6, 6);
            this.videoCogControl1.Mute = false;
            this.videoCogControl1.Name = "videoCogControl1";
            this.videoCogControl1.OutputFile = null;
            this.videoCogControl1.Playing = false;
            this.videoCogControl1.Recording = false;
            this.videoCogControl1.Size = new System.Drawing.Size(512, 384);
            this.videoCogControl1.Streams.AddRange(new Cogitance.VideoCogStream[] {
            videoCogStream1});
            this.videoCogControl1.TabIndex = 0;
            // 
            // startProcessing
            // 
            this.startProcessing.Location = new System.Drawing.Point(459, 514);
            this.startProcessing.Name = "startProcessing";
            this.startProcessing.Size = new System.Drawing.Size(75, 23);
            this.startProcessing.TabIndex = 1;
            this.startProcessing.Text = "Start";
            this.startProcessing.UseVisualStyleBackColor = true;
            this.startProcessing.Click += new System.EventHandler(this.button1_Click);
            // 
            // selectInput
            // 
            this.selectInput.Location = new System.Drawing.Point(23, 489);
            this.selectInput.Name = "selectInput";
            this.selectInput.Size = new System.Drawing.Size(75, 23);
            this.selectInput.TabIndex = 2;
            this.selectInput.Text = "InputFile";
            this.selectInput.UseVisualStyleBackColor = true;
            this.selectInput.Click += new System.EventHandler(this.selectInput_Click);
            // 
            // selectOutput
            // 
            this.selectOutput.Location = new System.Drawing.Point(23, 518);
            this.selectOutput.Name = "selectOutput";
            this.selectOutput.Size = new System.Drawing.Size(75, 23);
            this.selectOutput.TabIndex = 3;
            this.selectOutput.Text = "OutputFile";
            this.selectOutput.UseVisualStyleBackColor = true;
            this.selectOutput.Click += new System.EventHandler(this.selectOutput_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(23, 547);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(511, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(104, 495);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(104, 524);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 6;
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(5, 393);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(511, 45);
            this.trackBar1.TabIndex = 8;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // pictureBoxGauss
            // 
            this.pictureBoxGauss.Location = new System.Drawing.Point(6, 16);
            this.pictureBoxGauss.Name = "pictureBoxGauss";
            this.pictureBoxGauss.Size = new System.Drawing.Size(256, 192);
            this.pictureBoxGauss.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxGauss.TabIndex = 9;
            this.pictureBoxGauss.TabStop = false;
            // 
            // pictureBoxEdge
            // 
            this.pictureBoxEdge.Location = new System.Drawing.Point(6, 19);
            this.pictureBoxEdge.Name = "pictureBoxEdge";
            this.pictureBoxEdge.Size = new System.Drawing.Size(256, 192);
            this.pictureBoxEdge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxEdge.TabIndex = 10;
            this.pictureBoxEdge.TabStop = false;
            // 
            // buttonPreview
            // 
            this.buttonPreview.Location = new System.Drawing.Point(459, 489);
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Size = new System.Drawing.Size(75, 23);
            this.buttonPreview.TabIndex = 11;
            this.buttonPreview.Text = "Preview";
            this.buttonPreview.UseVisualStyleBackColor = true;
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // pictureBoxMultiply
            // 
            this.pictureBoxMultiply.Location = new System.Drawing.Point(13, 46);
            this.pictureBoxMultiply.Name = "pictureBoxMultiply";
            this.pictureBoxMultiply.Size = new System.Drawing.Size(512, 384);
            this.pictureBoxMultiply.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxMultiply.TabIndex = 12;
            this.pictureBoxMultiply.TabStop = false;
            this.pictureBoxMultiply.Visible = false;
            // 
            // labelPolumjerVeci
            // 
            this.labelPolumjerVeci.AutoSize = true;
            this.labelPolumjerVeci.Location = new System.Drawing.Point(263, 42);
            this.labelPolumjerVeci.Name = "labelPolumjerVeci";
            this.labelPolumjerVeci.Size = new System.Drawing.Size(70, 13);
            this.labelPolumjerVeci.TabIndex = 13;
            this.labelPolumjerVeci.Text = "Veci polumjer";
            // 
            // labelPolumjerManji
            // 
            this.labelPolumjerManji.AutoSize = true;
            this.labelPolumjerManji.Location = new System.Drawing.Point(263, 82);
            this.labelPolumjerManji.Name = "labelPolumjerManji";
            this.labelPolumjerManji.Size = new System.Drawing.Size(74, 13);
            this.labelPolumjerManji.TabIndex = 14;
            this.labelPolumjerManji.Text = "Manji polumjer";
            // 
            // labelGamma
            // 
            this.labelGamma.AutoSize = true;
            this.labelGamma.Location = new System.Drawing.Point(263, 116);
            this.labelGamma.Name = "labelGamma";
            this.labelGamma.Size = new System.Drawing.Size(91, 13);
            this.labelGamma.TabIndex = 15;
            this.labelGamma.Text = "Gamma vrijednost";
            // 
            // labePolumjer
            // 
            this.labePolumjer.AutoSize = true;
            this.labePolumjer.Location = new System.Drawing.Point(263, 76);
            this.labePolumjer.Name = "labePolumjer";
            this.labePolumjer.Size = new System.Drawing.Size(47, 13);
            this.labePolumjer.TabIndex = 16;
            this.labePolumjer.Text = "Polumjer";
            // 
            // labelRazlika
            // 
            this.labelRazlika.AutoSize = true;
            this.labelRazlika.Location = new System.Drawing.Point(263, 116);
            this.labelRazlika.Name = "labelRazlika";
            this.labelRazlika.Size = new System.Drawing.Size(93, 13);
            this.labelRazlika.TabIndex = 17;
            this.labelRazlika.Text = "Razlika intenziteta";
            // 
            // labelIteracija
            // 
            this.labelIteracija.AutoSize = true;
            this.labelIteracija.Location = new System.Drawing.Point(263, 154);
            this.labelIteracija.Name = "labelIteracija";
            this.labelIteracija.Size = new System.Drawing.Size(64, 13);
            this.labelIteracija.TabIndex = 18;
            this.labelIteracija.Text = "Broj iteracija";
            // 
            // numericUpDownPolumjer
            // 
            this.numericUpDownPolumjer.Location = new System.Drawing.Point(458, 74);
            this.numericUpDownPolumjer.Name = "numericUpDownPolumjer";
            this.numericUpDownPolumjer.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownPolumjer.TabIndex = 19;
            this.numericUpDownPolumjer.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownPolumjer.ValueChanged += new System.EventHandler(this.numericUpDownPolumjer_ValueChanged);
            // 
            // trackBarPolumjer
            // 
            this.trackBarPolumjer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.trackBarPolumjer.Location = new System.Drawing.Point(353, 72);
            this.trackBarPolumjer.Maximum = 100;
            this.trackBarPolumjer.Name = "trackBarPolumjer";
            this.trackBarPolumjer.Size = new System.Drawing.Size(104, 45);
            this.trackBarPolumjer.TabIndex = 20;
            this.trackBarPolumjer.Value = 10;
            this.trackBarPolumjer.Scroll += new System.EventHandler(this.trackBarPolumjer_Scroll);
            // 
            // trackBarRazlika
            // 
            this.trackBarRazlika.Location = new System.Drawing.Point(353, 114);
            this.trackBarRazlika.Maximum = 255;
            this.trackBarRazlika.Name = "trackBarRazlika";
            this.trackBarRazlika.Size = new System.Drawing.Size(104, 45);
            this.trackBarRazlika.TabIndex = 21;
            this.trackBarRazlika.Value = 10;
            this.trackBarRazlika.Scroll += new System.EventHandler(this.trackBarRazlika_Scroll);
            // 
            // trackBarIteracija
            // 
            this.trackBarIteracija.Location = new System.Drawing.Point(353, 154);
            this.trackBarIteracija.Name = "trackBarIteracija";
            this.trackBarIteracija.Size = new System.Drawing.Size(104, 45);
            this.trackBarIteracija.TabIndex = 22;
            this.trackBarIteracija.Value = 4;
            this.trackBarIteracija.Scroll += new System.EventHandler(this.trackBarIteracija_Scroll);
            // 
            // numericUpDownRazlika
            // 
            this.numericUpDownRazlika.Location = new System.Drawing.Point(458, 114);
            this.numericUpDownRazlika.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownRazlika.Name = "numericUpDownRazlika";
            this.numericUpDownRazlika.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownRazlika.TabIndex = 23;
            this.numericUpDownRazlika.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownRazlika.ValueChanged += new System.EventHandler(this.numericUpDownRazlika_ValueChanged);
            // 
            // numericUpDownIteracija
            // 
            this.numericUpDownIteracija.Location = new System.Drawing.Point(458, 154);
            this.numericUpDownIteracija.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownIteracija.Name = "numericUpDownIteracija";
            this.numericUpDownIteracija.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownIteracija.TabIndex = 24;
            this.numericUpDownIteracija.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDownIteracija.ValueChanged += new System.EventHandler(this.numericUpDownIteracija_ValueChanged);
            // 
            // numericUpDownGamma
            // 
            this.numericUpDownGamma.DecimalPlaces = 2;
            this.numericUpDownGamma.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownGamma.Location = new System.Drawing.Point(458, 114);
            this.numericUpDownGamma.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownGamma.Name = "numericUpDownGamma";
            this.numericUpDownGamma.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownGamma.TabIndex = 30;
            this.numericUpDownGamma.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownGamma.ValueChanged += new System.EventHandler(this.numericUpDownGamma_ValueChanged);
            // 
            // numericUpDownPolumjerManji
            // 
            this.numericUpDownPolumjerManji.Location = new System.Drawing.Point(458, 80);
            this.numericUpDownPolumjerManji.Name = "numericUpDownPolumjerManji";
            this.numericUpDownPolumjerManji.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownPolumjerManji.TabIndex = 29;
            this.numericUpDownPolumjerManji.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDownPolumjerManji.ValueChanged += new System.EventHandler(this.numericUpDownPolumjerManji_ValueChanged);
            // 
            // trackBarPolumjerManji
            // 
            this.trackBarPolumjerManji.Location = new System.Drawing.Point(353, 82);
            this.trackBarPolumjerManji.Maximum = 100;
            this.trackBarPolumjerManji.Name = "trackBarPolumjerManji";
            this.trackBarPolumjerManji.Size = new System.Drawing.Size(104, 45);
            this.trackBarPolumjerManji.TabIndex = 27;
            this.trackBarPolumjerManji.Value = 4;
            this.trackBarPolumjerManji.Scroll += new System.EventHandler(this.trackBarPolumjerManji_Scroll);
            // 
            // trackBarPolumjerVeci
            // 
            this.trackBarPolumjerVeci.Location = new System.Drawing.Point(353, 40);
            this.trackBarPolumjerVeci.Maximum = 100;
            this.trackBarPolumjerVeci.Name = "trackBarPolumjerVeci";
            this.trackBarPolumjerVeci.Size = new System.Drawing.Size(104, 45);
            this.trackBarPolumjerVeci.TabIndex = 26;
            this.trackBarPolumjerVeci.Value = 5;
            this.trackBarPolumjerVeci.Scroll += new System.EventHandler(this.trackBarPolumjerVeci_Scroll);
            // 
            // numericUpDownPolumjerVeci
            // 
            this.numericUpDownPolumjerVeci.Location = new System.Drawing.Point(458, 40);
            this.numericUpDownPolumjerVeci.Name = "numericUpDownPolumjerVeci";
            this.numericUpDownPolumjerVeci.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownPolumjerVeci.TabIndex = 25;
            this.numericUpDownPolumjerVeci.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownPolumjerVeci.ValueChanged += new System.EventHandler(this.numericUpDownPolumjerVeci_ValueChanged);
            // 
            // labelKonacno
            // 
            this.labelKonacno.AutoSize = true;
            this.labelKonacno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelKonacno.Location = new System.Drawing.Point(10, 6);
            this.labelKonacno.Name = "labelKonacno";
            this.labelKonacno.Size = new System.Drawing.Size(54, 13);
            this.labelKonacno.TabIndex = 33;
            this.labelKonacno.Text = "Rezultat";
            this.labelKonacno.Visible = false;
            // 
            // labelParametriSelektivni
            // 
            this.labelParametriSelektivni.AutoSize = true;
            this.labelParametriSelektivni.Location = new System.Drawing.Point(263, 41);
            this.labelParametriSelektivni.Name = "labelParametriSelektivni";
            this.labelParametriSelektivni.Size = new System.Drawing.Size(54, 13);
            this.labelParametriSelektivni.TabIndex = 34;
            this.labelParametriSelektivni.Text = "Parametri:";
            // 
            // labelParametriRubovi
            // 
            this.labelParametriRubovi.AutoSize = true;
            this.labelParametriRubovi.Location = new System.Drawing.Point(268, 19);
            this.labelParametriRubovi.Name = "labelParametriRubovi";
            this.labelParametriRubovi.Size = new System.Drawing.Size(54, 13);
            this.labelParametriRubovi.TabIndex = 35;
            this.labelParametriRubovi.Text = "Parametri:";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabVideo);
            this.tabControl1.Controls.Add(this.tabPostavke);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(533, 471);
            this.tabControl1.TabIndex = 36;
            // 
            // tabVideo
            // 
            this.tabVideo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabVideo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabVideo.Controls.Add(this.videoCogControl1);
            this.tabVideo.Controls.Add(this.trackBar1);
            this.tabVideo.Location = new System.Drawing.Point(4, 22);
            this.tabVideo.Name = "tabVideo";
            this.tabVideo.Padding = new System.Windows.Forms.Padding(3);
            this.tabVideo.Size = new System.Drawing.Size(525, 445);
            this.tabVideo.TabIndex = 0;
            this.tabVideo.Text = "IzvorniVideo";
            // 
            // tabPostavke
            // 
            this.tabPostavke.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPostavke.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPostavke.Controls.Add(this.groupBoxRubovi);
            this.tabPostavke.Controls.Add(this.groupBox1);
            this.tabPostavke.Location = new System.Drawing.Point(4, 22);
            this.tabPostavke.Name = "tabPostavke";
            this.tabPostavke.Padding = new System.Windows.Forms.Padding(3);
            this.tabPostavke.Size = new System.Drawing.Size(525, 445);
            this.tabPostavke.TabIndex = 1;
            this.tabPostavke.Text = "Postavke";
            // 
            // groupBoxRubovi
            // 
            this.groupBoxRubovi.Controls.Add(this.numericUpDownOstrina);
            this.groupBoxRubovi.Controls.Add(this.label4);
            this.groupBoxRubovi.Controls.Add(this.numericUpDownOsjetljivost);
            this.groupBoxRubovi.Controls.Add(this.label3);
            this.groupBoxRubovi.Controls.Add(this.pictureBoxEdge);
            this.groupBoxRubovi.Controls.Add(this.labelParametriRubovi);
            this.groupBoxRubovi.Controls.Add(this.labelPolumjerVeci);
            this.groupBoxRubovi.Controls.Add(this.labelPolumjerManji);
            this.groupBoxRubovi.Controls.Add(this.numericUpDownGamma);
            this.groupBoxRubovi.Controls.Add(this.labelGamma);
            this.groupBoxRubovi.Controls.Add(this.numericUpDownPolumjerManji);
            this.groupBoxRubovi.Controls.Add(this.numericUpDownPolumjerVeci);
            this.groupBoxRubovi.Controls.Add(this.trackBarPolumjerManji);
            this.groupBoxRubovi.Controls.Add(this.trackBarPolumjerVeci);
            this.groupBoxRubovi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxRubovi.Location = new System.Drawing.Point(6, 221);
            this.groupBoxRubovi.Name = "groupBoxRubovi";
            this.groupBoxRubovi.Size = new System.Drawing.Size(511, 216);
            this.groupBoxRubovi.TabIndex = 34;
            this.groupBoxRubovi.TabStop = false;
            this.groupBoxRubovi.Text = "Rubovi";
            // 
            // numericUpDownOstrina
            // 
            this.numericUpDownOstrina.DecimalPlaces = 2;
            this.numericUpDownOstrina.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownOstrina.Location = new System.Drawing.Point(458, 184);
            this.numericUpDownOstrina.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownOstrina.Name = "numericUpDownOstrina";
            this.numericUpDownOstrina.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownOstrina.TabIndex = 39;
            this.numericUpDownOstrina.Value = new decimal(new int[] {
            25,
            0,
            0,
            65536});
            this.numericUpDownOstrina.ValueChanged += new System.EventHandler(this.numericUpDownOstrina_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(263, 186);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 38;
            this.label4.Text = "Ostrina ruba";
            // 
            // numericUpDownOsjetljivost
            // 
            this.numericUpDownOsjetljivost.DecimalPlaces = 2;
            this.numericUpDownOsjetljivost.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownOsjetljivost.Location = new System.Drawing.Point(458, 149);
            this.numericUpDownOsjetljivost.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownOsjetljivost.Name = "numericUpDownOsjetljivost";
            this.numericUpDownOsjetljivost.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownOsjetljivost.TabIndex = 37;
            this.numericUpDownOsjetljivost.Value = new decimal(new int[] {
            98,
            0,
            0,
            131072});
            this.numericUpDownOsjetljivost.ValueChanged += new System.EventHandler(this.numericUpDownOsjetljivost_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(263, 151);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 36;
            this.label3.Text = "Osjetljivost";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBoxGauss);
            this.groupBox1.Controls.Add(this.labelParametriSelektivni);
            this.groupBox1.Controls.Add(this.numericUpDownIteracija);
            this.groupBox1.Controls.Add(this.numericUpDownRazlika);
            this.groupBox1.Controls.Add(this.trackBarIteracija);
            this.groupBox1.Controls.Add(this.trackBarRazlika);
            this.groupBox1.Controls.Add(this.trackBarPolumjer);
            this.groupBox1.Controls.Add(this.labePolumjer);
            this.groupBox1.Controls.Add(this.numericUpDownPolumjer);
            this.groupBox1.Controls.Add(this.labelIteracija);
            this.groupBox1.Controls.Add(this.labelRazlika);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(511, 216);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Selektivni Gauss Filter";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.checkBoxPrikazRubova);
            this.panel1.Controls.Add(this.labelKonacno);
            this.panel1.Controls.Add(this.pictureBoxMultiply);
            this.panel1.Location = new System.Drawing.Point(558, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(540, 445);
            this.panel1.TabIndex = 37;
            this.panel1.Visible = false;
            // 
            // checkBoxPrikazRubova
            // 
            this.checkBoxPrikazRubova.AutoSize = true;
            this.checkBoxPrikazRubova.Location = new System.Drawing.Point(404, 19);
            this.checkBoxPrikazRubova.Name = "checkBoxPrikazRubova";
            this.checkBoxPrikazRubova.Size = new System.Drawing.Size(121, 17);
            this.checkBoxPrikazRubova.TabIndex = 42;
            this.checkBoxPrikazRubova.Text = "Prikaži samo rubove";
            this.checkBoxPrikazRubova.UseVisualStyleBackColor = true;
            this.checkBoxPrikazRubova.CheckedChanged += new System.EventHandler(this.checkBoxPrikazRubova_CheckedChanged);
            // 
            // checkBoxKvantizacija
            // 
            this.checkBoxKvantizacija.AutoSize = true;
            this.checkBoxKvantizacija.Location = new System.Drawing.Point(6, 25);
            this.checkBoxKvantizacija.Name = "checkBoxKvantizacija";
            this.checkBoxKvantizacija.Size = new System.Drawing.Size(118, 17);
            this.checkBoxKvantizacija.TabIndex = 38;
            this.checkBoxKvantizacija.Text = "Koristiti kvantizaciju";
            this.checkBoxKvantizacija.UseVisualStyleBackColor = true;
            this.checkBoxKvantizacija.Visible = false;
            this.checkBoxKvantizacija.CheckedChanged += new System.EventHandler(this.checkBoxKvantizacija_CheckedChanged);
            // 
            // numericUpDownKvantizacija
            // 
            this.numericUpDownKvantizacija.Location = new System.Drawing.Point(144, 54);
            this.numericUpDownKvantizacija.Name = "numericUpDownKvantizacija";
            this.numericUpDownKvantizacija.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownKvantizacija.TabIndex = 39;
            this.numericUpDownKvantizacija.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDownKvantizacija.Visible = false;
            this.numericUpDownKvantizacija.ValueChanged += new System.EventHandler(this.numericUpDownKvantizacija_ValueChanged);
            // 
            // labelKvantizacija
            // 
            this.labelKvantizacija.AutoSize = true;
            this.labelKvantizacija.Location = new System.Drawing.Point(11, 56);
            this.labelKvantizacija.Name = "labelKvantizacija";
            this.labelKvantizacija.Size = new System.Drawing.Size(115, 13);
            this.labelKvantizacija.TabIndex = 35;
            this.labelKvantizacija.Text = "Broj razina kvantizacije";
            this.labelKvantizacija.Visible = false;
            // 
            // groupBoxKvantizcaija
            // 
            this.groupBoxKvantizcaija.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBoxKvantizcaija.Controls.Add(this.checkBoxKvantizacija);
            this.groupBoxKvantizcaija.Controls.Add(this.numericUpDownKvantizacija);
            this.groupBoxKvantizcaija.Controls.Add(this.labelKvantizacija);
            this.groupBoxKvantizcaija.Location = new System.Drawing.Point(558, 489);
            this.groupBoxKvantizcaija.Name = "groupBoxKvantizcaija";
            this.groupBoxKvantizcaija.Size = new System.Drawing.Size(200, 87);
            this.groupBoxKvantizcaija.TabIndex = 40;
            this.groupBoxKvantizcaija.TabStop = false;
            this.groupBoxKvantizcaija.Text = "Kvantizacija";
            this.groupBoxKvantizcaija.Visible = false;
            // 
            // buttonSpremiSliku
            // 
            this.buttonSpremiSliku.Location = new System.Drawing.Point(1023, 490);
            this.buttonSpremiSliku.Name = "buttonSpremiSliku";
            this.buttonSpremiSliku.Size = new System.Drawing.Size(75, 23);
            this.buttonSpremiSliku.TabIndex = 41;
            this.buttonSpremiSliku.Text = "Spremi Sliku";
            this.buttonSpremiSliku.UseVisualStyleBackColor = true;
            this.buttonSpremiSliku.Visible = false;
            this.buttonSpremiSliku.Click += new System.EventHandler(this.buttonSpremiSliku_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(557, 588);
            this.Controls.Add(this.buttonSpremiSliku);
            this.Controls.Add(this.groupBoxKvantizcaija);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonPreview);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.selectOutput);
            this.Controls.Add(this.selectInput);
            this.Controls.Add(this.startProcessing);
            this.Name = "Form1";
            this.Text = "Video";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGauss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEdge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMultiply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPolumjer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPolumjer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRazlika)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarIteracija)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRazlika)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIteracija)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPolumjerManji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPolumjerManji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPolumjerVeci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPolumjerVeci)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabVideo.ResumeLayout(false);
            this.tabVideo.PerformLayout();
            this.tabPostavke.ResumeLayout(false);
            this.groupBoxRubovi.ResumeLayout(false);
            this.groupBoxRubovi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOstrina)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOsjetljivost)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKvantizacija)).EndInit();
            this.groupBoxKvantizcaija.ResumeLayout(false);
            this.groupBoxKvantizcaija.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Cogitance.VideoCogControl videoCogControl1;
        private System.Windows.Forms.Button startProcessing;
        private System.Windows.Forms.Button selectInput;
        private System.Windows.Forms.Button selectOutput;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.PictureBox pictureBoxGauss;

        private System.Windows.Forms.PictureBox pictureBoxEdge;
        private System.Windows.Forms.Button buttonPreview;
        private System.Windows.Forms.PictureBox pictureBoxMultiply;
        private System.Windows.Forms.Label labelPolumjerVeci;
        private System.Windows.Forms.Label labelPolumjerManji;
        private System.Windows.Forms.Label labelGamma;
        private System.Windows.Forms.Label labePolumjer;
        private System.Windows.Forms.Label labelRazlika;
        private System.Windows.Forms.Label labelIteracija;
        private System.Windows.Forms.NumericUpDown numericUpDownPolumjer;
        private System.Windows.Forms.TrackBar trackBarPolumjer;
        private System.Windows.Forms.TrackBar trackBarRazlika;
        private System.Windows.Forms.TrackBar trackBarIteracija;
        private System.Windows.Forms.NumericUpDown numericUpDownRazlika;
        private System.Windows.Forms.NumericUpDown numericUpDownIteracija;
        private System.Windows.Forms.NumericUpDown numericUpDownGamma;
        private System.Windows.Forms.NumericUpDown numericUpDownPolumjerManji;
        private System.Windows.Forms.TrackBar trackBarPolumjerManji;
        private System.Windows.Forms.TrackBar trackBarPolumjerVeci;
        private System.Windows.Forms.NumericUpDown numericUpDownPolumjerVeci;
        private System.Windows.Forms.Label labelKonacno;
        private System.Windows.Forms.Label labelParametriSelektivni;
        private System.Windows.Forms.Label labelParametriRubovi;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabVideo;
        private System.Windows.Forms.TabPage tabPostavke;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBoxRubovi;
        private System.Windows.Forms.CheckBox checkBoxKvantizacija;
        private System.Windows.Forms.NumericUpDown numericUpDownKvantizacija;
        private System.Windows.Forms.Label labelKvantizacija;
        private System.Windows.Forms.GroupBox groupBoxKvantizcaija;
        private System.Windows.Forms.NumericUpDown numericUpDownOsjetljivost;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownOstrina;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonSpremiSliku;
        private System.Windows.Forms.CheckBox checkBoxPrikazRubova;
    }
}
