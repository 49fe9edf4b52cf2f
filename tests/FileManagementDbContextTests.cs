/*
 * Checks against the real PostgreSQL catalog that EnsureCreated built the schema the
 * configurations describe. It also checks that values round-trip through EF Core as configured.
 * Raw Dapper reads show what is actually stored, while EF reads show what the converters map back.
 * Fresh Guids keep each test's rows apart in the shared database.
 */
using System;
using System.Linq;
using Dapper;
using Microsoft.EntityFrameworkCore;
using GALREVAN.FileManagementService.Entities;
using GALREVAN.Framework.Entities.Enums;
using Xunit;

namespace GALREVAN.FileManagementService.DB.Tests
{
    public class FileManagementDbContextTests
    {
        [Fact]
        public void EnsureCreatedBuildsTheConfiguredSchema()
        {
            using var db = TestDatabase.Open();
            var connection = db.Database.GetDbConnection();

            // The expected names follow EF Core's IX_Table_Column pattern for indexes.
            var indexes = connection.Query<string>("SELECT indexname FROM pg_indexes").ToList();
            Assert.Contains("IX_ACLItems_NodeId", indexes);
            Assert.Contains("IX_Metadata_MetaFieldName", indexes);
            Assert.Contains("IX_WorkContents_FkNodeId", indexes);

            // format_type prints the declared type with its modifier, such as varchar length or
            // numeric precision, and the ::regclass cast resolves the quoted, case-sensitive table
            // name.
            const string columnType = "SELECT format_type(atttypid, atttypmod) FROM pg_attribute WHERE attrelid = @table::regclass AND attname = @column";
            Assert.Equal("character varying(50)", connection.QuerySingle<string>(columnType, new { table = "\"ACLItems\"", column = "ObjectId" }));
            Assert.Equal("numeric(18,4)", connection.QuerySingle<string>(columnType, new { table = "\"Metadata\"", column = "DoubleValue" }));

            const string primaryKeys = "SELECT COUNT(*) FROM information_schema.table_constraints WHERE table_name = @table AND constraint_type = 'PRIMARY KEY'";
            // information_schema stores table names without quotes, so "NodeUsers" is passed bare;
            // a count of zero means the table has no primary key.
            Assert.Equal(0, connection.QuerySingle<int>(primaryKeys, new { table = "NodeUsers" }));
        }

        [Fact]
        public void EntitiesAreStoredAndReadBackAsConfigured()
        {
            var applicationId = Guid.NewGuid();
            // Created with Kind Utc so it compares equal to the value the DateTime converter
            // relabels on reading.
            var created = new DateTime(2026, 12, 13, 15, 30, 0, DateTimeKind.Utc);
            using (var db = TestDatabase.Open())
            {
                db.ACLItems.Add(new ACLItemEntity { ApplicationId = applicationId, ObjectType = ObjectType.Group, AccessType = AccessType.Write, ObjectId = "group-7" });
                db.Metadata.Add(new MetadataEntity { ApplicationId = applicationId, MetaFieldName = "size", FieldType = MetafieldType.Number, DoubleValue = 1.23456m });
                db.Nodes.Add(new NodeEntity { ApplicationId = applicationId, Type = "report", CreatedOnDate = created, LastModifiedOnDate = created });
                db.SaveChanges();
            }

            using (var db = TestDatabase.Open())
            {
                // Reading the raw columns confirms the enums are stored as integers, both 1 here,
                // before the EF read maps them back to members.
                var stored = db.Database.GetDbConnection().QuerySingle<(int, int)>(
                    "SELECT \"ObjectType\", \"AccessType\" FROM \"ACLItems\" WHERE \"ApplicationId\" = @applicationId", new { applicationId });
                Assert.Equal(((int)ObjectType.Group, (int)AccessType.Write), stored);
                var aclItem = db.ACLItems.Single(a => a.ApplicationId == applicationId);
                Assert.Equal(ObjectType.Group, aclItem.ObjectType);
                Assert.Equal(AccessType.Write, aclItem.AccessType);

                // numeric(18,4) rounds 1.23456 to four places, giving 1.2346.
                Assert.Equal(1.2346m, db.Metadata.Single(m => m.ApplicationId == applicationId).DoubleValue);

                var node = db.Nodes.Single(n => n.ApplicationId == applicationId);
                Assert.Equal(DateTimeKind.Utc, node.CreatedOnDate.Kind);
                Assert.Equal(created, node.CreatedOnDate);

                // 51 characters exceed varchar(50), so PostgreSQL rejects the insert and EF
                // reports it as DbUpdateException.
                db.ACLItems.Add(new ACLItemEntity { ApplicationId = applicationId, ObjectId = new string('x', 51) });
                Assert.Throws<DbUpdateException>(() => db.SaveChanges());
            }
        }

        [Fact]
        public void NodeUsersWrittenWithSqlAreQueried()
        {
            var nodeId = Guid.NewGuid();
            var userId = Guid.NewGuid();
            using var db = TestDatabase.Open();
            // ExecuteSql sends the interpolated Guids as parameters; the row is then read back
            // through the NodeUsers set.
            db.Database.ExecuteSql($"INSERT INTO \"NodeUsers\" (\"NodeId\", \"UserId\") VALUES ({nodeId}, {userId})");

            Assert.Equal(userId, db.NodeUsers.Single(u => u.NodeId == nodeId).UserId);
        }
    }
}
