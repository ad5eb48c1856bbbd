/*
 * Web API account endpoints. Registration stores a new User with a BCrypt hash of the password and
 * all verification and privacy flags set to false. Update finds a user by User_Id and overwrites
 * the profile, password and flags. Login returns the verified user whose email and password match.
 * All three share the controller's one Entity Framework context and report failure as false or
 * null rather than by throwing.
 */
using HuntSmart.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Data.Entity;
using System.Data;
using Newtonsoft;
using static BCrypt.Net.BCrypt;

namespace HuntSmart.Controllers
{
    public class AccountServicesController : ApiController
    {
        HuntSmartEntities1 db = new HuntSmartEntities1();

        [HttpPost]
        public bool PostRegister([FromBody] User u)
        {
            User u1 = new User();

            if (u != null)
            {
                u1.User_FirstName = u.User_FirstName;
                u1.User_LastName = u.User_LastName;
                u1.User_Email = u.User_Email;
                // A null password is hashed as the empty string; Login maps a null password the
                // same way, so the two agree.
                u1.User_Password = HashPassword(u.User_Password ?? "");
                u1.User_Gender = u.User_Gender;
                u1.User_DOB = u.User_DOB;
                u1.User_EmailVerifStatus = false;
                u1.User_EmailPrivacyStatus = false;
                u1.User_ContactNoPrivacyStatus = false;
                u1.User_NamePrivacyStatus = false;
                u1.User_DOBPrivacyStatus = false;
                // The creation time is stored as server-local time, formatted as text in the
                // current culture.
                u1.User_AccountCreationDate = DateTime.Now.ToString();
                
                db.Users.Add(u1);
                db.SaveChanges();

                return true;
            }
            return false;
        }


        [AcceptVerbs("GET", "POST")]
        public bool PutRegister([FromBody] User u)
        {
            // A null body skips the lookup, so the method returns false instead of throwing.
            User u1 = u == null ? null : db.Users.Find(u.User_Id);

            if (u1 != null)
            {
                u1.User_FirstName = u.User_FirstName;
                u1.User_LastName = u.User_LastName;
                u1.User_Email = u.User_Email;
                // The password is rehashed on every update, with null treated as the empty string.
                u1.User_Password = HashPassword(u.User_Password ?? "");
                u1.User_Gender = u.User_Gender;
                u1.User_DOB = u.User_DOB;
                u1.User_EmailVerifStatus = u.User_EmailVerifStatus;
                u1.User_EmailPrivacyStatus = u.User_EmailPrivacyStatus;
                u1.User_ContactNoPrivacyStatus = u.User_ContactNoPrivacyStatus;
                u1.User_NamePrivacyStatus = u.User_NamePrivacyStatus;
                u1.User_DOBPrivacyStatus = u.User_DOBPrivacyStatus;



                db.SaveChanges();

                return true;
            }
            return false;
        }

        [AcceptVerbs("GET", "POST")]
        public User Login(String email, String password)
        {
            // Email and the verified flag are filtered in the database. AsEnumerable then moves
            // the candidates into memory, because Verify cannot be translated to SQL. The first
            // row whose hash matches is returned, or null if none matches.
            return db.Users.Where(x => x.User_Email == email && x.User_EmailVerifStatus== true).AsEnumerable().FirstOrDefault(x => Verify(password ?? "", x.User_Password));
        }
    }
}
