using System;
using System.Collections.Generic;
using AcqMod730.DataContract2019;

namespace AcqMod730.FornituraInpsTesoro7304.DTO
{
    /// <summary>
    /// 
    /// Intestazione del mod. 730 INPS Tesoro
    /// 
    /// </summary>
    [Serializable]
    public class Intestazione : CAAF
    {
        /// <summary>
        ///
        /// Totale documenti presenti nella fornitura. 
        ///
        /// </summary>
        public int TotaleDocumenti;

        /// <summary>
        ///
        /// Codice della fornitura.
        ///
        /// </summary>
        public string CodiceFornitura = "";

        /// <summary>
        ///
        /// Soggetto che asssiste l'utente alla compilazione della dichiarazione. Json: Oggetto SoggettoAssFiscale
        /// 
        /// </summary>
        public SoggettoAssFiscale SoggettoAssFiscale = null;

        /// <summary>
        ///
        /// Informazioni arrivate dallo IAC.
        /// </summary>
        [NonSerialized]
        public InformazioniServizio InformazioniServizio = null;

        /// <summary>
        /// True as soon as any schema or supply error has been added.
        /// </summary>
        public bool HasErrors
        {
            get { return Errors.Count > 0; }
        }
        public bool HasWarnings
        {
            get { return Warnings.Count > 0; }
        }

        /// <summary>
        ///
        /// Errori di validazione sull'intestazione del mod. 730.
        /// 
        /// </summary>
        public List<string> Errors = new List<string>();

        /// <summary>
        ///
        /// Warning di validazione sull'intestazione del mod. 730.
        /// 
        /// </summary>
        public List<string> Warnings = new List<string>();

        /// <summary>
        ///
        /// CodiceFiscale del Sostituto.
        /// 
        /// </summary>
        public string CodiceFiscaleSostituto = "";

        /// <summary>
        /// La stringa xml che rappresenta l'elemento
        /// </summary>
        [NonSerialized]
        public string Xml = "";

        /// <summary>
        /// 
        /// Elenco dei tipi di forniture presenti nel file.
        /// 
        /// </summary>
        public List<TipoFornitura> TipiFornitura = new List<TipoFornitura>();

        /// <summary>
        /// Position of the element's start tag in the file, used to place errors.
        /// </summary>
        public int LineNumber;

        public int LinePosition;

        public Intestazione() { }
    }
}
