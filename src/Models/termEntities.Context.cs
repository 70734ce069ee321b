/*
 * Database-first Entity Framework context that opens the connection named termEntities in
 * configuration and exposes tables for categories, items, sales and users.
 */
namespace Term_Project.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class termEntities : DbContext
    {
        public termEntities()
            : base("name=termEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Entity Framework from building the model from these classes in
            // code, so the model must come from the configured connection metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Category> Categories { get; set; }
        public DbSet<item> items { get; set; }
        public DbSet<Sale_> Sale_ { get; set; }
        public DbSet<user> users { get; set; }
    }
}
