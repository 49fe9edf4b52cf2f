/*
 * Adds two non-unique indexes to the file table, one on the application and one on the parent, so
 * lookups by either column need not scan every row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using GALREVAN.Framework.Entities.Enums;
using GALREVAN.FileManagementService.Entities;
using GALREVAN.Framework.DB.EntityConverters;

namespace GALREVAN.FileManagementService.DB.EntityConfigurations
{
    internal class FileEntityTypeConfiguration : IEntityTypeConfiguration<FileEntity>
    {
        public void Configure(EntityTypeBuilder<FileEntity> builder)
        {
            builder.HasIndex(b => b.ApplicationId);
            builder.HasIndex(b => b.ParentId);
        }
    }
}
