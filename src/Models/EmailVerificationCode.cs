/*
 * Holds only its key and the required user it belongs to.
 */
namespace HuntSmart.Models
{
    public partial class EmailVerificationCode
    {
        public int EmailVerificationCode_Id { get; set; }
        public int EmailVerificationCode_UserId { get; set; }
    }
}
