/*
 * Entity Framework context that reads its connection string by name from configuration and exposes
 * three entity sets.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Term_Project.Models
{
    public class Project_DatabaseEntities2 : DbContext
    {
        public Project_DatabaseEntities2()
            : base("name=Project_DatabaseEntities2")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops the model from being built by code-first conventions, so the
            // context depends on the mapping in its connection string.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<t1t2> t1t2 { get; set; }
        public DbSet<table1> table1 { get; set; }
        public DbSet<table2> table2 { get; set; }
    }
}
