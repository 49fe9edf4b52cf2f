/*
 * Pairs a node with a user; its table has no primary key.
 */
using System;

namespace GALREVAN.FileManagementService.Entities
{
    public class NodeUserEntity
    {
        public Guid NodeId { get; set; }
        public Guid UserId { get; set; }
    }
}
