using System.Collections.Generic;

namespace welvidex
{
    public static class Estensioni
    {
        /// <summary>
        /// elementi della collezione separati da separator
        /// </summary>
        public static string ToString(this ICollection<string> elementi, string separator)
        {
            return string.Join(separator, elementi);
        }
    }
}
