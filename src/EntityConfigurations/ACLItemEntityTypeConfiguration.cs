/*
 * Maps ACL item rows for Entity Framework Core. It adds single-column indexes on application,
 * node, object type and access type, and caps the length of the object text columns. The two
 * enum-like columns are stored as int through shared converters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using GALREVAN.FileManagementService.Entities;
using GALREVAN.Framework.DB.EntityConverters;
using GALREVAN.Framework.Entities.Enums;

namespace GALREVAN.FileManagementService.DB.EntityConfigurations
{
    internal class ACLItemEntityTypeConfiguration : IEntityTypeConfiguration<ACLItemEntity>
    {
        public void Configure(EntityTypeBuilder<ACLItemEntity> builder)
        {
            builder.HasIndex(b => b.ApplicationId);
            builder.HasIndex(b => b.NodeId);

            builder.HasIndex(b => b.ObjectType);
            builder.HasIndex(b => b.AccessType);

            // ObjectId is a non-Unicode column (varchar rather than nvarchar on SQL Server) of at
            // most 50 characters. ObjectCode and ObjectName keep the default Unicode setting.
            builder.Property(r => r.ObjectId).IsUnicode(false).HasMaxLength(50);
            builder.Property(r => r.ObjectCode).HasMaxLength(50);
            builder.Property(r => r.ObjectName).HasMaxLength(100);

            // Both values are written as int through the shared converters, so the indexes above
            // compare integers rather than text.
            builder.Property(r => r.ObjectType).HasConversion<int>(EntityConverter.ObjectTypeToIntConversion);
            builder.Property(r => r.AccessType).HasConversion<int>(EntityConverter.AccessTypeToIntConversion);
        }
    }
}
