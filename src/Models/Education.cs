/*
 * A user's education entry, keyed by Education_Id and required to belong to the user in
 * Education_UserId; both dates are non-nullable.
 */
using System;

namespace HuntSmart.Models
{
    public partial class Education
    {
        public int Education_Id { get; set; }
        public int Education_UserId { get; set; }
        public string Education_InstituteName { get; set; }
        public string Education_DegreeName { get; set; }
        public DateTime Education_StartDate { get; set; }
        public DateTime Education_EndDate { get; set; }
    }
}
