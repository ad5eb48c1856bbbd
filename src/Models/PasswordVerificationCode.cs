/*
 * Holds only its key and the required user it belongs to.
 */
namespace HuntSmart.Models
{
    public partial class PasswordVerificationCode
    {
        public int PasswordVerificationCode_Id { get; set; }
        public int PasswordVerificationCode_UserId { get; set; }
    }
}
