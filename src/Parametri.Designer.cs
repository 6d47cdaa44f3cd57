namespace VideoTest
{
    partial class Parametri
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
            this.labelPolumjerVeci = new System.Windows.Forms.Label();
            this.numericUpDownPolumjerVeci = new System.Windows.Forms.NumericUpDown();
            this.labelPolumjerManji = new System.Windows.Forms.Label();
            this.numericUpDownPolumjerManji = new System.Windows.Forms.NumericUpDown();
            this.labelGamma = new System.Windows.Forms.Label();
            this.numericUpDownGamma = new System.Windows.Forms.NumericUpDown();
            this.labePolumjer = new System.Windows.Forms.Label();
            this.numericUpDownPolumjer = new System.Windows.Forms.NumericUpDown();
            this.labelRazlika = new System.Windows.Forms.Label();
            this.numericUpDownRazlika = new System.Windows.Forms.NumericUpDown();
            this.labelIteracija = new System.Windows.Forms.Label();
            this.numericUpDownIteracija = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPolumjerVeci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPolumjerManji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPolumjer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRazlika)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIteracija)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPolumjerVeci
            // 
            this.labelPolumjerVeci.AutoSize = true;
            this.labelPolumjerVeci.Location = new System.Drawing.Point(12, 16);
            this.labelPolumjerVeci.Name = "labelPolumjerVeci";
            this.labelPolumjerVeci.TabIndex = 0;
            this.labelPolumjerVeci.Text = "Veci polumjer";
            // 
            // numericUpDownPolumjerVeci
            // 
            this.numericUpDownPolumjerVeci.Location = new System.Drawing.Point(130, 14);
            this.numericUpDownPolumjerVeci.Name = "numericUpDownPolumjerVeci";
            this.numericUpDownPolumjerVeci.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownPolumjerVeci.TabIndex = 1;
            this.numericUpDownPolumjerVeci.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // labelPolumjerManji
            // 
            this.labelPolumjerManji.AutoSize = true;
            this.labelPolumjerManji.Location = new System.Drawing.Point(12, 46);
            this.labelPolumjerManji.Name = "labelPolumjerManji";
            this.labelPolumjerManji.TabIndex = 2;
            this.labelPolumjerManji.Text = "Manji polumjer";
            // 
            // numericUpDownPolumjerManji
            // 
            this.numericUpDownPolumjerManji.Location = new System.Drawing.Point(130, 44);
            this.numericUpDownPolumjerManji.Name = "numericUpDownPolumjerManji";
            this.numericUpDownPolumjerManji.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownPolumjerManji.TabIndex = 3;
            this.numericUpDownPolumjerManji.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // labelGamma
            // 
            this.labelGamma.AutoSize = true;
            this.labelGamma.Location = new System.Drawing.Point(12, 76);
            this.labelGamma.Name = "labelGamma";
            this.labelGamma.TabIndex = 4;
            this.labelGamma.Text = "Gamma vrijednost";
            // 
            // numericUpDownGamma
            // 
            this.numericUpDownGamma.DecimalPlaces = 2;
            this.numericUpDownGamma.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownGamma.Location = new System.Drawing.Point(130, 74);
            this.numericUpDownGamma.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownGamma.Name = "numericUpDownGamma";
            this.numericUpDownGamma.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownGamma.TabIndex = 5;
            this.numericUpDownGamma.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // labePolumjer
            // 
            this.labePolumjer.AutoSize = true;
            this.labePolumjer.Location = new System.Drawing.Point(12, 106);
            this.labePolumjer.Name = "labePolumjer";
            this.labePolumjer.TabIndex = 6;
            this.labePolumjer.Text = "Polumjer";
            // 
            // numericUpDownPolumjer
            // 
            this.numericUpDownPolumjer.Location = new System.Drawing.Point(130, 104);
            this.numericUpDownPolumjer.Name = "numericUpDownPolumjer";
            this.numericUpDownPolumjer.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownPolumjer.TabIndex = 7;
            this.numericUpDownPolumjer.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // labelRazlika
            // 
            this.labelRazlika.AutoSize = true;
            this.labelRazlika.Location = new System.Drawing.Point(12, 136);
            this.labelRazlika.Name = "labelRazlika";
            this.labelRazlika.TabIndex = 8;
            this.labelRazlika.Text = "Razlika intenziteta";
            // 
            // numericUpDownRazlika
            // 
            this.numericUpDownRazlika.Location = new System.Drawing.Point(130, 134);
            this.numericUpDownRazlika.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownRazlika.Name = "numericUpDownRazlika";
            this.numericUpDownRazlika.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownRazlika.TabIndex = 9;
            this.numericUpDownRazlika.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // labelIteracija
            // 
            this.labelIteracija.AutoSize = true;
            this.labelIteracija.Location = new System.Drawing.Point(12, 166);
            this.labelIteracija.Name = "labelIteracija";
            this.labelIteracija.TabIndex = 10;
            this.labelIteracija.Text = "Broj iteracija";
            // 
            // numericUpDownIteracija
            // 
            this.numericUpDownIteracija.Location = new System.Drawing.Point(130, 164);
            this.numericUpDownIteracija.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownIteracija.Name = "numericUpDownIteracija";
            this.numericUpDownIteracija.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownIteracija.TabIndex = 11;
            this.numericUpDownIteracija.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(105, 196);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // Parametri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 231);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.numericUpDownIteracija);
            this.Controls.Add(this.labelIteracija);
            this.Controls.Add(this.numericUpDownRazlika);
            this.Controls.Add(this.labelRazlika);
            this.Controls.Add(this.numericUpDownPolumjer);
            this.Controls.Add(this.labePolumjer);
            this.Controls.Add(this.numericUpDownGamma);
            this.Controls.Add(this.labelGamma);
            this.Controls.Add(this.numericUpDownPolumjerManji);
            this.Controls.Add(this.labelPolumjerManji);
            this.Controls.Add(this.numericUpDownPolumjerVeci);
            this.Controls.Add(this.labelPolumjerVeci);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Parametri";
            this.Text = "Parametri";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPolumjerVeci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPolumjerManji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPolumjer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRazlika)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIteracija)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelPolumjerVeci;
        private System.Windows.Forms.NumericUpDown numericUpDownPolumjerVeci;
        private System.Windows.Forms.Label labelPolumjerManji;
        private System.Windows.Forms.NumericUpDown numericUpDownPolumjerManji;
        private System.Windows.Forms.Label labelGamma;
        private System.Windows.Forms.NumericUpDown numericUpDownGamma;
        private System.Windows.Forms.Label labePolumjer;
        private System.Windows.Forms.NumericUpDown numericUpDownPolumjer;
        private System.Windows.Forms.Label labelRazlika;
        private System.Windows.Forms.NumericUpDown numericUpDownRazlika;
        private System.Windows.Forms.Label labelIteracija;
        private System.Windows.Forms.NumericUpDown numericUpDownIteracija;
        private System.Windows.Forms.Button buttonOK;
    }
}
