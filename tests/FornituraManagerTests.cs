/*
 * Runs FornituraManager on small supply files built by Supporto, or on Data/fornitura.xml, and
 * checks the header, each document's coded errors and warnings, and the exceptions raised. Every
 * test goes through Leggi. Leggi takes the header first, then pulls documents until FineFornitura,
 * so checks that depend on earlier documents, such as a repeated declarant, see them in file
 * order. Faults in the outer structure, a mixed ordinary and integrative supply and a non-XML file
 * throw out of the reading loop. An unexpected element or value inside a document only becomes one
 * of that document's errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using AcqMod730.FornituraInpsTesoro7304;
using AcqMod730.FornituraInpsTesoro7304.DTO;
using Xunit;
using static Tests.Supporto;

namespace Tests
{
    public class FornituraManagerTests
    {
        /// <summary>
        /// Legge la fornitura come fa welvidex: intestazione, totale, poi i documenti fino a FineFornitura.
        /// </summary>
        static List<Documento7304> Leggi(string file, out Intestazione intestazione, int soglia = 0, bool ae = false)
        {
            var documenti = new List<Documento7304>();
            // The same soglia goes into both threshold arguments, and ae enables the alternative
            // root element tried in FornituraAE. The using block disposes the manager even when a
            // read throws.
            using (var fm = new FornituraManager(file, CfInps, soglia, soglia, ae))
            {
                intestazione = fm.Intestazione;
                // This holds for every file that reads through, including a header that declares
                // no total. The manager's TotaleDocumenti must agree with the sum over the
                // header's supply types.
                Assert.Equal(fm.TotaleDocumenti, intestazione.TipiFornitura.Sum(t => t.TotaleDocumenti));
                // Each get of Documento7304 consumes one document, so it is called only while
                // FineFornitura is false. An exception from any read leaves both the loop and the
                // method.
                while (!fm.FineFornitura)
                    documenti.Add(fm.Documento7304);
            }
            return documenti;
        }

        static Documento7304 LeggiUno(string documento, int soglia = 0)
        {
            // Assert.Single fails unless the file yields exactly one document. This is why
            // Supporto's header declares a total of 1 by default.
            return Assert.Single(Leggi(Fornitura(Intestazione() + documento), out _, soglia));
        }

        [Fact]
        public void FornituraOrdinariaValida()
        {
            var documenti = Leggi(Path.Combine("Data", "fornitura.xml"), out var intestazione);
            // il totale letto per primo avvia anch'esso la prima lettura
            using (var fm = new FornituraManager(Path.Combine("Data", "fornitura.xml"), CfInps, 0, 0))
                Assert.Equal(2, fm.TotaleDocumenti);

            Assert.Empty(intestazione.Errors);
            Assert.Empty(intestazione.Warnings);
            Assert.Equal(TipoSoggettoAssFiscale.CAF, intestazione.SoggettoAssFiscale.TipoSoggetto);
            Assert.Equal("CAF PROVA", intestazione.SoggettoAssFiscale.Denominazione);
            var tipo = Assert.Single(intestazione.TipiFornitura);
            Assert.Equal("O", tipo.IDFORNITURA);
            Assert.Equal(2, tipo.TotaleDocumenti);

            // Amounts come back as numbers (150, 50, 200, 300). Region and instalment codes stay
            // strings with the leading zero kept ("05"), so parsing must not turn these codes into
            // integers.
            Assert.Equal(2, documenti.Count);
            Assert.All(documenti, d => Assert.Empty(d.Errors));
            Assert.Equal("RSSMRA60A01H501U", documenti[0].CODFISCALE);
            Assert.Equal("ROSSI", documenti[0].COGNOME);
            Assert.Equal(new DateTime(1960, 1, 1), documenti[0].DATANASCITA);
            Assert.Equal(150, documenti[0].TOTDEBIRPEF);
            Assert.Equal(50, documenti[0].DEBIRPEFC);
            Assert.Equal("05", documenti[0].CREGD);
            Assert.Equal("H501", documenti[0].CCOMD);
            Assert.Equal(200, documenti[0].TOTLUGLIODEB);
            Assert.Equal("3", documenti[0].NUMRATE);
            Assert.Equal(300, documenti[1].TOTLUGLIOCRE);
            Assert.Equal("INPS", documenti[1].Sostituto.Denominazione);
        }

        [Fact]
        public void FornituraAE()
        {
            // This file has a different root, a total of 1 and a sostituto code that differs from
            // CfInps.
            string file = Fornitura(Intestazione("1", "99999999999") + Documento("RSSMRA60A01H501U", Ordinario()), "Fornitura730-4");

            // With ae set, the header reports CfInps as sostituto even though the file declares
            // another code, and no ERR001 is raised. The assisting-subject type becomes ADE.
            Leggi(file, out var intestazione, ae: true);

            Assert.Empty(intestazione.Errors);
            Assert.Equal(CfInps, intestazione.CodiceFiscaleSostituto);
            Assert.Equal(TipoSoggettoAssFiscale.ADE, intestazione.SoggettoAssFiscale.TipoSoggetto);
            // senza isFornituraAE la stessa radice non è prevista
            var ex = Assert.Throws<XmlException>(() => Leggi(file, out _));
            // Only the start of the message is compared, because a line or position suffix may
            // follow, as in the ErroriDiStruttura cases.
            Assert.StartsWith("ERRXSD - Elemento Fornitura730-4 non previsto.", ex.Message);
        }

        /// <summary>
        /// ERR000 compares the declared total with the documents actually read (2 against 1 here).
        /// ERR001 compares the header's sostituto code with the one passed to the manager. Each
        /// case must leave exactly that one header error.
        /// </summary>
        [Theory]
        [InlineData("2", CfInps, "ERR000 - Totale documenti dichiarati = 2 totale documenti effettivi = 1.")]
        [InlineData("1", "12345678901", "ERR001 - Codice fiscale sostituto: codice fiscale sostituto diverso da 80078750587.")]
        public void ControlliIntestazione(string totale, string cfSostituto, string errore)
        {
            Leggi(Fornitura(Intestazione(totale, cfSostituto) + Documento("RSSMRA60A01H501U", Ordinario())), out var intestazione);

            Assert.Equal(new[] { errore }, intestazione.Errors);
        }

        [Fact]
        public void TotaleNonDichiaratoEAvvertimento()
        {
            // Intestazione(null) omits the TotaleDocumenti element entirely. That is only a
            // warning, WAR000, not an error.
            Leggi(Fornitura(Intestazione(null) + Documento("RSSMRA60A01H501U", Ordinario())), out var intestazione);

            Assert.Empty(intestazione.Errors);
            Assert.Equal(new[] { "WAR000 - Totale documenti non dichiarato." }, intestazione.Warnings);
        }

        /// <summary>
        /// Each inline document lacks most of its sections, yet exactly one error must result. So
        /// missing sections, and a one-letter declarant code, are not errors by themselves.
        /// </summary>
        [Theory]
        [InlineData("ERR001", "<Documento_730-4><Sostituto><CodiceFiscale>12345678901</CodiceFiscale></Sostituto><DatiAnagraficiDichiarante><CFDichiarante>A</CFDichiarante></DatiAnagraficiDichiarante></Documento_730-4>")]
        [InlineData("ERR002", "<Documento_730-4><DatiContabili730-4><Integrativo_730-4><ImportiRimborsare><IrpefRimborsare><ImportoTotale>5</ImportoTotale><ImportoDichiarante>5</ImportoDichiarante></IrpefRimborsare></ImportiRimborsare></Integrativo_730-4></DatiContabili730-4></Documento_730-4>")]
        public void ControlliSostitutoETipo(string codice, string documento)
        {
            Assert.StartsWith(codice, Assert.Single(LeggiUno(documento).Errors));
        }

        [Fact]
        public void IntegrativoDiTipo1()
        {
            // With AltriDati Integrativo set to 1, the accounting data must be Integrativo_730-4,
            // otherwise ERR003. At least one amount must also be non-zero, otherwise ERR010.
            var conImportiOrdinari = LeggiUno(Documento("A", Ordinario(), AltriDati("1")));
            var aZero = LeggiUno(Documento("A", Integrativo(Importo("IrpefRimborsare", 0, 0)), AltriDati("1")));
            var valido = LeggiUno(Documento("A", Integrativo(Importo("TassazioneSepRimborsare", 40, 40)), AltriDati("1")));

            Assert.Equal(new[] { "ERR003 - Dati contabili 730-4: attesi importi Integrativo 730-4." }, conImportiOrdinari.Errors);
            Assert.Equal(new[] { "ERR010 - Non sono ammessi integrativi di tipo 1 a zero." }, aZero.Errors);
            Assert.Empty(valido.Errors);
            // A valid type-1 integrative document gets IDFORNITURA "I". Its separate-taxation
            // refund of 40 lands in TOTCRETASSEP.
            Assert.Equal("I", valido.IDFORNITURA);
            Assert.Equal(40, valido.TOTCRETASSEP);
        }

        [Fact]
        public void ControlliImporti()
        {
            // Irpef to withhold: total 100 against 60 + 30 = 90 (ERR004). The regional surcharge
            // has no region code (ERR006). The municipal surcharge has a spouse amount of 5 but
            // only the declarant's comune (ERR005).
            string trattenere = Importo("IrpefTrattenere", 100, 60, 30)
                + "<AddRegTrattenere>" + Importo("ImportoAddizionale", 10, 10) + "</AddRegTrattenere>"
                + "<AddComTrattenere><CodiceComuneDichiarante>H501</CodiceComuneDichiarante>" + Importo("ImportoAddizionale", 5, 0, 5) + "</AddComTrattenere>";
            string rimborsare = Importo("IrpefRimborsare", 20, 20);

            // A refund of 20 comes after an amount to withhold, giving ERR007. The declared debit
            // of 100 is set against the figure the manager computes, 95. Assert.Equal compares the
            // arrays in order, so the errors must come out in exactly the listed sequence.
            var doc = LeggiUno(Documento("A", Ordinario(trattenere, rimborsare, "<Debito>100</Debito>")));
            // addizionali con il solo codice, senza importi
            var senzaImporti = LeggiUno(Documento("B", Ordinario("<AddRegTrattenere><CodiceRegioneDichiarante>5</CodiceRegioneDichiarante></AddRegTrattenere>"
                + "<AddComTrattenere><CodiceComuneDichiarante>H501</CodiceComuneDichiarante></AddComTrattenere>")));

            Assert.Equal(new[]
            {
                "ERR007 - Irpef da rimborsare: già specificato importo da trattenere dichiarante.",
                "ERR004 - Irpef da trattenere: importo totale diverso dalla somma di importo dichiarante e importo coniuge.",
                "ERR006 - Addizionale regionale da trattenere: codice regione dichiarante non specificato.",
                "ERR005 - Addizionale comunale da trattenere: codice comune coniuge non specificato.",
                "ERR009 - Conguaglio da trattenere: importo dichiarato 100 diverso da importo calcolato 95.",
            }, doc.Errors);
            Assert.Empty(senzaImporti.Errors);
        }

        [Fact]
        public void ConguaglioInDirezioneOpposta()
        {
            // A refund of 30 whose conguaglio is declared as a debit of 30 gives one error for
            // each direction.
            var doc = LeggiUno(Documento("A", Ordinario("", Importo("IrpefRimborsare", 30, 30), "<Debito>30</Debito>")));

            Assert.Equal(new[]
            {
                "ERR008 - Conguaglio da rimborsare: importo dichiarato 0 diverso da importo calcolato 30.",
                "ERR009 - Conguaglio da trattenere: importo dichiarato 30 diverso da importo calcolato 30.",
            }, doc.Errors);
        }

        [Fact]
        public void RimborsoOltreSogliaDaConfermare()
        {
            // The same refund of 1001 is read with soglia 1000 and then 1001. Against 1000 it
            // gives WAR001 and DACONFERMARE true, with no error. Against 1001 it gives nothing, so
            // only an amount strictly above the threshold counts.
            string documento = Documento("A", Ordinario("", Importo("IrpefRimborsare", 1001, 1001), "<ImportoConguaglioRimborsare>1001</ImportoConguaglioRimborsare>"));

            var oltre = LeggiUno(documento, soglia: 1000);
            var entro = LeggiUno(documento, soglia: 1001);

            Assert.Empty(oltre.Errors);
            Assert.Equal(new[] { "WAR001 - Irpef da rimborsare:superata la soglia di 1000 Euro." }, oltre.Warnings);
            Assert.True(oltre.DACONFERMARE);
            Assert.Empty(entro.Warnings);
            Assert.False(entro.DACONFERMARE);
        }

        [Fact]
        public void DichiaranteRipetuto()
        {
            // Both documents carry declarant "A". Only the second gets ERR011, so the check
            // depends on documents already read by the same manager.
            var documenti = Leggi(Fornitura(Intestazione("2") + Documento("A", Ordinario()) + Documento("A", Ordinario())), out _);

            Assert.Empty(documenti[0].Errors);
            Assert.StartsWith("ERR011", Assert.Single(documenti[1].Errors));
        }

        [Fact]
        public void ErroriDiLetturaDelNodo()
        {
            var doc = LeggiUno("<Documento_730-4>\n<Campo>1</Campo>\n</Documento_730-4>");
            // An unknown Sesso value also becomes a single ERRXSD document error rather than an
            // exception.
            var sesso = LeggiUno("<Documento_730-4><DatiAnagraficiDichiarante><Sesso>X</Sesso></DatiAnagraficiDichiarante></Documento_730-4>");

            Assert.Equal("ERRXSD - Elemento Campo non previsto. Riga 4.", Assert.Single(doc.Errors));
            Assert.StartsWith("ERRXSD - ", Assert.Single(sesso.Errors));
        }

        [Theory]
        [InlineData("", "ERRXSD - Elemento Intestazione non presente.")]
        [InlineData("<Intestazione/><Intestazione/>", "ERRXSD - Più di una occorrenza presente dell'elemento Intestazione.")]
        [InlineData("<Intestazione/>", "ERRXSD - Elemento Documento_730-4 non presente.")]
        [InlineData("<Intestazione/><Altro/>", "ERRXSD - Elemento Altro non previsto. Riga 3, posizione 17.")]
        [InlineData("<Documento_730-4/><Intestazione/>", "ERRXSD - Atteso elemento Intestazione. Riga 3, posizione 2.")]
        public void ErroriDiStruttura(string contenuto, string errore)
        {
            var ex = Assert.Throws<XmlException>(() => Leggi(Fornitura(contenuto), out _));

            Assert.Equal(errore, ex.Message);
        }

        [Fact]
        public void OrdinariEIntegrativiNellaStessaFornitura()
        {
            // Mixing an ordinary and an integrative document aborts the whole read. It throws
            // instead of recording a document error.
            string file = Fornitura(Intestazione("2") + Documento("A", Ordinario()) + Documento("B", Integrativo(Importo("IrpefRimborsare", 5, 5)), AltriDati("1")));

            var ex = Assert.Throws<Exception>(() => Leggi(file, out _));

            Assert.Equal("ERR012 - Non sono ammessi nella stessa fornitura documenti 730-4 ordinari e integrativi.", ex.Message);
        }

        [Fact]
        public void FileNonXml()
        {
            // Assert.Throws<Exception> matches only the exact type Exception, so a CSV input must
            // raise a plain Exception, not a subclass.
            var ex = Assert.Throws<Exception>(() => Leggi(Scrivi("Codice fiscale;Cognome\nRSSMRA60A01H501U;ROSSI\n", "fornitura.csv"), out _));

            Assert.Equal("File non valido.", ex.Message);
        }
    }
}
