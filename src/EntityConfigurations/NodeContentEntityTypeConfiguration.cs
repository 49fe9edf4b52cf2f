/*
 * Configures node content rows with indexes on application, node and content type. Both date
 * columns pass through the shared UTC-kind conversion on every save and every query read.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using GALREVAN.FileManagementService.Entities;
using GALREVAN.Framework.DB.EntityConverters;

namespace GALREVAN.FileManagementService.DB.EntityConfigurations
{
    internal class NodeContentEntityTypeConfiguration : IEntityTypeConfiguration<NodeContentEntity>
    {
        public void Configure(EntityTypeBuilder<NodeContentEntity> builder)
        {
            builder.HasIndex(b => b.ApplicationId);
            builder.HasIndex(b => b.NodeId);
            builder.HasIndex(b => b.ContentType);
            // Creation and modification dates share one converter, so the two columns are handled
            // alike.
            builder.Property(r => r.CreatedOnDate).HasConversion(EntityConverter.DateTimeConversionToUtcKind);
            builder.Property(r => r.LastModifiedOnDate).HasConversion(EntityConverter.DateTimeConversionToUtcKind);
        }
    }
}
