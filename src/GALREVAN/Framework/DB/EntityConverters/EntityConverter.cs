/*
 * Supplies EF Core value converters that store the three framework enums as integers and mark
 * dates read from the database as UTC. Each property builds a new converter on every access.
 */
using System;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using GALREVAN.Framework.Entities.Enums;

namespace GALREVAN.Framework.DB.EntityConverters
{
    public class EntityConverter
    {
        /// <summary>
        /// Both directions are plain casts, so an integer with no matching member still reads back
        /// as that numeric enum value.
        /// </summary>
        public static ValueConverter<ObjectType, int>
            ObjectTypeToIntConversion => new(
                v => (int)v,
                v => (ObjectType)v
            );
        public static ValueConverter<AccessType, int>
            AccessTypeToIntConversion => new(
                v => (int)v,
                v => (AccessType)v
            );
        public static ValueConverter<MetafieldType, int>
            MetafieldTypeToIntConvert => new(
                v => (int)v,
                v => (MetafieldType)v
            );
        /// <summary>
        /// Writing passes the value through unchanged, and reading only relabels its Kind as Utc
        /// without shifting the ticks, so 15:30 written comes back as 15:30 UTC.
        /// </summary>
        public static ValueConverter<DateTime, DateTime>
            DateTimeConversionToUtcKind => new(
                v => v,
                v => DateTime.SpecifyKind(v, DateTimeKind.Utc)
            );
    }
}
