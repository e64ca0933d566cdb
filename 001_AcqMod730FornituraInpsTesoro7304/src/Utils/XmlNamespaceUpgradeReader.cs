/*
 * XmlTextReader whose LocalName reports the root name Fornitura730-4 as FornituraInps730-4 for
 * Agenzia delle Entrate files, so both layouts pass the same element checks, and whose Prefix is
 * always null.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;

namespace AcqMod730.FornituraInpsTesoro7304.Utils
{
    class XmlNamespaceUpgradeReader : XmlTextReader
    {
        private bool isFornituraAE;
        public XmlNamespaceUpgradeReader(string url, bool isFornituraAE = false) : base(url)
        {
            // With no resolver, external DTDs and entities are not fetched.
            this.XmlResolver = null;
            this.isFornituraAE = isFornituraAE;
        }
        public override string NamespaceURI
        {
            get { return base.NamespaceURI; }
        }

        public override string LocalName
        {
            get
            {
                if (isFornituraAE && base.LocalName == "Fornitura730-4")
                {
                    return "FornituraInps730-4";
                }
                return base.LocalName;
            }
        }
        public override string Prefix
        {
            get { return null; }
        }
    }
}
