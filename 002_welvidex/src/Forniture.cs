/*
 * Drives one supply file through its stages, recording what happens in the item's log. ValidaFile
 * reads it document by document with FornituraManager and reports progress through the static
 * event. comprimiFile zips it and adds the delimiters, producing .zip.b9c. The file is then signed
 * either with a certificate by firmaFile or through an external tool by firmaDaSmartCard,
 * producing .p7m. Each successful stage sets fi.nomeCompleto to the file it produced, so the
 * stages must run in this order on the same item.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace welvidex
{
    public static class Forniture
    {
        /// <summary>
        /// Progress payload for ValidaFileChangedEventHandler. Argomento holds the document total
        /// at start, the codice fiscale at each step and an empty string at end.
        /// </summary>
        public class ValidaFileEventArgs : EventArgs
        {
            // proprietà
            public string NomeFile { get; set; }
            public long NumeroDichiarazione { get; set; }
            public StatiValidaFile Stato { get; set; }
            public object Argomento { get; set; }

            // costruttori
            public ValidaFileEventArgs(string nomeFile, long numeroDichiarazione, StatiValidaFile stato, object argomento)
            {
                this.NomeFile = nomeFile;
                this.NumeroDichiarazione = numeroDichiarazione;
                this.Stato = stato;
                this.Argomento = argomento;
            }
        }

        /// <summary>
        /// start is raised once before the loop, step after each document read and end after the
        /// loop, including when the loop is left by break.
        /// </summary>
        public enum StatiValidaFile { start, step, end }

        // eventi
        public static event EventHandler ValidaFileChangedEventHandler;
        /// <summary>
        /// Polled by ValidaFile after every 101 documents. If it is false at that moment the check
        /// stops, so it must be set to true before a long validation runs.
        /// </summary>
        public static bool PreparazioneInCorso { get; set; }

        // metodi
        private static void OnValidaFileChanged(ValidaFileEventArgs e)
        {
            // The delegate is copied to a local before the null check, so a handler removed in
            // between cannot cause a null call. The sender passed is null because the class is
            // static.
            EventHandler handler = ValidaFileChangedEventHandler;
            if (handler != null)
            {
                handler(null, e);
            }
        }

        /// <summary>
        /// Clears the item's log, then reads the header and each document in turn. Errors or
        /// warnings are logged block by block with a summary line. Returns true only if there were
        /// no errors and no warnings. Any exception, including an unreadable file, is logged as an
        /// error and returns false.
        /// </summary>
        public static Boolean ValidaFile(DTO.TabFileItem fi, string cfInps, int sogliaImpCredito, int sogliaImpCreditoAddiz)
        {
            AcqMod730.FornituraInpsTesoro7304.DTO.Intestazione intestazione;
            string testo;
            AcqMod730.FornituraInpsTesoro7304.DTO.Documento7304 doc;
            long numeroDichiarazione = 0;

            bool haErrori = false;
            bool haAvvertimenti = false;
            int contaDichErrati = 0;

            // Reads the limit of erroneous declarations; once the count goes past it, the loop
            // stops.
            int numDichMaxErrati = Convert.ToInt32(Properties.Settings.Default.NumMaxDichiarazioniErrate);

            string nomeFile = fi.nomeCompleto;
            fi.clearLog();
            
            try
            {
                Application.DoEvents();
                
                using (AcqMod730.FornituraInpsTesoro7304.FornituraManager fm = new AcqMod730.FornituraInpsTesoro7304.FornituraManager(nomeFile, cfInps, sogliaImpCredito, sogliaImpCreditoAddiz, Properties.Settings.Default.GestioneFornituraAE && Properties.Settings.Default.GestioneFornituraAEUser))
                {
                    intestazione = fm.Intestazione;

                    OnValidaFileChanged(new ValidaFileEventArgs(nomeFile, numeroDichiarazione, StatiValidaFile.start, fm.TotaleDocumenti));

                    // informazioni fornitura
                    testo = string.Format("\r\nRiscontrate {0} dichiarazioni nella fornitura di cui:\r\n", fm.TotaleDocumenti);
                    foreach (var tp in intestazione.TipiFornitura)
                    {
                        // Codes 1, 2 and 3 each get their own line, and any other value is listed
                        // as Ordinario. IDRETTIFICA "0" means Originario; any other value means
                        // Rettificativo.
                        switch (tp.INTEGRATIVO)
                        {
                            case "1":
                                testo = testo + string.Format("\r\n- {0} di tipo Integrativo di tipo '1' {1}", tp.TotaleDocumenti, tp.IDRETTIFICA == "0" ? "Originario" : "Rettificativo");
                                break;
                            case "2":
                                testo = testo + string.Format("\r\n- {0} di tipo Integrativo di tipo '2' {1}", tp.TotaleDocumenti, tp.IDRETTIFICA == "0" ? "Originario" : "Rettificativo");
                                break;
                            case "3":
                                testo = testo + string.Format("\r\n- {0} di tipo Integrativo di tipo '3' {1}", tp.TotaleDocumenti, tp.IDRETTIFICA == "0" ? "Originario" : "Rettificativo");
                                break;
                            default:
                                testo = testo + string.Format("\r\n- {0} di tipo Ordinario {1}", tp.TotaleDocumenti, tp.IDRETTIFICA == "0" ? "Originario" : "Rettificativo");
                                break;
                        }
                    }
                    testo = testo + "\r\n";
                    fi.addInfo(testo);
                    // fine informazioni fornitura

                    // verifica intestazione
                    if (intestazione.HasErrors)
                    {
                        // caso 1: intestazione con errori
                        haErrori = true;

                        foreach (string errore in intestazione.Errors)
                        {
                            fi.addError(errore);
                        }

                        // numeroErrori is read for this summary and then zeroed, so each summary
                        // counts only its own block's errors. The same happens for warnings below.
                        fi.addInfo(string.Format("\r\nIntestazione: riscontrati {0} errori.\r\n", fi.numeroErrori));
                        fi.flushLog();
                        fi.numeroErrori = 0;
                    }
                    else if (intestazione.HasWarnings)
                    {
                        // caso 2: intestazione con soli avvertimenti
                        haAvvertimenti = true;

                        foreach (string warning in intestazione.Warnings)
                        {
                            fi.addWarning(warning);
                        }

                        fi.addInfo(string.Format("\r\nIntestazione: riscontrati {0} avvertimenti.\r\n", fi.numeroAvvertimenti));
                        fi.flushLog();
                        fi.numeroAvvertimenti = 0;
                    }

                    // The counter reaches 101 and is reset before the UI pump and the cancel
                    // check, so they run on documents 101, 202 and so on, and cancelling takes
                    // effect only at those points.
                    int countProgressStep = 0;
                    while (fm.FineFornitura == false)
                    {
                        countProgressStep++;
                        if (countProgressStep > 100)
                        {
                            countProgressStep = 0;
                            Application.DoEvents();
                            if (!PreparazioneInCorso)
                            {
                                fi.addInfo("\r\nIl controllo è stato interrotto manualmente.");
                                haErrori = true;
                                break;
                            }
                        }

                        doc = fm.Documento7304;
                        if (doc.HasErrors)
                        {
                            // caso 1: dichiarazione con errori
                            haErrori = true;
                            contaDichErrati++;

                            // With a limit of 3, the fourth erroneous declaration breaks out
                            // before its errors are logged and before its step event is raised.
                            if (contaDichErrati > numDichMaxErrati)
                            {
                                fi.addInfo("\r\nIl controllo è stato interrotto perchè superato il limite massimo di dichiarazioni errate.");
                                break;
                            }

                            foreach (string errore in doc.Errors)
                            {
                                fi.addError(errore);
                            }

                            fi.addInfo(string.Format("\r\nCodice fiscale {0} - Documento730-4 in riga {1}, posizione {2} : riscontrati {3} errori.\r\n", doc.CODFISCALE, doc.LineNumber, doc.LinePosition, fi.numeroErrori));
                            fi.flushLog();
                            fi.numeroErrori = 0;
                        }
                        else if (doc.HasWarnings)
                        {
                            // caso 2: dichiarazione con soli avvertimenti
                            haAvvertimenti = true;

                            foreach (string warning in doc.Warnings)
                            {
                                fi.addWarning(warning);
                            }

                            fi.addInfo(string.Format("\r\nCodice fiscale {0} - Documento730-4 in riga {1}, posizione {2} : riscontrati {3} avvertimenti.\r\n", doc.CODFISCALE, doc.LineNumber, doc.LinePosition, fi.numeroAvvertimenti));
                            fi.flushLog();
                            fi.numeroAvvertimenti = 0;
                        }

                        // Counts every document read, valid or not, and is sent as progress with
                        // the document's codice fiscale.
                        numeroDichiarazione++;
                        OnValidaFileChanged(new ValidaFileEventArgs(nomeFile, numeroDichiarazione, StatiValidaFile.step, doc.CODFISCALE));
                    }

                    OnValidaFileChanged(new ValidaFileEventArgs(nomeFile, 0, StatiValidaFile.end, ""));
                }
            }
            catch (Exception ex)
            {
                // An exception skips the end event; the message is added as an error after this
                // summary line.
                fi.addInfo("\r\nRiscontrati errori nella fornitura.\r\n");
                haErrori = true;
                fi.addError(ex.Message);
            }

            // The counters are overwritten with 1 only as flags of the final outcome, after the
            // per-block counts have already been written to the log. Warnings alone also make the
            // method return false.
            fi.elaborato = true;

            if (haErrori)
            {
                fi.numeroErrori = 1;
                return false;
            }

            if (haAvvertimenti)
            {
                fi.numeroAvvertimenti = 1;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Zips fi.nomeCompleto into the destination folder, or into the item's own folder if none
        /// is configured. It then wraps the zip in the delimiters as .zip.b9c and deletes the
        /// intermediate zip. On success fi.nomeCompleto points to the .b9c file for the signing
        /// step, and on failure it is left unchanged.
        /// </summary>
        public static Boolean comprimiFile(DTO.TabFileItem fi)
        {
            bool esito = true;
            string cartellaDestinazione = Properties.Settings.Default.CartellaDestinazione;
            if (string.IsNullOrEmpty(cartellaDestinazione))
            {
                cartellaDestinazione = fi.percorso;
            }

            string nomeOriginale = Path.GetFileName(fi.nomeOriginale);
            // Names come from the original file name. For example, nomeOriginale "dati.txt" gives
            // dati.zip and dati.zip.b9c, because ChangeExtension replaces only the last extension.
            string nomeDestinazione = Path.Combine(cartellaDestinazione, Path.ChangeExtension(nomeOriginale, ".zip"));
            string nomeConDelimitatori = Path.Combine(cartellaDestinazione, Path.ChangeExtension(nomeOriginale, ".zip.b9c"));

            // Picks free names up front so an earlier .zip or .zip.b9c is never overwritten and
            // Zip writes under the name checked below.
            nomeDestinazione = FileManager.RinominaFile(nomeDestinazione);
            nomeConDelimitatori = FileManager.RinominaFile(nomeConDelimitatori);

            fi.numeroErrori = 0;

            // comprimo
            try
            {
                fi.addInfo(string.Format("\r\n\r\n\r\nCompressione file: {0}\r\n\r\n", DateTime.Now));
                FileManager.Zip(fi.nomeCompleto, nomeDestinazione, 2048);

                if (File.Exists(nomeDestinazione))
                {
                    // The true argument deletes the plain .zip once the delimited copy is written,
                    // so only the .zip.b9c is left.
                    FileManager.AggiungiDelimitatori(nomeDestinazione, nomeConDelimitatori, true);
                }
                else
                {
                    fi.addError("Impossibile reperire il file " + nomeDestinazione);
                    esito = false;
                }
            }
            catch (Exception ex)
            {
                fi.addError(ex.Message);
                esito = false;
            }

            if(esito)
            {
                // The summary uses fi.data and fi.kb as the item holds them; only the name and
                // folder change here.
                fi.nomeCompleto = nomeConDelimitatori;

                fi.addInfo(string.Format("File da firmare:\r\n\r\nNome:       {0}\r\nPercorso:   {1}\r\nData:       {2}\r\nDimensione: {3:#,##0} KB\r\n\r\n",
                    Path.GetFileName(fi.nomeCompleto), Path.GetDirectoryName(fi.nomeCompleto), fi.data, fi.kb));
            }

            return esito;
        }

        /// <summary>
        /// Signs the current fi.nomeCompleto, normally the .zip.b9c from comprimiFile, with the
        /// given certificate into a .zip.b9c.p7m in the destination folder. Both counters are reset
        /// first.
        /// </summary>
        public static Boolean firmaFile(DTO.TabFileItem fi, X509Certificate2 certificato)
        {
            string cartellaDestinazione = Properties.Settings.Default.CartellaDestinazione;
            if (string.IsNullOrEmpty(cartellaDestinazione))
            {
                cartellaDestinazione = fi.percorso;
            }

            string nomeOriginale = Path.GetFileName(fi.nomeOriginale);
            // Built from the original name, so dati.txt becomes dati.zip.b9c.p7m even if the input
            // carried a _NNNN suffix.
            string nomeFirmato = Path.Combine(cartellaDestinazione, Path.ChangeExtension(nomeOriginale, ".zip.b9c.p7m"));
            // A free name is picked here, so an earlier signed file is kept and Sign writes under
            // the name given to fi.nomeCompleto below.
            nomeFirmato = FileManager.RinominaFile(nomeFirmato);
            bool esito = true;

            fi.numeroErrori = 0;
            fi.numeroAvvertimenti = 0;

            try
            {
                fi.addInfo(string.Format("Firma file\r\n{0}\r\nin\r\n{1}", fi.nomeCompleto, nomeFirmato));
                FileManager.Sign(fi.nomeCompleto, nomeFirmato, certificato, true); // elimina il file non firmato
            }
            catch (Exception ex)
            {
                fi.addError(ex.Message);
                esito = false;
            }

            if(esito)
            {
                // Only set when Sign did not throw, so after a failure the item still points to
                // the unsigned file.
                fi.nomeCompleto = nomeFirmato;
            }

            return esito;
        }

        /// <summary>
        /// Signs fi.nomeCompleto through the external tool named in the pathDike setting; if that
        /// executable is missing nothing is signed and an error is added.
        /// </summary>
        public static bool firmaDaSmartCard(DTO.TabFileItem fi, string pathDati)
        {
            string cartellaDestinazione = Properties.Settings.Default.CartellaDestinazione;
            if (string.IsNullOrEmpty(cartellaDestinazione))
            {
                cartellaDestinazione = fi.percorso;
            }

            // The input is the file comprimiFile just wrote, which may carry a _NNNN rename; the
            // tool writes <input name>.p7m in the destination folder.
            string nomeZipDelimitato = fi.nomeCompleto;
            // For example, an input of C:\out\dati_0001.zip.b9c is expected as
            // dati_0001.zip.b9c.p7m in the destination folder.
            string nomeFirmato = Path.Combine(cartellaDestinazione, Path.GetFileName(nomeZipDelimitato) + ".p7m");
            bool esito = true;
            string pathFirma = Properties.Settings.Default.pathDike;
            
            try
            {
                if (File.Exists(pathFirma))
                {
                    string pathDikeLog = Path.Combine(pathDati, "DikeLog");
                    if (!Directory.Exists(pathDikeLog))
                    {
                        Directory.CreateDirectory(pathDikeLog);
                    }

                    // The log is named after the item's md5 and is deleted first, so an old log
                    // cannot be read as this run's error text.
                    string pathDikeFileLog = Path.Combine(pathDikeLog, fi.md5 + ".dikelog");
                    if (File.Exists(pathDikeFileLog))
                    {
                        File.Delete(pathDikeFileLog);
                    }
                    // The three arguments are quoted so that paths with spaces reach the tool as
                    // single arguments. The call blocks until the tool exits.
                    ProcessStartInfo pInfo = new ProcessStartInfo(
                        pathFirma,
                        string.Format("\"{0}\" \"{1}\" \"{2}\"", nomeZipDelimitato, cartellaDestinazione, pathDikeFileLog));
                    Process p = Process.Start(pInfo);
                    p.WaitForExit();
                    int result = p.ExitCode;
                    p.Dispose();
                    // Success needs both exit code 0 and the expected .p7m on disk. The error text
                    // comes from the tool's log, or falls back to the exit code when the log is
                    // missing or blank.
                    if (result != 0 || !File.Exists(nomeFirmato))
                    {
                        string msg = "";
                        if (File.Exists(pathDikeFileLog))
                        {
                            msg = File.ReadAllText(pathDikeFileLog);
                        }
                        if (string.IsNullOrWhiteSpace(msg))
                        {
                            msg = "Errore durante la firma del file: " + result.ToString();
                        }

                        fi.addError(msg);
                        esito = false;
                    }
                }
                else
                {
                    fi.addError("Il percorso indicato per il programma DIKE non è corretto: " + pathFirma);
                    esito = false;
                }
            }
            catch (Exception ex)
            {
                fi.addError(ex.Message);
                esito = false;
            }

            if (esito)
            {
                // Moves the item to the signed file only on success, so a failed signing leaves it
                // on the delimited zip.
                fi.nomeCompleto = nomeFirmato;
            }

            return esito;
        }
    }
}
