/*
 * Entity Framework context whose connection string is looked up by the name HuntSmartEntities1 in
 * the configuration file. OnModelCreating sets keys by a naming rule and wires each relationship
 * explicitly. Each user-owned record is required to point at its user, and the company lists and
 * user skills are required to point at a Company or Skill, with no collection back on that side.
 * Types reached only through navigation properties, such as EmailVerificationCode, are mapped even
 * without a DbSet.
 */
using System.Data.Entity;

namespace HuntSmart.Models
{
    public partial class HuntSmartEntities1 : DbContext
    {
        public HuntSmartEntities1()
            : base("name=HuntSmartEntities1")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Any property whose name ends in _Id becomes a key: Comment_Id and Exp_Id do, while
            // Comment_UserId and UserSkill_SkillId do not. These names fit neither of EF's own Id
            // or type-name-plus-Id rules, so without this line the entities would have no key.
            modelBuilder.Properties().Where(p => p.Name.EndsWith("_Id")).Configure(p => p.IsKey());

            var user = modelBuilder.Entity<User>();
            // WithRequired() with no argument leaves the dependent without a navigation back to
            // User; the foreign key is the named int column.
            user.HasMany(u => u.Comments).WithRequired().HasForeignKey(c => c.Comment_UserId);
            user.HasMany(u => u.Educations).WithRequired().HasForeignKey(e => e.Education_UserId);
            user.HasMany(u => u.EmailVerificationCodes).WithRequired().HasForeignKey(c => c.EmailVerificationCode_UserId);
            user.HasMany(u => u.Experiences).WithRequired().HasForeignKey(e => e.Exp_UserId);
            user.HasMany(u => u.PasswordVerificationCodes).WithRequired().HasForeignKey(c => c.PasswordVerificationCode_UserId);
            user.HasMany(u => u.Replies).WithRequired().HasForeignKey(r => r.Reply_UserId);
            user.HasMany(u => u.Reviews).WithRequired().HasForeignKey(r => r.Review_UserId);
            // One-to-zero-or-one: a UserSkill shares its primary key with its User, so that key is
            // also the foreign key.
            user.HasOptional(u => u.UserSkill).WithRequired(s => s.User);
            // UserSkills holds UserSkill1 entities linked by UserSkill_UserId, separate from the
            // single UserSkill above.
            user.HasMany(u => u.UserSkills).WithRequired(s => s.User).HasForeignKey(s => s.UserSkill_UserId);
            // WithMany() with no argument gives Skill no collection of its holders; the Company
            // links below follow the same pattern.
            modelBuilder.Entity<UserSkill>().HasRequired(s => s.Skill).WithMany().HasForeignKey(s => s.UserSkill_SkillId);
            modelBuilder.Entity<UserSkill1>().HasRequired(s => s.Skill).WithMany().HasForeignKey(s => s.UseeSkill_SkillId);
            modelBuilder.Entity<TopCompany>().HasRequired(c => c.Company).WithMany().HasForeignKey(c => c.TopCompany_CompanyId);
            modelBuilder.Entity<NewCompany>().HasRequired(c => c.Company).WithMany().HasForeignKey(c => c.NewCompany_CompanyId);
            modelBuilder.Entity<PopularCompany>().HasRequired(c => c.Company).WithMany().HasForeignKey(c => c.PopularCompany_CompanyId);
        }

        /// <summary>
        /// Only these ten sets are exposed; the other mapped types are reached through navigation
        /// properties.
        /// </summary>
        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<Review> Reviews { get; set; }
        public virtual DbSet<Experience> Experiences { get; set; }
        public virtual DbSet<Education> Educations { get; set; }
        public virtual DbSet<Company> Companies { get; set; }
        public virtual DbSet<TopCompany> TopCompanies { get; set; }
        public virtual DbSet<NewCompany> NewCompanies { get; set; }
        public virtual DbSet<PopularCompany> PopularCompanies { get; set; }
        public virtual DbSet<Comment> Comments { get; set; }
        public virtual DbSet<Reply> Replies { get; set; }
    }
}
