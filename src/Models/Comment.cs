/*
 * Comment row with key Comment_Id, required user Comment_UserId, and Comment_ReviewId naming its
 * review.
 */
namespace HuntSmart.Models
{
    public partial class Comment
    {
        public int Comment_Id { get; set; }
        public int Comment_ReviewId { get; set; }
        public int Comment_UserId { get; set; }
        public string Comment_Text { get; set; }
    }
}
