using System.Windows.Forms;

namespace welvidex
{
    /// <summary>
    /// Richiesta della password del certificato.
    /// </summary>
    public partial class frmPassword : Form
    {
        public frmPassword()
        {
            InitializeComponent();
        }

        /// <summary>
        /// la password inserita dall'utente
        /// </summary>
        public string password
        {
            get { return txtPassword.Text; }
        }

        /// <summary>
        /// mostra la maschera con la password indicata
        /// </summary>
        public DialogResult mostra(string password)
        {
            txtPassword.Text = password;
            return ShowDialog();
        }
    }
}
