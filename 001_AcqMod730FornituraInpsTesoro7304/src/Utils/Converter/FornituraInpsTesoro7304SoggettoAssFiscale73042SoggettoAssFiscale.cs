/*
 * Maps the subject block of a supply header into SoggettoAssFiscale with the same branching as the
 * Documento_7304 converter: the runtime type of Item picks CAF, professional or association
 * handling, and anything else gives INDEFINITO. The private helpers copy either the registered
 * domicile into the plain address fields or the peripheral office into the _Sede fields, each null
 * string becoming "". Only the source types differ between the two converters, so a change to the
 * rules in one needs mirroring here if both are to produce the same shape.
 */
using System;
using AutoMapper;
using AcqMod730.FornituraInpsTesoro7304.DTO;
using AcqMod730.FornituraInpsTesoro7304.Utils;
using AcqMod730.DataContract2019;

namespace AcqMod730.FornituraInpsTesoro7304.Utils.Converter
{
    internal class FornituraInpsTesoro7304SoggettoAssFiscale73042SoggettoAssFiscale
         : ITypeConverter<FornituraInps7304IntestazioneSoggettoAssFiscale7304, SoggettoAssFiscale>
    {
        /// <summary>
        /// Writes all eight plain address fields, null becoming ""; s is dereferenced at once, so
        /// the callers test it for null first.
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
        /// Copies the peripheral office domicile into the _Sede fields, plus its office code into
        /// Codice_Sede, with null becoming "".
        /// </summary>
        private void AvvaloraSedePeriferica(FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiCaf7304UfficioPerifericoCafDomicilioUffPeriferico s, ref SoggettoAssFiscale d)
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
        /// The as cast yields null both for a null SourceValue and for an object of another type;
        /// either case returns an empty SoggettoAssFiscale.
        /// </summary>
        public SoggettoAssFiscale Convert(ResolutionContext context)
        {
            FornituraInps7304IntestazioneSoggettoAssFiscale7304 source = context.SourceValue as FornituraInps7304IntestazioneSoggettoAssFiscale7304;
            SoggettoAssFiscale destination = new SoggettoAssFiscale();

            // On this early return TipoSoggetto is never assigned and keeps the enum's default,
            // which is not necessarily INDEFINITO.
            if (source == null)
                return destination;

            // A null Item fails every branch test and ends in the else branch, marked INDEFINITO.
            if (source.Item != null && source.Item is FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiCaf7304)
            {
                destination.TipoSoggetto = TipoSoggettoAssFiscale.CAF;
                FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiCaf7304 DatiCaf7304 = (FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiCaf7304)source.Item;
                destination.CodiceFiscale = (((Dati_CAF_Type)DatiCaf7304).CFCaf != null) ? ((Dati_CAF_Type)DatiCaf7304).CFCaf : "";
                destination.Denominazione = (((Dati_CAF_Type)DatiCaf7304).DenominazioneCaf != null) ? ((Dati_CAF_Type)DatiCaf7304).DenominazioneCaf : "";
                // Only the CAF branch sets NumeroAlbo and the _Sede fields; the other kinds leave
                // them "".
                destination.NumeroAlbo = (((Dati_CAF_Type)DatiCaf7304).NumeroAlbo != null) ? ((Dati_CAF_Type)DatiCaf7304).NumeroAlbo : "";
                if (DatiCaf7304.DomicilioCaf != null) AvvaloraDomicilioFiscale(DatiCaf7304.DomicilioCaf, ref destination);
                // Both the office and its domicile must be present before the sede fields are
                // copied.
                if (DatiCaf7304.UfficioPerifericoCaf != null && DatiCaf7304.UfficioPerifericoCaf.DomicilioUffPeriferico != null) AvvaloraSedePeriferica(DatiCaf7304.UfficioPerifericoCaf.DomicilioUffPeriferico, ref destination);
            }
            else if (source.Item != null && source.Item is FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiProfessionista7304)
            {
                destination.TipoSoggetto = TipoSoggettoAssFiscale.PROF;
                FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiProfessionista7304 DatiProf7304 = (FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiProfessionista7304)source.Item;
                destination.CodiceFiscale = (((Dati_Professionista_Type)DatiProf7304).CFProfessionista != null) ? ((Dati_Professionista_Type)DatiProf7304).CFProfessionista : "";
                // Surname plus a space and the given name, then trimmed: surname X with a null
                // name gives "X"; a null surname with name Y gives " Y", trimmed to "Y".
                destination.Denominazione = (((Dati_Professionista_Type)DatiProf7304).CognomeProfessionista != null) ? ((Dati_Professionista_Type)DatiProf7304).CognomeProfessionista : "";
                destination.Denominazione += (((Dati_Professionista_Type)DatiProf7304).NomeProfessionista != null) ? " " + ((Dati_Professionista_Type)DatiProf7304).NomeProfessionista : "";
                destination.Denominazione = destination.Denominazione.Trim();
                // Only the plain address is read for a professional; the _Sede fields stay "".
                if (DatiProf7304.DomicilioProf != null) AvvaloraDomicilioFiscale(DatiProf7304.DomicilioProf, ref destination);
            }
            else if (source.Item != null && source.Item is FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiAssociazione7304)
            {
                destination.TipoSoggetto = TipoSoggettoAssFiscale.ASS;
                FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiAssociazione7304 DatiAss7304 = (FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiAssociazione7304)source.Item;
                destination.CodiceFiscale = (((Dati_Associazioni_Professionale_Type)DatiAss7304).CFAssociazione != null) ? ((Dati_Associazioni_Professionale_Type)DatiAss7304).CFAssociazione : "";
                destination.Denominazione = (((Dati_Associazioni_Professionale_Type)DatiAss7304).DenominazioneAssociazione != null) ? ((Dati_Associazioni_Professionale_Type)DatiAss7304).DenominazioneAssociazione : "";
                if (DatiAss7304.DomicilioAssociazione != null) AvvaloraDomicilioFiscale(DatiAss7304.DomicilioAssociazione, ref destination);
                // The association's professional is stored apart: the code goes into
                // CodiceFiscale_Professionista_Ass and a trimmed surname-plus-name into
                // Nominativo_Professionista_Ass, while Denominazione keeps the association name.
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
