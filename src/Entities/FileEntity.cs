/*
 * Adds only an optional parent id to the base identifiers.
 */
using System;
using GALREVAN.Framework.Entities.Models;

namespace GALREVAN.FileManagementService.Entities
{
    public class FileEntity : BaseEntity
    {
        public Guid? ParentId { get; set; }
    }
}
