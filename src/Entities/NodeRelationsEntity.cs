/*
 * Carries a relation type name and its timestamps besides the base identifiers.
 */
using System;
using GALREVAN.Framework.Entities.Models;

namespace GALREVAN.FileManagementService.Entities
{
    public class NodeRelationsEntity : BaseEntity
    {
        public string RelationType { get; set; }
        public DateTime CreatedOnDate { get; set; }
        public DateTime LastModifiedOnDate { get; set; }
    }
}
