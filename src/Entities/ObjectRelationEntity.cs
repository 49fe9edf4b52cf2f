/*
 * Links ObjectId to PrimaryId under a free-text relation Type.
 */
using System;
using GALREVAN.Framework.Entities.Models;

namespace GALREVAN.FileManagementService.Entities
{
    public class ObjectRelationEntity : BaseEntity
    {
        public Guid ObjectId { get; set; }
        public Guid PrimaryId { get; set; }
        public string Type { get; set; }
    }
}
