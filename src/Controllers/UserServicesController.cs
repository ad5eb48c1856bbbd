/*
 * Web API endpoints for a user's profile data: a list of all users, plus list, create, update and
 * delete actions for reviews, experience and education. Each entity follows the same pattern. The
 * list action filters by the user id column. Create copies selected fields into a new entity and
 * takes the user id from its own parameter. Update finds the row by its primary key and overwrites
 * the editable fields. Delete removes the row by key. Write actions return true after SaveChanges,
 * and false when input is missing or no row is found; create and update bind the entity from the
 * query string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using HuntSmart.Models;

namespace HuntSmart.Controllers
{
    public class UserServicesController : ApiController
    {
        private HuntSmartEntities1 db = new HuntSmartEntities1();

       
        public List<User> GetAllUsers()
        {
            // Json.NET leaves User_Password out of each returned user because
            // User.ShouldSerializeUser_Password returns false.
            return db.Users.ToList();
        }


        

        public List<Review> GetUserReviews(int id)
        {

            return db.Reviews.Where(r => r.Review_UserId == id).ToList();

        }

        [AcceptVerbs("GET", "POST")]
        public bool PostUserReviews(int user_id, [FromUri] Review r)
        {
            // A user_id of 0 counts as missing, as does a review that failed to bind; either one
            // returns false without writing.
            if (r != null && user_id != 0)
            {
                // Only the fields listed below are copied, so a Review_Id or any other field sent
                // in the request is not stored.
                Review r2 = new Review();

               
                r2.Review_UserId = user_id;
                r2.Review_CompanyId = r.Review_CompanyId;
                r2.Review_Time = r.Review_Time;
                r2.Review_UserPrivacyStatus = r.Review_UserPrivacyStatus;
                r2.Review_CRating = r.Review_CRating;
                r2.Review_Feedback = r.Review_Feedback;

                db.Reviews.Add(r2);
                db.SaveChanges();
                return true;
            }
            return false;
        }



        [AcceptVerbs("GET", "POST")]
        public bool PutUserReviews([FromUri] Review r)
        {
            // Review_Id selects the row. Review_UserId is not among the overwritten fields, so the
            // review keeps its original owner.
            Review r1 = db.Reviews.Find(r.Review_Id);

            if (r1 != null)
            {
                r1.Review_CompanyId = r.Review_CompanyId;
                r1.Review_Time = r.Review_Time;
                r1.Review_UserPrivacyStatus = r.Review_UserPrivacyStatus;
                r1.Review_CRating = r.Review_CRating;
                r1.Review_Feedback = r.Review_Feedback;


                db.SaveChanges();
                return true;
            }

            return false;
        }



        [AcceptVerbs("GET", "POST")]
        public bool DeleteUserReview( int review_id)
        {
            // An unknown id returns false rather than throwing.
            Review r1 = db.Reviews.Find(review_id);
            if (r1 != null)
            {
                db.Reviews.Remove(r1);
                db.SaveChanges();
                return true;
            }

            return false;

        }
       


        public List<Experience> GetUserExperience(int id)
        {
            return db.Experiences.Where(r => r.Exp_UserId == id).ToList();
            
        }

        [AcceptVerbs("GET", "POST")]
        public bool PostUserExperience(int userid, [FromUri] Experience e)
        {
            Experience e1 = new Experience();

            // Same rule as for reviews: a userid of 0, or no bound entity, means nothing is
            // written.
            if (userid != 0 && e != null)
            {
                e1.Exp_UserId = userid;
                e1.Exp_Designation = e.Exp_Designation;
                e1.Exp_CompanyId = e.Exp_CompanyId;
                e1.Exp_StartDate = e.Exp_StartDate;
                e1.Exp_EndDate = e.Exp_EndDate;

                db.Experiences.Add(e1);
                db.SaveChanges();
                return true;
            }

            return false;




        }

        [AcceptVerbs("GET", "POST")]
        public bool PutUserExperience([FromUri] Experience e)
        {
            // Exp_UserId keeps its stored value; only the designation, company and dates are
            // replaced.
            Experience e1 = db.Experiences.Find(e.Exp_Id);

            if (e1 != null)
            {
                e1.Exp_Designation = e.Exp_Designation;
                e1.Exp_CompanyId = e.Exp_CompanyId;
                e1.Exp_StartDate = e.Exp_StartDate;
                e1.Exp_EndDate = e.Exp_EndDate;

                db.SaveChanges();
                return true;
            }

            return false;

          
        }

        [AcceptVerbs("GET", "POST")]
        public bool DeleteUserExperience( int exp_id)
        {
            // An unknown exp_id returns false and leaves the table unchanged.
            Experience e1 = db.Experiences.Find(exp_id);
            if (e1 != null)
            {
                db.Experiences.Remove(e1);
                db.SaveChanges();
                return true;
            }

            return false;


        }



        public List<Education> GetUserEducation(int id)
        {
            return db.Educations.Where(r => r.Education_UserId == id).ToList();
        }



        [AcceptVerbs("GET", "POST")]
        public bool PostUserEducation(int userid, [FromUri] Education e)
        {
            Education e1 = new Education();
            // A userid of 0, or an education entry that failed to bind, returns false without
            // adding anything.
            if (userid != 0 && e != null)
            {
                e1.Education_UserId = userid;
                e1.Education_InstituteName = e.Education_InstituteName;
                e1.Education_StartDate = e.Education_StartDate;
                e1.Education_EndDate = e.Education_EndDate;
                e1.Education_DegreeName = e.Education_DegreeName;
                db.Educations.Add(e1);
                db.SaveChanges();
                return true;
            }

            return false;




        }


        [AcceptVerbs("GET", "POST")]
        public bool PutUserEducation([FromUri] Education e)
        {
            // Education_UserId keeps its stored value; only the institute, dates and degree are
            // overwritten.
            Education e1 = db.Educations.Find(e.Education_Id);

            if (e1 != null)
            {
                e1.Education_InstituteName = e.Education_InstituteName;
                e1.Education_StartDate = e.Education_StartDate;
                e1.Education_EndDate = e.Education_EndDate;
                e1.Education_DegreeName = e.Education_DegreeName;


                db.SaveChanges();
                return true;
            }

            return false;

        }

        [AcceptVerbs("GET", "POST")]
        public bool DeleteUserEducation( int edu_id)
        {
            // An unknown edu_id returns false rather than throwing.
            Education e1 = db.Educations.Find(edu_id);
            if (e1 != null)
            {
                db.Educations.Remove(e1);
                db.SaveChanges();
                return true;
            }

            return false;

        }
    }
}
