/*
 * Two serializable data holders whose string fields all start as "" rather than null, so unset
 * values read as empty: AltriDati holds two free-text fields, and Sostituto holds identity,
 * address and contact data.
 */
using System;
using System.Xml.Serialization;

namespace AcqMod730.FornituraInpsTesoro7304.DTO
{
    [Serializable()]
    public class AltriDati
    {
        public string SpazioDisposizioneUtente = "";
        public string SituazioniParticolari = "";
    }

    [Serializable()]
    public class Sostituto
    {
        public string CodiceFiscale = "";
        public string Denominazione = "";
        public string Comune = "";
        public string Provincia = "";
        public string CodiceComune = "";
        public string Cap = "";
        public string Tipologia = "";
        public string Indirizzo = "";
        public string NumCivico = "";
        public string Frazione = "";
        public string Email = "";
        public string Telefono = "";
        public string Fax = "";
        public string CodiceSede = "";
    }

}
