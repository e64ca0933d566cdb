/*
 * Lets the user choose how signing is done: a PFX file, a certificate from the user's store, or an
 * external program for smart cards. Load copies the saved settings into the controls. The two
 * browse buttons share one file dialog, and each also checks its matching option. OK saves every
 * field, whatever type is chosen, and Cancel closes the form without saving.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

using welvidex.Utils;

namespace welvidex
{
    /// <summary>
    /// Scelta del certificato di firma: da file PFX, dallo store dell'utente o tramite smart card.
    /// </summary>
    public partial class frmCertificati : Form
    {
        /// <summary>
        /// valori salvati nell'impostazione TipoCertificato
        /// </summary>
        public enum tipi_certificati { File, Store, Smartcard }

        public frmCertificati()
        {
            InitializeComponent();
        }

        private void frmCertificati_Load(object sender, EventArgs e)
        {
            txtCertificatoPFX.Text = Properties.Settings.Default.CertificatoPFX;
            txtPathDike.Text = Properties.Settings.Default.pathDike;

            // certificati dello store: si mostra il soggetto, si salva il numero di serie
            cmbCertificatoStore.DisplayMember = "Subject";
            // DisplayMember and ValueMember are set before DataSource, so the bound list shows
            // subjects at once. SelectedValue comes after binding because it can only match a
            // serial number among the loaded items.
            cmbCertificatoStore.ValueMember = "SerialNumber";
            cmbCertificatoStore.DataSource = X509StoreManager.LoadCertificates();
            cmbCertificatoStore.SelectedValue = Properties.Settings.Default.CertificatoStore;

            // The stored int follows enum order (File 0, Store 1, Smartcard 2), and any other
            // value, such as 5, falls to the file option. The radio buttons all sit directly on
            // the form, so checking one clears the others.
            switch ((tipi_certificati)Properties.Settings.Default.TipoCertificato)
            {
                case tipi_certificati.Store:
                    rdbStore.Checked = true;
                    break;
                case tipi_certificati.Smartcard:
                    rdbSmartcard.Checked = true;
                    break;
                default:
                    rdbFile.Checked = true;
                    break;
            }
        }

        private void btnCertificatoPFX_Click(object sender, EventArgs e)
        {
            // Filter and title are reset on every click because the same dialog also serves the
            // signing-program button.
            dlgFile.Filter = "File certificati|*.pfx;*.p12|Tutti i file|*.*";
            dlgFile.Title = "Scegli il certificato per la firma";
            if (dlgFile.ShowDialog() == DialogResult.OK)
            {
                txtCertificatoPFX.Text = dlgFile.FileName;
                rdbFile.Checked = true;
            }
        }

        private void btnPathDike_Click(object sender, EventArgs e)
        {
            dlgFile.Filter = "Tutti i file|*.*";
            dlgFile.Title = "Scegli il programma di firma con smart card";
            if (dlgFile.ShowDialog() == DialogResult.OK)
            {
                txtPathDike.Text = dlgFile.FileName;
                rdbSmartcard.Checked = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Store is checked first, and File is the fallback when neither other option is
            // checked.
            tipi_certificati tipo = rdbStore.Checked ? tipi_certificati.Store : rdbSmartcard.Checked ? tipi_certificati.Smartcard : tipi_certificati.File;
            X509Certificate2 certificato = cmbCertificatoStore.SelectedItem as X509Certificate2;

            Properties.Settings.Default.TipoCertificato = (int)tipo;
            Properties.Settings.Default.CertificatoPFX = txtCertificatoPFX.Text.Trim();
            // An empty list or no selection gives a null item, which is saved as an empty serial
            // number.
            Properties.Settings.Default.CertificatoStore = certificato == null ? "" : certificato.SerialNumber;
            Properties.Settings.Default.pathDike = txtPathDike.Text.Trim();
            Properties.Settings.Default.Save();
        }
    }
}
