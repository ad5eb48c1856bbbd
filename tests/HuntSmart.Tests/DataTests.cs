/*
 * End-to-end tests of the account, user and company services, each on a fresh database. They check
 * results both in the JSON returned and in rows read through a separate context. Several tests
 * expect the first row added to get id 1.
 */
using System.Linq;
using HuntSmart.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace HuntSmart.Tests
{
    public class DataTests : ApiTest
    {
        /// <summary>
        /// As a field initializer of the derived class, this runs before ApiTest's constructor sets
        /// DataDirectory, so nothing may touch the database before the test body runs.
        /// </summary>
        readonly HuntSmartEntities1 db = new HuntSmartEntities1();

        /// <summary>
        /// With id 0 it registers through PostRegister; otherwise it updates that id through
        /// PutRegister. It always sends the same email and password and returns the service's JSON
        /// answer, which callers cast to bool.
        /// </summary>
        JToken Ann(int id = 0, bool verified = false)
        {
            return Call("AccountServices/" + (id == 0 ? "PostRegister" : "PutRegister"), new { User_Id = id, User_Email = "a@b.c", User_Password = "pw", User_Gender = "F", User_DOB = "1990", User_EmailVerifStatus = verified });
        }

        [Fact]
        public void RegisterAddsAnUnverifiedUser()
        {
            // Ann sends verified as false; the asserts check that the stored row is unverified,
            // that the password is not stored as sent, and that a creation date is filled in.
            Assert.True((bool)Ann());
            var user = db.Users.Single();
            Assert.False(user.User_EmailVerifStatus);
            Assert.NotEqual("pw", user.User_Password);
            Assert.NotEmpty(user.User_AccountCreationDate);
        }

        [Fact]
        public void PutRegisterStoresTheChangesOfAKnownUserOnly()
        {
            Ann();
            // The first user got id 1, so the update succeeds and sets the flag; no user 2 exists,
            // so that update is refused.
            Assert.True((bool)Ann(1, true));
            Assert.True(db.Users.Find(1).User_EmailVerifStatus);
            Assert.False((bool)Ann(2));
        }

        [Fact]
        public void LoginNeedsTheRightPasswordAndAVerifiedEmail()
        {
            Ann();
            // Before verification, login gives a JSON null rather than an error status.
            Assert.Equal(JTokenType.Null, Call("AccountServices/Login?email=a@b.c&password=pw").Type);
            Ann(1, true);
            var user = Call("AccountServices/Login?email=a@b.c&password=pw");
            Assert.Equal(1, (int)user["User_Id"]);
            // JToken's indexer gives null only for a missing property, so the password must be
            // left out of the JSON, not sent as null.
            Assert.Null(user["User_Password"]);
            Assert.Equal(JTokenType.Null, Call("AccountServices/Login?email=a@b.c&password=no").Type);
        }

        [Fact]
        public void AllUsersComeWithTheirSkills()
        {
            var user = new User();
            // Saving the user also inserts the new Skill and the UserSkill1 linking them; the JSON
            // path expects both UserSkills and each Skill to be included.
            user.UserSkills.Add(new UserSkill1 { Skill = new Skill { Skill_Name = "C#" } });
            db.Users.Add(user);
            db.SaveChanges();
            Assert.Equal("C#", (string)Call("UserServices/GetAllUsers")[0]["UserSkills"][0]["Skill"]["Skill_Name"]);
        }

        /// <summary>
        /// Each row names a record kind, its user-id query name, its key, a text column and a
        /// delete action; the query names differ between endpoints. For Reviews, the first call is
        /// PostUserReviews?user_id=0&amp;Review_Feedback=a.
        /// </summary>
        [Theory]
        [InlineData("Reviews", "user_id", "Review_Id", "Review_Feedback", "DeleteUserReview?review_id")]
        [InlineData("Experience", "userid", "Exp_Id", "Exp_Designation", "DeleteUserExperience?exp_id")]
        [InlineData("Education", "userid", "Education_Id", "Education_DegreeName", "DeleteUserEducation?edu_id")]
        public void AUsersRecordsAreAddedListedEditedAndDeleted(string set, string user, string key, string text, string delete)
        {
            // User id 0 is refused.
            Assert.False((bool)Call("UserServices/PostUser" + set + "?" + user + "=0&" + text + "=a"));
            // User 3 is accepted even though the fresh database holds no users.
            Assert.True((bool)Call("UserServices/PostUser" + set + "?" + user + "=3&" + text + "=a"));
            // The record just added is the first of its kind, so its key is 1.
            Assert.True((bool)Call("UserServices/PutUser" + set + "?" + key + "=1&" + text + "=b"));
            // The list for user 3 must hold exactly that one record, now with text b.
            Assert.Equal("b", (string)Call("UserServices/GetUser" + set + "/3").Single()[text]);
            Assert.True((bool)Call("UserServices/" + delete + "=1"));
            Assert.Empty(Call("UserServices/GetUser" + set + "/3"));
        }

        [Fact]
        public void CompaniesAreListedWithTheirCompany()
        {
            // One Company instance is shared by all three lists, so SaveChanges inserts it once,
            // as the single entry from GetAllCompanies confirms.
            var company = new Company { Company_Name = "Acme" };
            db.TopCompanies.Add(new TopCompany { Company = company });
            db.NewCompanies.Add(new NewCompany { Company = company });
            db.PopularCompanies.Add(new PopularCompany { Company = company });
            db.SaveChanges();
            // With an id, GetAllCompanies returns the company object itself instead of a list.
            Assert.Equal("Acme", (string)Call("CompanyServices/GetAllCompanies/1")["Company_Name"]);
            Assert.Single(Call("CompanyServices/GetAllCompanies"));
            foreach (var list in new[] { "Top", "New", "Popular" })
                Assert.Equal("Acme", (string)Call("CompanyServices/Get" + list + "Companies")[0]["Company"]["Company_Name"]);
        }

        [Fact]
        public void ACompanysReviewsTheirCommentsAndRepliesAreListed()
        {
            // The distinct ids 5, 6 and 7 mean each lookup can find its row only through its own
            // column.
            db.Reviews.Add(new Review { Review_CompanyId = 5 });
            db.Comments.Add(new Comment { Comment_ReviewId = 6 });
            db.Replies.Add(new Reply { Reply_CommentId = 7 });
            db.SaveChanges();
            Assert.Single(Call("CompanyServices/GetCompanyReview/5"));
            Assert.Single(Call("CompanyServices/GetCommentForReview/6"));
            Assert.Single(Call("CompanyServices/GetReviewForComment/7"));
            // Nothing comes back for company 6, even though a comment names review 6.
            Assert.Empty(Call("CompanyServices/GetCompanyReview/6"));
        }
    }
}
