/*
 * Result data of an authorisation: the user, an authorisation id, a date, health boards, and any
 * error detail.
 */
using System;
using System.Collections.Generic;

using CalveTix.Models.PhoneDatabase;

namespace CalveTix.Models
{
    public class AuthorisationResult
    {
        public User User { get; set; }
        public Guid AuthorisationID { get; set; }
        public DateTime Date { get; set; }
        public List<HealthBoard> HealthBoards { get; set; }
        public ErrorDetail ErrorDetail { get; set; }
    }
}
