/*
 * Configures work content rows with indexes on application, node key, parent, node type and type.
 * Both date columns pass through the shared UTC-kind converter.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using GALREVAN.Framework.Entities.Enums;
using GALREVAN.FileManagementService.Entities;
using GALREVAN.Framework.DB.EntityConverters;

namespace GALREVAN.FileManagementService.DB.EntityConfigurations
{
    internal class WorkContentEntityTypeConfiguration : IEntityTypeConfiguration<WorkContentEntity>
    {
        public void Configure(EntityTypeBuilder<WorkContentEntity> builder)
        {
            builder.HasIndex(b => b.ApplicationId);
            // Each HasIndex call makes its own single-column index. A query filtering on several
            // of these columns together gets no composite index.
            builder.HasIndex(b => b.FkNodeId);
            builder.HasIndex(b => b.ParentId);
            builder.HasIndex(b => b.NodeType);
            builder.HasIndex(b => b.Type);
            builder.Property(r => r.CreatedOnDate).HasConversion(EntityConverter.DateTimeConversionToUtcKind);
            builder.Property(r => r.LastModifiedOnDate).HasConversion(EntityConverter.DateTimeConversionToUtcKind);
        }
    }
}
