/*
 * Returns every certificate in the current user's personal store as a list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace welvidex.Utils
{
    public static class X509StoreManager
    {
        /// <summary>
        /// certificati dello store personale dell'utente corrente
        /// </summary>
        public static List<X509Certificate2> LoadCertificates()
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                store.Open(OpenFlags.ReadOnly);
                return store.Certificates.Cast<X509Certificate2>().ToList();
            }
            finally
            {
                // Closing in finally releases the store even when Open or the copy throws.
                store.Close();
            }
        }
    }
}
