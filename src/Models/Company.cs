/*
 * Company row keyed by Company_Id; the three company lists point to it.
 */
namespace HuntSmart.Models
{
    public partial class Company
    {
        public int Company_Id { get; set; }
        public string Company_Name { get; set; }
    }
}
