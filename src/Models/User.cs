/*
 * Account entity holding profile text, an email verification flag, per-field privacy flags, and
 * collections of related comments, education, experience, replies, reviews, skills and
 * verification codes. The constructor gives every collection an empty HashSet, so a new instance
 * never has null collections. ShouldSerializeUser_Password keeps the password hash out of
 * serialized responses.
 */
using System.Collections.Generic;

namespace HuntSmart.Models
{
    public partial class User
    {
        public User()
        {
            this.Comments = new HashSet<Comment>();
            this.Educations = new HashSet<Education>();
            this.EmailVerificationCodes = new HashSet<EmailVerificationCode>();
            this.Experiences = new HashSet<Experience>();
            this.PasswordVerificationCodes = new HashSet<PasswordVerificationCode>();
            this.Replies = new HashSet<Reply>();
            this.Reviews = new HashSet<Review>();
            this.UserSkills = new HashSet<UserSkill1>();
        }
    
        public int User_Id { get; set; }
        public string User_FirstName { get; set; }
        public string User_LastName { get; set; }
        public string User_Email { get; set; }
        /// <summary>
        /// Login matches only users whose flag is true, and registration always sets it to false.
        /// </summary>
        public bool User_EmailVerifStatus { get; set; }
        public string User_Password { get; set; }
        public string User_Description { get; set; }
        public string User_ContactNo { get; set; }
        public string User_Gender { get; set; }
        /// <summary>
        /// Date of birth and account creation date are stored as strings rather than DateTime.
        /// </summary>
        public string User_DOB { get; set; }
        public string User_Dp { get; set; }
        public string User_CoverPhoto { get; set; }
        public string User_AccountCreationDate { get; set; }
        public bool User_EmailPrivacyStatus { get; set; }
        public bool User_ContactNoPrivacyStatus { get; set; }
        public bool User_DOBPrivacyStatus { get; set; }
        public bool User_NamePrivacyStatus { get; set; }
    
        public virtual ICollection<Comment> Comments { get; set; }
        public virtual ICollection<Education> Educations { get; set; }
        public virtual ICollection<EmailVerificationCode> EmailVerificationCodes { get; set; }
        public virtual ICollection<Experience> Experiences { get; set; }
        public virtual ICollection<PasswordVerificationCode> PasswordVerificationCodes { get; set; }
        public virtual ICollection<Reply> Replies { get; set; }
        public virtual ICollection<Review> Reviews { get; set; }
        /// <summary>
        /// UserSkill is a single reference, while UserSkills holds rows of the separate UserSkill1
        /// type.
        /// </summary>
        public virtual UserSkill UserSkill { get; set; }
        public virtual ICollection<UserSkill1> UserSkills { get; set; }

        /// <summary>
        /// Json.NET calls this method by naming convention and omits User_Password when it returns
        /// false, including in the user that Login returns.
        /// </summary>
        public bool ShouldSerializeUser_Password() { return false; }
    }
}
