/*
 * Documento7304 extends LOCAFExt with the document's XML, a line and position pair, its own
 * validation messages and birth data. HasErrors and HasWarnings are read straight from the counts
 * of the Errors and Warnings lists.
 */
using AcqMod730.DataContract2019;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace AcqMod730.FornituraInpsTesoro7304.DTO
{
    [Serializable()]
    public class Documento7304 : LOCAFExt
    {
        /// <summary>
        /// [NonSerialized] drops these fields from runtime (binary) serialization only.
        /// XmlSerializer does not honour it.
        /// </summary>
        [NonSerialized]
        public string Xml;
        public bool DACONFERMARE;
        [NonSerialized]
        public SoggettoAssFiscale SoggettoAssFiscale;
        [NonSerialized]
        public Sostituto Sostituto;
        [NonSerialized]
        public AltriDati AltriDati;
        public int LineNumber;
        public int LinePosition;
        public bool HasErrors => Errors.Count > 0;
        public bool HasWarnings => Warnings.Count > 0;
        public List<String> Errors = new List<string>();
        public List<String> Warnings = new List<string>();
        public string SESSO = "";
        /// <summary>
        /// Defaults to DateTime.MinValue when no birth date is set.
        /// </summary>
        public DateTime DATANASCITA = new DateTime();
        public string COMUNENASCITA = "";
        public string PROVINCIANASCITA = "";
    }

}
