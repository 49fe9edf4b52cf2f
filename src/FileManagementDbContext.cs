/*
 * Exposes one DbSet per entity and leaves all table mapping to the IEntityTypeConfiguration
 * classes of this assembly. The indexes, column sizes and keyless NodeUsers table that the tests
 * check come from those classes, not from this type. Program and TestDatabase build its options
 * with UseNpgsql from the same connection string.
 */
using Microsoft.EntityFrameworkCore;
using GALREVAN.FileManagementService.Entities;

namespace GALREVAN.FileManagementService.DB
{
    /// <summary>
    /// Joins the entity configurations of this assembly; callers create the schema with
    /// Database.EnsureCreated().
    /// </summary>
    public class FileManagementDbContext : DbContext
    {
        public FileManagementDbContext(DbContextOptions<FileManagementDbContext> options) : base(options)
        {
        }

        public DbSet<NodeEntity> Nodes { get; set; }
        public DbSet<FileEntity> Files { get; set; }
        public DbSet<NodeContentEntity> NodeContents { get; set; }
        public DbSet<WorkContentEntity> WorkContents { get; set; }
        public DbSet<NodeRelationsEntity> NodeRelations { get; set; }
        public DbSet<ObjectRelationEntity> ObjectRelations { get; set; }
        public DbSet<ACLItemEntity> ACLItems { get; set; }
        public DbSet<MetadataEntity> Metadata { get; set; }
        public DbSet<NodeUserEntity> NodeUsers { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Scans only the assembly holding this context, so a configuration class added here is
            // picked up automatically, while one placed in another assembly is ignored.
            modelBuilder.ApplyConfigurationsFromAssembly(typeof(FileManagementDbContext).Assembly);
        }
    }
}
