/*
 * A user's review of a company: key Review_Id, required user Review_UserId, and a plain
 * Review_CompanyId that names the reviewed company.
 */
using System;

namespace HuntSmart.Models
{
    public partial class Review
    {
        public int Review_Id { get; set; }
        public int Review_UserId { get; set; }
        public int Review_CompanyId { get; set; }
        public DateTime Review_Time { get; set; }
        public bool Review_UserPrivacyStatus { get; set; }
        public double Review_CRating { get; set; }
        public string Review_Feedback { get; set; }
    }
}
