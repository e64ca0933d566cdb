using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace welvidex
{
    static class Program
    {
        private const string titolo = "INPS :: Assistenza Fiscale";

        /// <summary>
        /// Punto di ingresso principale dell'applicazione.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMainTab());
        }

        public static void messaggio(string testo)
        {
            MessageBox.Show(testo, titolo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// true se l'utente risponde Sì
        /// </summary>
        public static bool domanda(string testo)
        {
            return MessageBox.Show(testo, titolo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// apre il file con il programma associato dal desktop: su Windows l'associazione del
        /// tipo di file, sotto Mono xdg-open
        /// </summary>
        public static void startProcess(string nomeFile)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", "\"" + nomeFile + "\"");
            }
            else
            {
                Process.Start(nomeFile);
            }
        }
    }
}
