/*
 * Read-only contract of four getters: an Intestazione, the current Documento7304, a document total
 * and a boolean FineFornitura flag.
 */
using AcqMod730.FornituraInpsTesoro7304.DTO;

namespace AcqMod730.FornituraInpsTesoro7304
{
    public interface IFornituraManager
    {
        DTO.Documento7304 Documento7304 { get; }
        bool FineFornitura { get; }
        Intestazione Intestazione { get; }
        int TotaleDocumenti { get; }
    }
}
