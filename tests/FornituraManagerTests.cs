using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AcqMod730.FornituraInpsTesoro7304;
using AcqMod730.FornituraInpsTesoro7304.DTO;
using Xunit;

namespace Tests
{
    public class FornituraManagerTests
    {
        const string CfInps = "80078750587";

        /// <summary>
        /// Legge la fornitura come fa welvidex: intestazione, totale, poi i documenti fino a FineFornitura.
        /// </summary>
        static List<Documento7304> Leggi(string file, out Intestazione intestazione, out int totale, string cfSostituto = CfInps, int soglia = 0, bool ae = false)
        {
            var documenti = new List<Documento7304>();
            using (var fm = new FornituraManager(file, cfSostituto, soglia, soglia, ae))
            {
                intestazione = fm.Intestazione;
                totale = fm.TotaleDocumenti;
                while (!fm.FineFornitura)
                    documenti.Add(fm.Documento7304);
            }
            return documenti;
        }

        [Fact]
        public void FornituraOrdinariaValida()
        {
            var documenti = Leggi(Path.Combine("Data", "fornitura.xml"), out var intestazione, out var totale);

            Assert.Empty(intestazione.Errors);
            Assert.Empty(intestazione.Warnings);
            Assert.Equal(2, totale);
            Assert.Equal(TipoSoggettoAssFiscale.CAF, intestazione.SoggettoAssFiscale.TipoSoggetto);
            var tipo = Assert.Single(intestazione.TipiFornitura);
            Assert.Equal("O", tipo.IDFORNITURA);
            Assert.Equal(2, tipo.TotaleDocumenti);

            Assert.Equal(2, documenti.Count);
            Assert.All(documenti, d => Assert.Empty(d.Errors));
            Assert.Equal("RSSMRA60A01H501U", documenti[0].CODFISCALE);
            Assert.Equal("ROSSI", documenti[0].COGNOME);
            Assert.Equal(150, documenti[0].TOTDEBIRPEF);
            Assert.Equal(50, documenti[0].DEBIRPEFC);
            Assert.Equal("05", documenti[0].CREGD);
            Assert.Equal("H501", documenti[0].CCOMD);
            Assert.Equal(200, documenti[0].TOTLUGLIODEB);
            Assert.Equal(300, documenti[1].TOTLUGLIOCRE);
            Assert.Equal("INPS", documenti[1].Sostituto.Denominazione);
        }
    }
}
