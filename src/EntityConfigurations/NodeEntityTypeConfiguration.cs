/*
 * Configures node rows with non-unique indexes on application, parent, node type and type. These
 * support lookups by parent and filtering by either kind column. Both date columns pass through
 * the shared UTC-kind converter.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using GALREVAN.Framework.Entities.Enums;
using GALREVAN.FileManagementService.Entities;
using GALREVAN.Framework.DB.EntityConverters;

namespace GALREVAN.FileManagementService.DB.EntityConfigurations
{
    internal class NodeEntityTypeConfiguration : IEntityTypeConfiguration<NodeEntity>
    {
        public void Configure(EntityTypeBuilder<NodeEntity> builder)
        {
            builder.HasIndex(b => b.ApplicationId);
            builder.HasIndex(b => b.ParentId);
            builder.HasIndex(b => b.NodeType);
            builder.HasIndex(b => b.Type);
            // Any new date column added to this entity needs the same conversion to be handled
            // like these two.
            builder.Property(r => r.CreatedOnDate).HasConversion(EntityConverter.DateTimeConversionToUtcKind);
            builder.Property(r => r.LastModifiedOnDate).HasConversion(EntityConverter.DateTimeConversionToUtcKind);
        }
    }
}
