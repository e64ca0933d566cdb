using System;
using System.IO;
using System.Text;

namespace welvidex.DTO
{
    /// <summary>
    /// Stato di lavorazione di una fornitura: il valore indicizza ListaFiles.items e le schede.
    /// </summary>
    public enum StatoTabFileItem
    {
        daControllare,
        errate,
        daConfermare,
        daFirmare,
        firmato
    }

    /// <summary>
    /// Una fornitura nelle liste: il file su cui si lavora, il suo stato e il suo log.
    /// </summary>
    [Serializable]
    public class TabFileItem
    {
        private string _nomeCompleto;
        private StringBuilder log = new StringBuilder();

        public TabFileItem(string file, string md5)
        {
            nomeOriginale = file;
            nomeCompleto = file;
            this.md5 = md5;
            stato = StatoTabFileItem.daControllare;
        }

        // proprietà mostrate nelle griglie
        public bool selezionato { get; set; }
        public string nome { get; private set; }
        public DateTime data { get; private set; }
        public long kb { get; private set; }
        public string percorso { get; private set; }
        public bool elaborato { get; set; }

        /// <summary>
        /// Il file su cui si lavora (originale, compresso o firmato): nome, percorso, data e
        /// dimensione seguono il file indicato.
        /// </summary>
        public string nomeCompleto
        {
            get { return _nomeCompleto; }
            set
            {
                _nomeCompleto = value;
                FileInfo fileInfo = new FileInfo(value);
                nome = fileInfo.Name;
                percorso = fileInfo.DirectoryName;
                data = fileInfo.Exists ? fileInfo.LastWriteTime : DateTime.Now;
                kb = fileInfo.Exists ? (fileInfo.Length + 1023) / 1024 : 0;
            }
        }

        public string nomeOriginale { get; private set; }
        public string md5 { get; private set; }
        public StatoTabFileItem stato { get; set; }
        public int numeroErrori { get; set; }
        public int numeroAvvertimenti { get; set; }

        #region Log
        /// <summary>
        /// file di log: nella cartella di destinazione o, se non indicata, in quella del file
        /// </summary>
        private string fileLog
        {
            get
            {
                string cartella = Properties.Settings.Default.CartellaDestinazione;
                return Path.Combine(string.IsNullOrWhiteSpace(cartella) ? percorso : cartella, md5 + "." + Properties.Settings.Default.logFileExtension);
            }
        }

        /// <summary>
        /// svuota il log e azzera i contatori
        /// </summary>
        public void clearLog()
        {
            log.Clear();
            numeroErrori = 0;
            numeroAvvertimenti = 0;
            if (File.Exists(fileLog))
            {
                File.Delete(fileLog);
            }
        }

        public void addInfo(string testo)
        {
            log.Append(testo);
        }

        public void addError(string errore)
        {
            numeroErrori++;
            log.Append("\r\nERRORE: " + errore);
        }

        public void addWarning(string avvertimento)
        {
            numeroAvvertimenti++;
            log.Append("\r\nAVVERTIMENTO: " + avvertimento);
        }

        /// <summary>
        /// accoda al file di log quanto aggiunto dall'ultima scrittura
        /// </summary>
        public void flushLog()
        {
            if (log.Length > 0)
            {
                File.AppendAllText(fileLog, log.ToString());
                log.Clear();
            }
        }
        #endregion Log
    }
}
