// Stand-in for an Entity Framework 6 provider for Mono.Data.Sqlite (none is served): SQL from EF's command trees.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using Mono.Data.Sqlite;

namespace HuntSmart.Stubs
{
    public class SqliteSqlWriter
    {
        readonly DbCommand command;
        bool columnsOnly;

        public SqliteSqlWriter(DbCommand command)
        {
            this.command = command;
        }

        public string Write(DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null)
                return Sql(query.Query);

            columnsOnly = true;
            var target = Sql(((DbModificationCommandTree)tree).Target.Expression);
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                var clauses = insert.SetClauses.Cast<DbSetClause>();
                return "INSERT INTO " + target + " (" + Join(clauses.Select(c => Sql(c.Property)))
                    + ") VALUES (" + Join(clauses.Select(c => Sql(c.Value))) + ")" + Returning(insert.Returning);
            }
            var update = tree as DbUpdateCommandTree;
            if (update != null)
                return "UPDATE " + target + " SET " + Join(update.SetClauses.Cast<DbSetClause>().Select(c => Sql(c.Property) + " = " + Sql(c.Value)))
                    + " WHERE " + Sql(update.Predicate);
            return "DELETE FROM " + target + " WHERE " + Sql(((DbDeleteCommandTree)tree).Predicate);
        }

        string Returning(DbExpression returning)
        {
            return returning == null ? "" : " RETURNING " + Columns(returning);
        }

        string Columns(DbExpression projection)
        {
            var row = (DbNewInstanceExpression)projection;
            var names = ((RowType)row.ResultType.EdmType).Properties.Select(p => Quote(p.Name));
            return Join(row.Arguments.Select(Sql).Zip(names, (value, name) => value + " AS " + name));
        }

        string From(DbExpressionBinding input)
        {
            var source = input.Expression is DbScanExpression ? Sql(input.Expression) : "(" + Sql(input.Expression) + ")";
            return " FROM " + source + " AS " + Quote(input.VariableName);
        }

        /// <summary>
        /// Only scans, filters, projections, limits, property and constant references, parameters,
        /// null, IS NULL, AND, OR and equality become SQL; any other kind, such as a join, a sort
        /// or a comparison other than equality, throws NotSupportedException, whereas EF's
        /// SqlClient provider translates those.
        /// </summary>
        string Sql(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    var set = ((DbScanExpression)e).Target;
                    return Quote(set.Table ?? set.Name);
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    return "SELECT *" + From(filter.Input) + " WHERE " + Sql(filter.Predicate);
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)e;
                    return "SELECT " + Columns(project.Projection) + From(project.Input);
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)e;
                    return "SELECT * FROM (" + Sql(limit.Argument) + ") LIMIT " + Sql(limit.Limit);
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)e;
                    var column = Quote(property.Property.Name);
                    return columnsOnly ? column : Quote(((DbVariableReferenceExpression)property.Instance).VariableName) + "." + column;
                case DbExpressionKind.Constant:
                    var name = "c" + command.Parameters.Count;
                    command.Parameters.Add(new SqliteParameter(name, ((DbConstantExpression)e).Value));
                    return "@" + name;
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.IsNull:
                    return "(" + Sql(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.And:
                    return Binary(e, " AND ");
                case DbExpressionKind.Or:
                    return Binary(e, " OR ");
                case DbExpressionKind.Equals:
                    return Binary(e, " = ");
            }
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        string Binary(DbExpression e, string op)
        {
            var binary = (DbBinaryExpression)e;
            return "(" + Sql(binary.Left) + op + Sql(binary.Right) + ")";
        }

        static string Quote(string name)
        {
            return "\"" + name + "\"";
        }

        static string Join(IEnumerable<string> parts)
        {
            return string.Join(", ", parts);
        }
    }
}
