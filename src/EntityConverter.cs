/*
 * Lets Entity Framework Core store NodeTypeEnum values as their member names and read them back,
 * matching names case-insensitively.
 */
using System;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using GALREVAN.FileManagementService.Entities.Enums;

namespace GALREVAN.FileManagementService.DB
{
    public class EntityConverter : GALREVAN.Framework.DB.EntityConverters.EntityConverter
    {
        public static ValueConverter<NodeTypeEnum, string>
            NodeTypeEnumConversion => new(
                v => v.ToString(),
                v => ConvertNodeTypeEnum(v)
            );
        public static NodeTypeEnum ConvertNodeTypeEnum(string v)
        {
            try
            {
                return (NodeTypeEnum)Enum.Parse(typeof(NodeTypeEnum), v, true);
            }
            catch
            {
                // Null, empty or unrecognised stored text all end up here, so such rows load as
                // the enum's default value instead of throwing.
                return default(NodeTypeEnum);
            }
        }
    }
}
