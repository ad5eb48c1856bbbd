/*
 * Ranked entry in the popular-companies list, required to point at one Company through
 * PopularCompany_CompanyId.
 */
namespace HuntSmart.Models
{
    public partial class PopularCompany
    {
        public int PopularCompany_Id { get; set; }
        public int PopularCompany_CompanyId { get; set; }
        public int Ranking { get; set; }
    
        public virtual Company Company { get; set; }
    }
}
