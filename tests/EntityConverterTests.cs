/*
 * Checks the NodeTypeEnum converter: it writes the member name, reads names in any letter case,
 * and falls back to the default Folder for an unknown name or null.
 */
using GALREVAN.FileManagementService.Entities.Enums;
using Xunit;

namespace GALREVAN.FileManagementService.DB.Tests
{
    public class EntityConverterTests
    {
        [Fact]
        public void NodeTypeEnumIsStoredByNameAndReadInAnyCase()
        {
            Assert.Equal("File", EntityConverter.NodeTypeEnumConversion.ConvertToProvider(NodeTypeEnum.File));
            Assert.Equal(NodeTypeEnum.File, EntityConverter.NodeTypeEnumConversion.ConvertFromProvider("fILE"));
            Assert.Equal(default(NodeTypeEnum), EntityConverter.ConvertNodeTypeEnum("Archive"));
            Assert.Equal(default(NodeTypeEnum), EntityConverter.ConvertNodeTypeEnum(null));
        }
    }
}
