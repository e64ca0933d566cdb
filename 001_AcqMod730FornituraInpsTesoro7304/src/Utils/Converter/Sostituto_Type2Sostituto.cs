/*
 * AutoMapper type converter that turns a DataContract2019 Sostituto_Type into the DTO Sostituto,
 * replacing each null string it copies with an empty string. The name comes either from a
 * natural-person Cognome/Nome item or from a plain string item, and the address fields come from
 * Residenza when it is present.
 */
using System;
using AutoMapper;
using AcqMod730.DataContract2019;
using AcqMod730.FornituraInpsTesoro7304.DTO;

namespace AcqMod730.FornituraInpsTesoro7304.Utils.Converter
{
    class Sostituto_Type2Sostituto : ITypeConverter<Sostituto_Type, Sostituto>
    {
        /// <summary>
        /// Copies each Residenza_Type string into the matching Sostituto field, with null turned
        /// into an empty string.
        /// </summary>
        private void AvvaloraResidenza(Residenza_Type s, ref Sostituto d)
        {
            d.Comune = s.Comune == null ? "" : s.Comune;
            d.Provincia = s.Provincia == null ? "" : s.Provincia;
            d.CodiceComune = s.CodiceComune == null ? "" : s.CodiceComune;
            d.Cap = s.Cap == null ? "" : s.Cap;
            d.Tipologia = s.Tipologia == null ? "" : s.Tipologia;
            d.Indirizzo = s.Indirizzo == null ? "" : s.Indirizzo;
            d.NumCivico = s.NumCivico == null ? "" : s.NumCivico;
            d.Frazione = s.Frazione == null ? "" : s.Frazione;
            d.Email = s.Email == null ? "" : s.Email;
            d.Telefono = s.Telefono == null ? "" : s.Telefono;
        }

        public Sostituto Convert(ResolutionContext context)
        {
            Sostituto_Type source = context.SourceValue as Sostituto_Type;
            Sostituto DTOsostituto = new Sostituto();
            // A null source, or one that is not a Sostituto_Type, yields a Sostituto with only its
            // default values.
            if (source == null) return DTOsostituto;
            DTOsostituto.CodiceFiscale = source.CodiceFiscale == null ? "" : source.CodiceFiscale;
            if (source.Item != null && source.Item is Sostituto_TypeDatiAnagraficiPF)
            {
                Sostituto_TypeDatiAnagraficiPF Item = (Sostituto_TypeDatiAnagraficiPF)source.Item;
                // Joins surname and name with one space and trims the result; for example, Cognome
                // null and Nome "B" give " B", trimmed to "B".
                DTOsostituto.Denominazione = ((Item.Cognome == null ? "" : Item.Cognome) + (Item.Nome == null ? "" : " " + Item.Nome)).Trim();
            }
            else if (source.Item != null && source.Item is string)
            {
                string Item = (string)source.Item;
                DTOsostituto.Denominazione = Item;
            }
            // Without Residenza the address fields keep the Sostituto defaults.
            if (source.Residenza != null)
            {
                AvvaloraResidenza(source.Residenza, ref DTOsostituto);
            }
            DTOsostituto.Fax = source.Fax == null ? "" : source.Fax;
            DTOsostituto.CodiceSede = source.CodiceSede == null ? "" : source.CodiceSede;
            return DTOsostituto;
        }
    }
}
