using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace AcqMod730.DataContract2019
{
    /// <summary>
    /// Legge un nodo della fornitura nel tracciato. Gli errori sono quelli incontrati nella
    /// lettura: elementi o attributi non previsti e valori non leggibili, con la riga nel file.
    /// Errori e avvertimenti sono azzerati a ogni chiamata.
    /// </summary>
    public static class Serializer
    {
        private const string elementoKO = "ERRXSD - Elemento {0} non previsto. Riga {1}.";
        private const string attributoKO = "ERRXSD - Attributo {0} non previsto. Riga {1}.";
        private const string valoreKO = "ERRXSD - {0} Riga {1}.";

        public static List<string> Errors = new List<string>();
        public static List<string> Warnings = new List<string>();
        public static bool HasErrors => Errors.Count > 0;
        public static bool HasWarnings => Warnings.Count > 0;

        /// <summary>
        /// lineNumber è la riga del file in cui inizia il nodo: le righe del frammento sono
        /// contate da lì. Un nodo che non si riesce a leggere restituisce null.
        /// </summary>
        public static T DeserializeNode<T>(string xml, int lineNumber) where T : class
        {
            Errors.Clear();
            Warnings.Clear();

            XmlSerializer serializer = new XmlSerializer(typeof(T));
            serializer.UnknownElement += (s, e) => Errors.Add(string.Format(elementoKO, e.Element.Name, lineNumber + e.LineNumber - 1));
            serializer.UnknownAttribute += (s, e) => Errors.Add(string.Format(attributoKO, e.Attr.Name, lineNumber + e.LineNumber - 1));

            using (XmlTextReader reader = new XmlTextReader(new StringReader(xml)))
            {
                try
                {
                    return (T)serializer.Deserialize(reader);
                }
                catch (InvalidOperationException ex)
                {
                    Exception causa = ex.InnerException ?? ex;
                    Errors.Add(string.Format(valoreKO, causa.Message, lineNumber + reader.LineNumber - 1));
                    return null;
                }
            }
        }
    }
}
