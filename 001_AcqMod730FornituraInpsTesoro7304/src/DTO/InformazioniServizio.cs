using System;

namespace AcqMod730.FornituraInpsTesoro7304.DTO
{
    /// <summary>
    /// 
    /// Fasi avvenute nel processamento della fornitura.
    /// 
    /// </summary>
    [Serializable]
    public class InformazioniServizio
    {
        /// <summary>
        /// Filled from service data; empty by default.
        /// </summary>
        public string InfoA1 = "";
        public string InfoA2 = "";
        public string InfoN3 = "";
    }
}
