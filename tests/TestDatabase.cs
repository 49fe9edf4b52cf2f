using System;
using Microsoft.EntityFrameworkCore;

namespace GALREVAN.FileManagementService.DB.Tests
{
    /// <summary>
    /// Opens FileManagementDbContext on the PostgreSQL database that FILEMANAGEMENT_DB names and
    /// creates its schema once a run; tests keep apart by their own new ids.
    /// </summary>
    internal static class TestDatabase
    {
        static TestDatabase()
        {
            using var db = Open();
            db.Database.EnsureCreated();
        }

        public static FileManagementDbContext Open()
        {
            var connectionString = Environment.GetEnvironmentVariable("FILEMANAGEMENT_DB")
                ?? "Host=localhost;Username=postgres;Password=postgres;Database=filemanagement";
            return new FileManagementDbContext(new DbContextOptionsBuilder<FileManagementDbContext>().UseNpgsql(connectionString).Options);
        }
    }
}
