/*
 * Edits the control parameters: the INPS fiscal code, two credit thresholds, a maximum count of
 * erroneous declarations and a maximum file size. Load fills the controls, and OK saves them.
 */
using System;
using System.Windows.Forms;

namespace welvidex
{
    /// <summary>
    /// Parametri usati dal controllo delle forniture.
    /// </summary>
    public partial class frmParametri : Form
    {
        public frmParametri()
        {
            InitializeComponent();
        }

        private void frmParametri_Load(object sender, EventArgs e)
        {
            txtCodiceFiscaleINPS.Text = Properties.Settings.Default.CodiceFiscaleINPS;
            // Setting NumericUpDown.Value outside Minimum and Maximum throws, so each stored value
            // must lie between 0 and the designer's limit, for example 0 to 2047 for the file
            // size.
            nudSogliaImpCredito.Value = Properties.Settings.Default.SogliaImpCredito;
            nudSogliaImpCreditoAddiz.Value = Properties.Settings.Default.SogliaImpCreditoAddiz;
            nudNumMaxDichiarazioniErrate.Value = Properties.Settings.Default.NumMaxDichiarazioniErrate;
            nudMaxFileSizeMB.Value = Properties.Settings.Default.MaxFileSizeMB;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.CodiceFiscaleINPS = txtCodiceFiscaleINPS.Text.Trim();
            // The largest maximum, 999999999, fits in an int, so these casts cannot overflow.
            Properties.Settings.Default.SogliaImpCredito = (int)nudSogliaImpCredito.Value;
            Properties.Settings.Default.SogliaImpCreditoAddiz = (int)nudSogliaImpCreditoAddiz.Value;
            Properties.Settings.Default.NumMaxDichiarazioniErrate = (int)nudNumMaxDichiarazioniErrate.Value;
            Properties.Settings.Default.MaxFileSizeMB = (int)nudMaxFileSizeMB.Value;
            Properties.Settings.Default.Save();
        }
    }
}
