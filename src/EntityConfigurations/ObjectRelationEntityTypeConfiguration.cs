/*
 * Indexes object relation rows by application, object, primary and type, so each column can filter
 * the table on its own. No column conversions or length limits are set.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using GALREVAN.FileManagementService.Entities;

namespace GALREVAN.FileManagementService.DB.EntityConfigurations
{
    internal class ObjectRelationEntityTypeConfiguration : IEntityTypeConfiguration<ObjectRelationEntity>
    {
        public void Configure(EntityTypeBuilder<ObjectRelationEntity> builder)
        {
            builder.HasIndex(b => b.ApplicationId);

            builder.HasIndex(b => b.ObjectId);
            builder.HasIndex(b => b.PrimaryId);
            builder.HasIndex(b => b.Type);
        }
    }
}
