/*
 * Fornitura groups a supply header, its documents and raw XML with supply-level Errors and
 * Warnings. Documenti7304 starts null, so it must be assigned before documents are added.
 */
using AcqMod730.DataContract2019;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace AcqMod730.FornituraInpsTesoro7304.DTO
{
    public class Fornitura
    {
        public Intestazione Intestazione;
        public List<Documento7304> Documenti7304;
        public string Xml;
        public bool HasErrors => Errors.Count > 0;
        public bool HasWarnings => Warnings.Count > 0;
        public List<String> Errors = new List<string>();
        public List<String> Warnings = new List<string>();
    }

}
