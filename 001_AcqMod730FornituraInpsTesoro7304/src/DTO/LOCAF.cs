/*
 * Holds one flat, serializable record made of identification strings, a long run of integer
 * amounts, coded strings and timestamps, all public fields with defaults. The class has no
 * behaviour, so every value, any total included, is exactly what the code that fills it assigns.
 */
using System;

namespace AcqMod730.FornituraInpsTesoro7304.DTO
{
    /// <summary>
    /// [Serializable] lets the runtime serializers copy every field of an instance, so renaming or
    /// retyping a field changes the serialized shape.
    /// </summary>
    [Serializable()]
    public class LOCAF
    {
        /// <summary>
        /// These four status strings start as one-character codes rather than empty strings, so an
        /// untouched instance already carries those values when it is written out.
        /// </summary>
        public string IDFORNITURA = "O";
        public string IDRETTIFICA = "0";
        public string INTEGRATIVO = "0";
        public string ANNULLAMENTO = "0";
        public string CODFISCALE = "";
        public string COGNOME = "";
        public string NOME = "";
        /// <summary>
        /// From here the amounts come in triples named ...D, ...C and TOT...; nothing in the class
        /// relates the three, so a TOT field stays 0 unless it is set explicitly.
        /// </summary>
        public int DEBIRPEFD = 0;
        public int DEBIRPEFC = 0;
        public int TOTDEBIRPEF = 0;
        public int CREIRPEFD = 0;
        public int CREIRPEFC = 0;
        public int TOTCREIRPEF = 0;
        public int DEBREGD = 0;
        public int DEBREGC = 0;
        public int TOTDEBREG = 0;
        public int CREREGD = 0;
        public int CREREGC = 0;
        public int TOTCREREG = 0;
        public int DEBCOMD = 0;
        public int DEBCOMC = 0;
        public int TOTDEBCOM = 0;
        public int CRECOMD = 0;
        public int CRECOMC = 0;
        public int TOTCRECOM = 0;
        public int AC1IRPEFD = 0;
        public int AC1IRPEFC = 0;
        public int TOTAC1IRPEF = 0;
        public int AC2IRPEFD = 0;
        public int AC2IRPEFC = 0;
        public int TOTAC2IRPEF = 0;
        public int DEBTASSEPD = 0;
        public int DEBTASSEPC = 0;
        public int TOTDEBTASSEP = 0;
        public int CRETASSEPD = 0;
        public int CRETASSEPC = 0;
        public int TOTCRETASSEP = 0;
        public int ACCCOMD = 0;
        public int ACCCOMC = 0;
        public int TOTACCCOM = 0;
        public int DEBCEDOLAD = 0;
        public int DEBCEDOLAC = 0;
        public int TOTDEBCEDOLA = 0;
        public int CRECEDOLAD = 0;
        public int CRECEDOLAC = 0;
        public int TOTCRECEDOLA = 0;
        public int AC1CEDOLAD = 0;
        public int AC1CEDOLAC = 0;
        public int TOTAC1CEDOLA = 0;
        public int AC2CEDOLAD = 0;
        public int AC2CEDOLAC = 0;
        public int TOTAC2CEDOLA = 0;
        public int DEBSOLIDD = 0;
        public int DEBSOLIDC = 0;
        public int TOTDEBSOLID = 0;
        public int CRESOLIDD = 0;
        public int CRESOLIDC = 0;
        public int TOTCRESOLID = 0;
        public int DEBPREMIRISD = 0;
        public int DEBPREMIRISC = 0;
        public int TOTDEBPREMIRIS = 0;
        public int CREPREMIRISD = 0;
        public int CREPREMIRIC = 0;
        public int TOTCREPREMIRIS = 0;
        public int TOTLUGLIOCRE = 0;
        public int TOTLUGLIODEB = 0;
        public int POSIZIONE = 0;
        public string CREGD = "";
        public string CREGC = "";
        public string CCOMD = "";
        public string CCOMC = "";
        public string CACCCOMD = "";
        public string CACCCOMC = "";
        /// <summary>
        /// NUMRATE is kept as a string that defaults to "0", not as an integer like the amounts
        /// above.
        /// </summary>
        public string NUMRATE = "0";
        public string CAFINS = "";
        public string CATEGINPS = "";
        public string CODENTE = "114";
        public string CODFISCAF = "";
        public string CODINPS = "";
        /// <summary>
        /// Each DateTime initializer reads DateTime.Now on its own at construction, so the five
        /// timestamps of a new instance hold local time and can differ by a few ticks until they
        /// are assigned.
        /// </summary>
        public DateTime DATABBINA = DateTime.Now;
        public DateTime DATACAFINS = DateTime.Now;
        public DateTime DATAINS = DateTime.Now;
        public DateTime DATATRASM = DateTime.Now;
        public string FLAGNEWSIAT = "";
        public string IDPACCHETTO = "";
        public string IDUTENTE = "";
        public string PROVENIENZ = "";
        public string SEDEINPS = "";
        public string SOGGETINPS = "";
        public DateTime TIMETRASM = DateTime.Now;
        public string CSTA730 = "";
    }
}
