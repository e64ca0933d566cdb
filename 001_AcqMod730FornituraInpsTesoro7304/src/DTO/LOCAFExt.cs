/*
 * Extends LOCAF with a production timestamp, set to DateTime.Now at construction, and a DELETING
 * string.
 */
using System;

namespace AcqMod730.FornituraInpsTesoro7304.DTO
{
    [Serializable()]
    public class LOCAFExt : LOCAF
    {
        public DateTime DATAPRODUZ = DateTime.Now;
        public string DELETING = "";
    }
}
