/*
 * A GP clinician together with a list of practice entries.
 */
using System.Collections.Generic;

namespace CalveTix.Models.ServiceTypes
{
    public class GPStructure
    {
        public CareAgentStructure Clinician { get; set; }
        public List<CareAgentStructure> Practice { get; set; }
    }
}
