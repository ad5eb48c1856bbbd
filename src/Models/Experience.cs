/*
 * A user's job entry, keyed by Exp_Id and tied to its user by Exp_UserId; Exp_CompanyId has no
 * configured relationship.
 */
using System;

namespace HuntSmart.Models
{
    public partial class Experience
    {
        public int Exp_Id { get; set; }
        public int Exp_UserId { get; set; }
        public int Exp_CompanyId { get; set; }
        public string Exp_Designation { get; set; }
        public DateTime Exp_StartDate { get; set; }
        public DateTime Exp_EndDate { get; set; }
    }
}
