namespace welvidex.Properties
{
    /// <summary>
    /// Impostazioni del programma: quelle dell'installazione (applicazione), con i valori nel file
    /// .config, e quelle dell'utente, che Save() conserva.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CartellaDestinazione
        {
            get { return ((string)(this["CartellaDestinazione"])); }
            set { this["CartellaDestinazione"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CartellaFile
        {
            get { return ((string)(this["CartellaFile"])); }
            set { this["CartellaFile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CertificatoPFX
        {
            get { return ((string)(this["CertificatoPFX"])); }
            set { this["CertificatoPFX"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CertificatoStore
        {
            get { return ((string)(this["CertificatoStore"])); }
            set { this["CertificatoStore"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80078750587")]
        public string CodiceFiscaleINPS
        {
            get { return ((string)(this["CodiceFiscaleINPS"])); }
            set { this["CodiceFiscaleINPS"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pathDike
        {
            get { return ((string)(this["pathDike"])); }
            set { this["pathDike"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ColonnaSelezione
        {
            get { return ((bool)(this["ColonnaSelezione"])); }
            set { this["ColonnaSelezione"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool GestioneFirmaUser
        {
            get { return ((bool)(this["GestioneFirmaUser"])); }
            set { this["GestioneFirmaUser"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GestioneFornituraAEUser
        {
            get { return ((bool)(this["GestioneFornituraAEUser"])); }
            set { this["GestioneFornituraAEUser"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Multiselezione
        {
            get { return ((bool)(this["Multiselezione"])); }
            set { this["Multiselezione"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int MaxFileSizeMB
        {
            get { return ((int)(this["MaxFileSizeMB"])); }
            set { this["MaxFileSizeMB"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int NumMaxDichiarazioniErrate
        {
            get { return ((int)(this["NumMaxDichiarazioniErrate"])); }
            set { this["NumMaxDichiarazioniErrate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SogliaImpCredito
        {
            get { return ((int)(this["SogliaImpCredito"])); }
            set { this["SogliaImpCredito"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SogliaImpCreditoAddiz
        {
            get { return ((int)(this["SogliaImpCreditoAddiz"])); }
            set { this["SogliaImpCreditoAddiz"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TipoCertificato
        {
            get { return ((int)(this["TipoCertificato"])); }
            set { this["TipoCertificato"] = value; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool GestioneFirma
        {
            get { return ((bool)(this["GestioneFirma"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool GestioneFornituraAE
        {
            get { return ((bool)(this["GestioneFornituraAE"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("log")]
        public string logFileExtension
        {
            get { return ((string)(this["logFileExtension"])); }
        }
    }
}
