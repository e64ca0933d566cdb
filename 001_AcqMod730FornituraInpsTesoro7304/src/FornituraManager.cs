/*
 * Reads an INPS 730-4 supply XML file in two passes and hands out its header and then its
 * documents one at a time. The first read of any public property runs InitializeComponent, which
 * configures AutoMapper and makes a whole-file pass (CheckFornitura). That pass checks the MIME
 * type and element order, maps and validates the single Intestazione, counts the Documento_730-4
 * elements and tallies their type triples into Intestazione.TipiFornitura. It then closes the
 * reader and clears precaricaTipiFornitura. After that, each read of FineFornitura reopens the
 * file if needed and moves to the next document, which setDocumento7304 maps and fully validates
 * into Documento7304. Schema and ControlloFornitura messages go into the header's and each
 * document's Errors and Warnings lists, while structural problems are thrown as exceptions.
 */
using System;
using System.Xml;
using AcqMod730.FornituraInpsTesoro7304.DTO;
using AcqMod730.FornituraInpsTesoro7304.Utils;
using AutoMapper;
using AcqMod730.DataContract2019;
using System.Collections.Generic;
using System.Linq;

namespace AcqMod730.FornituraInpsTesoro7304
{
    [Serializable]
    public class FornituraManager : IDisposable, IFornituraManager
    {
        /// <summary>
        /// Added to a document's Errors for every repeated CODFISCALE after the first one in the
        /// same file.
        /// </summary>
        const string dichiaranteKO = "ERR011 - Non è ammesso più di un documento 730-4 per lo stesso dichiarante nella stessa fornitura.";
        /// <summary>
        /// Thrown by CheckFornitura when the tally holds both IDFORNITURA "O" and any other
        /// IDFORNITURA value.
        /// </summary>
        const string fornituraKO = "ERR012 - Non sono ammessi nella stessa fornitura documenti 730-4 ordinari e integrativi.";    

        string fileName;
        string codiceFiscaleSostituto;
        /// <summary>
        /// True from the constructor until the first pass ends; while true, setDocumento7304 only
        /// tallies document types and skips validation.
        /// </summary>
        bool precaricaTipiFornitura = false;
        /// <summary>
        /// Single reader shared by the first pass and by HasNextElement; null means closed, and
        /// openReader then starts again from the root element.
        /// </summary>
        private XmlNamespaceUpgradeReader reader = null;
        private Intestazione intestazione = null;
        /// <summary>
        /// Last document mapped; right after the first pass this is the file's last document,
        /// mapped without validation, until FineFornitura loads the first one.
        /// </summary>
        private Documento7304 currentDocumento7304 = null;
        /// <summary>
        /// Number of Documento_730-4 elements found by the first pass, compared later with the
        /// total declared in the header.
        /// </summary>
        private int totaleDocumenti = 0;
        private bool isComponentInitialized = false;
        /// <summary>
        /// Declarant tax codes already seen during full validation, used to flag a second document
        /// for the same declarant.
        /// </summary>
        HashSet<string> Dichiaranti = null;

        /// <summary>
        /// On failure the flag is left false and the exception propagates, so the next public
        /// property read runs the whole check again.
        /// </summary>
        private void InitializeComponent()
        {
            try
            {
                AutoMapperConfiguration.Configure();
                CheckFornitura();
                isComponentInitialized = true;
            }
            catch (Exception e)
            {
                isComponentInitialized = false;
                throw e;
            }
        }

        private void CheckContentType()
        {
            // Only a lowercased result of exactly "text/xml" is accepted; anything else stops
            // processing before the XML reader is opened.
            string _MimeType = FileUtilities.GetMimeFromFile(fileName).ToLower();
            switch (_MimeType)
            {
                case "text/xml": break;
                default: throw new Exception("File non valido."); ;
            }
        }

        private void CheckFornitura()
        {
            try
            {
                this.CheckContentType();

                int IntestazioneCount = 0;
                // openReader positions the reader on the root element, so the first loop iteration
                // sees the root.
                openReader();
                while (!reader.EOF)
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        int XmlLineNumber = -1;
                        int XmlLinePosition = -1;

                        switch (reader.LocalName)
                        {
                            // The root is not consumed whole: Read steps into it so the header and
                            // the documents are met as separate elements.
                            case "FornituraInps730-4":
                                reader.Read();
                                break;
                            case "Intestazione":
                                IntestazioneCount++;
                                XmlLineNumber = reader.LineNumber;
                                XmlLinePosition = reader.LinePosition;
                                // ReadOuterXml returns the whole element and leaves the reader
                                // after it, so its children never reach this switch; only the
                                // first header is mapped.
                                string xml1 = reader.ReadOuterXml();
                                if (intestazione == null && xml1 != "")
                                {
                                    this.setIntestazione(xml1, XmlLineNumber, XmlLinePosition);
                                }
                                break;
                            case "Documento_730-4":
                                // A document before any header is fatal; in this pass
                                // ManageTipoFornitura needs a mapped header to tally into.
                                if (intestazione == null)
                                {
                                    throw new XmlException(string.Format("Atteso elemento {0}. Riga {1}, posizione {2}."
                                                                         , "Intestazione"
                                                                         , reader.LineNumber.ToString()
                                                                         , reader.LinePosition.ToString()));
                                }
                                totaleDocumenti++;
                                XmlLineNumber = reader.LineNumber;
                                XmlLinePosition = reader.LinePosition;
                                string xml2 = reader.ReadOuterXml();
                                // In this pass only the type tally is updated; the document's own
                                // validation waits for HasNextElement.
                                if (precaricaTipiFornitura && xml2 != "")
                                {
                                    this.setDocumento7304(xml2, XmlLineNumber, XmlLinePosition);
                                }
                                break;
                            // Any other element directly under the root, or a root with an
                            // unexpected name, stops processing.
                            default:
                                throw new XmlException(string.Format("Elemento {0} non previsto. Riga {1}, posizione {2}."
                                                                     , reader.LocalName
                                                                     , reader.LineNumber.ToString()
                                                                     , reader.LinePosition.ToString()));
                        }
                    }
                    else
                    {
                        // Whitespace, comments, end tags and similar nodes are skipped one at a
                        // time.
                        reader.Read();
                    }

                    // Checked after every iteration, so a second header is reported as soon as it
                    // has been read.
                    if (IntestazioneCount > 1)
                    {
                        throw new XmlException(string.Format("Più di una occorrenza presente dell'elemento {0}."
                                                             , "Intestazione"));
                    }

                }
                // From here on setDocumento7304 performs full validation instead of tallying.
                precaricaTipiFornitura = false;

                if (IntestazioneCount == 0)
                {
                    throw new XmlException(string.Format("Elemento {0} non presente."
                                                         , "Intestazione"));
                }
                if (totaleDocumenti == 0)
                {
                    throw new XmlException(string.Format("Elemento {0} non presente."
                                                         , "Documento_730-4"));
                }
                // Documenti ordinari e integrativi presenti nella stessa fornitura
                if (ExistsOrdinarioIntegrativo)
                {
                    // This plain Exception passes through the generic catch unchanged, without the
                    // ERRXSD prefix that XmlException messages get.
                    throw new Exception(fornituraKO);
                }
                // The count check is skipped when the header already has errors or declares zero.
                // For example, a declared 5 against 4 elements found adds "ERR000 - Totale
                // documenti dichiarati = 5 totale documenti effettivi = 4." to the header without
                // stopping processing.
                if (!intestazione.HasErrors && intestazione.TotaleDocumenti > 0 && intestazione.TotaleDocumenti != totaleDocumenti)
                {
                    intestazione.Errors.Add(string.Format("ERR000 - Totale documenti dichiarati = {0} totale documenti effettivi = {1}."
                                                          , intestazione.TotaleDocumenti.ToString()
                                                          , totaleDocumenti.ToString()));
                }
                // A declared total of zero counts as not declared and only adds a warning.
                if (intestazione.TotaleDocumenti == 0)
                {
                    intestazione.Warnings.Add("WAR000 - Totale documenti non dichiarato.");
                }
            }
            catch (XmlException xe)
            {
                // Every XmlException from the pass, including the structural ones thrown above, is
                // rethrown with its message prefixed by ERRXSD.
                throw new XmlException(string.Format("ERRXSD - {0}", xe.Message));
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Closing here and setting reader to null makes the first HasNextElement call
                // reopen the file from the start for the document-by-document pass.
                this.closeReader();
            }
        }

        public int TotaleDocumenti
        {
            get
            {
                // Reading the count runs the first pass if it has not run yet.
                if (!isComponentInitialized)
                {
                    InitializeComponent();
                }
                return totaleDocumenti;
            }
        }

        /// <summary>
        /// Each read that returns false has just loaded the next document into Documento7304, so a
        /// loop such as while (!FineFornitura) { use Documento7304 } visits every document once.
        /// </summary>
        public bool FineFornitura
        {
            get
            {
                if (!isComponentInitialized)
                {
                    try
                    {
                        InitializeComponent();
                    }
                    catch (Exception e)
                    { throw e; }
                }
                // At end of file HasNextElement closes the reader. A further read would reopen the
                // file and start again from the first document, with Dichiaranti still holding the
                // earlier codes.
                return !HasNextElement("Documento_730-4");
            }
        }


        /// <summary>
        /// Non-positive constructor values leave these at int.MaxValue; they are passed unchanged
        /// to ControlloFornitura.ControlloDocumento7304.
        /// </summary>
        private int sogliaImpCredito = int.MaxValue;
        private int sogliaImpCreditoAddiz = int.MaxValue;
        private bool isFornituraAE;

        /// <summary>
        /// Only stores settings; the file is not touched until a public property is first read.
        /// </summary>
        public FornituraManager(string fileName
                               ,string codiceFiscaleSostituto
                               ,int sogliaImpCredito
                               ,int sogliaImpCreditoAddiz
                               ,bool isFornituraAE = false)
        {
            this.fileName = fileName;
            this.isFornituraAE = isFornituraAE;
            // A null or empty argument leaves codiceFiscaleSostituto null, and null is then what
            // the header and document checks receive.
            if (!string.IsNullOrEmpty(codiceFiscaleSostituto))
                this.codiceFiscaleSostituto = codiceFiscaleSostituto;
            if (sogliaImpCredito > 0)
                this.sogliaImpCredito = sogliaImpCredito;
            if (sogliaImpCreditoAddiz > 0)
                this.sogliaImpCreditoAddiz = sogliaImpCreditoAddiz;
            Dichiaranti = new HashSet<string>();
            precaricaTipiFornitura = true;
        }

        private void openReader()
        {
            // Does nothing when a reader is already open, which lets HasNextElement continue from
            // where its previous call stopped.
            if (reader == null)
            {
                try
                {
                    reader = new XmlNamespaceUpgradeReader(fileName, isFornituraAE);
                    // MoveToContent skips the XML declaration and other prolog nodes so the reader
                    // starts on the root element.
                    reader.MoveToContent();
                }
                catch (XmlException xe)
                {
                    // A malformed start of file is rethrown as a plain Exception with the same
                    // message, so CheckFornitura does not prefix it with ERRXSD.
                    throw new Exception(xe.Message);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        private void closeReader()
        {
            if (reader != null)
            {
                reader.Close();
                reader = null;
            }
        }

        /// <summary>
        /// Scans forward from the current reader position to the next element with the given local
        /// name, maps it through setDocumento7304 and leaves the reader just past it.
        /// </summary>
        private bool HasNextElement(string NodeLocalName)
        {
            openReader();
            while (!reader.EOF)
            {
                if (reader.NodeType == XmlNodeType.Element && reader.LocalName == NodeLocalName)
                {
                    int XmlLineNumber = reader.LineNumber;
                    int XmlLinePosition = reader.LinePosition;
                    string xml = reader.ReadOuterXml();
                    this.setDocumento7304(xml, XmlLineNumber, XmlLinePosition);
                    return true;
                }
                else
                {
                    reader.Read();
                }
            }
            this.closeReader();
            return false;
        }

        public Intestazione Intestazione
        {
            get
            {
                // Runs the first pass when needed, so the returned header already carries its
                // errors, warnings and TipiFornitura tally.
                if (!isComponentInitialized)
                {
                    try
                    {
                        InitializeComponent();
                    }
                    catch (Exception e)
                    { throw e; }
                }
                return intestazione;
            }
        }

        public Documento7304 Documento7304
        {
            get
            {
                // Returns whatever the last setDocumento7304 call stored, so it only holds a
                // validated document after FineFornitura has returned false.
                if (!isComponentInitialized)
                {
                    try
                    {
                        InitializeComponent();
                    }
                    catch (Exception e)
                    { throw e; }
                }
                return currentDocumento7304;
            }
        }

        private void setIntestazione(string xml, int LineNumber, int LinePosition)
        {

            try
            {
                // The schema errors and warnings for this node are read from
                // DataContract2019.Serializer right after this call, before any other node is
                // deserialized.
                FornituraInps7304Intestazione _DCIntestazione = DataContract2019.Serializer
                                                                                .DeserializeNode<FornituraInps7304Intestazione>(xml, LineNumber);
                // For Agenzia delle Entrate files, the sostituto code from the constructor
                // replaces the one in the XML, both in the mapped header and in the data passed to
                // ControlloIntestazione7304.
                if (isFornituraAE)
                {
                    _DCIntestazione.CodiceFiscaleSostituto = codiceFiscaleSostituto;
                }
                this.intestazione = Mapper.Map<FornituraInps7304Intestazione, Intestazione>(_DCIntestazione);
                this.intestazione.LineNumber = LineNumber;
                this.intestazione.LinePosition = LinePosition;

                //Metto in dto anche gli errori dello schema
                if (DataContract2019.Serializer.HasErrors)
                {
                    foreach (string Error in DataContract2019.Serializer.Errors)
                    { this.intestazione.Errors.Add(Error); }
                }
                else
                {
                    // The ADE marking and ControlloIntestazione7304 run only when the schema found
                    // no errors, so a header with schema errors carries schema messages only.
                    if (isFornituraAE)
                    {
                        this.intestazione.SoggettoAssFiscale.TipoSoggetto = TipoSoggettoAssFiscale.ADE;
                    }

                    //Eseguo un controllo aggiuntivo a quello dello schema
                    ControlloFornitura.ControlloIntestazione7304(_DCIntestazione, codiceFiscaleSostituto);

                    //Metto in dto anche gli errori del controllo di fornitura
                    if (ControlloFornitura.HasErrors)
                    {
                        foreach (string Error in ControlloFornitura.Errors)
                        { this.intestazione.Errors.Add(Error); }
                    }
                    //Metto in dto anche i warnings del controllo di fornitura
                    if (ControlloFornitura.HasWarnings)
                    {
                        foreach (string warning in ControlloFornitura.Warnings)
                        { this.intestazione.Warnings.Add(warning); }
                    }
                }

                //Metto in dto anche warnings dello schema
                if (DataContract2019.Serializer.HasWarnings)
                {
                    // Schema warnings are appended after the control results and are kept even
                    // when schema errors were found.
                    foreach (string warning in DataContract2019.Serializer.Warnings)
                    { this.intestazione.Warnings.Add(warning); }
                }

                //La stringa xml che rappresenta l'elemento
                this.intestazione.Xml = xml;
            }
            catch (Exception e)
            { throw e; }
        }

        private bool ExistsOrdinarioIntegrativo
        {
            get
            {
                if (intestazione != null)
                {
                    // For example, two "O" entries that differ only in IDRETTIFICA give false,
                    // while one "O" entry plus any entry with another IDFORNITURA gives true.
                    int countO = intestazione.TipiFornitura.Count(t => t.IDFORNITURA == "O");
                    int countNONO = intestazione.TipiFornitura.Count(t => t.IDFORNITURA != "O");
                    return countO > 0 && countNONO > 0;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Keeps one TipoFornitura per distinct IDFORNITURA/IDRETTIFICA/INTEGRATIVO triple and
        /// counts documents per triple. For example, documents O/0/0, O/0/0 and O/1/0 give two
        /// entries with counts 2 and 1. It does nothing if no header has been mapped.
        /// </summary>
        private void ManageTipoFornitura(string IDFORNITURA, string IDRETTIFICA, string INTEGRATIVO)
        {

            if (intestazione != null)
            {
                if (intestazione.TipiFornitura == null)
                {
                    intestazione.TipiFornitura = new List<TipoFornitura>();
                }
                TipoFornitura tipoFornitura = intestazione.TipiFornitura.FirstOrDefault(t => (t.IDFORNITURA == IDFORNITURA
                                                                                               &&
                                                                                              t.IDRETTIFICA == IDRETTIFICA
                                                                                               &&
                                                                                              t.INTEGRATIVO == INTEGRATIVO));
                if (tipoFornitura == null)
                {
                    tipoFornitura = new TipoFornitura();
                    // The new entry copies its values from currentDocumento7304, which holds the
                    // same values the caller passed in.
                    tipoFornitura.IDFORNITURA = currentDocumento7304.IDFORNITURA;
                    tipoFornitura.IDRETTIFICA = currentDocumento7304.IDRETTIFICA;
                    tipoFornitura.INTEGRATIVO = currentDocumento7304.INTEGRATIVO;
                    intestazione.TipiFornitura.Add(tipoFornitura);
                }
                tipoFornitura.TotaleDocumenti++;
            }
        }

        private void setDocumento7304(string xml, int LineNumber, int LinePosition)
        {
            try
            {
                // As in setIntestazione, schema messages are read from DataContract2019.Serializer
                // right after this call.
                Documento_7304 _DCDocumento7304 = DataContract2019.Serializer
                                                                        .DeserializeNode<Documento_7304>(xml, LineNumber);
                this.currentDocumento7304 = Mapper.Map<Documento_7304, Documento7304>(_DCDocumento7304);
                this.currentDocumento7304.LineNumber = LineNumber;
                this.currentDocumento7304.LinePosition = LinePosition;
                if (!precaricaTipiFornitura)
                {
                    //Metto in dto anche gli errori dello schema
                    if (DataContract2019.Serializer.HasErrors)
                    {
                        foreach (string Error in DataContract2019.Serializer.Errors)
                        { currentDocumento7304.Errors.Add(Error); }
                    }
                    else
                    {
                        // Controlla se il dichiarante è già presente
                        if (Dichiaranti.Contains(currentDocumento7304.CODFISCALE))
                        {
                            // The first occurrence of a CODFISCALE is recorded and accepted; each
                            // later document with the same code gets ERR011 but still goes through
                            // the checks below.
                            currentDocumento7304.Errors.Add(dichiaranteKO);
                        }
                        else
                        {
                            Dichiaranti.Add(currentDocumento7304.CODFISCALE);
                        }

                        //Eseguo un controllo aggiuntivo a quello dello schema
                        ControlloFornitura.ControlloDocumento7304(_DCDocumento7304
                                                                 ,codiceFiscaleSostituto
                                                                  ,sogliaImpCredito
                                                                  ,sogliaImpCreditoAddiz);
                        // The confirmation flag is read from ControlloFornitura right after this
                        // document's check.
                        this.currentDocumento7304.DACONFERMARE = ControlloFornitura.isDichiarazioneDaConfermare;
                        //Metto in dto anche gli errori del controllo di fornitura
                        if (ControlloFornitura.HasErrors)
                        {
                            foreach (string Error in ControlloFornitura.Errors)
                            { currentDocumento7304.Errors.Add(Error); }
                        }
                        //Metto in dto anche i warnings del controllo di fornitura
                        if (ControlloFornitura.HasWarnings)
                        {
                            foreach (string warning in ControlloFornitura.Warnings)
                            { this.currentDocumento7304.Warnings.Add(warning); }
                        }
                    }

                    //Metto in dto anche warnings dello schema
                    if (DataContract2019.Serializer.HasWarnings)
                    {
                        foreach (string warning in DataContract2019.Serializer.Warnings)
                        { this.currentDocumento7304.Warnings.Add(warning); }
                    }

                    //La stringa xml che rappresenta l'elemento
                    this.currentDocumento7304.Xml = xml;
                }
                else
                {
                    // In the first pass only the type tally is updated; no errors, warnings or Xml
                    // are stored, and Dichiaranti is left untouched.
                    ManageTipoFornitura(currentDocumento7304.IDFORNITURA, currentDocumento7304.IDRETTIFICA, currentDocumento7304.INTEGRATIVO);
                }
            }
            catch (Exception e)
            { throw e; }
        }

        #region IDisposable Members

        /// <summary>
        /// Drops the references and closes the reader; afterwards Dichiaranti is null, so this
        /// instance can no longer validate documents.
        /// </summary>
        public void Dispose()
        {
            if (intestazione != null)
            {
                this.intestazione = null;
            }
            if (currentDocumento7304 != null)
            {
                currentDocumento7304 = null;
            }
            if (reader != null)
            {
                reader.Close();
                reader = null;
            }
            if (Dichiaranti != null)
            {
                Dichiaranti.Clear();
                Dichiaranti = null;
            }
        }
        #endregion
    }
}
