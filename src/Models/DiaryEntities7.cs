/*
 * An Entity Framework context, opened through the DiaryEntities7 connection string, that exposes
 * the diary note and user tables.
 */
namespace Term_Project.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class DiaryEntities7 : DbContext
    {
        public DiaryEntities7()
            : base("name=DiaryEntities7")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Code First from building a model, so the mapping has to come
            // from the database-first model.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Diaryy> Diaryies { get; set; }
        public DbSet<User> Users { get; set; }
    }
}
