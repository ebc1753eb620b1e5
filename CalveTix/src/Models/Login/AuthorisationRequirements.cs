/*
 * Carries the identifiers and token that a sign-in passes on for authorisation.
 */
using System;

namespace CalveTix.Models.Login
{
    public class AuthorisationRequirements
    {
        public Guid AuthorisationId { get; set; }
        public string AzureToken { get; set; }
        public int IssuingAuthority { get; set; }
    }
}
