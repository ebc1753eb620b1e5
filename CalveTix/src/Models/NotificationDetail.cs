/*
 * Summary of one report notification: its id, the tests and departments involved, the report date,
 * and whether it is a request.
 */
using System;
using System.Collections.Generic;

namespace CalveTix.Models
{
    public class NotificationDetail
    {
        public string ReportID { get; set; }
        public List<string> Tests { get; set; }
        public List<string> Departments { get; set; }
        public DateTime ReportDate { get; set; }
        public bool IsRequest { get; set; }

    }
}
