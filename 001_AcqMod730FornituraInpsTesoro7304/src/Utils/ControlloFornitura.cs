/*
 * Validates a 730-4 supply and collects messages into the static Errors and Warnings lists. The
 * entry points are ControlloIntestazione7304 for the header and ControlloDocumento7304 for each
 * document. Each entry point clears the lists, so they hold only the latest call's results.
 * ControlloDocumento7304 checks the Sostituto tax code, then checks that the Ordinario_7304 or
 * Integrativo_7304 block agrees with AltriDati. It then runs the ControlloImporti overloads, which
 * check that each total equals dichiarante plus coniuge, require codes where surcharge amounts
 * exist, forbid withholding and refunding one item for one party, match the declared balance, and
 * flag refunds above the thresholds in isDichiarazioneDaConfermare.
 */
using System;
using System.Collections.Generic;
using AcqMod730.DataContract2019;

namespace AcqMod730.FornituraInpsTesoro7304.Utils
{
    internal static class ControlloFornitura
    {
        /// <summary>
        /// ERR templates go to Errors and the WAR template to Warnings. {0} takes a field
        /// description below, and {1} and {2} take a party name, an expected code or amounts.
        /// </summary>
        private const string cfSostitutoKO = "ERR001 - Codice fiscale sostituto: codice fiscale sostituto diverso da {0}.";
        private const string ordinarioKO = "ERR002 - Dati contabili 730-4: attesi importi Ordinario 730-4.";
        private const string integrativoKO = "ERR003 - Dati contabili 730-4: attesi importi Integrativo 730-4.";
        private const string totaleKO = "ERR004 - {0}: importo totale diverso dalla somma di importo dichiarante e importo coniuge.";
        private const string comuneKO = "ERR005 - {0}: codice comune {1} non specificato.";
        private const string regioneKO = "ERR006 - {0}: codice regione {1} non specificato.";
        private const string trattenereRimborsareKO = "ERR007 - {0}: già specificato importo da trattenere {1}.";
        private const string conguaglioRimborsareKO = "ERR008 - {0}: importo dichiarato {1} diverso da importo calcolato {2}.";
        private const string conguaglioTrattenereKO = "ERR009 - {0}: importo dichiarato {1} diverso da importo calcolato {2}.";
        private const string integrativoTipo1KO = "ERR010 - Non sono ammessi integrativi di tipo 1 a zero.";

        private const string sogliaImpCreditoKO = "WAR001 - {0}:superata la soglia di {1} Euro.";

        #region DESCRIZIONI CAMPI ERRORI

        /// <summary>
        /// Descriptions that fill the {0} slot of the templates, naming which amount failed.
        /// </summary>
        private const string IrpefTrattenere = "Irpef da trattenere";
        private const string AddRegTrattenere = "Addizionale regionale da trattenere";
        private const string AddComTrattenere = "Addizionale comunale da trattenere";
        private const string IrpefPrimaRataTrattenere = "Irpef prima rata da trattenere";
        private const string IrpefSecondaRataTrattenere = "Irpef seconda rata da trattenere";
        private const string TassSepAccontoTrattenere = "Tassazione separata acconto da trattenere";
        private const string AddComAccontoTrattenere = "Acconto addizionale comunale da trattenere";
        private const string IncrProdutTrattenere = "Incremento produttività da trattenere";
        private const string CedolareTrattenere = "Cedolare da trattenere";
        private const string CedolarePrimaRataTrattenere = "Cedolare prima rata da trattenere";
        private const string CedolareSecondaRataTrattenere = "Cedolare seconda rata da trattenere";
        private const string ContribSolidTrattenere = "Contributo solidarietà da trattenere";
        private const string ConguaglioTrattenere = "Conguaglio da trattenere";
        private const string PremiRisultatoTrattenere = "Premi Risultato da trattenere";

        private const string IrpefRimborsare = "Irpef da rimborsare";
        private const string AddRegRimborsare = "Addizionale regionale da rimborsare";
        private const string AddComRimborsare = "Addizionale comunale da rimborsare";
        private const string CedolareRimborsare = "Cedolare da rimborsare";
        private const string TassazioneSepRimborsare = "Tassazione Separata da rimborsare";
        private const string IncrProdutRimborsare = "Incremento Produttività da rimborsare";
        private const string ContribSolidRimborsare = "Contributo Solidarietà da rimborsare";
        private const string ConguaglioRimborsare = "Conguaglio da rimborsare";
        private const string PremiRisultatoRimborsare = "Premi Risultato da rimborsare";


        /// <summary>
        /// Fill the {1} slot of comuneKO, regioneKO and trattenereRimborsareKO to tell whether the
        /// dichiarante's or the coniuge's part failed.
        /// </summary>
        private const string dichiarante = "dichiarante";
        private const string coniuge = "coniuge";

        #endregion

        /// <summary>
        /// Reset to false before each refund item is checked, so a threshold warning refers to that
        /// item alone.
        /// </summary>
        private static bool isImportoDaConfermare = false; // Indica che l'importo da rimborsare appena controllato è superiore al limite fissato dall'utente
        /// <summary>
        /// Reset at the start of ControlloDocumento7304 and only OR-ed afterwards. One refund over
        /// its threshold therefore keeps it true for the rest of the document.
        /// </summary>
        internal static bool isDichiarazioneDaConfermare = false;// Indica che almeno un importo da rimborsare per la dichiarazione corrente è superiore al limite fisssato dall'utente

        // Gestione Errori tramite liste
        internal static List<String> Errors = new List<string>();
        /// <summary>
        /// Both lists are cleared at the start of ControlloIntestazione7304 and
        /// ControlloDocumento7304, but only when their first argument is non-null. The caller must
        /// read them before the next call.
        /// </summary>
        internal static List<String> Warnings = new List<string>();
        internal static bool HasErrors => Errors.Count > 0;
        internal static bool HasWarnings => Warnings.Count > 0;
        /// <summary>
        /// Returns true when ImportoTotale equals ImportoDichiarante plus ImportoConiuge, with null
        /// strings counting as 0. E.g. total "150", dichiarante "100", coniuge "50" gives
        /// 150-100-50 = 0, so true. A null Importo passes, and a non-numeric string makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        private static bool ControlloImporto_7304(Importo_7304 Importo)
        {
            if (Importo != null)
            {
                int importoTotale = (Importo.ImportoTotale == null) ? 0 : Convert.ToInt32(Importo.ImportoTotale);
                int imporotiRimborsare = (Importo.ImportoDichiarante == null) ? 0 : Convert.ToInt32(Importo.ImportoDichiarante);
                int imporotiRimborsareConiuge = (Importo.ImportoConiuge == null) ? 0 : Convert.ToInt32(Importo.ImportoConiuge);
                int totale = importoTotale - imporotiRimborsare - imporotiRimborsareConiuge;
                return (totale == 0);
            }
            return true;
        }

        /// <summary>
        /// Runs the same sum check. First, when sogliaImpCredito is zero or more, it sets
        /// isImportoDaConfermare if either party's amount is strictly above the threshold, and ORs
        /// that into isDichiarazioneDaConfermare. E.g. threshold 1000 with dichiarante 1200 sets
        /// the flag, but 1000 does not. A negative threshold skips the test and leaves the flag as
        /// the caller set it.
        /// </summary>
        private static bool ControlloImporto_7304(Importo_7304 Importo, int sogliaImpCredito)
        {
            if (Importo != null)
            {
                int imporotiRimborsare = (Importo.ImportoDichiarante == null) ? 0 : Convert.ToInt32(Importo.ImportoDichiarante);
                int imporotiRimborsareConiuge = (Importo.ImportoConiuge == null) ? 0 : Convert.ToInt32(Importo.ImportoConiuge);
                if (sogliaImpCredito >= 0)
                {
                    // Verifica soglia 
                    isImportoDaConfermare = (imporotiRimborsare - sogliaImpCredito > 0 || imporotiRimborsareConiuge - sogliaImpCredito > 0);
                    isDichiarazioneDaConfermare = isDichiarazioneDaConfermare || isImportoDaConfermare;
                }
            }
            return ControlloImporto_7304(Importo);
        }

        /// <summary>
        /// Reads ImportoTotale as an int, giving 0 for a null Importo or a null total, so the sum
        /// helpers can add missing items without checks.
        /// </summary>
        private static int GetImporto(Importo_7304 Importo)
        {
            int importoTotale = 0;
            if (Importo != null)
            {
                importoTotale = (Importo.ImportoTotale == null) ? 0 : Convert.ToInt32(Importo.ImportoTotale);
            }
            return importoTotale;
        }

        /// <summary>
        /// Adds the ImportoTotale of IrpefTrattenere, AddRegTrattenere, AddComTrattenere,
        /// IrpefPrimaRataTrattenere, TassSepAccontoTrattenere, AddComAccontoTrattenere,
        /// CedolareTrattenere, CedolarePrimaRataTrattenere and PremiRisultatoTrattenere. Surcharge
        /// items are read through ImportoAddizionale only when their container is non-null. The
        /// result feeds the balance check.
        /// </summary>
        private static int SommaImportiTrattenere(Importi_Trattenere_7304_Type ImportiTrattenere)
        {
            int imporotiTrattenere = 0;
            if (ImportiTrattenere != null)
            {
                imporotiTrattenere += GetImporto(ImportiTrattenere.IrpefTrattenere);
                if (ImportiTrattenere.AddRegTrattenere != null) imporotiTrattenere += GetImporto(ImportiTrattenere.AddRegTrattenere.ImportoAddizionale);
                if (ImportiTrattenere.AddComTrattenere != null) imporotiTrattenere += GetImporto(ImportiTrattenere.AddComTrattenere.ImportoAddizionale);
                imporotiTrattenere += GetImporto(ImportiTrattenere.IrpefPrimaRataTrattenere);
                imporotiTrattenere += GetImporto(ImportiTrattenere.TassSepAccontoTrattenere);
                if (ImportiTrattenere.AddComAccontoTrattenere != null) imporotiTrattenere += GetImporto(ImportiTrattenere.AddComAccontoTrattenere.ImportoAddizionale);
                imporotiTrattenere += GetImporto(ImportiTrattenere.CedolareTrattenere);
                imporotiTrattenere += GetImporto(ImportiTrattenere.CedolarePrimaRataTrattenere);
                imporotiTrattenere += GetImporto(ImportiTrattenere.PremiRisultatoTrattenere);
            }
            return imporotiTrattenere;
        }

        /// <summary>
        /// Adds the ImportoTotale of IrpefRimborsare, AddRegRimborsare, AddComRimborsare and
        /// CedolareRimborsare, with missing items counting as 0. It serves the balance check of an
        /// Ordinario_7304 block and is the base of the Integrativo overload.
        /// </summary>
        private static int SommaImportiRimborsare(Importi_Rimborsare_7304_Type ImportiRimborsare)
        {
            int imporotiRimborsare = 0;
            if (ImportiRimborsare != null)
            {
                imporotiRimborsare += GetImporto(ImportiRimborsare.IrpefRimborsare);
                if (ImportiRimborsare.AddRegRimborsare != null) imporotiRimborsare += GetImporto(ImportiRimborsare.AddRegRimborsare.ImportoAddizionale);
                if (ImportiRimborsare.AddComRimborsare != null) imporotiRimborsare += GetImporto(ImportiRimborsare.AddComRimborsare.ImportoAddizionale);
                imporotiRimborsare += GetImporto(ImportiRimborsare.CedolareRimborsare);
            }
            return imporotiRimborsare;
        }
        /// <summary>
        /// Adds TassazioneSepRimborsare and PremiRisultatoRimborsare to the base refund sum.
        /// ControlloDocumento7304 uses the result to detect an all-zero integrativo.
        /// </summary>
        private static int SommaImportiRimborsare(Importi_Rimborsare_7304_Integrativo_Type ImportiRimborsare)
        {
            int imporotiRimborsare = 0;
            if (ImportiRimborsare != null)
            {
                // The cast makes overload resolution pick the base-type method. Without it the
                // call binds to this same overload and recurses until the stack overflows.
                imporotiRimborsare += SommaImportiRimborsare((Importi_Rimborsare_7304_Type)ImportiRimborsare);
                imporotiRimborsare += GetImporto(ImportiRimborsare.TassazioneSepRimborsare);
                imporotiRimborsare += GetImporto(ImportiRimborsare.PremiRisultatoRimborsare);
            }
            return imporotiRimborsare;
        }

        /// <summary>
        /// True unless an amount is present without a code. A null Importo passes, while any
        /// non-null one, even an empty string, needs a non-empty codice.
        /// </summary>
        private static bool ControlloAddizionali(string codice, string Importo)
        {
            return (Importo == null || !String.IsNullOrEmpty(codice));
        }
        /// <summary>
        /// Variant for codes whose presence is shown by an XML serializer *Specified flag: an
        /// amount requires the flag to be true.
        /// </summary>
        private static bool ControlloAddizionali(bool codiceSpecified, string Importo)
        {
            if (Importo != null) return codiceSpecified;
            return true;
        }
        /// <summary>
        /// Reports a missing municipal code for the taxpayer and the spouse separately.
        /// A missing ImportoAddizionale reads as no amount.
        /// </summary>
        private static void ControlloAddCom(Importi_Trattenere_7304_TypeAddComAccontoTrattenere Add)
        {
            if (Add != null)
            {
                if (!ControlloAddizionali(Add.CodiceComuneDichiarante, Add.ImportoAddizionale?.ImportoDichiarante)) Errors.Add(String.Format(comuneKO, AddComAccontoTrattenere, dichiarante));
                if (!ControlloAddizionali(Add.CodiceComuneConiuge, Add.ImportoAddizionale?.ImportoConiuge)) Errors.Add(String.Format(comuneKO, AddComAccontoTrattenere, coniuge));
            }
        }
        /// <summary>
        /// Same per-party code check as the overload above, for the AddComTrattenere item and
        /// labelled with its own description.
        /// </summary>
        private static void ControlloAddCom(Importi_Trattenere_7304_TypeAddComTrattenere Add)
        {
            if (Add != null)
            {
                if (!ControlloAddizionali(Add.CodiceComuneDichiarante, Add.ImportoAddizionale?.ImportoDichiarante)) Errors.Add(String.Format(comuneKO, AddComTrattenere, dichiarante));
                if (!ControlloAddizionali(Add.CodiceComuneConiuge, Add.ImportoAddizionale?.ImportoConiuge)) Errors.Add(String.Format(comuneKO, AddComTrattenere, coniuge));
            }
        }
        private static void ControlloAddCom(Importi_Rimborsare_7304_TypeAddComRimborsare Add)
        {
            if (Add != null)
            {
                if (!ControlloAddizionali(Add.CodiceComuneDichiarante, Add.ImportoAddizionale?.ImportoDichiarante)) Errors.Add(String.Format(comuneKO, AddComRimborsare, dichiarante));
                if (!ControlloAddizionali(Add.CodiceComuneConiuge, Add.ImportoAddizionale?.ImportoConiuge)) Errors.Add(String.Format(comuneKO, AddComRimborsare, coniuge));
            }
        }
        /// <summary>
        /// Region codes are checked through their Specified flags. A missing ImportoAddizionale
        /// makes both party checks pass.
        /// </summary>
        private static void ControlloAddReg(Importi_Trattenere_7304_TypeAddRegTrattenere Add)
        {
            if (Add != null)
            {
                if (!ControlloAddizionali(Add.CodiceRegioneDichiaranteSpecified, Add.ImportoAddizionale?.ImportoDichiarante)) Errors.Add(String.Format(regioneKO, AddRegTrattenere, dichiarante));
                if (!ControlloAddizionali(Add.CodiceRegioneConiugeSpecified, Add.ImportoAddizionale?.ImportoConiuge)) Errors.Add(String.Format(regioneKO, AddRegTrattenere, coniuge));
            }
        }
        private static void ControlloAddReg(Importi_Rimborsare_7304_TypeAddRegRimborsare Add)
        {
            if (Add != null)
            {
                if (!ControlloAddizionali(Add.CodiceRegioneDichiaranteSpecified, Add.ImportoAddizionale?.ImportoDichiarante)) Errors.Add(String.Format(regioneKO, AddRegRimborsare, dichiarante));
                if (!ControlloAddizionali(Add.CodiceRegioneConiugeSpecified, Add.ImportoAddizionale?.ImportoConiuge)) Errors.Add(String.Format(regioneKO, AddRegRimborsare, coniuge));
            }
        }

        /// <summary>
        /// For each withholding item present, adds ERR004 when its total differs from dichiarante
        /// plus coniuge. For AddRegTrattenere, AddComTrattenere and AddComAccontoTrattenere it also
        /// reports amounts that lack a code. Absent items are skipped by the null guards.
        /// </summary>
        private static void ControlloImporti(Importi_Trattenere_7304_Type ImportiTrattenere)
        {
            if (ImportiTrattenere != null)
            {
                if (ImportiTrattenere.IrpefTrattenere != null && !ControlloImporto_7304(ImportiTrattenere.IrpefTrattenere)) Errors.Add(String.Format(totaleKO, IrpefTrattenere));
                if (ImportiTrattenere.AddRegTrattenere != null && !ControlloImporto_7304(ImportiTrattenere.AddRegTrattenere.ImportoAddizionale)) Errors.Add(String.Format(totaleKO, AddRegTrattenere));
                ControlloAddReg(ImportiTrattenere.AddRegTrattenere);
                if (ImportiTrattenere.AddComTrattenere != null && !ControlloImporto_7304(ImportiTrattenere.AddComTrattenere.ImportoAddizionale)) Errors.Add(String.Format(totaleKO, AddComTrattenere));
                ControlloAddCom(ImportiTrattenere.AddComTrattenere);
                if (ImportiTrattenere.IrpefPrimaRataTrattenere != null && !ControlloImporto_7304(ImportiTrattenere.IrpefPrimaRataTrattenere)) Errors.Add(String.Format(totaleKO, IrpefPrimaRataTrattenere));
                if (ImportiTrattenere.IrpefSecondaRataTrattenere != null && !ControlloImporto_7304(ImportiTrattenere.IrpefSecondaRataTrattenere)) Errors.Add(String.Format(totaleKO, IrpefSecondaRataTrattenere));
                if (ImportiTrattenere.TassSepAccontoTrattenere != null && !ControlloImporto_7304(ImportiTrattenere.TassSepAccontoTrattenere)) Errors.Add(String.Format(totaleKO, TassSepAccontoTrattenere));
                if (ImportiTrattenere.AddComAccontoTrattenere != null && !ControlloImporto_7304(ImportiTrattenere.AddComAccontoTrattenere.ImportoAddizionale)) Errors.Add(String.Format(totaleKO, AddComAccontoTrattenere));
                ControlloAddCom(ImportiTrattenere.AddComAccontoTrattenere);
                if (ImportiTrattenere.CedolareTrattenere != null && !ControlloImporto_7304(ImportiTrattenere.CedolareTrattenere)) Errors.Add(String.Format(totaleKO, CedolareTrattenere));
                if (ImportiTrattenere.CedolarePrimaRataTrattenere != null && !ControlloImporto_7304(ImportiTrattenere.CedolarePrimaRataTrattenere)) Errors.Add(String.Format(totaleKO, CedolarePrimaRataTrattenere));
                if (ImportiTrattenere.CedolareSecondaRataTrattenere != null && !ControlloImporto_7304(ImportiTrattenere.CedolareSecondaRataTrattenere)) Errors.Add(String.Format(totaleKO, CedolareSecondaRataTrattenere));
            }
        }

        /// <summary>
        /// Checks each refund item's split like the withholding overload, and adds WAR001 when
        /// either party exceeds the threshold. IrpefRimborsare and CedolareRimborsare use
        /// sogliaImpCredito, while AddRegRimborsare and AddComRimborsare use sogliaImpCreditoAddiz.
        /// </summary>
        private static void ControlloImporti(Importi_Rimborsare_7304_Type ImportiRimborsare, int sogliaImpCredito, int sogliaImpCreditoAddiz)
        {

            if (ImportiRimborsare != null)
            {
                // Clearing the flag before every item stops a hit on one item from producing a
                // warning for the next. An absent item leaves the flag false, so no warning is
                // added.
                isImportoDaConfermare = false;
                if (ImportiRimborsare.IrpefRimborsare != null && !ControlloImporto_7304(ImportiRimborsare.IrpefRimborsare, sogliaImpCredito))
                    Errors.Add(String.Format(totaleKO, IrpefRimborsare));
                // E.g. threshold 500 with IrpefRimborsare dichiarante 800 sets the flag and gives
                // WAR001 for "Irpef da rimborsare" and 500. This happens whether or not ERR004 was
                // also added.
                if (isImportoDaConfermare) Warnings.Add(String.Format(sogliaImpCreditoKO, IrpefRimborsare, sogliaImpCredito.ToString()));

                isImportoDaConfermare = false;
                if (ImportiRimborsare.AddRegRimborsare != null && !ControlloImporto_7304(ImportiRimborsare.AddRegRimborsare.ImportoAddizionale, sogliaImpCreditoAddiz))
                    Errors.Add(String.Format(totaleKO, AddRegRimborsare));
                if (isImportoDaConfermare) Warnings.Add(String.Format(sogliaImpCreditoKO, AddRegRimborsare, sogliaImpCreditoAddiz.ToString()));
                ControlloAddReg(ImportiRimborsare.AddRegRimborsare);

                isImportoDaConfermare = false;
                if (ImportiRimborsare.AddComRimborsare != null && !ControlloImporto_7304(ImportiRimborsare.AddComRimborsare.ImportoAddizionale, sogliaImpCreditoAddiz))
                    Errors.Add(String.Format(totaleKO, AddComRimborsare));
                if (isImportoDaConfermare) Warnings.Add(String.Format(sogliaImpCreditoKO, AddComRimborsare, sogliaImpCreditoAddiz.ToString()));
                ControlloAddCom(ImportiRimborsare.AddComRimborsare);

                isImportoDaConfermare = false;
                if (ImportiRimborsare.CedolareRimborsare != null && !ControlloImporto_7304(ImportiRimborsare.CedolareRimborsare, sogliaImpCredito))
                    Errors.Add(String.Format(totaleKO, CedolareRimborsare));
                if (isImportoDaConfermare) Warnings.Add(String.Format(sogliaImpCreditoKO, CedolareRimborsare, sogliaImpCredito.ToString()));
            }
        }

        /// <summary>
        /// Runs every base refund check, then the same total and threshold check for
        /// TassazioneSepRimborsare against sogliaImpCredito.
        /// </summary>
        private static void ControlloImporti(Importi_Rimborsare_7304_Integrativo_Type ImportiRimborsare, int sogliaImpCredito, int sogliaImpCreditoAddiz)
        {

            if (ImportiRimborsare != null)
            {
                // The cast selects the base overload; without it this method would call itself.
                ControlloImporti((Importi_Rimborsare_7304_Type)ImportiRimborsare, sogliaImpCredito, sogliaImpCreditoAddiz);

                isImportoDaConfermare = false;
                if (isImportoDaConfermare) Warnings.Add(String.Format(sogliaImpCreditoKO, ContribSolidRimborsare, sogliaImpCredito.ToString()));

                isImportoDaConfermare = false;
                if (ImportiRimborsare.TassazioneSepRimborsare != null && !ControlloImporto_7304(ImportiRimborsare.TassazioneSepRimborsare, sogliaImpCredito))
                    Errors.Add(String.Format(totaleKO, TassazioneSepRimborsare));
                if (isImportoDaConfermare) Warnings.Add(String.Format(sogliaImpCreditoKO, TassazioneSepRimborsare, sogliaImpCredito.ToString()));
            }
        }
        /// <summary>
        /// Compares the declared balance with the computed one. diff is refunds minus withholdings;
        /// its sign gives the direction, and diff is then made absolute. ItemElementName tells
        /// whether Item is a refund (1) or a withholding (-1), and a null Item means 0. A direction
        /// mismatch reports both ERR008 and ERR009, showing 0 for the side not declared. A matching
        /// direction with a different amount reports only that side.
        /// </summary>
        private static void ControlloImporti(Documento_7304DatiContabili7304Ordinario_7304Conguaglio Conguaglio, Importi_Trattenere_7304_Type ImportiTrattenere, Importi_Rimborsare_7304_Type ImportiRimborsare)
        {
            if (Conguaglio != null)
            {
                int importoRimborsare = SommaImportiRimborsare(ImportiRimborsare);
                int importoTrattenere = SommaImportiTrattenere(ImportiTrattenere);
                // E.g. refunds 300 and withholdings 100 give diff 200 and sign 1. A refund balance
                // of 200 passes, and 150 gives ERR008 (150 vs 200). A withholding balance of 200
                // gives ERR008 (0 vs 200) plus ERR009 (200 vs 200).
                int diff = importoRimborsare - importoTrattenere;
                int sign = Math.Sign(diff);
                diff = diff * sign;
                // Convert.ToInt32 on a null object returns 0. With no refunds, no withholdings and
                // no Item, sign and direction are both 0 and nothing is reported.
                int conguaglio = Convert.ToInt32(Conguaglio.Item);
                int differenzaImpCong = (Conguaglio.Item == null) ? 0 : (Conguaglio.ItemElementName == ItemChoiceType.ImportoConguaglioRimborsare) ? 1 : -1;
                if (differenzaImpCong != sign)
                {
                    Errors.Add(String.Format(conguaglioRimborsareKO, ConguaglioRimborsare, ((differenzaImpCong < 0) ? 0 : conguaglio).ToString(), diff.ToString()));
                    Errors.Add(String.Format(conguaglioTrattenereKO, ConguaglioTrattenere, ((differenzaImpCong > 0) ? 0 : conguaglio).ToString(), diff.ToString()));
                }
                else if (conguaglio != diff)
                {
                    if (differenzaImpCong > 0)
                        Errors.Add(String.Format(conguaglioRimborsareKO, ConguaglioRimborsare, conguaglio.ToString(), diff.ToString()));
                    else
                        Errors.Add(String.Format(conguaglioTrattenereKO, ConguaglioTrattenere, conguaglio.ToString(), diff.ToString()));
                }
            }
        }

        private static void ControlloImporti(Documento_7304DatiContabili7304Ordinario_7304Conguaglio Conguaglio, int sogliaImpCredito)
        {
            if (Conguaglio != null)
            {
                if (Conguaglio.ItemElementName == ItemChoiceType.ImportoConguaglioRimborsare)
                {
                    int conguaglio = Convert.ToInt32(Conguaglio.Item);
                    // Verifica soglia
                    isImportoDaConfermare = (conguaglio - sogliaImpCredito > 0);
                    if (isImportoDaConfermare) Warnings.Add(String.Format(sogliaImpCreditoKO, ConguaglioRimborsare, sogliaImpCredito.ToString()));
                    isDichiarazioneDaConfermare = isDichiarazioneDaConfermare || isImportoDaConfermare;
                }
            }
        }
        /// <summary>
        /// True only when both amounts are strictly positive, with null counting as 0. E.g. "50"
        /// and "0" is false, while "50" and "20" is true.
        /// </summary>
        private static bool isEntrambiSpecificati(string ImportoTrattenere, string ImportoRimborsare)
        {
            int importoTotaleTrattenere = (ImportoTrattenere == null) ? 0 : Convert.ToInt32(ImportoTrattenere);
            int importoTotaleRimborsare = (ImportoRimborsare == null) ? 0 : Convert.ToInt32(ImportoRimborsare);
            return (importoTotaleTrattenere > 0 && importoTotaleRimborsare > 0);
        }

        /// <summary>
        /// Adds ERR007 when one party has both a positive withholding and a positive refund for
        /// AddCom, AddReg, Irpef or Cedolare. Each pair is compared only when both items and, for
        /// surcharges, both ImportoAddizionale blocks exist. The message always uses the refund
        /// description.
        /// </summary>
        private static void ControlloImporti(Importi_Trattenere_7304_Type ImportiTrattenere, Importi_Rimborsare_7304_Type ImportiRimborsare)
        {
            if (ImportiTrattenere != null && ImportiRimborsare != null)
            {
                if (ImportiTrattenere.AddComTrattenere != null &&
                    ImportiRimborsare.AddComRimborsare != null &&
                    ImportiTrattenere.AddComTrattenere.ImportoAddizionale != null &&
                    ImportiRimborsare.AddComRimborsare.ImportoAddizionale != null)
                {

                    if (isEntrambiSpecificati(ImportiTrattenere.AddComTrattenere.ImportoAddizionale.ImportoDichiarante, ImportiRimborsare.AddComRimborsare.ImportoAddizionale.ImportoDichiarante)) Errors.Add(String.Format(trattenereRimborsareKO, AddComRimborsare, dichiarante));
                    if (isEntrambiSpecificati(ImportiTrattenere.AddComTrattenere.ImportoAddizionale.ImportoConiuge, ImportiRimborsare.AddComRimborsare.ImportoAddizionale.ImportoConiuge)) Errors.Add(String.Format(trattenereRimborsareKO, AddComRimborsare, coniuge));
                }
                if (ImportiTrattenere.AddRegTrattenere != null &&
                    ImportiRimborsare.AddRegRimborsare != null &&
                    ImportiTrattenere.AddRegTrattenere.ImportoAddizionale != null &&
                    ImportiRimborsare.AddRegRimborsare.ImportoAddizionale != null)
                {
                    if (isEntrambiSpecificati(ImportiTrattenere.AddRegTrattenere.ImportoAddizionale.ImportoDichiarante, ImportiRimborsare.AddRegRimborsare.ImportoAddizionale.ImportoDichiarante)) Errors.Add(String.Format(trattenereRimborsareKO, AddRegRimborsare, dichiarante));
                    if (isEntrambiSpecificati(ImportiTrattenere.AddRegTrattenere.ImportoAddizionale.ImportoConiuge, ImportiRimborsare.AddRegRimborsare.ImportoAddizionale.ImportoConiuge)) Errors.Add(String.Format(trattenereRimborsareKO, AddRegRimborsare, coniuge));
                }
                if (ImportiTrattenere.IrpefTrattenere != null && ImportiRimborsare.IrpefRimborsare != null)
                {
                    if (isEntrambiSpecificati(ImportiTrattenere.IrpefTrattenere.ImportoDichiarante, ImportiRimborsare.IrpefRimborsare.ImportoDichiarante)) Errors.Add(String.Format(trattenereRimborsareKO, IrpefRimborsare, dichiarante));
                    if (isEntrambiSpecificati(ImportiTrattenere.IrpefTrattenere.ImportoConiuge, ImportiRimborsare.IrpefRimborsare.ImportoConiuge)) Errors.Add(String.Format(trattenereRimborsareKO, IrpefRimborsare, coniuge));
                }
                if (ImportiTrattenere.CedolareTrattenere != null && ImportiRimborsare.CedolareRimborsare != null)
                {
                    if (isEntrambiSpecificati(ImportiTrattenere.CedolareTrattenere.ImportoDichiarante, ImportiRimborsare.CedolareRimborsare.ImportoDichiarante)) Errors.Add(String.Format(trattenereRimborsareKO, CedolareRimborsare, dichiarante));
                    if (isEntrambiSpecificati(ImportiTrattenere.CedolareTrattenere.ImportoConiuge, ImportiRimborsare.CedolareRimborsare.ImportoConiuge)) Errors.Add(String.Format(trattenereRimborsareKO, CedolareRimborsare, coniuge));
                }

            }
        }
        /// <summary>
        /// Clears both lists, then adds ERR001 if the header's CodiceFiscaleSostituto differs from
        /// a non-empty expected code, using an ordinal, case-sensitive comparison. A null header
        /// leaves earlier messages in place. isDichiarazioneDaConfermare is not reset here.
        /// </summary>
        internal static void ControlloIntestazione7304(FornituraInps7304Intestazione s, string CodiceFiscaleSostituto)
        {
            if (s != null)
            {
                Errors.Clear();
                Warnings.Clear();
                if (!String.IsNullOrEmpty(CodiceFiscaleSostituto))
                {
                    if (s.CodiceFiscaleSostituto != CodiceFiscaleSostituto) Errors.Add(String.Format(cfSostitutoKO, CodiceFiscaleSostituto));
                }
            }
        }

        /// <summary>
        /// Checks one document. It compares the Sostituto code as the header check does, then
        /// checks that the kind of DatiContabili7304.Item agrees with AltriDati, and finally runs
        /// the amount checks for that kind. Afterwards isDichiarazioneDaConfermare tells whether
        /// any refund exceeded its threshold.
        /// </summary>
        internal static void ControlloDocumento7304(Documento_7304 s, string CodiceFiscaleSostituto, int sogliaImpCredito, int sogliaImpCreditoAddiz)
        {
            if (s != null)
            {
                // Reset first so that threshold hits from an earlier document do not carry over.
                isDichiarazioneDaConfermare = false;
                Errors.Clear();
                Warnings.Clear();
                if (s.Sostituto != null)
                {
                    if (!String.IsNullOrEmpty(CodiceFiscaleSostituto))
                    {
                        if (s.Sostituto.CodiceFiscale != CodiceFiscaleSostituto) Errors.Add(String.Format(cfSostitutoKO, CodiceFiscaleSostituto));
                    }
                }
                // With no AltriDati, an Integrativo_7304 block yields ERR002; a null
                // DatiContabili7304 or Item passes.
                if (s.AltriDati == null)
                {
                    if (s.DatiContabili7304 != null && s.DatiContabili7304.Item != null &&
                        s.DatiContabili7304.Item is Documento_7304DatiContabili7304Integrativo_7304) Errors.Add(ordinarioKO);
                }
                else
                {
                    // Kind consistency is checked only when Integrativo is specified and
                    // Annullamento is unspecified or Nessuna. Item1 requires an Integrativo_7304
                    // block (ERR003), and any other value an Ordinario_7304 block (ERR002). A
                    // missing DatiContabili7304 fails either way.
                    if (s.AltriDati.IntegrativoSpecified)
                    {
                        if (!s.AltriDati.AnnullamentoSpecified || s.AltriDati.Annullamento == Annullamento_TypeEnum.Nessuna)
                        {
                            if (s.AltriDati.Integrativo == Integrativo_Type.Item1)
                            {
                                if (s.DatiContabili7304 == null || s.DatiContabili7304.Item is Documento_7304DatiContabili7304Ordinario_7304) Errors.Add(integrativoKO);
                            }
                            if (s.AltriDati.Integrativo != Integrativo_Type.Item1)
                            {
                                if (s.DatiContabili7304 == null || s.DatiContabili7304.Item is Documento_7304DatiContabili7304Integrativo_7304) Errors.Add(ordinarioKO);
                            }
                        }
                    }

                }
                // Amounts are checked even after a kind error, so one document can collect several
                // errors.
                if (s.DatiContabili7304 != null && s.DatiContabili7304.Item != null)
                {
                    // The call order only sets message order: cross withholding and refund
                    // conflicts, withholding totals and codes, refund totals and thresholds, then
                    // the balance.
                    if (s.DatiContabili7304.Item is Documento_7304DatiContabili7304Ordinario_7304)
                    {
                        Documento_7304DatiContabili7304Ordinario_7304 o = (Documento_7304DatiContabili7304Ordinario_7304)s.DatiContabili7304.Item;
                        // Controllo Importi
                        ControlloImporti(o.ImportiTrattenere, o.ImportiRimborsare);
                        ControlloImporti(o.ImportiTrattenere);
                        ControlloImporti(o.ImportiRimborsare, sogliaImpCredito, sogliaImpCreditoAddiz);
                        ControlloImporti(o.Conguaglio, o.ImportiTrattenere, o.ImportiRimborsare);
                    }
                    else
                    {
                        // Any Item that is not Ordinario_7304 is cast as Integrativo_7304; an Item
                        // of another type would make this cast throw InvalidCastException.
                        Documento_7304DatiContabili7304Integrativo_7304 o = (Documento_7304DatiContabili7304Integrativo_7304)s.DatiContabili7304.Item;
                        ControlloImporti(o.ImportiRimborsare, sogliaImpCredito, sogliaImpCreditoAddiz);
                        // ERR010 is added when the refund items, including TassazioneSep and
                        // PremiRisultato, are all missing or sum to 0, whatever the Integrativo
                        // value.
                        if (SommaImportiRimborsare(o.ImportiRimborsare) == 0) Errors.Add(integrativoTipo1KO);
                    }
                }
            }
        }

    }
}
