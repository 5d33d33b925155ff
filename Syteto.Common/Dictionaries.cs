/*
 * Holds a shared, read-only lookup that maps each service endpoint authentication category to the
 * method names it allows.
 */
using System.Collections.Generic;

namespace Syteto.Common

{
    /// A class containing static dictionaries for common data structures
    public static class Dictionaries
    {
        /// <summary>
        /// Two categories offer "None" first, while password authentication has a single choice.
        /// </summary>
        public static readonly Dictionary<string, List<string>> ServiceEndpointAuthMethods = new()
        {
            { "HTTP Authentication", new List<string> { "None", "Basic", "Bearer" } },
            { "API Key", new List<string> { "None", "Header", "Query Parameter" } },
            { "Password Authentication", new List<string> { "Password" } }
        };
    }
}
