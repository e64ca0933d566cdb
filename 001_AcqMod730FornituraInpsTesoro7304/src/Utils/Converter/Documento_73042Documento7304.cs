/*
 * Converts a deserialized Documento_7304 into a flat DTO.Documento7304, writing empty strings,
 * zeros or DateTime.MinValue where source nodes are missing. Convert copies the
 * DatiAnagraficiDichiarante fields and hands three nested nodes to Mapper maps registered in
 * AutoMapperConfiguration. It then sets IDFORNITURA, IDRETTIFICA, INTEGRATIVO and ANNULLAMENTO
 * from AltriDati and walks the DatiContabili7304 choice. The private Avvalora helpers write into
 * the result's fields through ref parameters, one total/declarant/spouse triple per call. Region
 * and municipality codes are shared between the Trattenere and Rimborsare blocks, and the first
 * call to set them wins.
 */
using System;
using System.Globalization;
using AutoMapper;
using AcqMod730.DataContract2019;

namespace AcqMod730.FornituraInpsTesoro7304.Utils.Converter
{
    /// <summary>
    /// AutoMapper invokes this converter for the Documento_7304 to DTO.Documento7304 map.
    /// </summary>
    class Documento_73042Documento7304 : ITypeConverter<Documento_7304, DTO.Documento7304>
    {

        /// <summary>
        /// Leaves all three targets untouched when Importo is null. Otherwise each target is
        /// overwritten with its parsed value, or 0 when the text is null or not a plain integer.
        /// Example: ImportoTotale "120", ImportoDichiarante "1.200" and ImportoConiuge null give
        /// 120, 0 and 0, because the default integer style rejects separators. An overflowing value
        /// such as "3000000000" also becomes 0.
        /// </summary>
        private void AvvaloraImporti(Importo_7304 Importo, ref int totale, ref int dichiarante, ref int coniuge)
        {
            if (Importo != null)
            {
                Int32 tmp;
                totale = (Importo.ImportoTotale != null
                    && Int32.TryParse(Importo.ImportoTotale, out tmp)) ? tmp : 0;
                dichiarante = (Importo.ImportoDichiarante != null
                    && Int32.TryParse(Importo.ImportoDichiarante, out tmp)) ? tmp : 0;
                coniuge = (Importo.ImportoConiuge != null
                    && Int32.TryParse(Importo.ImportoConiuge, out tmp)) ? tmp : 0;
            }
        }

        /// <summary>
        /// Each code is set only while it still equals "", so a code already filled by an earlier
        /// call is kept. The amounts are always overwritten through AvvaloraImporti when addCom is
        /// non-null.
        /// </summary>
        private void AvvaloraAddCom(Importi_Trattenere_7304_TypeAddComAccontoTrattenere addCom,
            ref int totale, ref int dichiarante, ref int coniuge, ref string comDichiarante,
            ref string comConiuge)
        {
            if (addCom != null)
            {
                if (comDichiarante == "")
                    comDichiarante = addCom.CodiceComuneDichiarante == null ?
                         "" : addCom.CodiceComuneDichiarante.Trim();
                if (comConiuge == "")
                    comConiuge = addCom.CodiceComuneConiuge == null ?
                        "" : addCom.CodiceComuneConiuge.Trim();
                AvvaloraImporti(addCom.ImportoAddizionale, ref totale, ref dichiarante,
                    ref coniuge);
            }
        }

        /// <summary>
        /// Same logic as the other AvvaloraAddCom overloads, for the Rimborsare type.
        /// </summary>
        private void AvvaloraAddCom(Importi_Rimborsare_7304_TypeAddComRimborsare addCom,
            ref int totale, ref int dichiarante, ref int coniuge, ref string comDichiarante,
            ref string comConiuge)
        {
            if (addCom != null)
            {
                if (comDichiarante == "")
                    comDichiarante = addCom.CodiceComuneDichiarante == null ?
                         "" : addCom.CodiceComuneDichiarante.Trim();
                if (comConiuge == "")
                    comConiuge = addCom.CodiceComuneConiuge == null ?
                        "" : addCom.CodiceComuneConiuge.Trim();
                AvvaloraImporti(addCom.ImportoAddizionale, ref totale, ref dichiarante,
                    ref coniuge);
            }
        }

        /// <summary>
        /// Same logic as the other AvvaloraAddCom overloads, for the Trattenere type.
        /// </summary>
        private void AvvaloraAddCom(Importi_Trattenere_7304_TypeAddComTrattenere addCom,
            ref int totale, ref int dichiarante, ref int coniuge, ref string comDichiarante,
            ref string comConiuge)
        {
            if (addCom != null)
            {
                if (comDichiarante == "")
                    comDichiarante = addCom.CodiceComuneDichiarante == null ?
                         "" : addCom.CodiceComuneDichiarante.Trim();
                if (comConiuge == "")
                    comConiuge = addCom.CodiceComuneConiuge == null ?
                        "" : addCom.CodiceComuneConiuge.Trim();
                AvvaloraImporti(addCom.ImportoAddizionale, ref totale, ref dichiarante,
                    ref coniuge);
            }
        }

        /// <summary>
        /// A region code is taken from the XmlEnum name of the enum, and only when its Specified
        /// flag is set. It is then left-padded with '0' to two characters, so a name "5" becomes
        /// "05". As with the municipality codes, a code already non-empty is kept.
        /// </summary>
        private void AvvaloraAddReg(Importi_Trattenere_7304_TypeAddRegTrattenere addReg,
            ref int totale, ref int dichiarante, ref int coniuge, ref string regDichiarante,
            ref string regConiuge)
        {
            if (addReg != null)
            {
                if (regDichiarante == "")
                    regDichiarante = addReg.CodiceRegioneDichiaranteSpecified ?
                        addReg.CodiceRegioneDichiarante.GetXmlEnumAttributeValueFromEnum().PadLeft(2, '0') :
                        "";
                if (regConiuge == "")
                    regConiuge = addReg.CodiceRegioneConiugeSpecified ?
                        addReg.CodiceRegioneConiuge.GetXmlEnumAttributeValueFromEnum().PadLeft(2, '0') :
                        "";
                AvvaloraImporti(addReg.ImportoAddizionale, ref totale, ref dichiarante,
                    ref coniuge);
            }
        }

        /// <summary>
        /// Same logic as the Trattenere overload, for the Rimborsare type.
        /// </summary>
        private void AvvaloraAddReg(Importi_Rimborsare_7304_TypeAddRegRimborsare addReg,
            ref int totale, ref int dichiarante, ref int coniuge, ref string regDichiarante,
            ref string regConiuge)
        {
            if (addReg != null)
            {
                if (regDichiarante == "")
                    regDichiarante = addReg.CodiceRegioneDichiaranteSpecified ?
                        addReg.CodiceRegioneDichiarante.GetXmlEnumAttributeValueFromEnum().PadLeft(2, '0') :
                        "";
                if (regConiuge == "")
                    regConiuge = addReg.CodiceRegioneConiugeSpecified ?
                        addReg.CodiceRegioneConiuge.GetXmlEnumAttributeValueFromEnum().PadLeft(2, '0') :
                        "";
                AvvaloraImporti(addReg.ImportoAddizionale, ref totale, ref dichiarante,
                    ref coniuge);
            }
        }

        /// <summary>
        /// Returns an empty DTO when the source is null or not a Documento_7304. Nested maps need
        /// AutoMapperConfiguration.Configure to have run first.
        /// </summary>
        public DTO.Documento7304 Convert(ResolutionContext context)
        {
            Documento_7304 source = context.SourceValue as Documento_7304;
            DTO.Documento7304 result = new DTO.Documento7304();

            if (source == null)
                return result;

            DateTime dtTmp;

            if (source.DatiAnagraficiDichiarante != null)
            {
                result.CODFISCALE = source.DatiAnagraficiDichiarante.CFDichiarante != null ?
                    source.DatiAnagraficiDichiarante.CFDichiarante : "";
                result.COGNOME = source.DatiAnagraficiDichiarante.Cognome != null ?
                    source.DatiAnagraficiDichiarante.Cognome : "";
                result.NOME = source.DatiAnagraficiDichiarante.Nome != null ?
                    source.DatiAnagraficiDichiarante.Nome : "";
                result.SESSO = source.DatiAnagraficiDichiarante.Sesso.ToString() != null ?
                    source.DatiAnagraficiDichiarante.Sesso.ToString() : "";
                // Parses exact ddMMyyyy text with the invariant culture: "15031980" gives 15 March
                // 1980. Missing or malformed dates become DateTime.MinValue.
                result.DATANASCITA = (source.DatiAnagraficiDichiarante.DataNascita != null
                    && DateTime.TryParseExact(source.DatiAnagraficiDichiarante.DataNascita,
                    "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtTmp)) ?
                    dtTmp : DateTime.MinValue;
                result.COMUNENASCITA = source.DatiAnagraficiDichiarante.ComuneNascita != null ?
                    source.DatiAnagraficiDichiarante.ComuneNascita : "";
                result.PROVINCIANASCITA = source.DatiAnagraficiDichiarante.ProvinciaNascita != null ?
                    source.DatiAnagraficiDichiarante.ProvinciaNascita.ToString() : "";
            }

            // These nested maps go through the registered converters and conditional maps, so
            // their null handling is decided there.
            result.SoggettoAssFiscale = Mapper.Map<Documento_7304SoggettoAssFiscale7304,
                DTO.SoggettoAssFiscale>(source.SoggettoAssFiscale7304);

            result.Sostituto = Mapper.Map<Sostituto_Type, DTO.Sostituto>(source.Sostituto);

            result.AltriDati = Mapper.Map<Documento_7304AltriDati, DTO.AltriDati>(source.AltriDati);

            // Without AltriDati the document defaults to IDFORNITURA "O", with zero rectification
            // and integrative flags. ANNULLAMENTO is not assigned on this path.
            if (source.AltriDati == null)
            {
                result.IDFORNITURA = "O"; // ORDINARIA
                result.IDRETTIFICA = "0";
                result.INTEGRATIVO = "0";
            }
            else
            {
                if (source.AltriDati.IntegrativoSpecified)
                {
                    result.INTEGRATIVO = source.AltriDati.Integrativo
                        .GetXmlEnumAttributeValueFromEnum();
                    // IDFORNITURA is "I" only when the Integrativo XmlEnum name is exactly "1".
                    // Any other name, including null, gives "O".
                    result.IDFORNITURA = (result.INTEGRATIVO == "1") ? "I" : "O";
                }
                else
                {
                    result.IDFORNITURA = "O"; // ORDINARIA
                    result.INTEGRATIVO = "0";
                }
                if (source.AltriDati.RettificativoSpecified)
                    result.IDRETTIFICA = source.AltriDati.Rettificativo
                        .GetXmlEnumAttributeValueFromEnum();
                else
                    result.IDRETTIFICA = "0";

                // "1" only when Annullamento is specified and equals Item1, otherwise "0".
                result.ANNULLAMENTO = (source.AltriDati.AnnullamentoSpecified
                    && source.AltriDati.Annullamento == Annullamento_TypeEnum.Item1) ? "1" : "0";
            }

            if (source.DatiContabili7304 != null)
            {
                // The Item choice is either the ordinary or the integrative accounting type, and
                // anything that is not the ordinary type takes the integrative path. The amount
                // targets are result fields passed by ref, which C# allows for fields only, not
                // properties.
                if (source.DatiContabili7304.Item is Documento_7304DatiContabili7304Ordinario_7304)
                {
                    Documento_7304DatiContabili7304Ordinario_7304 DatiContabili7304OrdinarioItem =
                        source.DatiContabili7304.Item as Documento_7304DatiContabili7304Ordinario_7304;
                    if (DatiContabili7304OrdinarioItem.ImportiTrattenere != null)
                    {
                        AvvaloraImporti(DatiContabili7304OrdinarioItem.ImportiTrattenere.IrpefTrattenere,
                            ref result.TOTDEBIRPEF, ref result.DEBIRPEFD, ref result.DEBIRPEFC);
                        // CREGD and CREGC are also passed by the Rimborsare block below. Because
                        // the codes are filled only while empty, the Trattenere region code takes
                        // precedence.
                        AvvaloraAddReg(DatiContabili7304OrdinarioItem.ImportiTrattenere.AddRegTrattenere,
                            ref result.TOTDEBREG, ref result.DEBREGD, ref result.DEBREGC,
                            ref result.CREGD, ref result.CREGC);
                        // CCOMD and CCOMC are shared with AddComRimborsare below in the same
                        // first-set-wins way. The acconto call uses its own CACCCOMD and CACCCOMC.
                        AvvaloraAddCom(DatiContabili7304OrdinarioItem.ImportiTrattenere.AddComTrattenere,
                            ref result.TOTDEBCOM, ref result.DEBCOMD, ref result.DEBCOMC,
                            ref result.CCOMD, ref result.CCOMC);
                        AvvaloraImporti(DatiContabili7304OrdinarioItem.ImportiTrattenere.IrpefPrimaRataTrattenere,
                            ref result.TOTAC1IRPEF, ref result.AC1IRPEFD, ref result.AC1IRPEFC);
                        AvvaloraImporti(DatiContabili7304OrdinarioItem.ImportiTrattenere.IrpefSecondaRataTrattenere,
                            ref result.TOTAC2IRPEF, ref result.AC2IRPEFD, ref result.AC2IRPEFC);
                        AvvaloraImporti(DatiContabili7304OrdinarioItem.ImportiTrattenere.TassSepAccontoTrattenere,
                            ref result.TOTDEBTASSEP, ref result.DEBTASSEPD, ref result.DEBTASSEPC);
                        AvvaloraAddCom(DatiContabili7304OrdinarioItem.ImportiTrattenere.AddComAccontoTrattenere,
                            ref result.TOTACCCOM, ref result.ACCCOMD, ref result.ACCCOMC,
                            ref result.CACCCOMD, ref result.CACCCOMC);
                        AvvaloraImporti(DatiContabili7304OrdinarioItem.ImportiTrattenere.CedolareTrattenere,
                            ref result.TOTDEBCEDOLA, ref result.DEBCEDOLAD, ref result.DEBCEDOLAC);
                        AvvaloraImporti(DatiContabili7304OrdinarioItem.ImportiTrattenere.CedolarePrimaRataTrattenere,
                            ref result.TOTAC1CEDOLA, ref result.AC1CEDOLAD, ref result.AC1CEDOLAC);
                        AvvaloraImporti(DatiContabili7304OrdinarioItem.ImportiTrattenere.CedolareSecondaRataTrattenere,
                            ref result.TOTAC2CEDOLA, ref result.AC2CEDOLAD, ref result.AC2CEDOLAC);
                    }
                    if (DatiContabili7304OrdinarioItem.ImportiRimborsare != null)
                    {
                        AvvaloraImporti(DatiContabili7304OrdinarioItem.ImportiRimborsare.IrpefRimborsare,
                            ref result.TOTCREIRPEF, ref result.CREIRPEFD, ref result.CREIRPEFC);
                        // Reuses CREGD and CREGC, so the region code here only fills a code that
                        // the Trattenere block left empty.
                        AvvaloraAddReg(DatiContabili7304OrdinarioItem.ImportiRimborsare.AddRegRimborsare,
                            ref result.TOTCREREG, ref result.CREREGD, ref result.CREREGC,
                            ref result.CREGD, ref result.CREGC);
                        AvvaloraAddCom(DatiContabili7304OrdinarioItem.ImportiRimborsare.AddComRimborsare,
                            ref result.TOTCRECOM, ref result.CRECOMD, ref result.CRECOMC,
                            ref result.CCOMD, ref result.CCOMC);
                        AvvaloraImporti(DatiContabili7304OrdinarioItem.ImportiRimborsare.CedolareRimborsare,
                            ref result.TOTCRECEDOLA, ref result.CRECEDOLAD, ref result.CRECEDOLAC);
                    }
                    if (DatiContabili7304OrdinarioItem.Conguaglio != null)
                    {
                        Int32 tmp;
                        // The choice element name decides which field receives the amount: Debito
                        // fills TOTLUGLIODEB and any other name fills TOTLUGLIOCRE. A null or
                        // unparseable Item gives 0.
                        if (DatiContabili7304OrdinarioItem.Conguaglio.ItemElementName ==
                            ItemChoiceType.Debito)
                            result.TOTLUGLIODEB = Int32.TryParse(DatiContabili7304OrdinarioItem.Conguaglio.Item,
                                out tmp) ? tmp : 0;
                        else
                            result.TOTLUGLIOCRE = Int32.TryParse(DatiContabili7304OrdinarioItem.Conguaglio.Item,
                                out tmp) ? tmp : 0;
                        // NUMRATE is kept as a string but normalised through int parsing, so "03"
                        // becomes "3". Missing or invalid text gives "0".
                        result.NUMRATE = (DatiContabili7304OrdinarioItem.Conguaglio.NumeroRate != null
                            && Int32.TryParse(DatiContabili7304OrdinarioItem.Conguaglio.NumeroRate,
                            out tmp)) ? tmp.ToString() : "0";
                    }
                }
                else
                {
                    Documento_7304DatiContabili7304Integrativo_7304 DatiContabili7304IntegrativoItem =
                        source.DatiContabili7304.Item as Documento_7304DatiContabili7304Integrativo_7304;
                    // The integrative path fills only refund amounts, and it is the only path that
                    // reads TassazioneSepRimborsare into the TOTCRETASSEP triple.
                    if (DatiContabili7304IntegrativoItem.ImportiRimborsare != null)
                    {
                        AvvaloraImporti(DatiContabili7304IntegrativoItem.ImportiRimborsare.IrpefRimborsare,
                            ref result.TOTCREIRPEF, ref result.CREIRPEFD, ref result.CREIRPEFC);
                        AvvaloraAddReg(DatiContabili7304IntegrativoItem.ImportiRimborsare.AddRegRimborsare,
                            ref result.TOTCREREG, ref result.CREREGD, ref result.CREREGC,
                            ref result.CREGD, ref result.CREGC);
                        AvvaloraAddCom(DatiContabili7304IntegrativoItem.ImportiRimborsare.AddComRimborsare,
                            ref result.TOTCRECOM, ref result.CRECOMD, ref result.CRECOMC,
                            ref result.CCOMD, ref result.CCOMC);
                        AvvaloraImporti(DatiContabili7304IntegrativoItem.ImportiRimborsare.CedolareRimborsare,
                            ref result.TOTCRECEDOLA, ref result.CRECEDOLAD, ref result.CRECEDOLAC);
                        AvvaloraImporti(DatiContabili7304IntegrativoItem.ImportiRimborsare.TassazioneSepRimborsare,
                            ref result.TOTCRETASSEP, ref result.CRETASSEPD, ref result.CRETASSEPC);
                    }
                }
            }

            return result;
        }
    }

}
