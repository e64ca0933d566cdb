/*
 * Builds the flat Intestazione from the supply header: two codes are copied with null turned into
 * "", the document count is parsed to an int, and the nested subject and service data are handed
 * to the static AutoMapper.
 */
using System;
using AutoMapper;
using AcqMod730.FornituraInpsTesoro7304.DTO;
using AcqMod730.FornituraInpsTesoro7304.Utils;
using AcqMod730.DataContract2019;

namespace AcqMod730.FornituraInpsTesoro7304.Utils.Converter
{
    internal class FornituraInpsTesoro7304Intestazione2Intestazione
         : ITypeConverter<FornituraInps7304Intestazione, Intestazione>
    {
        public Intestazione Convert(ResolutionContext context)
        {
            FornituraInps7304Intestazione source = context.SourceValue as FornituraInps7304Intestazione;
            Intestazione destination = new Intestazione();

            if (source == null)
                return destination;

            destination.CodiceFiscaleSostituto = (source.CodiceFiscaleSostituto != null) ? source.CodiceFiscaleSostituto : "";
            destination.CodiceFornitura = (source.CodiceFornitura != null) ? source.CodiceFornitura : "";
            int totaleDocumenti;
            // A null, non-numeric or out-of-range count becomes 0: "25" gives 25, while "25a"
            // gives 0.
            destination.TotaleDocumenti = (source.TotaleDocumenti != null && Int32.TryParse(source.TotaleDocumenti, out totaleDocumenti)) ? totaleDocumenti : 0;
            // The nested objects are mapped through the static Mapper configuration;
            // FornituraInpsTesoro7304SoggettoAssFiscale73042SoggettoAssFiscale is the converter
            // written for this subject pair.
            destination.SoggettoAssFiscale = AutoMapper.Mapper.Map<FornituraInps7304IntestazioneSoggettoAssFiscale7304, SoggettoAssFiscale>(source.SoggettoAssFiscale7304);
            destination.InformazioniServizio = AutoMapper.Mapper.Map<FornituraInps7304IntestazioneInformazioniServizio, InformazioniServizio>(source.InformazioniServizio);

            return destination;
        }
    }
}
