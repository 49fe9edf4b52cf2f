/*
 * Nodes form a tree through ParentId, with null marking a top-level node. The example stores a
 * file's name in Type, and the tests expect dates to be read back as UTC.
 */
using System;
using GALREVAN.Framework.Entities.Models;
using GALREVAN.FileManagementService.Entities.Enums;

namespace GALREVAN.FileManagementService.Entities
{
    public class NodeEntity : BaseEntity
    {
        public Guid? ParentId { get; set; }
        public NodeTypeEnum NodeType { get; set; }
        public string Type { get; set; }
        public DateTime CreatedOnDate { get; set; }
        public DateTime LastModifiedOnDate { get; set; }
    }
}
