/*
 * Entity Framework context with one set per table; each repository makes its own.
 */
namespace Term_Project.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class SystemDatabaseEntities : DbContext
    {
        public SystemDatabaseEntities()
            : base("name=SystemDatabaseEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Runs only without mapped model metadata, blocking Code First from inferring a model.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Answer> Answer { get; set; }
        public DbSet<Code> Code { get; set; }
        public DbSet<Comment> Comment { get; set; }
        public DbSet<Question> Question { get; set; }
        public DbSet<Tag> Tag { get; set; }
        public DbSet<User> User { get; set; }
    }
}
