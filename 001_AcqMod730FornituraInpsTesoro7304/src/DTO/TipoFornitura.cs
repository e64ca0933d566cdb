/*
 * Per-type document count kept in the header, keyed by its IDFORNITURA, IDRETTIFICA and
 * INTEGRATIVO values.
 */
using System;
using AcqMod730.DataContract2019;

namespace AcqMod730.FornituraInpsTesoro7304.DTO
{
    [Serializable]
    public class TipoFornitura
    {
        public int TotaleDocumenti;
        public string IDFORNITURA = "O";
        public string IDRETTIFICA = "0";
        public string INTEGRATIVO = "0";

        public TipoFornitura() { }

    }
}
