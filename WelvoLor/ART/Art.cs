using System;
using System.Text;

namespace ART
{
    /// <summary>
    /// Makes the "art" text a client hands to WelvoLorFactory.CreateWelvoLor and UpdateArt. The
    /// pipe commands carry it unescaped, so it is kept to base64; null makes the empty art, which
    /// clears an overlay.
    /// </summary>
    public static class Art
    {
        public static string Make(string x)
        {
            return x == null ? "" : Convert.ToBase64String(Encoding.UTF8.GetBytes(x));
        }
    }
}
