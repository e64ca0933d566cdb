/*
 * Drives supply files through the application steps in the order frmMainTab chains them.
 * Forniture.ValidaFile checks a file and logs, comprimiFile prepares the compressed file for
 * signing, then firmaFile or firmaDaSmartCard signs it, and VerificaFile extracts the signed
 * content for comparison. ListaFiles saves and reloads the per-state lists. The tests change
 * Settings.Default, and the constructor resets only two of its values, so pathDike must be set by
 * each test that needs it. Certificates come from the openssl command, and the store test uses
 * certmgr, so both must be on the path.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using welvidex;
using welvidex.DTO;
using welvidex.Utils;
using Xunit;
using static Tests.Supporto;

namespace Tests
{
    /// <summary>
    /// Le forniture attraverso le classi come le unisce frmMainTab: controllo, compressione, firma e liste.
    /// </summary>
    public class WelvidexTests
    {
        /// <summary>
        /// Four folders above the test output directory, pointing at the dike program under stubs.
        /// </summary>
        static readonly string stubDike = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "dike", "dike"));

        public WelvidexTests()
        {
            // Every test starts from an empty destination folder and a limit of 10 wrong
            // declarations. RiepilogoIntegrativiELimiteDiErrate lowers that limit for itself.
            welvidex.Properties.Settings.Default.CartellaDestinazione = "";
            welvidex.Properties.Settings.Default.NumMaxDichiarazioniErrate = 10;
        }

        static TabFileItem Elemento(string file)
        {
            // An item is keyed by the MD5 of the file's contents, which also names its log file.
            return new TabFileItem(file, FileManager.GetMD5Hash(file));
        }

        static string Log(TabFileItem fi)
        {
            // flushLog is called first so the log file holds everything the item has logged so
            // far.
            fi.flushLog();
            return File.ReadAllText(Path.Combine(fi.percorso, fi.md5 + ".log"));
        }

        /// <summary>
        /// Una fornitura controllata e compressa, pronta per la firma.
        /// </summary>
        static TabFileItem DaFirmare()
        {
            // Working on a copy in a fresh folder keeps everything the steps write out of Data.
            string file = Path.Combine(Cartella(), "fornitura.xml");
            File.Copy(Path.Combine("Data", "fornitura.xml"), file);
            TabFileItem fi = Elemento(file);
            // Compression follows a successful check, with both thresholds at 0.
            Assert.True(Forniture.ValidaFile(fi, CfInps, 0, 0));
            Assert.True(Forniture.comprimiFile(fi));
            return fi;
        }

        static void Programma(string nome, string argomenti)
        {
            // Both output streams are read to the end. When the exit code is not 0, the combined
            // text becomes the failure message.
            var p = Process.Start(new ProcessStartInfo(nome, argomenti) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string uscita = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, uscita);
        }

        /// <summary>
        /// Un certificato PFX con la password indicata, nella cifratura che Mono legge.
        /// </summary>
        static string Pfx(string password)
        {
            string cartella = Cartella();
            Programma("openssl", string.Format("req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=Prova -keyout \"{0}/k.pem\" -out \"{0}/c.pem\"", cartella));
            // The password is placed unquoted after pass:, so it must not contain spaces.
            Programma("openssl", string.Format("pkcs12 -export -in \"{0}/c.pem\" -inkey \"{0}/k.pem\" -out \"{0}/c.pfx\" -passout pass:{1} -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1", cartella, password));
            return Path.Combine(cartella, "c.pfx");
        }

        static byte[] ContenutoFirmato(string fileFirmato)
        {
            string estratto = Path.Combine(Cartella(), "estratto");
            // VerificaFile writes the content carried by the signed file to estratto. Comparing it
            // with the bytes taken before signing shows the signature wraps the unchanged
            // compressed file.
            FileManager.VerificaFile(fileFirmato, estratto);
            return File.ReadAllBytes(estratto);
        }

        [Fact]
        public void ControlloECompressione()
        {
            TabFileItem fi = DaFirmare();

            Assert.True(fi.elaborato);
            // After compression the item names the compressed file, the original base name plus
            // .zip.b9c.
            Assert.Equal("fornitura.zip.b9c", fi.nome);
            // il file da firmare è lo zip tra i delimitatori e ridà la fornitura
            string cartella = Cartella();
            FileManager.RimuoviDelimitatori(fi.nomeCompleto, Path.Combine(cartella, "f.zip"));
            FileManager.UnZip(Path.Combine(cartella, "f.zip"), cartella);
            Assert.Equal(File.ReadAllText(Path.Combine("Data", "fornitura.xml")), File.ReadAllText(Path.Combine(cartella, "fornitura.xml")));
            // The intermediate zip beside the original does not remain after compression.
            Assert.False(File.Exists(Path.ChangeExtension(fi.nomeOriginale, ".zip")));
            string log = Log(fi);
            Assert.Contains("Riscontrate 2 dichiarazioni nella fornitura di cui:", log);
            Assert.Contains("- 2 di tipo Ordinario Originario", log);
            Assert.Contains("File da firmare:", log);

            // una seconda compressione non sovrascrive la prima né uno zip rimasto da prima
            string zipRimasto = Path.ChangeExtension(fi.nomeOriginale, ".zip");
            // A zip with the first run's intermediate name is planted, so the test can show a
            // second run leaves it untouched.
            File.WriteAllText(zipRimasto, "vecchio");
            fi.nomeCompleto = fi.nomeOriginale;
            Assert.True(Forniture.comprimiFile(fi));
            // fornitura.zip.b9c already exists, so the second run uses the suffix _0001. The XML
            // inside the zip carries the same suffix.
            Assert.Equal("fornitura_0001.zip.b9c", fi.nome);
            Assert.Equal("vecchio", File.ReadAllText(zipRimasto));
            FileManager.RimuoviDelimitatori(fi.nomeCompleto, Path.Combine(cartella, "f2.zip"));
            FileManager.UnZip(Path.Combine(cartella, "f2.zip"), cartella);
            Assert.True(File.Exists(Path.Combine(cartella, "fornitura_0001.xml")));
        }

        [Fact]
        public void ControlloConErroriEAvvertimenti()
        {
            // Three failing inputs: a wrong sostituto code (an error), a header with no total, and
            // a CSV file. A warning alone still makes ValidaFile return false.
            TabFileItem errata = Elemento(Fornitura(Intestazione() + Documento("A", Ordinario(), cfSostituto: "12345678901")));
            TabFileItem daConfermare = Elemento(Fornitura(Intestazione(null) + Documento("A", Ordinario())));
            TabFileItem nonXml = Elemento(Scrivi("Codice fiscale;Cognome\n"));

            Assert.False(Forniture.ValidaFile(errata, CfInps, 0, 0));
            Assert.False(Forniture.ValidaFile(daConfermare, CfInps, 0, 0));
            Assert.False(Forniture.ValidaFile(nonXml, CfInps, 0, 0));

            // Errors are counted and logged with the prefix "ERRORE: ", and warnings with
            // "AVVERTIMENTO: ".
            Assert.Equal(1, errata.numeroErrori);
            Assert.Contains("ERRORE: ERR001 - Codice fiscale sostituto", Log(errata));
            Assert.Equal(0, daConfermare.numeroErrori);
            Assert.Equal(1, daConfermare.numeroAvvertimenti);
            Assert.Contains("AVVERTIMENTO: WAR000 - Totale documenti non dichiarato.", Log(daConfermare));
            Assert.Equal(1, nonXml.numeroErrori);
            Assert.Contains("ERRORE: File non valido.", Log(nonXml));
        }

        [Fact]
        public void RiepilogoIntegrativiELimiteDiErrate()
        {
            string integrativo = Documento("A", Integrativo(Importo("IrpefRimborsare", 0, 0)), AltriDati("1"));
            string secondo = Documento("B", Integrativo(Importo("IrpefRimborsare", 0, 0)), AltriDati("1"));
            TabFileItem fi = Elemento(Fornitura(Intestazione("2") + integrativo + secondo));
            // Both integrative documents are at zero and would each give ERR010. With the limit
            // lowered to 1, only one ERR010 reaches the log, followed by the limit message.
            welvidex.Properties.Settings.Default.NumMaxDichiarazioniErrate = 1;

            Assert.False(Forniture.ValidaFile(fi, CfInps, 0, 0));

            string log = Log(fi);
            Assert.Contains("- 2 di tipo Integrativo di tipo '1' Originario", log);
            // Splitting on ERR010 yields one more piece than there are occurrences, hence the - 1.
            Assert.Equal(1, log.Split(new[] { "ERR010" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("superato il limite massimo di dichiarazioni errate", log);
        }

        [Fact]
        public void ListeSalvateERilette()
        {
            ListaFiles lista = new ListaFiles();
            TabFileItem primo = Elemento(Scrivi("uno"));
            TabFileItem secondo = Elemento(Scrivi("due"));
            lista.AddItem(primo);
            lista.AddItem(secondo);
            // Added items start in daControllare. Moving the first to errate leaves one item in
            // each list.
            lista.ChangeItemStatus(primo, StatoTabFileItem.errate);
            string cartella = Path.Combine(Cartella(), "welvidex");

            // Serialize writes into a folder that does not exist yet. Serialized reports whether
            // saved lists are present there, and Deserialize refills the per-state array indexed
            // by StatoTabFileItem.
            lista.Serialize(cartella);
            ListaFiles riletta = new ListaFiles();
            Assert.True(riletta.Serialized(cartella));
            riletta.Deserialize(cartella);

            Assert.Equal(new[] { secondo.md5 }, riletta.items[(int)StatoTabFileItem.daControllare].Select(f => f.md5));
            TabFileItem errata = Assert.Single(riletta.items[(int)StatoTabFileItem.errate]);
            Assert.Equal(primo.md5, errata.md5);
            Assert.Equal(StatoTabFileItem.errate, errata.stato);
            // Both the reloaded item and its list keep the errate state.
            Assert.Equal(StatoTabFileItem.errate, riletta.items[(int)StatoTabFileItem.errate].Stato);
        }

        [Fact]
        public void FirmaConCertificatoPfx()
        {
            TabFileItem fi = DaFirmare();
            // Bytes and path are taken before signing, because the .b9c file no longer exists
            // after firmaFile.
            byte[] compresso = File.ReadAllBytes(fi.nomeCompleto);
            string daFirmare = fi.nomeCompleto;
            X509Certificate2 certificato = FileManager.GetX509Certificate(Pfx("segreta"), "segreta");

            Assert.True(Forniture.firmaFile(fi, certificato));

            Assert.Equal("fornitura.zip.b9c.p7m", fi.nome);
            Assert.False(File.Exists(daFirmare));
            Assert.Equal(compresso, ContenutoFirmato(fi.nomeCompleto));

            // firmando di nuovo la stessa fornitura la firma precedente resta
            fi.nomeCompleto = fi.nomeOriginale;
            Assert.True(Forniture.comprimiFile(fi));
            compresso = File.ReadAllBytes(fi.nomeCompleto);
            Assert.True(Forniture.firmaFile(fi, certificato));
            // In the second round both the zip and the signed file get _0001, and the first signed
            // file is left alone.
            Assert.Equal("fornitura_0001.zip.b9c.p7m", fi.nome);
            Assert.Equal(compresso, ContenutoFirmato(fi.nomeCompleto));
        }

        [Fact]
        public void FirmaConCertificatoDelloStore()
        {
            // sotto Mono il certificato e la sua chiave entrano nello store dell'utente con certmgr
            string pfx = Pfx("segreta");
            // This PFX load only supplies the raw certificate and serial number. Signing uses the
            // copy found in the store, whose private key comes from certmgr -importKey.
            X509Certificate2 certificato = new X509Certificate2(pfx, "segreta");
            File.WriteAllBytes(pfx + ".cer", certificato.RawData);
            Programma("certmgr", "-add -c My \"" + pfx + ".cer\"");
            Programma("certmgr", "-importKey -c -p segreta My \"" + pfx + "\"");
            try
            {
                TabFileItem fi = DaFirmare();
                byte[] compresso = File.ReadAllBytes(fi.nomeCompleto);
                // Single fails if the serial matches no certificate in the loaded set, or more
                // than one.
                X509Certificate2 dalloStore = X509StoreManager.LoadCertificates().Single(c => c.SerialNumber == certificato.SerialNumber);

                Assert.True(Forniture.firmaFile(fi, dalloStore));
                Assert.Equal(compresso, ContenutoFirmato(fi.nomeCompleto));
            }
            finally
            {
                // Removal in finally takes the certificate out of the user's My store even when an
                // assertion above fails.
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadWrite);
                store.Remove(certificato);
                store.Close();
            }
        }

        [Fact]
        public void FirmaConSmartCard()
        {
            // The constructor does not reset pathDike, so it is set here before any signing.
            welvidex.Properties.Settings.Default.pathDike = stubDike;
            TabFileItem fi = DaFirmare();
            byte[] compresso = File.ReadAllBytes(fi.nomeCompleto);
            TabFileItem senzaFile = DaFirmare();
            // With its compressed file deleted, this second item must fail with exactly one logged
            // error.
            File.Delete(senzaFile.nomeCompleto);

            Assert.True(Forniture.firmaDaSmartCard(fi, Cartella()));
            Assert.False(Forniture.firmaDaSmartCard(senzaFile, Cartella()));

            Assert.Equal("fornitura.zip.b9c.p7m", fi.nome);
            Assert.Equal(compresso, ContenutoFirmato(fi.nomeCompleto));
            Assert.Equal(1, senzaFile.numeroErrori);
            Assert.Contains("ERRORE: File da firmare non trovato", Log(senzaFile));

            // di nuovo: il programma firma il file appena compresso, non quello rimasto da prima
            fi.nomeCompleto = fi.nomeOriginale;
            Assert.True(Forniture.comprimiFile(fi));
            compresso = File.ReadAllBytes(fi.nomeCompleto);
            Assert.True(Forniture.firmaDaSmartCard(fi, Cartella()));
            Assert.Equal("fornitura_0001.zip.b9c.p7m", fi.nome);
            Assert.Equal(compresso, ContenutoFirmato(fi.nomeCompleto));

            // senza il programma di firma nulla è firmato
            welvidex.Properties.Settings.Default.pathDike = stubDike + ".mancante";
            // With the program path pointing at a missing file, signing returns false and the item
            // keeps its .b9c name.
            TabFileItem senzaProgramma = DaFirmare();
            Assert.False(Forniture.firmaDaSmartCard(senzaProgramma, Cartella()));
            Assert.Equal("fornitura.zip.b9c", senzaProgramma.nome);
        }

        [Fact]
        public void ImpostazioniSalvateConservanoIPredefiniti()
        {
            var impostazioni = welvidex.Properties.Settings.Default;
            impostazioni.pathDike = stubDike;

            // Saving and then creating a new Settings instance shows the changed pathDike
            // survives. CodiceFiscaleINPS still reads as CfInps.
            impostazioni.Save();
            var rilette = new welvidex.Properties.Settings();

            Assert.Equal(stubDike, rilette.pathDike);
            Assert.Equal(CfInps, rilette.CodiceFiscaleINPS);
        }

        [Fact]
        public void VerificaDiUnFileNonFirmato()
        {
            // A file that was never signed makes VerificaFile throw a plain Exception, not a
            // subclass.
            var ex = Assert.Throws<Exception>(() => FileManager.VerificaFile(Scrivi("non firmato"), Path.Combine(Cartella(), "estratto")));

            Assert.StartsWith("Decodifica incorretta nel file", ex.Message);
        }
    }
}
