/*
 * A fixed-size dialog with six parameter spinners and their defaults. OK copies the spinner values
 * into the public fields and closes the form, so the caller reads the fields after the dialog has
 * closed.
 */
using System;
using System.Windows.Forms;

namespace VideoTest
{
    public partial class Parametri : Form
    {
        // The fields stay zero unless OK is pressed, and zero tells Form1 that nothing was set.
        public int manjiPolumjer = 0;
        public int veciPolumjer = 0;
        public int polumjer = 0;
        public int razlika = 0;
        public int brojIteracija = 0;
        public float gammaVrijednost = 0;

        public Parametri()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Each cast from decimal to int drops any fraction; only the gamma value keeps its
            // decimals, as a float.
            manjiPolumjer = (int)numericUpDownPolumjerManji.Value;
            veciPolumjer = (int)numericUpDownPolumjerVeci.Value;
            polumjer = (int)numericUpDownPolumjer.Value;
            razlika = (int)numericUpDownRazlika.Value;
            brojIteracija = (int)numericUpDownIteracija.Value;
            gammaVrijednost = (float)numericUpDownGamma.Value;
            Close();
        }
    }
}
