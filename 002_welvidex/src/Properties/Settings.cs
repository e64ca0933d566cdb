using System.Configuration;

namespace welvidex.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Sotto Mono un'impostazione dell'utente mai assegnata viene salvata vuota e, letta
        /// di nuovo, perde il valore predefinito: prima di salvare ognuna riceve il valore che ha.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty impostazione in Properties)
            {
                if (impostazione.Attributes[typeof(UserScopedSettingAttribute)] != null)
                {
                    this[impostazione.Name] = this[impostazione.Name];
                }
            }
            base.Save();
        }
    }
}
