/*
 * Reply row with key Reply_Id, required user Reply_UserId, and Reply_CommentId naming its comment.
 */
namespace HuntSmart.Models
{
    public partial class Reply
    {
        public int Reply_Id { get; set; }
        public int Reply_CommentId { get; set; }
        public int Reply_UserId { get; set; }
        public string Reply_Text { get; set; }
    }
}
