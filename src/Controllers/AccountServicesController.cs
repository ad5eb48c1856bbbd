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
                String fName = u.User_FirstName;
                String lName = u.User_LastName;
                String email = u.User_Email;
                String password = u.User_Password;
                String gender = u.User_Gender;
                String dob = u.User_DOB;
                String date = DateTime.Now.ToString();


                Boolean emailVerif = false;
                Boolean emailPrivacy = false;
                Boolean contactNo = false;
                Boolean name = false;
                Boolean dOB = false;
         
                u1.User_FirstName = fName;
                u1.User_LastName = lName;
                u1.User_Email = email;
                u1.User_Password = HashPassword(password ?? "");
                u1.User_Gender = gender;
                u1.User_DOB = dob;
                u1.User_EmailVerifStatus = emailVerif;
                u1.User_EmailPrivacyStatus = emailPrivacy;
                u1.User_ContactNoPrivacyStatus = contactNo;
                u1.User_NamePrivacyStatus = name;
                u1.User_DOBPrivacyStatus = dOB;
                u1.User_AccountCreationDate = date;
                
                db.Users.Add(u1);
                db.SaveChanges();

                return true;
            }
            return false;
        }


        [AcceptVerbs("GET", "POST")]
        public bool PutRegister([FromBody] User u)
        {
            User u1 = u == null ? null : db.Users.Find(u.User_Id);

            if (u1 != null)
            {
 
                String fName = u.User_FirstName;
                String lName = u.User_LastName;
                String email = u.User_Email;
                String password = u.User_Password;
                String gender = u.User_Gender;
                String dob = u.User_DOB;
                Boolean evs = u.User_EmailVerifStatus;
                Boolean emailPrivacy = u.User_EmailPrivacyStatus;

                Boolean contactNo = u.User_ContactNoPrivacyStatus;
                Boolean name = u.User_NamePrivacyStatus;
                Boolean dOB = u.User_DOBPrivacyStatus;



                u1.User_FirstName = fName;
                u1.User_LastName = lName;
                u1.User_Email = email;
                u1.User_Password = HashPassword(password ?? "");
                u1.User_Gender = gender;
                u1.User_DOB = dob;
                u1.User_EmailVerifStatus = evs;
                u1.User_EmailPrivacyStatus = emailPrivacy;
                u1.User_ContactNoPrivacyStatus = contactNo;
                u1.User_NamePrivacyStatus = name;
                u1.User_DOBPrivacyStatus = dOB;



                db.SaveChanges();

                return true;
            }
            return false;
        }

        [AcceptVerbs("GET", "POST")]
        public User Login(String email, String password)
        {
            User u = db.Users.Where(x => x.User_Email == email && x.User_EmailVerifStatus== true).AsEnumerable().FirstOrDefault(x => Verify(password ?? "", x.User_Password));
            if (u!=null)
            {
                return u;
            }
            return null;
        }
    }
}
