/*
 * Tests the Dapper-based paging and parameterized query extensions on the connection behind the
 * context. Each test inserts nodes under a fresh ApplicationId and filters on it. That way rows
 * left by other tests or earlier runs in the shared database do not change the counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using GALREVAN.FileManagementService.Entities;
using GALREVAN.Framework.DB.Extensions;
using Xunit;

namespace GALREVAN.FileManagementService.DB.Tests
{
    public class DapperDbContextExtensionsTests
    {
        /// <summary>
        /// Gives nodes the Types n0 to n(count-1), which keep a predictable order under string
        /// sorting for counts up to ten.
        /// </summary>
        private static Guid AddNodes(FileManagementDbContext db, int count)
        {
            var applicationId = Guid.NewGuid();
            for (var i = 0; i < count; i++)
            {
                db.Nodes.Add(new NodeEntity { ApplicationId = applicationId, Type = "n" + i, CreatedOnDate = DateTime.UtcNow, LastModifiedOnDate = DateTime.UtcNow });
            }
            db.SaveChanges();
            return applicationId;
        }

        [Fact]
        public async Task GetPagedAsyncCountsAndSortsThePage()
        {
            using var db = TestDatabase.Open();
            var applicationId = AddNodes(db, 5);
            var connection = db.Database.GetDbConnection();

            // Descending by Type the five nodes order n4, n3, n2, n1, n0. Page 0 would hold n4 and
            // n3, so getting n2 and n1 for index 1 shows page indexes count from zero.
            var page = await connection.GetPagedAsync<NodeEntity>("\"Nodes\"", null, "\"ApplicationId\" = @ApplicationId",
                new Dictionary<string, object> { ["@ApplicationId"] = applicationId }, 1, 2, "\"Type\" DESC");

            Assert.Equal(5, page.TotalRecords);
            Assert.Equal(new[] { "n2", "n1" }, page.Items.Select(n => n.Type));
            // An empty table name, a negative page index or a zero page size must yield null
            // rather than throw.
            Assert.Null(await connection.GetPagedAsync<NodeEntity>("", null, null, null, 0, 2, null));
            Assert.Null(await connection.GetPagedAsync<NodeEntity>("\"Nodes\"", null, null, null, -1, 2, null));
            Assert.Null(await connection.GetPagedAsync<NodeEntity>("\"Nodes\"", null, null, null, 0, 0, null));
        }

        [Fact]
        public async Task ParameterizedQueryNeedsEveryParameterInTheSql()
        {
            using var db = TestDatabase.Open();
            var applicationId = AddNodes(db, 3);
            var connection = db.Database.GetDbConnection();
            const string sql = "SELECT \"Type\" FROM \"Nodes\" WHERE \"ApplicationId\" = @ApplicationId AND \"Type\" = @Type";

            var types = await connection.ParameterizedQuery<string>(sql, new Dictionary<string, object> { ["@ApplicationId"] = applicationId, ["@Type"] = "n1" });

            Assert.Equal(new[] { "n1" }, types);
            // The dictionary carries @Parent and @Owner, which the SQL never mentions, and lacks
            // @Type. The assertions only require the message to name both extra keys.
            var error = await Assert.ThrowsAsync<ArgumentException>(() => connection.ParameterizedQuery<string>(sql,
                new Dictionary<string, object> { ["@ApplicationId"] = applicationId, ["@Parent"] = null, ["@Owner"] = null }));
            Assert.Contains("@Parent", error.Message);
            Assert.Contains("@Owner", error.Message);
            // Empty SQL is expected to return null, even with an empty parameter dictionary.
            Assert.Null(await connection.ParameterizedQuery<string>("", new Dictionary<string, object>()));
        }
    }
}
