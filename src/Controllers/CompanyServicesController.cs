/*
 * Read-only Web API endpoints for company data: one company by key, all companies, the top, new
 * and popular company sets, and the chain from review to comment to reply, where each list is
 * filtered by its parent's id.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using HuntSmart.Models;

namespace HuntSmart.Controllers
{
    public class CompanyServicesController : ApiController
    {
        private HuntSmartEntities1 db = new HuntSmartEntities1();

        public Company GetAllCompanies(int id)
        {
            // Find returns null when no company has this key.
            return db.Companies.Find(id);
        }

        public List<Company> GetAllCompanies()
        {
            return db.Companies.ToList();
        }


        public List<TopCompany> GetTopCompanies()
        {
            return db.TopCompanies.ToList();
        }



        public List<NewCompany> GetNewCompanies()
        {
            return db.NewCompanies.ToList();
        }

        public List<PopularCompany> GetPopularCompanies()
        {
            return db.PopularCompanies.ToList();
        }
        public List<Review> GetCompanyReview(int id)
        {
            // An id with no reviews gives an empty list, not null.
            return db.Reviews.Where(l => l.Review_CompanyId == id).ToList();
        }

        public List<Comment> GetCommentForReview(int id)
        {
            return db.Comments.Where(l => l.Comment_ReviewId == id).ToList();
        }


      

        public List<Reply> GetReviewForComment(int id)
        {
            return db.Replies.Where(l => l.Reply_CommentId == id).ToList();
        }
    }
}
