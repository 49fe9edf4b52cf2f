/*
 * Configures metadata rows with indexes on application, node, field name and the content flag. The
 * field type is stored as int through a shared converter, and the precision of the double value is
 * fixed.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using GALREVAN.FileManagementService.Entities;
using GALREVAN.Framework.DB.EntityConverters;

namespace GALREVAN.FileManagementService.DB.EntityConfigurations
{
    internal class MetadataEntityTypeConfiguration : IEntityTypeConfiguration<MetadataEntity>
    {
        public void Configure(EntityTypeBuilder<MetadataEntity> builder)
        {
            builder.HasIndex(b => b.ApplicationId);
            builder.HasIndex(b => b.NodeId);

            builder.HasIndex(b => b.MetaFieldName);
            builder.HasIndex(b => b.IsMetadataContent);

            builder.Property(r => r.FieldType).HasConversion<int>(EntityConverter.MetafieldTypeToIntConvert);

            // Precision 18 and scale 4 allow 14 digits before the point and 4 after, so the
            // largest value is 99999999999999.9999.
            builder.Property(c => c.DoubleValue).HasPrecision(18, 4);
        }
    }
}
