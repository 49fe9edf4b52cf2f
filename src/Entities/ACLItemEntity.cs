/*
 * Grants a user or group read or write access to the node in NodeId; the schema tests expect
 * NodeId indexed and ObjectId capped at 50 characters.
 */
using System;
using GALREVAN.Framework.Entities.Models;
using GALREVAN.Framework.Entities.Enums;

namespace GALREVAN.FileManagementService.Entities
{
    public class ACLItemEntity : BaseEntity
    {
        public Guid NodeId { get; set; }
        public ObjectType ObjectType { get; set; }
        public AccessType AccessType { get; set; }
        public string ObjectId { get; set; }
        public string ObjectCode { get; set; }
        public string ObjectName { get; set; }
    }
}
