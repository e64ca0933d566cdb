/*
 * Serializable enum of five values, with INDEFINITO as zero.
 */
using System;

namespace AcqMod730.FornituraInpsTesoro7304.DTO
{
    [Serializable()]
    public enum TipoSoggettoAssFiscale
    {
        INDEFINITO = 0,
        CAF = 1,
        PROF = 2,
        ASS = 3,
        ADE = 4
    }
}
