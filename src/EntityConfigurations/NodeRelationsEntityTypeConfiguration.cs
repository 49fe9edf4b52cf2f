/*
 * Configures node relation rows with indexes on application and relation type. The creation and
 * modification dates go through the shared UTC-kind converter.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using GALREVAN.FileManagementService.Entities;
using GALREVAN.Framework.Entities.Enums;
using GALREVAN.Framework.Entities.Models;
using Microsoft.EntityFrameworkCore;
using System;
using GALREVAN.Framework.DB.EntityConverters;

namespace GALREVAN.FileManagementService.DB.EntityConfigurations
{
    internal class NodeRelationsEntityTypeConfiguration : IEntityTypeConfiguration<NodeRelationsEntity>
    {
        public void Configure(EntityTypeBuilder<NodeRelationsEntity> builder)
        {
            builder.HasIndex(b => b.ApplicationId);
            builder.HasIndex(b => b.RelationType);
            // A value converter applies in both directions: to values being saved and to values
            // materialized by queries.
            builder.Property(r => r.CreatedOnDate).HasConversion(EntityConverter.DateTimeConversionToUtcKind);
            builder.Property(r => r.LastModifiedOnDate).HasConversion(EntityConverter.DateTimeConversionToUtcKind);
        }
    }
}
