/*
 * Edits the user's own settings: the destination folder and four yes/no options. Load copies the
 * stored values into the controls, and OK writes them back and saves them. OK and Annulla carry
 * the designer's dialog results, so Cancel closes the form without storing anything.
 */
using System;
using System.Windows.Forms;

namespace welvidex
{
    /// <summary>
    /// Impostazioni dell'utente: cartella di destinazione, selezione, firma e forniture AE.
    /// </summary>
    public partial class frmImpostazioni : Form
    {
        public frmImpostazioni()
        {
            InitializeComponent();
        }

        private void frmImpostazioni_Load(object sender, EventArgs e)
        {
            txtCartellaDestinazione.Text = Properties.Settings.Default.CartellaDestinazione;
            chkMultiselezione.Checked = Properties.Settings.Default.Multiselezione;
            chkColonnaSelezione.Checked = Properties.Settings.Default.ColonnaSelezione;
            chkGestioneFirmaUser.Checked = Properties.Settings.Default.GestioneFirmaUser;
            chkGestioneFornituraAEUser.Checked = Properties.Settings.Default.GestioneFornituraAEUser;
            // le scelte dell'utente contano solo dove l'installazione le consente
            chkGestioneFirmaUser.Enabled = Properties.Settings.Default.GestioneFirma;
            chkGestioneFornituraAEUser.Enabled = Properties.Settings.Default.GestioneFornituraAE;
        }

        private void btnCartellaDestinazione_Click(object sender, EventArgs e)
        {
            // The dialog opens on the folder already typed. If the user cancels, the text box
            // keeps its value.
            dlgCartella.SelectedPath = txtCartellaDestinazione.Text;
            if (dlgCartella.ShowDialog() == DialogResult.OK)
            {
                txtCartellaDestinazione.Text = dlgCartella.SelectedPath;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.CartellaDestinazione = txtCartellaDestinazione.Text.Trim();
            Properties.Settings.Default.Multiselezione = chkMultiselezione.Checked;
            Properties.Settings.Default.ColonnaSelezione = chkColonnaSelezione.Checked;
            // A checkbox disabled on load still holds the value it was loaded with, so saving it
            // here writes the stored value back unchanged.
            Properties.Settings.Default.GestioneFirmaUser = chkGestioneFirmaUser.Checked;
            Properties.Settings.Default.GestioneFornituraAEUser = chkGestioneFornituraAEUser.Checked;
            Properties.Settings.Default.Save();
        }
    }
}
