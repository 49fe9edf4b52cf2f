/*
 * Supplies the Guid Id and the ApplicationId that tests filter rows by.
 */
using System;

namespace GALREVAN.Framework.Entities.Models
{
    public class BaseEntity
    {
        public Guid Id { get; set; }
        public Guid ApplicationId { get; set; }
    }
}
