/*
 * Runs the context end to end against PostgreSQL. It builds the context from a connection string,
 * creates the schema, and saves a folder plus its child file nodes in one SaveChanges. It then
 * reads the children back through the Dapper paging extension, not through EF queries.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using GALREVAN.FileManagementService.Entities;
using GALREVAN.FileManagementService.Entities.Enums;
using GALREVAN.Framework.DB.Extensions;

namespace GALREVAN.FileManagementService.DB.Example
{
    /// <summary>
    /// Stores a folder node with one file node for each argument, then prints the folder's first
    /// page sorted by Type and its total.
    /// </summary>
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            // Uses the FILEMANAGEMENT_DB environment variable, or a local default when it is
            // unset; TestDatabase uses the same fallback.
            var connectionString = Environment.GetEnvironmentVariable("FILEMANAGEMENT_DB")
                ?? "Host=localhost;Username=postgres;Password=postgres;Database=filemanagement";
            using var db = new FileManagementDbContext(new DbContextOptionsBuilder<FileManagementDbContext>().UseNpgsql(connectionString).Options);
            // EnsureCreated builds the database and tables only when the database does not exist
            // yet, and leaves an existing schema unchanged.
            db.Database.EnsureCreated();

            var now = DateTime.UtcNow;
            var folder = new NodeEntity { ApplicationId = Guid.NewGuid(), NodeType = NodeTypeEnum.Folder, Type = "folder", CreatedOnDate = now, LastModifiedOnDate = now };
            db.Nodes.Add(folder);
            foreach (var name in args)
            {
                // Each file node shares the folder's ApplicationId and points at it through
                // ParentId, and its Type holds the argument text.
                db.Nodes.Add(new NodeEntity { ApplicationId = folder.ApplicationId, ParentId = folder.Id, NodeType = NodeTypeEnum.File, Type = name, CreatedOnDate = now, LastModifiedOnDate = now });
            }
            db.SaveChanges();

            // Page index 0 with size 10 returns the first ten children ordered by Type, while
            // TotalRecords counts all of them: with 12 arguments, ten names print and then "Total:
            // 12". Identifiers are quoted because PostgreSQL folds unquoted names to lowercase.
            var page = await db.Database.GetDbConnection().GetPagedAsync<NodeEntity>("\"Nodes\"", null, "\"ParentId\" = @ParentId",
                new Dictionary<string, object> { ["@ParentId"] = folder.Id }, 0, 10, "\"Type\"");
            foreach (var node in page.Items)
            {
                Console.WriteLine(node.Type);
            }
            Console.WriteLine("Total: " + page.TotalRecords);
        }
    }
}
