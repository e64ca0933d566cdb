/*
 * Converts a Documento_7304SoggettoAssFiscale7304 into the flat SoggettoAssFiscale by looking at
 * the runtime type of its Item: CAF, professional or association data each select a branch that
 * sets TipoSoggetto and copies identity fields, and any other Item yields INDEFINITO. Two private
 * helpers copy a domicile into the plain address fields or a peripheral office into the _Sede
 * fields, turning each null string into "". Convert creates the destination first and passes it to
 * the helpers, so all writes land on the one returned instance.
 */
using System;
using AutoMapper;
using AcqMod730.FornituraInpsTesoro7304.DTO;
using AcqMod730.FornituraInpsTesoro7304.Utils;
using AcqMod730.DataContract2019;

namespace AcqMod730.FornituraInpsTesoro7304.Utils.Converter
{
    internal class Documento_7304SoggettoAssFiscale73042SoggettoAssFiscale
         : ITypeConverter<Documento_7304SoggettoAssFiscale7304, SoggettoAssFiscale>
    {
        /// <summary>
        /// Overwrites all eight plain address fields, null becoming ""; s must not be null, which
        /// is why every caller checks it before the call.
        /// </summary>
        private void AvvaloraDomicilioFiscale(Domicilio_Sogg_Ass_Fiscale_Type s, ref SoggettoAssFiscale d)
        {
            d.Comune = (s.Comune != null) ? s.Comune : "";
            d.Provincia = (s.Provincia != null) ? s.Provincia : "";
            d.CodiceComune = (s.CodiceComune != null) ? s.CodiceComune : "";
            d.Cap = (s.Cap != null) ? s.Cap : "";
            d.Indirizzo = (s.Indirizzo != null) ? s.Indirizzo : "";
            d.Telefono = (s.Telefono != null) ? s.Telefono : "";
            d.Fax = (s.FAX != null) ? s.FAX : "";
            d.Email = (s.Email != null) ? s.Email : "";
        }

        /// <summary>
        /// Same pattern for the peripheral office, which also copies its office code into
        /// Codice_Sede.
        /// </summary>
        private void AvvaloraSedePeriferica(Documento_7304SoggettoAssFiscale7304DatiCaf7304UfficioPerifericoCafDomicilioUffPeriferico s, ref SoggettoAssFiscale d)
        {
            d.Comune_Sede = (s.Comune != null) ? s.Comune : "";
            d.Provincia_Sede = (s.Provincia != null) ? s.Provincia : "";
            d.CodiceComune_Sede = (s.CodiceComune != null) ? s.CodiceComune : "";
            d.Cap_Sede = (s.Cap != null) ? s.Cap : "";
            d.Indirizzo_Sede = (s.Indirizzo != null) ? s.Indirizzo : "";
            d.Telefono_Sede = (s.Telefono != null) ? s.Telefono : "";
            d.Fax_Sede = (s.FAX != null) ? s.FAX : "";
            d.Email_Sede = (s.Email != null) ? s.Email : "";
            d.Codice_Sede = (s.CodiceSedePeriferica != null) ? s.CodiceSedePeriferica : "";
        }

        /// <summary>
        /// AutoMapper calls this with the source object in context.SourceValue; a value of any
        /// other type, or null, turns into null under the as cast.
        /// </summary>
        public SoggettoAssFiscale Convert(ResolutionContext context)
        {
            Documento_7304SoggettoAssFiscale7304 source = context.SourceValue as Documento_7304SoggettoAssFiscale7304;
            SoggettoAssFiscale destination = new SoggettoAssFiscale();

            // A missing source returns an empty instance, with TipoSoggetto left at its default
            // rather than set to INDEFINITO.
            if (source == null)
                return destination;

            // The is test is false for a null Item, so a missing Item falls through to the
            // INDEFINITO branch.
            if (source.Item is Documento_7304SoggettoAssFiscale7304DatiCaf7304)
            {
                destination.TipoSoggetto = TipoSoggettoAssFiscale.CAF;
                Documento_7304SoggettoAssFiscale7304DatiCaf7304 DatiCaf7304 = (Documento_7304SoggettoAssFiscale7304DatiCaf7304)source.Item;
                destination.CodiceFiscale = (((Dati_CAF_Type)DatiCaf7304).CFCaf != null) ? ((Dati_CAF_Type)DatiCaf7304).CFCaf : "";
                destination.Denominazione = (((Dati_CAF_Type)DatiCaf7304).DenominazioneCaf != null) ? ((Dati_CAF_Type)DatiCaf7304).DenominazioneCaf : "";
                // NumeroAlbo is filled only in this branch.
                destination.NumeroAlbo = (((Dati_CAF_Type)DatiCaf7304).NumeroAlbo != null) ? ((Dati_CAF_Type)DatiCaf7304).NumeroAlbo : "";
                if (DatiCaf7304.DomicilioCaf != null) AvvaloraDomicilioFiscale(DatiCaf7304.DomicilioCaf, ref destination);
                // The sede fields are copied only when both the office and its domicile exist;
                // otherwise they keep their "" defaults.
                if (DatiCaf7304.UfficioPerifericoCaf != null && DatiCaf7304.UfficioPerifericoCaf.DomicilioUffPeriferico != null) AvvaloraSedePeriferica(DatiCaf7304.UfficioPerifericoCaf.DomicilioUffPeriferico, ref destination);
            }
            else if (source.Item is Documento_7304SoggettoAssFiscale7304DatiProfessionista7304)
            {
                destination.TipoSoggetto = TipoSoggettoAssFiscale.PROF;
                Documento_7304SoggettoAssFiscale7304DatiProfessionista7304 DatiProf7304 = (Documento_7304SoggettoAssFiscale7304DatiProfessionista7304)source.Item;
                destination.CodiceFiscale = (((Dati_Professionista_Type)DatiProf7304).CFProfessionista != null) ? ((Dati_Professionista_Type)DatiProf7304).CFProfessionista : "";
                // Denominazione is built as surname, a space and the given name, then trimmed:
                // surname X and name Y give "X Y", a null surname with name Y gives " Y" trimmed
                // to "Y", and both null give "".
                destination.Denominazione = (((Dati_Professionista_Type)DatiProf7304).CognomeProfessionista != null) ? ((Dati_Professionista_Type)DatiProf7304).CognomeProfessionista : "";
                destination.Denominazione += (((Dati_Professionista_Type)DatiProf7304).NomeProfessionista != null) ? " " + ((Dati_Professionista_Type)DatiProf7304).NomeProfessionista : "";
                destination.Denominazione = destination.Denominazione.Trim();
                if (DatiProf7304.DomicilioProf != null) AvvaloraDomicilioFiscale(DatiProf7304.DomicilioProf, ref destination);
            }
            else if (source.Item is Documento_7304SoggettoAssFiscale7304DatiAssociazione7304)
            {
                destination.TipoSoggetto = TipoSoggettoAssFiscale.ASS;
                Documento_7304SoggettoAssFiscale7304DatiAssociazione7304 DatiAss7304 = (Documento_7304SoggettoAssFiscale7304DatiAssociazione7304)source.Item;
                destination.CodiceFiscale = (((Dati_Associazioni_Professionale_Type)DatiAss7304).CFAssociazione != null) ? ((Dati_Associazioni_Professionale_Type)DatiAss7304).CFAssociazione : "";
                destination.Denominazione = (((Dati_Associazioni_Professionale_Type)DatiAss7304).DenominazioneAssociazione != null) ? ((Dati_Associazioni_Professionale_Type)DatiAss7304).DenominazioneAssociazione : "";
                if (DatiAss7304.DomicilioAssociazione != null) AvvaloraDomicilioFiscale(DatiAss7304.DomicilioAssociazione, ref destination);
                // Besides the association's own code and name, the professional's code and name go
                // into the _Professionista_Ass fields, joined and trimmed as in the professional
                // branch.
                destination.CodiceFiscale_Professionista_Ass = (((Dati_Associazioni_Professionale_Type)DatiAss7304).CFProfessionista != null) ? ((Dati_Associazioni_Professionale_Type)DatiAss7304).CFProfessionista : "";
                destination.Nominativo_Professionista_Ass = (((Dati_Associazioni_Professionale_Type)DatiAss7304).CognomeProfessionista != null) ? ((Dati_Associazioni_Professionale_Type)DatiAss7304).CognomeProfessionista : "";
                destination.Nominativo_Professionista_Ass += (((Dati_Associazioni_Professionale_Type)DatiAss7304).NomeProfessionista != null) ? " " + ((Dati_Associazioni_Professionale_Type)DatiAss7304).NomeProfessionista : "";
                destination.Nominativo_Professionista_Ass = destination.Nominativo_Professionista_Ass.Trim();
            }
            else
            {
                destination.TipoSoggetto = TipoSoggettoAssFiscale.INDEFINITO;
            }

            return destination;
        }
    }
}
