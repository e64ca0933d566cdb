/*
 * Flat serializable target that the converters fill from the CAF, professional or association
 * subject shapes; every string field starts as "" and the converters also write "" in place of
 * null.
 */
using System;

namespace AcqMod730.FornituraInpsTesoro7304.DTO
{
    [Serializable()]
    public class SoggettoAssFiscale
    {
        /// <summary>
        /// No initializer: a new instance holds the enum's zero value until a converter assigns a
        /// kind.
        /// </summary>
        public TipoSoggettoAssFiscale TipoSoggetto;
        public string CodiceFiscale = "";
        public string Denominazione = "";
        public string NumeroAlbo = "";
        public string Comune = "";
        public string Provincia = "";
        public string CodiceComune = "";
        public string Cap = "";
        public string Indirizzo = "";
        public string Telefono = "";
        public string Fax = "";
        public string Email = "";
        /// <summary>
        /// The _Sede fields are written only in the CAF case, from the peripheral office domicile.
        /// </summary>
        public string Comune_Sede = "";
        public string Provincia_Sede = "";
        public string CodiceComune_Sede = "";
        public string Cap_Sede = "";
        public string Indirizzo_Sede = "";
        public string Telefono_Sede = "";
        public string Fax_Sede = "";
        public string Email_Sede = "";
        public string Codice_Sede = "";
        /// <summary>
        /// Written only for an association; empty for the other kinds.
        /// </summary>
        public string CodiceFiscale_Professionista_Ass = "";
        public string Nominativo_Professionista_Ass = "";
    }
}
