/*
 * Holds one named metadata field of a node; the tests expect MetaFieldName indexed and DoubleValue
 * stored as numeric(18,4), rounding to four decimals.
 */
using System;
using GALREVAN.Framework.Entities.Models;
using GALREVAN.Framework.Entities.Enums;

namespace GALREVAN.FileManagementService.Entities
{
    public class MetadataEntity : BaseEntity
    {
        public Guid NodeId { get; set; }
        public string MetaFieldName { get; set; }
        public bool IsMetadataContent { get; set; }
        public MetafieldType FieldType { get; set; }
        public decimal? DoubleValue { get; set; }
    }
}
