/*
 * Ranked entry in the new-companies list, required to point at one Company through
 * NewCompany_CompanyId.
 */
namespace HuntSmart.Models
{
    public partial class NewCompany
    {
        public int NewCompany_Id { get; set; }
        public int NewCompany_CompanyId { get; set; }
        public int Ranking { get; set; }
    
        public virtual Company Company { get; set; }
    }
}
