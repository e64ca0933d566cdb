using System;
using AcqMod730.DataContract2019;

namespace AcqMod730.FornituraInpsTesoro7304.DTO
{
    /// <summary>
    /// 
    /// Intestazione del CAF 
    /// 
    /// </summary>
    [Serializable]
    public class CAAF
    {
        /// <summary>
        ///
        /// Codice assegnato dall'Agenzia delle Entrate. 
        /// Deve contenere il codice del CAF che invia o che produce la fornituraelettronica.
        /// 
        /// </summary>
        public string CODFISCAF = "";

        /// <summary>
        ///
        /// Data della fornitura in cui viene trasmesso il 730. 
        /// Formato AAAAMMGG.
        /// 
        /// </summary>
        public DateTime DATATRASM;

        /// <summary>
        ///
        /// Ora della fornitura in cui viene trasmesso il  730. 
        /// Formato HHMMSS.
        /// 
        /// </summary>
        public DateTime TIMETRASM;

        /// <summary>
        ///
        /// Codice univoco del file. 
        /// Lunghezza fissa di 20 caratteri composto da:
        /// -	codice fiscale del CAF/commercialista (16 caratteri); 
        /// -	nr progressivo file (tipicamente sequenza di caratteri alfanumerici riferita al pacchetto di invio, 4 caratteri) 
        /// 
        /// </summary>
        public string IDPACCHETTO = "";

        /// <summary>
        ///
        /// Codice sede di trasmissione.
        /// 
        /// </summary>
        public string SEDETRASM = "";

        /// <summary>
        ///
        /// Data di produzione del file che il cliente riceve dal CAF e che va poi  consegnato al sostituto di imposta. 
        /// Nel caso in cui il file non sia  trasmesso dal CAF al sostituto di imposta, la data sarà  pari a zero.
        /// Formato AAAAMMGG.
        /// 
        /// </summary>
        public DateTime DATAPRODUZ;

        /// <summary>
        /// Not set by the constructor; starts as an empty string.
        /// </summary>
        public string CODENTE = "";

        public string DIPENDENZA = "";

        /// <summary>
        ///
        /// Indica se il file viene trasmesso all'Agenzia delle Entrate o se  è un file di produzione per il contribuente. 
        /// Non si tratta di un elemento della tracciatura ma di un elemento  utilizzato dal programma di controllo.
        ///
        /// </summary>
        public int FLAGFILE;
    }
}
