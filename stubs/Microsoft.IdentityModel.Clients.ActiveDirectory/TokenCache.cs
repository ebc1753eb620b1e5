// Stands in for ADAL's TokenCache: tokens issued this run, until they expire or the cache is cleared.
using System;
using System.Collections.Generic;

namespace Microsoft.IdentityModel.Clients.ActiveDirectory
{
    public class TokenCache
    {
        public static TokenCache DefaultShared { get; } = new TokenCache();

        readonly Dictionary<string, AuthenticationResult> tokens = new Dictionary<string, AuthenticationResult>();

        public int Count
        {
            get
            {
                lock (tokens)
                    return tokens.Count;
            }
        }

        public void Clear()
        {
            lock (tokens)
                tokens.Clear();
        }

        /// <summary>
        /// An expired token just misses here, where ADAL would refresh it silently with a refresh
        /// token.
        /// </summary>
        internal AuthenticationResult Find(string authority, string resource, string clientId)
        {
            lock (tokens)
                return tokens.TryGetValue(Key(authority, resource, clientId), out var result) && result.ExpiresOn > DateTimeOffset.Now ? result : null;
        }

        internal void Add(string authority, string resource, string clientId, AuthenticationResult result)
        {
            lock (tokens)
                tokens[Key(authority, resource, clientId)] = result;
        }

        static string Key(string authority, string resource, string clientId) => authority + "|" + resource + "|" + clientId;
    }
}
