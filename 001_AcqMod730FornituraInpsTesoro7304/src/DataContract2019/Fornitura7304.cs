/*
 * Classes that XmlSerializer maps to and from the 730-4 supply XML. FornituraInps7304Intestazione
 * holds the header and Documento_7304 holds one declarant's document; both are root types, and
 * their nested members follow the element tree. Where one of several elements may appear, an
 * object Item property carries several XmlElement attributes, and an optional enum element is
 * paired with an XmlIgnore bool named ...Specified. The header and document branches for the
 * tax-assistance subject are separate type families of the same shape, built on the shared
 * Dati_*_Type and Domicilio_Sogg_Ass_Fiscale_Type bases. Serializer.DeserializeNode<T> can read a
 * node into either root type.
 */
using System;
using System.Xml.Serialization;

namespace AcqMod730.DataContract2019
{
    /// <summary>
    /// 
    /// Tracciato XML della fornitura 730-4 INPS (radice FornituraInps730-4, Fornitura730-4 per l'AE).
    /// Gli elementi hanno il nome dei membri, con "730-4" dove il nome porta "7304".
    /// Gli importi restano stringhe: sono convertiti da chi li legge.
    /// 
    /// </summary>
    [Serializable]
    [XmlRoot("Intestazione", Namespace = "")]
    public class FornituraInps7304Intestazione
    {
        /// <summary>
        /// With no XmlElement attribute, each property maps to a child element of the same name,
        /// written in declaration order, and a null string writes no element.
        /// </summary>
        public string CodiceFornitura { get; set; }
        public string CodiceFiscaleSostituto { get; set; }
        /// <summary>
        /// Stored as text, so a non-numeric value still reads without error at this stage.
        /// </summary>
        public string TotaleDocumenti { get; set; }
        /// <summary>
        /// The element name contains a hyphen, which a C# identifier cannot, so the attribute maps
        /// it. Without the attribute the serializer would expect SoggettoAssFiscale7304 and report
        /// the real element as unknown.
        /// </summary>
        [XmlElement("SoggettoAssFiscale730-4")]
        public FornituraInps7304IntestazioneSoggettoAssFiscale7304 SoggettoAssFiscale7304 { get; set; }
        public FornituraInps7304IntestazioneInformazioniServizio InformazioniServizio { get; set; }
    }

    [Serializable]
    public class FornituraInps7304IntestazioneInformazioniServizio
    {
        public string InfoA1 { get; set; }
        public string InfoA2 { get; set; }
        public string InfoN3 { get; set; }
    }

    [Serializable]
    public class FornituraInps7304IntestazioneSoggettoAssFiscale7304
    {
        /// <summary>
        /// On read, the element name picks the class stored in Item; on write, the runtime class of
        /// Item picks the element name. Any other class in Item makes the serializer throw, and a
        /// null Item writes none of the three elements.
        /// </summary>
        [XmlElement("DatiCaf730-4", typeof(FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiCaf7304))]
        [XmlElement("DatiProfessionista730-4", typeof(FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiProfessionista7304))]
        [XmlElement("DatiAssociazione730-4", typeof(FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiAssociazione7304))]
        public object Item { get; set; }
    }

    /// <summary>
    /// XmlSerializer writes base-class members before derived ones, so CFCaf, DenominazioneCaf and
    /// NumeroAlbo come before DomicilioCaf and UfficioPerifericoCaf.
    /// </summary>
    [Serializable]
    public class FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiCaf7304 : Dati_CAF_Type
    {
        public Domicilio_Sogg_Ass_Fiscale_Type DomicilioCaf { get; set; }
        public FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiCaf7304UfficioPerifericoCaf UfficioPerifericoCaf { get; set; }
    }

    [Serializable]
    public class FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiCaf7304UfficioPerifericoCaf
    {
        public FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiCaf7304UfficioPerifericoCafDomicilioUffPeriferico DomicilioUffPeriferico { get; set; }
    }

    /// <summary>
    /// Inherits the eight address elements, so CodiceSedePeriferica is written after Email.
    /// </summary>
    [Serializable]
    public class FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiCaf7304UfficioPerifericoCafDomicilioUffPeriferico : Domicilio_Sogg_Ass_Fiscale_Type
    {
        public string CodiceSedePeriferica { get; set; }
    }

    [Serializable]
    public class FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiProfessionista7304 : Dati_Professionista_Type
    {
        public Domicilio_Sogg_Ass_Fiscale_Type DomicilioProf { get; set; }
    }

    [Serializable]
    public class FornituraInps7304IntestazioneSoggettoAssFiscale7304DatiAssociazione7304 : Dati_Associazioni_Professionale_Type
    {
        public Domicilio_Sogg_Ass_Fiscale_Type DomicilioAssociazione { get; set; }
    }

    /// <summary>
    /// Base of both CAF classes, so a field added here appears in both the header and the document.
    /// </summary>
    [Serializable]
    public class Dati_CAF_Type
    {
        public string CFCaf { get; set; }
        public string DenominazioneCaf { get; set; }
        public string NumeroAlbo { get; set; }
    }

    [Serializable]
    public class Dati_Professionista_Type
    {
        public string CFProfessionista { get; set; }
        public string CognomeProfessionista { get; set; }
        public string NomeProfessionista { get; set; }
    }

    /// <summary>
    /// Repeats the professional's three fields instead of deriving from Dati_Professionista_Type.
    /// The association's own two fields are written first.
    /// </summary>
    [Serializable]
    public class Dati_Associazioni_Professionale_Type
    {
        public string CFAssociazione { get; set; }
        public string DenominazioneAssociazione { get; set; }
        public string CFProfessionista { get; set; }
        public string CognomeProfessionista { get; set; }
        public string NomeProfessionista { get; set; }
    }

    /// <summary>
    /// Shared address shape for the CAF, the professional, the association and the peripheral
    /// office. Each one appears under the element name of the property that owns it.
    /// </summary>
    [Serializable]
    public class Domicilio_Sogg_Ass_Fiscale_Type
    {
        public string Comune { get; set; }
        public string Provincia { get; set; }
        public string CodiceComune { get; set; }
        public string Cap { get; set; }
        public string Indirizzo { get; set; }
        public string Telefono { get; set; }
        public string FAX { get; set; }
        public string Email { get; set; }
    }

    /// <summary>
    /// 
    /// Documento 730-4 di un dichiarante.
    /// 
    /// </summary>
    [Serializable]
    [XmlRoot("Documento_730-4", Namespace = "")]
    public class Documento_7304
    {
        public Sostituto_Type Sostituto { get; set; }
        /// <summary>
        /// Same hyphen mapping as in the header. The type is the document-side counterpart of
        /// FornituraInps7304IntestazioneSoggettoAssFiscale7304, with the same shape but not
        /// interchangeable with it.
        /// </summary>
        [XmlElement("SoggettoAssFiscale730-4")]
        public Documento_7304SoggettoAssFiscale7304 SoggettoAssFiscale7304 { get; set; }
        public Documento_7304DatiAnagraficiDichiarante DatiAnagraficiDichiarante { get; set; }
        public Documento_7304AltriDati AltriDati { get; set; }
        [XmlElement("DatiContabili730-4")]
        public Documento_7304DatiContabili7304 DatiContabili7304 { get; set; }
    }

    [Serializable]
    public class Sostituto_Type
    {
        public string CodiceFiscale { get; set; }
        /// <summary>
        /// The two choices differ by type: a Sostituto_TypeDatiAnagraficiPF in Item is written as
        /// DatiAnagraficiPF, and a string as Denominazione. On read, the element name decides which
        /// of the two Item holds, so callers test its type.
        /// </summary>
        [XmlElement("DatiAnagraficiPF", typeof(Sostituto_TypeDatiAnagraficiPF))]
        [XmlElement("Denominazione", typeof(string))]
        public object Item { get; set; }
        public Residenza_Type Residenza { get; set; }
        public string Fax { get; set; }
        public string CodiceSede { get; set; }
    }

    [Serializable]
    public class Sostituto_TypeDatiAnagraficiPF
    {
        public string Cognome { get; set; }
        public string Nome { get; set; }
    }

    /// <summary>
    /// Unlike Domicilio_Sogg_Ass_Fiscale_Type, it carries Tipologia, NumCivico and Frazione and has
    /// no FAX. The two address shapes are separate types.
    /// </summary>
    [Serializable]
    public class Residenza_Type
    {
        public string Comune { get; set; }
        public string Provincia { get; set; }
        public string CodiceComune { get; set; }
        public string Cap { get; set; }
        public string Tipologia { get; set; }
        public string Indirizzo { get; set; }
        public string NumCivico { get; set; }
        public string Frazione { get; set; }
        public string Email { get; set; }
        public string Telefono { get; set; }
    }

    [Serializable]
    public class Documento_7304SoggettoAssFiscale7304
    {
        [XmlElement("DatiCaf730-4", typeof(Documento_7304SoggettoAssFiscale7304DatiCaf7304))]
        [XmlElement("DatiProfessionista730-4", typeof(Documento_7304SoggettoAssFiscale7304DatiProfessionista7304))]
        [XmlElement("DatiAssociazione730-4", typeof(Documento_7304SoggettoAssFiscale7304DatiAssociazione7304))]
        public object Item { get; set; }
    }

    [Serializable]
    public class Documento_7304SoggettoAssFiscale7304DatiCaf7304 : Dati_CAF_Type
    {
        public Domicilio_Sogg_Ass_Fiscale_Type DomicilioCaf { get; set; }
        public Documento_7304SoggettoAssFiscale7304DatiCaf7304UfficioPerifericoCaf UfficioPerifericoCaf { get; set; }
    }

    [Serializable]
    public class Documento_7304SoggettoAssFiscale7304DatiCaf7304UfficioPerifericoCaf
    {
        public Documento_7304SoggettoAssFiscale7304DatiCaf7304UfficioPerifericoCafDomicilioUffPeriferico DomicilioUffPeriferico { get; set; }
    }

    [Serializable]
    public class Documento_7304SoggettoAssFiscale7304DatiCaf7304UfficioPerifericoCafDomicilioUffPeriferico : Domicilio_Sogg_Ass_Fiscale_Type
    {
        public string CodiceSedePeriferica { get; set; }
    }

    [Serializable]
    public class Documento_7304SoggettoAssFiscale7304DatiProfessionista7304 : Dati_Professionista_Type
    {
        public Domicilio_Sogg_Ass_Fiscale_Type DomicilioProf { get; set; }
    }

    [Serializable]
    public class Documento_7304SoggettoAssFiscale7304DatiAssociazione7304 : Dati_Associazioni_Professionale_Type
    {
        public Domicilio_Sogg_Ass_Fiscale_Type DomicilioAssociazione { get; set; }
    }

    [Serializable]
    public class Documento_7304DatiAnagraficiDichiarante
    {
        public string CFDichiarante { get; set; }
        public string Cognome { get; set; }
        public string Nome { get; set; }
        /// <summary>
        /// A non-nullable enum with no Specified flag. It is written on every serialization, and
        /// when the element is absent on read it keeps its default value, M.
        /// </summary>
        public Sesso_Type Sesso { get; set; }
        /// <summary>
        /// Formato GGMMAAAA.
        /// </summary>
        public string DataNascita { get; set; }
        public string ComuneNascita { get; set; }
        public string ProvinciaNascita { get; set; }
    }

    /// <summary>
    /// There are no XmlEnum attributes, so the XML text is the member name itself, M or F. Any
    /// other text fails the read, and Serializer reports that as an error with its line.
    /// </summary>
    [Serializable]
    public enum Sesso_Type
    {
        M,
        F
    }

    [Serializable]
    public class Documento_7304AltriDati
    {
        /// <summary>
        /// XmlSerializer pairs Integrativo with IntegrativoSpecified: the element is written only
        /// when the flag is true, and on read the flag is set when the element is present.
        /// Integrativo alone cannot show that the element is absent, because its default Item1
        /// means type 1.
        /// </summary>
        public Integrativo_Type Integrativo { get; set; }
        [XmlIgnore]
        public bool IntegrativoSpecified { get; set; }
        public Rettificativo_Type Rettificativo { get; set; }
        [XmlIgnore]
        public bool RettificativoSpecified { get; set; }
        /// <summary>
        /// Same pattern. An absent Annullamento reads as Nessuna with AnnullamentoSpecified false,
        /// while an explicit 0 also gives Nessuna but with the flag true.
        /// </summary>
        public Annullamento_TypeEnum Annullamento { get; set; }
        [XmlIgnore]
        public bool AnnullamentoSpecified { get; set; }
        public string SpazioDisposizioneUtente { get; set; }
        public string SituazioniParticolari { get; set; }
    }

    /// <summary>
    /// Tipo di integrativo: solo il tipo 1 porta importi integrativi.
    /// </summary>
    [Serializable]
    public enum Integrativo_Type
    {
        /// <summary>
        /// XmlEnum maps each member to the digit text, so element text 2 reads as Item2. The member
        /// names themselves never appear in the XML.
        /// </summary>
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3
    }

    [Serializable]
    public enum Rettificativo_Type
    {
        /// <summary>
        /// Only one value, 1, so whether the document is a rettificativo is carried by
        /// RettificativoSpecified.
        /// </summary>
        [XmlEnum("1")]
        Item1
    }

    [Serializable]
    public enum Annullamento_TypeEnum
    {
        [XmlEnum("0")]
        Nessuna,
        [XmlEnum("1")]
        Item1
    }

    /// <summary>
    /// Dati contabili: importi ordinari oppure integrativi.
    /// </summary>
    [Serializable]
    public class Documento_7304DatiContabili7304
    {
        /// <summary>
        /// The element name decides whether Item is an ordinary or an integrative block. The two
        /// classes share no base, so readers branch on the type of Item.
        /// </summary>
        [XmlElement("Ordinario_730-4", typeof(Documento_7304DatiContabili7304Ordinario_7304))]
        [XmlElement("Integrativo_730-4", typeof(Documento_7304DatiContabili7304Integrativo_7304))]
        public object Item { get; set; }
    }

    [Serializable]
    public class Documento_7304DatiContabili7304Ordinario_7304
    {
        public Importi_Trattenere_7304_Type ImportiTrattenere { get; set; }
        public Importi_Rimborsare_7304_Type ImportiRimborsare { get; set; }
        public Documento_7304DatiContabili7304Ordinario_7304Conguaglio Conguaglio { get; set; }
    }

    [Serializable]
    public class Documento_7304DatiContabili7304Integrativo_7304
    {
        /// <summary>
        /// The integrative block has only amounts to refund, in a derived type that adds two fields
        /// after the four of its base.
        /// </summary>
        public Importi_Rimborsare_7304_Integrativo_Type ImportiRimborsare { get; set; }
    }

    /// <summary>
    /// Saldo del conguaglio: Debito (da trattenere) oppure ImportoConguaglioRimborsare.
    /// </summary>
    [Serializable]
    public class Documento_7304DatiContabili7304Ordinario_7304Conguaglio
    {
        /// <summary>
        /// Both choices are strings, so the type cannot tell them apart. XmlChoiceIdentifier makes
        /// ItemElementName record which element was read and decide which one is written.
        /// </summary>
        [XmlElement("Debito", typeof(string))]
        [XmlElement("ImportoConguaglioRimborsare", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }
        /// <summary>
        /// This must match Item when writing. Its default is Debito, the first enum member, so a
        /// refund amount left with the default would be written as Debito.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }
        public string NumeroRate { get; set; }
    }

    /// <summary>
    /// The member names must match, one to one, the element names in the XmlElement attributes on
    /// Item. IncludeInSchema false keeps the enum out of a generated schema.
    /// </summary>
    [Serializable]
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        Debito,
        ImportoConguaglioRimborsare
    }

    /// <summary>
    /// The total plus the declarant's and the spouse's shares, all as text. No code here relates
    /// ImportoTotale to the other two.
    /// </summary>
    [Serializable]
    public class Importo_7304
    {
        public string ImportoTotale { get; set; }
        public string ImportoDichiarante { get; set; }
        public string ImportoConiuge { get; set; }
    }

    [Serializable]
    public class Importi_Trattenere_7304_Type
    {
        public Importo_7304 IrpefTrattenere { get; set; }
        public Importi_Trattenere_7304_TypeAddRegTrattenere AddRegTrattenere { get; set; }
        public Importi_Trattenere_7304_TypeAddComTrattenere AddComTrattenere { get; set; }
        public Importo_7304 IrpefPrimaRataTrattenere { get; set; }
        public Importo_7304 IrpefSecondaRataTrattenere { get; set; }
        public Importo_7304 TassSepAccontoTrattenere { get; set; }
        public Importi_Trattenere_7304_TypeAddComAccontoTrattenere AddComAccontoTrattenere { get; set; }
        public Importo_7304 CedolareTrattenere { get; set; }
        public Importo_7304 CedolarePrimaRataTrattenere { get; set; }
        public Importo_7304 CedolareSecondaRataTrattenere { get; set; }
        public Importo_7304 PremiRisultatoTrattenere { get; set; }
    }

    [Serializable]
    public class Importi_Trattenere_7304_TypeAddRegTrattenere
    {
        /// <summary>
        /// The region codes use the Specified pattern, so a missing code reads as Item1 with the
        /// flag false. Test the flag before treating the value as region 1.
        /// </summary>
        public CodiceRegione_Type CodiceRegioneDichiarante { get; set; }
        [XmlIgnore]
        public bool CodiceRegioneDichiaranteSpecified { get; set; }
        public CodiceRegione_Type CodiceRegioneConiuge { get; set; }
        [XmlIgnore]
        public bool CodiceRegioneConiugeSpecified { get; set; }
        public Importo_7304 ImportoAddizionale { get; set; }
    }

    [Serializable]
    public class Importi_Trattenere_7304_TypeAddComTrattenere
    {
        /// <summary>
        /// Municipality codes are plain strings, unlike the region codes, so any text is accepted
        /// on read.
        /// </summary>
        public string CodiceComuneDichiarante { get; set; }
        public string CodiceComuneConiuge { get; set; }
        public Importo_7304 ImportoAddizionale { get; set; }
    }

    /// <summary>
    /// Same shape as Importi_Trattenere_7304_TypeAddComTrattenere but a separate type, so an
    /// instance of one cannot be assigned where the other is expected.
    /// </summary>
    [Serializable]
    public class Importi_Trattenere_7304_TypeAddComAccontoTrattenere
    {
        public string CodiceComuneDichiarante { get; set; }
        public string CodiceComuneConiuge { get; set; }
        public Importo_7304 ImportoAddizionale { get; set; }
    }

    [Serializable]
    public class Importi_Rimborsare_7304_Type
    {
        public Importo_7304 IrpefRimborsare { get; set; }
        public Importi_Rimborsare_7304_TypeAddRegRimborsare AddRegRimborsare { get; set; }
        public Importi_Rimborsare_7304_TypeAddComRimborsare AddComRimborsare { get; set; }
        public Importo_7304 CedolareRimborsare { get; set; }
    }

    /// <summary>
    /// XmlSerializer writes the inherited IrpefRimborsare, AddRegRimborsare, AddComRimborsare and
    /// CedolareRimborsare first, then these two.
    /// </summary>
    [Serializable]
    public class Importi_Rimborsare_7304_Integrativo_Type : Importi_Rimborsare_7304_Type
    {
        public Importo_7304 TassazioneSepRimborsare { get; set; }
        public Importo_7304 PremiRisultatoRimborsare { get; set; }
    }

    [Serializable]
    public class Importi_Rimborsare_7304_TypeAddRegRimborsare
    {
        public CodiceRegione_Type CodiceRegioneDichiarante { get; set; }
        [XmlIgnore]
        public bool CodiceRegioneDichiaranteSpecified { get; set; }
        public CodiceRegione_Type CodiceRegioneConiuge { get; set; }
        [XmlIgnore]
        public bool CodiceRegioneConiugeSpecified { get; set; }
        public Importo_7304 ImportoAddizionale { get; set; }
    }

    [Serializable]
    public class Importi_Rimborsare_7304_TypeAddComRimborsare
    {
        public string CodiceComuneDichiarante { get; set; }
        public string CodiceComuneConiuge { get; set; }
        public Importo_7304 ImportoAddizionale { get; set; }
    }

    /// <summary>
    /// Codice della regione di domicilio fiscale, da 1 a 21.
    /// </summary>
    [Serializable]
    public enum CodiceRegione_Type
    {
        /// <summary>
        /// Each member maps to its number as text, so XML 21 reads as Item21, and a value outside 1
        /// to 21 fails the read.
        /// </summary>
        [XmlEnum("1")] Item1,
        [XmlEnum("2")] Item2,
        [XmlEnum("3")] Item3,
        [XmlEnum("4")] Item4,
        [XmlEnum("5")] Item5,
        [XmlEnum("6")] Item6,
        [XmlEnum("7")] Item7,
        [XmlEnum("8")] Item8,
        [XmlEnum("9")] Item9,
        [XmlEnum("10")] Item10,
        [XmlEnum("11")] Item11,
        [XmlEnum("12")] Item12,
        [XmlEnum("13")] Item13,
        [XmlEnum("14")] Item14,
        [XmlEnum("15")] Item15,
        [XmlEnum("16")] Item16,
        [XmlEnum("17")] Item17,
        [XmlEnum("18")] Item18,
        [XmlEnum("19")] Item19,
        [XmlEnum("20")] Item20,
        [XmlEnum("21")] Item21
    }
}
