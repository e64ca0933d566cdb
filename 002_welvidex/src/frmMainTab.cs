/*
 * Main window logic. It loads a saved ListaFiles from a folder under common application data and
 * binds each of its per-state lists to one of the five grids. Files then move between those lists
 * as they are checked, confirmed, compressed and signed. Every list's ListChanged event goes
 * through aggiornaTab and tabListChanged to refresh the tab caption and enable the buttons, so
 * items must always be moved through lista and not edited in the grids. elaboraForniture is the
 * single processing loop: it walks one grid from the bottom up, calls Forniture for validation,
 * compression and signing, and re-files each item. The progress bar is driven both by the static
 * Forniture event and by the loop's own steps. The list is written back to the same folder when
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

using welvidex.DTO;
using welvidex.Utils;

namespace welvidex
{
    public partial class frmMainTab : Form
    {
        /// <summary>
        /// Chooses which grid elaboraForniture reads and which of the validate, compress and sign
        /// steps it runs.
        /// </summary>
        enum operazioni { controlla, conferma, firma }
        /// <summary>
        /// Created in Load; its items collection is indexed by StatoTabFileItem values, and each
        /// entry is the data source of one grid.
        /// </summary>
        private ListaFiles lista = null;

        #region Load/Close
        /// <summary>
        /// Only builds the designer controls; data loading, binding and event wiring wait for Load.
        /// </summary>
        public frmMainTab()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Quando la maschera viene caricata e pronta.
        /// Imposta la visibilità dei pulsanti.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMainTab_Load(object sender, EventArgs e)
        {

            // Any failure while loading the saved list or binding it shows a message and exits the
            // application, so the form never runs half-initialised.
            try
            {
                // Static event raised by Forniture while a file is validated; the handler resizes
                // and advances the progress bar.
                Forniture.ValidaFileChangedEventHandler += new EventHandler(FileManager_ValidaFileChangedEventHandler);

                //reperimento elenco esistente
                string folder = getPathDati();
                // A fresh empty list is used when no saved data exists in the folder; Deserialize
                // is attempted only when Serialized reports data there.
                lista = new ListaFiles();
                if (lista.Serialized(folder))
                {
                    lista.Deserialize(folder);
                }

                //aggancio i gestione eventi modifica liste
                for (int i = 0; i < Enum.GetNames(typeof(StatoTabFileItem)).Length; i++)
                {
                    // The loop bound is the number of StatoTabFileItem names, so items needs one
                    // list per state, with list i holding state i. aggiornaTab is called once here
                    // because loading raises no ListChanged, and captions and buttons must match
                    // the loaded counts.
                    lista.items[i].ListChanged += new System.ComponentModel.ListChangedEventHandler(liste_ListChanged);
                    aggiornaTab(lista.items[i], (StatoTabFileItem)i);
                }

                //impostazione degli stili dei tab
                impostaStileHeaders();

                //impostazione iniziale visibilita' colonna selezionato
                impostaVisibilitaColonnaSelezionato();

                //assegno le "source" ai dgv
                dgvDaControllare.DataSource = lista.items[(int)StatoTabFileItem.daControllare];
                // Bound after impostaStileHeaders has turned AutoGenerateColumns off, so only the
                // designer's six columns appear and they pick up their DataPropertyName fields.
                dgvErrate.DataSource = lista.items[(int)StatoTabFileItem.errate];
                dgvDaConfermare.DataSource = lista.items[(int)StatoTabFileItem.daConfermare];
                dgvDaFirmare.DataSource = lista.items[(int)StatoTabFileItem.daFirmare];
                dgvFirmate.DataSource = lista.items[(int)StatoTabFileItem.firmato];

                // The designer title holds a {0} placeholder that is filled with the product
                // version; after this single format call the placeholder is gone.
                this.Text = string.Format(this.Text, Application.ProductVersion);

                // Runs after binding so the signed tab and the sign controls follow the current
                // settings from the first paint.
                impostaControlliVisibiliPerFirma();
            }
            catch (Exception ex)
            {
                // The message shows only the exception text behind a fixed prefix.
                Program.messaggio("Impossibile avviare il programma.\r\n" + ex.Message);
                Application.Exit();
            }
        }

        /// <summary>
        /// Saves every state list to the same folder it was loaded from; an error is only shown and
        /// the form still closes.
        /// </summary>
        private void frmMainTab_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Serialize is called on whatever lista holds at closing time.
                lista.Serialize(getPathDati());

            }
            catch (Exception ex)
            {
                Program.messaggio(ex.Message);
            }
        }
        #endregion Load/Close


        #region Certificato
        /// <summary>
        /// One folder under CommonApplicationData, shared by all users of the machine; it holds the
        /// saved list and is also passed to smart card signing.
        /// </summary>
        private string getPathDati()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "welvidex");
        }

        /// <summary>
        /// In base alle preferenze, reperisce il certificato da usare
        /// </summary>
        /// <param name="msgCertificato">stringa con l'eventuale messaggio di errore</param>
        /// <returns>null se circa non reperito o non valido, il certificato in caso di successo</returns>
        private X509Certificate2 getCertificato(out string msgCertificato)
        {
            // The message starts empty and is only filled on failure, so callers may test it with
            // IsNullOrWhiteSpace.
            msgCertificato = "";

            X509Certificate2 retVal = null;
            // TipoCertificato is an int setting compared against the
            // frmCertificati.tipi_certificati values; any other value falls through and returns
            // null with an empty message.
            switch (Properties.Settings.Default.TipoCertificato)
            {
                case (int)frmCertificati.tipi_certificati.File:
                    string pathFilePariviaFirmaDigitale = Properties.Settings.Default.CertificatoPFX;
                    // An empty path and a missing file give different messages but both return
                    // null.
                    if (string.IsNullOrEmpty(pathFilePariviaFirmaDigitale))
                    {
                        msgCertificato = "non è indicato il file del certificato.";
                    }
                    else if (!File.Exists(pathFilePariviaFirmaDigitale))
                    {
                        msgCertificato = "non è possibile reperire il file del certificato.";
                    }
                    else
                    {
                        // The first attempt opens the PFX with no password; the user is prompted
                        // only after a CryptographicException.
                        string password = "";
                        bool reload = true;
                        // Loops while reload is false. A failed open with OK in the password form
                        // sets reload false and retries with the new password; Cancel, success, or
                        // any other exception ends the loop. For example, first attempt fails,
                        // user types a password, second attempt succeeds: the loop exits with the
                        // certificate.
                        do
                        {
                            // Reset on every pass, so only a password confirmed in the form can
                            // cause another attempt.
                            reload = true;
                            try
                            {

                                // A whitespace-only password is treated as no password and the
                                // one-argument constructor is used.
                                if (string.IsNullOrWhiteSpace(password))
                                {
                                    retVal = new X509Certificate2(pathFilePariviaFirmaDigitale);
                                }
                                else
                                {
                                    retVal = new X509Certificate2(pathFilePariviaFirmaDigitale, password);
                                }
                            }
                            catch (System.Security.Cryptography.CryptographicException ex)
                            {
                                // This message remains set even if a later retry succeeds; callers
                                // only test whether the returned certificate is null.
                                msgCertificato = "impossibile utilizzare il certificato nel file indicato.\r\n" + ex.Message;
                                frmPassword frm = new frmPassword();
                                // The previous password is passed to the form, so on a repeated
                                // failure the user sees what was last tried.
                                if ((frm.mostra(password)) == DialogResult.OK)
                                {
                                    password = frm.password;
                                    reload = false;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any non-cryptographic error, such as an unreadable file, ends
                                // the loop at once with no password prompt.
                                msgCertificato = "impossibile utilizzare il certificato nel file indicato.\r\n" + ex.Message;
                            }

                        } while (!reload);
                    }
                    break;

                // The certificate is found by matching its serial number against every certificate
                // that X509StoreManager.LoadCertificates returns; the first match wins.
                case (int)frmCertificati.tipi_certificati.Store:
                    string serialCert = Properties.Settings.Default.CertificatoStore;
                    if (string.IsNullOrWhiteSpace(serialCert))
                    {
                        msgCertificato = "è necessario selezionare un certificato.";
                    }
                    else
                    {
                        List<X509Certificate2> certificati = X509StoreManager.LoadCertificates();
                        // Reads the setting again rather than serialCert; both hold the same value
                        // here.
                        retVal = certificati.FirstOrDefault(c => c.SerialNumber == Properties.Settings.Default.CertificatoStore);
                        if (retVal == null)
                            msgCertificato = "il certificato selezionato non è più reperibile nello store.";
                    }
                    break;

                // The smart card path never yields a certificate object; signing goes through
                // dikeSmartCard and Forniture.firmaDaSmartCard instead.
                case (int)frmCertificati.tipi_certificati.Smartcard:
                    msgCertificato = "non è possibile reperire il certificato dalla smart card.";
                    break;

            }
            return retVal;
        }

        /// <summary>
        /// Returns true only when the certificate type is Smartcard and pathDike names an existing
        /// file. For any other type it returns false with an empty message, which elaboraForniture
        /// reads as "try a file or store certificate".
        /// </summary>
        private bool dikeSmartCard(out string msg)
        {
            msg = "";
            bool retVal = false;

            if (Properties.Settings.Default.TipoCertificato == (int)frmCertificati.tipi_certificati.Smartcard)
            {
                string pathDike = Properties.Settings.Default.pathDike;

                if (string.IsNullOrWhiteSpace(pathDike))
                {
                    msg = "è necessario impostare il percorso dell'aplicazione DIKE.";
                }
                else
                {
                    if (File.Exists(pathDike))
                    {
                        retVal = true;
                    }
                    else
                    {
                        msg = "il percorso indicato per il programma DIKE non è corretto.";
                    }
                }
            }
            return retVal;
        }
        #endregion Certificato


        #region Menus
        /// <summary>
        /// The parameters dialog is modal and its result is ignored; nothing on this form depends
        /// on it.
        /// </summary>
        private void mniParametri_Click(object sender, EventArgs e)
        {
            frmParametri frm = new frmParametri();
            frm.ShowDialog();
        }

        private void mniImpostazioni_Click(object sender, EventArgs e)
        {
            frmImpostazioni frm = new frmImpostazioni();
            // Only on OK are the sign controls and the selection column reapplied; Cancel leaves
            // the form as it was.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                impostaControlliVisibiliPerFirma();
                impostaVisibilitaColonnaSelezionato();
            }
        }


        /// <summary>
        /// Signing UI is shown only when both GestioneFirmaUser and GestioneFirma are true. The
        /// signed tab is removed and re-added rather than hidden, because a TabPage cannot be
        /// hidden with Visible.
        /// </summary>
        private void impostaControlliVisibiliPerFirma()
        {
            //firma
            bool visibile = Properties.Settings.Default.GestioneFirmaUser && Properties.Settings.Default.GestioneFirma;
            mniCertificati.Visible = visibile;
            btnFirma.Visible = visibile;

            //Forniture firmate
            if (tabFiles.TabPages.Contains(tpgFirmate))
            {
                if (!visibile)
                {
                    tabFiles.TabPages.Remove(tpgFirmate);
                }
            }
            else
            {
                if (visibile) 
                {
                    // The page is appended at the end, which is also its designer position, so the
                    // other tabs keep their indexes.
                    tabFiles.TabPages.Add(tpgFirmate);
                }
            }
        }

        private void mniEsci_Click(object sender, EventArgs e)
        {
            // Closing goes through FormClosing, so the list is saved as with any other close.
            this.Close();
        }

        private void mniCertificati_Click(object sender, EventArgs e)
        {
            // Certificate choices are stored in settings by that dialog and read again at each run
            // by getCertificato and dikeSmartCard.
            frmCertificati frm = new frmCertificati();
            frm.ShowDialog();
        }

        /// <summary>
        /// quando la cella di una gridview cambia...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // All five grids share this handler and compare against the first grid's state column
            // index. That works because every grid adds the same six columns in the same order.
            // e.Value is the bound elaborato value and is null for rows without data.
            if (e.ColumnIndex == colStatoGrid1.Index && e.Value != null)
            {
                DataGridView dgv = (sender as DataGridView);
                // Each grid row is bound to one TabFileItem from the state list shown by that
                // grid.
                TabFileItem fi = (TabFileItem)dgv.Rows[e.RowIndex].DataBoundItem;

                string toolTipText = "";
                // Unprocessed items get a blank image and an empty tooltip. Processed items show
                // the error icon when there is any error, the warning icon when there are only
                // warnings, and the ok icon otherwise.
                if (fi.elaborato)
                {
                    if (fi.numeroErrori > 0)
                    {
                        e.Value = Properties.Resources.close2;
                        // For example, 1 error and no warnings gives "1 errore presente"; 2 errors
                        // and 1 warning give "2 errori e 1 avvertimento  presenti", because the
                        // plural test uses the summed count of 3.
                        toolTipText = string.Format("{0} {1} ", fi.numeroErrori, fi.numeroErrori > 1 ? "errori" : "errore");
                        if (fi.numeroAvvertimenti > 0)
                        {
                            toolTipText += string.Format("e {0} {1} ", fi.numeroAvvertimenti, fi.numeroAvvertimenti > 1 ? "avvertimenti" : "avvertimento");
                        }
                        // The + is evaluated before > and the ternary, so this tests whether the
                        // combined count is above one.
                        toolTipText += fi.numeroErrori + fi.numeroAvvertimenti > 1 ? " presenti" : "presente";
                    }
                    else
                    {
                        if (fi.numeroAvvertimenti > 0)
                        {
                            e.Value = Properties.Resources.warning;
                            toolTipText = string.Format("{0} {1}", fi.numeroAvvertimenti, fi.numeroAvvertimenti > 1 ? "avvertimenti presenti" : "avvertimento presente");
                        }
                        else
                        {
                            e.Value = Properties.Resources.ok;
                            toolTipText = "File elaborato senza errori";
                        }
                    }
                }
                else
                {
                    e.Value = Properties.Resources.spazio;
                }

                // The tooltip is written on every formatting pass; the empty string clears a
                // tooltip left from an earlier state of the row.
                dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = toolTipText;
            }
        }

        /// <summary>
        /// quando si clicca sulla cella
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 is the header row and is ignored; a click on a state icon opens that
            // row's log, using the same shared column index as the formatting handler.
            if (e.RowIndex > -1 && e.ColumnIndex == colStatoGrid1.Index)
            {
                DataGridView dgv = (sender as DataGridView);
                TabFileItem fi = (TabFileItem)dgv.Rows[e.RowIndex].DataBoundItem;

                apriLog(fi);
            }
        }
        #endregion Menus


        #region Grid
        /// <summary>
        /// The selection checkbox follows the ColonnaSelezione setting only on the first three
        /// grids; the error and signed grids never show it.
        /// </summary>
        private void impostaVisibilitaColonnaSelezionato()
        {
            bool visibile = Properties.Settings.Default.ColonnaSelezione;
            colSelezionatoGrid1.Visible = visibile;
            colSelezionatoGrid2.Visible = visibile;
            colSelezionatoGrid3.Visible = visibile;
            colSelezionatoGrid4.Visible = false;
            colSelezionatoGrid5.Visible = false;
        }

        /// <summary>
        /// impostazioni di stile uguali per tutte le grid presenti
        /// </summary>
        private void impostaStileHeaders()
        {
            // Must run before the DataSource assignments in Load, or the grids would add a column
            // for every public property of TabFileItem.
            dgvDaControllare.AutoGenerateColumns = false;
            dgvDaConfermare.AutoGenerateColumns = false;
            dgvErrate.AutoGenerateColumns = false;
            dgvDaFirmare.AutoGenerateColumns = false;
            dgvFirmate.AutoGenerateColumns = false;

            // Only the first grid gets an initial sort by date, newest first; it is requested
            // before that grid is bound.
            dgvDaControllare.Sort(colDataGrid1, ListSortDirection.Descending);


            // Header alignment is set in code to match the cells: checkbox and state centred, and
            // size right-aligned like the "#,##0 KB" values.
            colSelezionatoGrid1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colSelezionatoGrid2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colSelezionatoGrid3.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colSelezionatoGrid4.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colSelezionatoGrid5.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            colStatoGrid1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colStatoGrid2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colStatoGrid3.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colStatoGrid4.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colStatoGrid5.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            colKbGrid1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            colKbGrid2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            colKbGrid3.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            colKbGrid4.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            colKbGrid5.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        #endregion Grid


        #region Gestione forniture
        /// <summary>
        /// gestisce la progress bar in base allo stato del processo del singolo file
        /// </summary>
        private void FileManager_ValidaFileChangedEventHandler(object sender, EventArgs e)
        {
            // The handler assumes Forniture always raises this event with ValidaFileEventArgs; any
            // other argument type would throw on the cast.
            Forniture.ValidaFileEventArgs fee = (Forniture.ValidaFileEventArgs)e;
            switch (fee.Stato)
            {
                case Forniture.StatiValidaFile.start: //argomento: numero di steps totale
                    // Maximum is the reported step count plus 3, which covers the three
                    // PerformStep calls that elaboraForniture makes per file. For example, 10
                    // steps gives a maximum of 13 with Step 1.
                    prbFiles.Maximum = ((int)fee.Argomento) + 3;//inizio (+1), creazione (+1), fine (+1)
                    prbFiles.Value = 0;
                    break;
                case Forniture.StatiValidaFile.step:
                    prbFiles.PerformStep();
                    break;
                case Forniture.StatiValidaFile.end:
                    // The bar is reset at the end of each file, so every file is shown from zero.
                    prbFiles.Value = 0;
                    break;
            }
        }

        /// <summary>
        /// Turns a state into the Italian words used in the duplicate-file message; any value
        /// outside the five states reads as "eliminate".
        /// </summary>
        private string DecodeStato(StatoTabFileItem stato)
        {
            string retVal = "";
            switch (stato)
            {
                case StatoTabFileItem.daControllare:
                    retVal = "da controllare";
                    break;

                case StatoTabFileItem.errate:
                    retVal = "con errori";
                    break;

                case StatoTabFileItem.daConfermare:
                    retVal = "da confermare";
                    break;

                case StatoTabFileItem.daFirmare:
                    retVal = "da firmare";
                    break;

                case StatoTabFileItem.firmato:
                    retVal = "firmati";
                    break;

                default:
                    retVal = "eliminate";
                    break;
            }
            return retVal;
        }
        #endregion Gestione forniture


        #region Buttons
        private void btnAggiungiFile_Click(object sender, EventArgs e)
        {
            //scelta del file
            bool multiSelezione = Properties.Settings.Default.Multiselezione;
            // The filter is set on every click, replacing the designer's PFX filter on the shared
            // dialog.
            dlgOpenFile.Filter = "File XML|*.xml|Tutti i file|*.*";
            dlgOpenFile.Title = string.Format("INPS :: Selezione {0} ", multiSelezione ? "file forniture" : "file fornitura");
            // With multiselect off, FileNames still holds the single chosen file, so the loop
            // below serves both modes.
            dlgOpenFile.Multiselect = multiSelezione;
            if (!string.IsNullOrWhiteSpace(Properties.Settings.Default.CartellaFile))
            {
                dlgOpenFile.InitialDirectory = Properties.Settings.Default.CartellaFile;
            }
            if (dlgOpenFile.ShowDialog() == DialogResult.OK)
            {

                // Only the folder of the first chosen file is remembered; files from one dialog
                // always share a folder.
                string percorso = Path.GetDirectoryName(dlgOpenFile.FileName);

                // Settings are saved only when the folder has changed, to avoid a write on every
                // add.
                if (Properties.Settings.Default.CartellaFile != percorso)
                {
                    Properties.Settings.Default.CartellaFile = percorso;
                    Properties.Settings.Default.Save();
                }

                //reperimento file e calcolo md5
                //aggiunta file alla gestione

                string fileGiaPresenti = "";
                string fileNonAggiunti = "";
                string fileDaEliminare = "";
                // Each file ends up either added or recorded in one of the rejection texts; a
                // single combined message follows the loop.
                foreach (var f in dlgOpenFile.FileNames)
                {
                    bool found = false;

                    string fileName = Path.GetFileName(f);

                    //controllo preliminare dimensione massima source file
                    if (Properties.Settings.Default.MaxFileSizeMB > 0)
                    {
                        FileInfo fileInfo = new FileInfo(f);
                        // The limit is in megabytes and is compared in bytes; for example, 5
                        // allows up to 5 × 1024 × 1024 = 5,242,880 bytes.
                        if (fileInfo.Length > (Properties.Settings.Default.MaxFileSizeMB * 1024 * 1024))
                        {
                            fileDaEliminare += fileName + Environment.NewLine;
                            // found here means "rejected", so the hash and duplicate checks are
                            // skipped for oversized files.
                            found = true;
                        }
                    }

                    if (!found)
                    {
                        //reperimento md5
                        string md5 = FileManager.GetMD5Hash(f);
                        //controllo se file presente
                        foreach (var lf in lista.items)
                        {
                            // Duplicates are detected by MD5 of the content across every state
                            // list, not by name. A renamed copy is rejected and reported under its
                            // stored name, while a different file with the same name is accepted.
                            TabFileItem fi = lf.FirstOrDefault(l => l.md5 == md5);
                            if (fi != null)
                            {
                                fileGiaPresenti += string.Format("- {0}\r\n\r\n  già presente nelle forniture {1} con nome\r\n\r\n  {2}\r\n\r\n\r\n", fileName, DecodeStato(lf.Stato), fi.nome);
                                found = true;
                                // Stops at the first list holding the hash, so each rejected file
                                // is reported once.
                                break;
                            }
                        }

                        //aggiunta elemento
                        if (!found)
                        {
                            // The new item is built from the full path and its hash;
                            // ListaFiles.AddItem files it, and its ListChanged event updates the
                            // tab caption and buttons.
                            TabFileItem fi = new TabFileItem(f, md5);
                            lista.AddItem(fi);
                        }
                    }
                }

                string msg = "";

                if (!string.IsNullOrWhiteSpace(fileGiaPresenti))
                {
                    msg = "I seguenti file non sono stati aggiunti perché già lavorati:\r\n\r\n" + fileGiaPresenti;
                }
                if (!string.IsNullOrWhiteSpace(fileNonAggiunti))
                {
                    msg += (string.IsNullOrWhiteSpace(msg) ? "" : "\r\n\r\n") + "I seguenti file non sono stati aggiunti perché già presenti:\r\n\r\n" + fileNonAggiunti;
                }
                if (!string.IsNullOrWhiteSpace(fileDaEliminare))
                {
                    msg += (string.IsNullOrWhiteSpace(msg) ? "" : "\r\n\r\n") + "I seguenti file non sono stati aggiunti superano da dimensione massima:\r\n\r\n" + fileDaEliminare;
                }

                // Skipped when nothing was rejected, so a clean add shows no dialog.
                if (msg != "")
                {
                    Program.messaggio(msg);
                }
            }
        }

        //gestione pulsanti "Rimuovi" ...
        private void btnRimovi_Click(object sender, EventArgs e)
        {
            // One handler serves the five remove buttons; the sender picks the grid, and any other
            // sender does nothing.
            DataGridView dgv = null;
            if (sender == btnRimoviDaControllare)
            {
                dgv = dgvDaControllare;
            }
            else if (sender == btnRimuoviErrate)
            {
                dgv = dgvErrate;
            }
            else if (sender == btnRimuoviDaConfermare)
            {
                dgv = dgvDaConfermare;
            }
            else if (sender == btnRimuoviDaFirmare)
            {
                dgv = dgvDaFirmare;
            }
            else if (sender == btnRimuoviFirmato)
            {
                dgv = dgvFirmate;
            }

            if (dgv != null)
            {
                // CurrentRow is null when the grid is empty or has no current cell, and then
                // nothing is asked.
                if (dgv.CurrentRow != null)
                {
                    TabFileItem fi = (TabFileItem)dgv.CurrentRow.DataBoundItem;
                    if (Program.domanda("Eliminare l'elemento selezionato dalla lista?"))
                    {
                        // Removal goes through lista rather than the grid, so ListChanged updates
                        // the caption and disables the buttons when the list becomes empty.
                        lista.RemoveItem(fi);
                    }
                }
            }
        }

        //gestione pulsanti "Elimina tutto" ...
        private void btnEliminaTutto_Click(object sender, EventArgs e)
        {
            DataGridView dgv = null;
            if (sender == btnEliminaTuttoDaControllare)
            {
                dgv = dgvDaControllare;
            }
            else if (sender == btnEliminaTuttoErrate)
            {
                dgv = dgvErrate;
            }
            else if (sender == btnEliminaTuttoDaConfermare)
            {
                dgv = dgvDaConfermare;
            }
            else if (sender == btnEliminaTuttoDaFirmare)
            {
                dgv = dgvDaFirmare;
            }
            else if (sender == btnEliminaTuttoFirmato)
            {
                dgv = dgvFirmate;
            }

            if (dgv != null)
            {
                if (Program.domanda("Eliminare tutti gli elementi presenti nella lista?"))
                {
                    // Walks from the last row down because each RemoveItem shrinks the bound list.
                    // With three rows, removing index 0 first would shift the others up, and index
                    // 1 would then skip a row.
                    for (int i = dgv.Rows.Count - 1; i >= 0; i--)
                    {
                        TabFileItem fi = (TabFileItem)dgv.Rows[i].DataBoundItem;
                        lista.RemoveItem(fi);
                    }

                }
            }
        }

        //gestione pulsanti "Visualizza log" ...
        private void btnLog_Click(object sender, EventArgs e)
        {
            // The check tab has no log button, so no branch maps to its grid.
            DataGridView dgv = null;
            if (sender == btnLogErrate)
            {
                dgv = dgvErrate;
            }
            else if (sender == btnLogDaConfermare)
            {
                dgv = dgvDaConfermare;
            }
            else if (sender == btnLogDaFirmare)
            {
                dgv = dgvDaFirmare;
            }
            else if (sender == btnLogFirmati)
            {
                dgv = dgvFirmate;
            }

            if (dgv != null)
            {
                if (dgv.CurrentRow != null)
                {
                    TabFileItem fi = (TabFileItem)dgv.CurrentRow.DataBoundItem;

                    apriLog(fi);
                }
            }
        }

        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking anywhere on a grid, even a header, opens the log of the current row
            // if there is one.
            DataGridView dgv = (sender as DataGridView);
            if (dgv != null)
            {
                if (dgv.CurrentRow != null)
                {
                    TabFileItem fi = (TabFileItem)dgv.CurrentRow.DataBoundItem;

                    apriLog(fi);
                }
            }
        }


        /// <summary>
        /// Gestisce l'avvio della procedura di controllo delle forniture in base alle preferenze locali
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnControllaForniture_Click(object sender, EventArgs e)
        {
            // An empty destination makes output go next to each source file, after confirmation.
            // This check runs before the stop test, so it also appears when the button is pressed
            // as "Arresta".
            string cartellaDestinazione = Properties.Settings.Default.CartellaDestinazione;
            if (string.IsNullOrEmpty(cartellaDestinazione))
            {
                if (!Program.domanda("Attenzione.\r\n\r\nNelle preferenze non è stata specificata la cartella di destinazione.\r\n\r\nI file di output verranno creati nelle corrispondenti cartelle di origine.\r\n\r\nContinuare?"))
                {
                    return;
                }
            }

            // PreparazioneInCorso is a static flag shared with Forniture. While a run is active,
            // DoEvents in elaboraForniture lets this handler run again, and clearing the flag asks
            // the loop to stop after the current file.
            if (Forniture.PreparazioneInCorso)
            {
                //maschera aperta e pulsante avvia diventato arresta e ri-premuto...
                Forniture.PreparazioneInCorso = false;
            }
            else
            {
                //avvio processo APP...
                string bck_btnAvvia = btnAvvia.Text;
                // The caption is saved and restored so the same button reads as a stop command
                // during the run.
                btnAvvia.Text = "Arresta";

                Forniture.PreparazioneInCorso = true;
                elaboraForniture(operazioni.controlla);
                // Cleared after elaboraForniture returns, whether the run finished, was abandoned
                // or failed inside its own catch.
                Forniture.PreparazioneInCorso = false;

                btnAvvia.Text = bck_btnAvvia;
            }

        }

        private void btnConfermaForniture_Click(object sender, EventArgs e)
        {
            // Confirm and sign have no stop button; they always run to the end of their grid.
            elaboraForniture(operazioni.conferma);
        }

        private void btnFirmaForniture_Click(object sender, EventArgs e)
        {
            elaboraForniture(operazioni.firma);
        }
        #endregion Buttons


        #region list e tab gestion
        private void liste_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Every list in lista.items is a StatusBindingList that knows its own state, so one
            // handler serves all five.
            StatoTabFileItem status = ((StatusBindingList<TabFileItem>)sender).Stato;
            aggiornaTab(sender, status);
        }

        /// <summary>
        /// Maps a state to its tab and buttons; states with no log or forward button pass null for
        /// it.
        /// </summary>
        private void aggiornaTab(object sender, StatoTabFileItem stato)
        {
            switch (stato)
            {
                case StatoTabFileItem.daControllare:
                    tabListChanged(sender, tpgDaControllare, btnRimoviDaControllare, btnEliminaTuttoDaControllare, null, btnAvvia);
                    break;
                case StatoTabFileItem.errate:
                    tabListChanged(sender, tpgErrate, btnRimuoviErrate, btnEliminaTuttoErrate, btnLogErrate, null);
                    break;
                case StatoTabFileItem.daConfermare:
                    tabListChanged(sender, tpgDaConfermare, btnRimuoviDaConfermare, btnEliminaTuttoDaConfermare, btnLogDaConfermare, btnConfermaForniture);
                    break;
                case StatoTabFileItem.daFirmare:
                    tabListChanged(sender, tpgDaFirmare, btnRimuoviDaFirmare, btnEliminaTuttoDaFirmare, btnLogDaFirmare, btnFirma);
                    break;
                case StatoTabFileItem.firmato:
                    tabListChanged(sender, tpgFirmate, btnRimuoviFirmato, btnEliminaTuttoFirmato, btnLogFirmati, null);
                    break;
            }
        }

        /// <summary>
        /// Enables the buttons only while the list has items and writes the count into the caption
        /// using the format kept in the page Tag. The local lista shadows the form field and is the
        /// list that changed.
        /// </summary>
        private void tabListChanged(object sender, TabPage tabPage, Button btnElimina, Button btnEliminaTutto, Button btnLog, Button btnAvanti)
        {
            BindingList<TabFileItem> lista = (BindingList<TabFileItem>)sender;

            bool enabled = lista.Count > 0;
            if (btnElimina != null)
            {
                btnElimina.Enabled = enabled;
            }
            if (btnEliminaTutto != null)
            {
                btnEliminaTutto.Enabled = enabled;
            }
            if (btnLog != null)
            {
                btnLog.Enabled = enabled;
            }
            if (btnAvanti != null)
            {
                btnAvanti.Enabled = enabled;
            }
            // With the Tag format "{0:#;;}", 3 gives "Forniture da controllare 3" and 0 gives the
            // caption with no number, since zero formats as empty.
            tabPage.Text = string.Format(tabPage.Tag.ToString(), lista.Count);
        }
        #endregion list e tab gestion


        #region Metodi
        /// <summary>
        /// conta le righe selzionate del datanviewgrid
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        private int rowSelectedInGrid(DataGridView dgv)
        {
            //il conteggio su un datagridview che usa databinding su una lista è sempre di tutte le righe indipendentemente se mostrate o meno
            int rows = 0;
            // With the selection column turned off, every row counts as selected; for example, 5
            // rows with 2 ticked give 5 when off and 2 when on.
            bool colonnaVisibile = Properties.Settings.Default.ColonnaSelezione;
            for (var i = dgv.RowCount - 1; i >= 0; i--)
            {
                TabFileItem fi = (TabFileItem)dgv.Rows[i].DataBoundItem;
                if (!colonnaVisibile || fi.selezionato)
                {
                    rows++;
                }
            }
            return rows;
        }

        /// <summary>
        /// inizio processo validazione o validazione + firma file
        /// </summary>
        private void elaboraForniture(operazioni operazione)
        {
            // The counters feed the final summary and the choice of tab to show afterwards.
            int forniteControllate = 0;
            int fornitureErrate = 0;
            int fornitureDaConfermare = 0;
            int fornitureDaFirmare = 0;
            int fornitureFirmate = 0;
            bool startInput = true;
            DataGridView dgv = null;

            switch (operazione)
            {
                case operazioni.controlla:
                    dgv = dgvDaControllare;
                    //contollo se ci sono elementi da esaminare
                    forniteControllate = rowSelectedInGrid(dgv);
                    if (forniteControllate == 0)
                    {
                        Program.messaggio("Nessuna fornitura selezionata.");
                        startInput = false;
                    }
                    break;
                case operazioni.conferma:
                    dgv = dgvDaConfermare;
                    //contollo se ci sono elementi da esaminare
                    fornitureDaConfermare = rowSelectedInGrid(dgv);
                    if (fornitureDaConfermare == 0)
                    {
                        Program.messaggio("Nessuna fornitura selezionata.");
                        startInput = false;
                    }
                    break;
                case operazioni.firma:
                    dgv = dgvDaFirmare;
                    //contollo se ci sono elementi da esaminare
                    fornitureDaFirmare = rowSelectedInGrid(dgv);
                    if (fornitureDaFirmare == 0)
                    {
                        Program.messaggio("Nessuna fornitura selezionata.");
                        startInput = false;
                    }
                    break;
            }

            if (startInput)
            {

                bool gestioneFirma = false;
                X509Certificate2 certificato = null;
                bool certificatoSmartCard = false;

                // Signing is attempted only when both signing settings are on; otherwise files are
                // validated and compressed only.
                if (Properties.Settings.Default.GestioneFirma && Properties.Settings.Default.GestioneFirmaUser)
                {
                    //Se è attiva la gestione della firma verifica la presenza del certificato
                    gestioneFirma = true;
                    string msg = "";

                    //controllo se SmartCard
                    certificatoSmartCard = dikeSmartCard(out msg);

                    if (!certificatoSmartCard)
                    {
                        //PFX standard
                        if (!string.IsNullOrWhiteSpace(msg))
                        {
                            //è già stato trovato un errore
                            startInput = false;
                        }
                        else if ((certificato = getCertificato(out msg)) == null)
                        {
                            //provo a recuperare il certificato
                            startInput = false;
                        }
                        if (!startInput)
                        {
                            // A sign run cannot go on without a certificate. Check and confirm
                            // runs ask whether to continue unsigned, and a "no" leaves startInput
                            // false, so nothing runs and no summary appears.
                            if (operazione == operazioni.firma)
                            {
                                Program.messaggio("Attenzione: non è possibile firmare le forniture senza certificato.");
                                startInput = false;
                            }
                            else
                            {
                                bool startAugugno = Program.domanda("Attenzione: " + msg + "\r\nSi desidera procedere senza la firma delle forniture?");
                                if (startAugugno)
                                {
                                    gestioneFirma = false;
                                    startInput = true;
                                }
                            }
                        }
                    }

                }

                if (startInput)
                {
                    //preparazioni grafiche
                    bool gestioneColonnaSelezione = Properties.Settings.Default.ColonnaSelezione;
                    prbFiles.Visible = true;
                    lblFornitura.Visible = true;
                    prbFiles.Value = 0;

                    //preparazione argomenti
                    string _codiceFiscaleINPS = Properties.Settings.Default.CodiceFiscaleINPS;
                    int _soglia730 = Properties.Settings.Default.SogliaImpCredito;
                    int _soglia770 = Properties.Settings.Default.SogliaImpCreditoAddiz;

                    try
                    {
                        // The total counts every row, selected or not. Rows are walked from the
                        // end because ChangeItemStatus takes items out of this grid's list, and
                        // that keeps the indexes of the rows not yet visited valid. With 4 rows, i
                        // = 3 shows "Fornitura 1 di 4".
                        int totaleFornitura = dgv.RowCount;
                        for (var i = dgv.RowCount - 1; i >= 0; i--)
                        {
                            lblFornitura.Text = string.Format("Fornitura {0} di {1}", totaleFornitura - i, totaleFornitura);
                            // Highlights the row being processed; the repaint happens at the
                            // DoEvents call.
                            dgv.Rows[i].Selected = true;
                            TabFileItem fi = (TabFileItem)dgv.Rows[i].DataBoundItem;
                            bool pass = true;

                            //controllo se gestire o meno la colonna di selezione
                            if (!gestioneColonnaSelezione || fi.selezionato)
                            {
                                //valida
                                if (operazione == operazioni.controlla)
                                {
                                    // A passing file goes straight to daFirmare. A failing file
                                    // goes to errate when it has errors, or to daConfermare when
                                    // it has only warnings. pass stays false, so compression and
                                    // signing are skipped for it.
                                    if (pass = Forniture.ValidaFile(fi, _codiceFiscaleINPS, _soglia730, _soglia770))
                                    {
                                        //possibili scenari consentiti:
                                        //   <Invia>VALIDA</Invia> - <NumeroFornitureErrate>0</NumeroFornitureErrate>
                                        //   <Invia>MIXATA</Invia> - <NumeroFornitureErrate>x</NumeroFornitureErrate>
                                        //   <Invia>ERRATA</Invia> - <NumeroFornitureErrate>x</NumeroFornitureErrate>
                                        //   <Invia>ERRATA</Invia> - <NumeroFornitureErrate>0</NumeroFornitureErrate>

                                        lista.ChangeItemStatus(fi, StatoTabFileItem.daFirmare);
                                    }
                                    else if (fi.numeroErrori > 0)
                                    {
                                        fornitureErrate++;
                                        lista.ChangeItemStatus(fi, StatoTabFileItem.errate);
                                    }
                                    else if (fi.numeroAvvertimenti > 0)
                                    {
                                        fornitureDaConfermare++;
                                        lista.ChangeItemStatus(fi, StatoTabFileItem.daConfermare);
                                    }
                                }
                                else if (operazione == operazioni.conferma)
                                {
                                    // Confirming clears the warning count so the state icon turns
                                    // to ok, then moves the file on to be signed.
                                    fi.numeroAvvertimenti = 0; //reset del contatore
                                    lista.ChangeItemStatus(fi, StatoTabFileItem.daFirmare);
                                }


                                // The three PerformStep calls per processed file are the 3 extra
                                // steps added to Maximum when validation starts.
                                prbFiles.PerformStep();

                                //archivio
                                if (pass && operazione != operazioni.firma)
                                {
                                    // Compression runs for check and confirm; a sign run skips it
                                    // and keeps pass true so it goes straight to signing. A failed
                                    // compression sets pass false, which also prevents signing.
                                    if (pass = Forniture.comprimiFile(fi))
                                    {
                                        // Counted as "to sign" here and taken back at signing. For
                                        // example, 3 compressed with 2 signed ends with 1 to sign
                                        // and 2 signed.
                                        fornitureDaFirmare++;
                                        lista.ChangeItemStatus(fi, StatoTabFileItem.daFirmare);
                                    }

                                }
                                prbFiles.PerformStep();

                                //firma
                                if (pass)
                                {
                                    if (gestioneFirma)
                                    {
                                        if (certificatoSmartCard)
                                        {
                                            //smart card
                                            pass = Forniture.firmaDaSmartCard(fi, getPathDati());
                                        }
                                        else
                                        {
                                            //certificato da pfx o store
                                            pass = Forniture.firmaFile(fi, certificato);
                                        }
                                        // Only a successful signature moves the file to firmato; a
                                        // failed one leaves it in daFirmare.
                                        if (pass)
                                        {
                                            fornitureFirmate++;
                                            fornitureDaFirmare--;
                                            lista.ChangeItemStatus(fi, StatoTabFileItem.firmato);
                                        }
                                    }

                                }
                                prbFiles.PerformStep();

                                // The item's log is flushed after each file, so apriLog can open
                                // it while later files are still running.
                                fi.flushLog();
                                // Lets the UI repaint and lets the "Arresta" click run, which
                                // clears PreparazioneInCorso before the check below.
                                System.Windows.Forms.Application.DoEvents();

                                //avviso uscita
                                if (operazione == operazioni.controlla && !Forniture.PreparazioneInCorso)
                                {
                                    if (Program.domanda("Confermi l'abbandono dell'operazione?"))
                                    {
                                        break;
                                    }
                                    // The run goes on, so the button reads as a stop request again.
                                    Forniture.PreparazioneInCorso = true;
                                }

                            }



                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception stops the remaining files; the finally block still hides
                        // the progress controls and reports the counts reached.
                        Program.messaggio(ex.Message);
                    }
                    finally
                    {

                        //resetto comunque la guyi
                        prbFiles.Visible = false;
                        lblFornitura.Visible = false;

                        //messaggio di fine
                        string messaggioFinale = "";
                        if (operazione == operazioni.controlla)
                        {
                            messaggioFinale += string.Format("Controllate {0} forniture:\r\n\r\n", forniteControllate);
                            messaggioFinale += string.Format(" - forniture con errori = {0}\r\n", fornitureErrate);
                            messaggioFinale += string.Format(" - forniture da confermare = {0}\r\n", fornitureDaConfermare);
                            messaggioFinale += string.Format(" - forniture da firmare = {0}\r\n", fornitureDaFirmare);
                            if (Properties.Settings.Default.GestioneFirma && Properties.Settings.Default.GestioneFirmaUser)
                            {
                                messaggioFinale += string.Format(" - forniture firmate = {0}\r\n", fornitureFirmate);
                            }
                            Program.messaggio(messaggioFinale);
                            // Shows the most urgent tab: errors first, then to confirm, then to
                            // sign, then signed, otherwise daFirmare. This relies on tab indexes
                            // equalling StatoTabFileItem values, which follows the designer's page
                            // order. For example, 0 errors and 2 to confirm selects the confirm
                            // tab.
                            tabFiles.SelectedIndex = fornitureErrate > 0 ? (int)StatoTabFileItem.errate : fornitureDaConfermare > 0 ? (int)StatoTabFileItem.daConfermare : fornitureDaFirmare > 0 ? (int)StatoTabFileItem.daFirmare : Properties.Settings.Default.GestioneFirma && Properties.Settings.Default.GestioneFirmaUser && fornitureFirmate > 0 ? (int)StatoTabFileItem.firmato : (int)StatoTabFileItem.daFirmare;
                        }
                        else if (operazione == operazioni.conferma)
                        {
                            messaggioFinale += string.Format("Confermate {0} forniture:\r\n\r\n", fornitureDaConfermare);
                            messaggioFinale += string.Format(" - forniture da firmare = {0}\r\n", fornitureDaFirmare);
                            if (Properties.Settings.Default.GestioneFirma && Properties.Settings.Default.GestioneFirmaUser)
                            {
                                messaggioFinale += string.Format(" - forniture firmate = {0}\r\n", fornitureFirmate);
                            }
                            Program.messaggio(messaggioFinale);
                            // After confirming, the tab to sign is preferred whenever files are
                            // still unsigned.
                            tabFiles.SelectedIndex = fornitureDaFirmare > 0 ? (int)StatoTabFileItem.daFirmare : fornitureDaConfermare > 0 ? (int)StatoTabFileItem.daConfermare : Properties.Settings.Default.GestioneFirma && Properties.Settings.Default.GestioneFirmaUser && fornitureFirmate > 0 ? (int)StatoTabFileItem.firmato : (int)StatoTabFileItem.daFirmare;
                        }
                        else if (operazione == operazioni.firma)
                        {
                            // For a sign run, fornitureDaFirmare started as the selected count and
                            // was reduced by each signature, so it reports the files left
                            // unsigned.
                            messaggioFinale += string.Format("Confermate {0} forniture:\r\n\r\n", fornitureDaFirmare);
                            messaggioFinale += string.Format(" - forniture firmate = {0}\r\n", fornitureFirmate);
                            Program.messaggio(messaggioFinale);
                            tabFiles.SelectedIndex = fornitureDaFirmare > 0 ? (int)StatoTabFileItem.daFirmare : Properties.Settings.Default.GestioneFirma && Properties.Settings.Default.GestioneFirmaUser && fornitureFirmate > 0 ? (int)StatoTabFileItem.firmato : (int)StatoTabFileItem.daFirmare;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The log is looked for in the destination folder when one is set, otherwise in the item's
        /// percorso, under the name "&lt;md5&gt;.&lt;logFileExtension&gt;". It is opened with
        /// Program.startProcess, and a missing log shows its full expected path.
        /// </summary>
        private void apriLog(TabFileItem fi)
        {
            string folder = Properties.Settings.Default.CartellaDestinazione;
            string t = string.IsNullOrWhiteSpace(folder) ? fi.percorso : folder;
            // The log is named by content hash rather than by file name, so renamed sources still
            // find their log.
            string fileLogEmbeddedName = Path.Combine(t, fi.md5 + "." + Properties.Settings.Default.logFileExtension);

            if (File.Exists(fileLogEmbeddedName))
            {
                Program.startProcess(fileLogEmbeddedName);
            }
            else
            {
                Program.messaggio("Impossibile reperire il file di log:\r\n" + fileLogEmbeddedName);
            }
        }
        #endregion Metodi
    }
}
