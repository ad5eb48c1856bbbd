/*
 * Links one User to one Skill through UserSkill_UserId and UserSkill_SkillId, exposing both as
 * navigation properties.
 */
namespace HuntSmart.Models
{
    public partial class UserSkill
    {
        public int UserSkill_Id { get; set; }
        public int UserSkill_SkillId { get; set; }
        public int UserSkill_UserId { get; set; }
    
        public virtual Skill Skill { get; set; }
        public virtual User User { get; set; }
    }
}
