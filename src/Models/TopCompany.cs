/*
 * Ranked entry linked to a Company through TopCompany_CompanyId, with the linked row exposed as
 * Company.
 */
namespace HuntSmart.Models
{
    public partial class TopCompany
    {
        public int TopCompany_Id { get; set; }
        public int TopCompany_CompanyId { get; set; }
        public int Ranking { get; set; }
    
        public virtual Company Company { get; set; }
    }
}
