/*
 * Records a content type and its creation and modification times for the node in NodeId.
 */
using System;
using GALREVAN.Framework.Entities.Models;

namespace GALREVAN.FileManagementService.Entities
{
    public class NodeContentEntity : BaseEntity
    {
        public Guid NodeId { get; set; }
        public string ContentType { get; set; }
        public DateTime CreatedOnDate { get; set; }
        public DateTime LastModifiedOnDate { get; set; }
    }
}
