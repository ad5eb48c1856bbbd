/*
 * Skill row keyed by Skill_Id, pointed at by both user-skill types.
 */
namespace HuntSmart.Models
{
    public partial class Skill
    {
        public int Skill_Id { get; set; }
        public string Skill_Name { get; set; }
    }
}
