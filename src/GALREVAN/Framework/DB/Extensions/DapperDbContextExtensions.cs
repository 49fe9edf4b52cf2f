/*
 * Extension methods on IDbConnection that run SQL through Dapper. The paged query builds a
 * two-statement batch from a table name, optional columns, condition and sort, then reads the row
 * count and the page rows and wraps them in a Pagination. The parameterized query first checks
 * that each supplied parameter name appears in the SQL text. A private helper pulls a member name
 * out of a lambda.
 */
using Dapper;
using Microsoft.EntityFrameworkCore.Storage;
using GALREVAN.Framework.Common.Responses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace GALREVAN.Framework.DB.Extensions
{
    public static class DapperDbContextExtensions
    {
        public static async Task<Pagination<T>> GetPagedAsync<T>(this IDbConnection connection, string tableName, string sqlSelectColumns, string sqlCondition, 
                                                                Dictionary<string, object> conditionParameters, int currentPage, int pageSize, string sortExpression)
        {
            // Bad input returns null rather than throwing; currentPage is zero-based, so 0 is
            // allowed.
            if (string.IsNullOrEmpty(tableName) || currentPage < 0 || pageSize <= 0)
            {
                return null;
            }

            // Both statements get the same condition, so the count matches the filtered rows that
            // are being paged.
            var sql = "SELECT COUNT(*) FROM " + tableName + " [sqlCondition];";
            sql += "SELECT [sqlSelectColumns] FROM " + tableName + " [sqlCondition] [sqlSortExpression]";
            sql += " OFFSET @Skip ROWS FETCH NEXT @Next ROWS ONLY";
            if (!string.IsNullOrWhiteSpace(sqlSelectColumns))
            {
                sql = sql.Replace("[sqlSelectColumns]", " " + sqlSelectColumns + " ");
            }
            else
            {
                sql = sql.Replace("[sqlSelectColumns]", " * ");
            }

            if (!string.IsNullOrWhiteSpace(sqlCondition))
            {
                sql = sql.Replace("[sqlCondition]", " WHERE " + sqlCondition + " ");
            }
            else
            {
                sql = sql.Replace("[sqlCondition]", "");
            }

            if (string.IsNullOrWhiteSpace(sortExpression))
            {
                sql = sql.Replace("[sqlSortExpression]", "");
            }
            else
            {
                sql = sql.Replace("[sqlSortExpression]", " ORDER BY " + sortExpression);
            }

            if (conditionParameters == null)
            {
                conditionParameters = new Dictionary<string, object>();
            }

            // Page 2 with size 10 gives 20 skipped rows, so rows 21 to 30 are returned.
            var skipRows = Math.Max(0, currentPage) * pageSize;
            // A dictionary passed by the caller is written into here, so the @Skip and @Next
            // entries stay in it after the call.
            conditionParameters["@Skip"] = skipRows;
            conditionParameters["@Next"] = pageSize;
            using var queryResult = await connection.QueryMultipleAsync(sql, conditionParameters, commandType: CommandType.Text);
            // Results must be read in statement order: the COUNT result set comes first, then the
            // rows.
            var totalRecords = await queryResult.ReadAsync<int>();

            // If the count set is empty, FirstOrDefault gives a total of 0.
            return new Pagination<T>(await queryResult.ReadAsync<T>(), totalRecords.FirstOrDefault(), currentPage, pageSize);
        }

        public static async Task<IEnumerable<T>> ParameterizedQuery<T>(this IDbConnection connection, string sql, Dictionary<string, object> parametersDictionary)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }

            string missingParameters = string.Empty;
            foreach (var par in parametersDictionary)
            {
                // This is a plain substring test, so a key "@Id" is also found inside "@IdList".
                if (!sql.Contains(par.Key))
                    missingParameters += "Missing parameter: " + par.Key;
            }

            if (!string.IsNullOrEmpty(missingParameters))
            {
                throw new ArgumentException("Parameterized query failed. " + missingParameters);
            }

            var queryArgs = new DynamicParameters(parametersDictionary);

            return await connection.QueryAsync<T>(sql, queryArgs);
        }

        private static string GetMemberName<T>(Expression<Func<T, object>> expression)
        {
            // Reference-type members appear directly, while value-type members are boxed to object
            // and arrive wrapped in a Convert UnaryExpression.
            if (expression.Body is MemberExpression member)
                return member.Member.Name;
            else if (expression.Body is UnaryExpression unary && unary.Operand is MemberExpression operand)
            {
                return operand.Member.Name;
            }

            // Any other lambda shape, such as a method call, ends here.
            throw new NotImplementedException(expression.GetType().ToString());
        }
    }
}
