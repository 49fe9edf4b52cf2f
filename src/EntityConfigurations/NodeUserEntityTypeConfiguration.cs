/*
 * Declares node user rows as a keyless entity type.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using GALREVAN.FileManagementService.Entities;
using Microsoft.EntityFrameworkCore;

namespace GALREVAN.FileManagementService.DB.EntityConfigurations
{
    public class NodeUserEntityTypeConfiguration : IEntityTypeConfiguration<NodeUserEntity>
    {
        public void Configure(EntityTypeBuilder<NodeUserEntity> builder)
        {
            // Without a key, EF Core never tracks these rows. They can be queried but not
            // inserted, updated or deleted through the context.
            builder.HasNoKey();
        }
    }
}
