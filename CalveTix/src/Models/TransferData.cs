/*
 * A transfer request whose time defaults to the moment the object is created, with an empty
 * PASEntities to fill with choices.
 */
using System;

namespace CalveTix.Models
{
    public class TransferData
    {
        public DateTime TransferDateTime { get; set; } = DateTime.Now;
        public PASEntities PASEntities { get; set; } = new PASEntities();
    }
}
