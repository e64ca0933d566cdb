/*
 * Builds small supply files for the tests. The root-level helper wraps a content string in an XML
 * declaration and root element, and writes it to a new temporary folder. The others return XML
 * fragments that tests concatenate into that content. Every written file gets its own GUID-named
 * folder, so files from different calls never collide.
 */
using System;
using System.IO;

namespace Tests
{
    /// <summary>
    /// Piccole forniture scritte per i test, nel tracciato di Data/fornitura.xml.
    /// </summary>
    static class Supporto
    {
        public const string CfInps = "80078750587";

        public static string Cartella()
        {
            string cartella = Path.Combine(Path.GetTempPath(), "welvidex-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cartella);
            return cartella;
        }

        public static string Scrivi(string testo, string nome = "fornitura.xml")
        {
            string file = Path.Combine(Cartella(), nome);
            File.WriteAllText(file, testo);
            return file;
        }

        public static string Fornitura(string contenuto, string radice = "FornituraInps730-4")
        {
            return Scrivi(string.Format("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<{0}>\n{1}\n</{0}>\n", radice, contenuto));
        }

        public static string Intestazione(string totale = "1", string cfSostituto = CfInps)
        {
            // Passing null for totale leaves out the TotaleDocumenti element rather than writing
            // an empty one.
            return "<Intestazione><CodiceFiscaleSostituto>" + cfSostituto + "</CodiceFiscaleSostituto>"
                 + (totale == null ? "" : "<TotaleDocumenti>" + totale + "</TotaleDocumenti>") + "</Intestazione>";
        }

        public static string Documento(string cf, string contabili, string altriDati = "", string cfSostituto = CfInps)
        {
            // Sesso is always M. altriDati, when given, goes between the declarant data and the
            // accounting data.
            return "<Documento_730-4><Sostituto><CodiceFiscale>" + cfSostituto + "</CodiceFiscale></Sostituto>"
                 + "<DatiAnagraficiDichiarante><CFDichiarante>" + cf + "</CFDichiarante><Sesso>M</Sesso></DatiAnagraficiDichiarante>"
                 + altriDati + "<DatiContabili730-4>" + contabili + "</DatiContabili730-4></Documento_730-4>";
        }

        public static string Importo(string nome, int totale, int dichiarante, int coniuge = 0)
        {
            // For example, Importo("IrpefTrattenere", 100, 60, 30) gives total 100, declarant 60
            // and spouse 30. A spouse amount of 0 omits ImportoConiuge altogether.
            return string.Format("<{0}><ImportoTotale>{1}</ImportoTotale><ImportoDichiarante>{2}</ImportoDichiarante>{3}</{0}>",
                nome, totale, dichiarante, coniuge == 0 ? "" : "<ImportoConiuge>" + coniuge + "</ImportoConiuge>");
        }

        public static string Ordinario(string trattenere = "", string rimborsare = "", string conguaglio = "")
        {
            // A section is written only when its argument is non-empty, so Ordinario() yields an
            // empty Ordinario_730-4 element.
            return "<Ordinario_730-4>"
                 + (trattenere == "" ? "" : "<ImportiTrattenere>" + trattenere + "</ImportiTrattenere>")
                 + (rimborsare == "" ? "" : "<ImportiRimborsare>" + rimborsare + "</ImportiRimborsare>")
                 + (conguaglio == "" ? "" : "<Conguaglio>" + conguaglio + "</Conguaglio>")
                 + "</Ordinario_730-4>";
        }

        public static string Integrativo(string rimborsare)
        {
            return "<Integrativo_730-4><ImportiRimborsare>" + rimborsare + "</ImportiRimborsare></Integrativo_730-4>";
        }

        public static string AltriDati(string integrativo)
        {
            return "<AltriDati><Integrativo>" + integrativo + "</Integrativo></AltriDati>";
        }
    }
}
