// Replacement for the Entity Framework 6 provider of Devart dotConnect for PostgreSQL, written for this
// project: PostgreSQL DDL for the EF6 migration operations the program's migrations use.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.Migrations.Sql;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Devart.Data.PostgreSql.Entity
{
    /// <summary>Migration SQL generator. The schema "dbo" of the migrations is left out, so tables land in
    /// the connection's search_path. Constraint and index names are made unique within the schema and
    /// kept to 63 characters; drops compute the same names as creates.</summary>
    public class PgSqlEntityMigrationSqlGenerator : MigrationSqlGenerator
    {
        List<MigrationStatement> statements;

        public override IEnumerable<MigrationStatement> Generate(IEnumerable<MigrationOperation> migrationOperations, string providerManifestToken)
        {
            statements = new List<MigrationStatement>();
            foreach (var op in migrationOperations)
            {
                if (op is CreateTableOperation) Generate((CreateTableOperation)op);
                else if (op is DropTableOperation) Generate((DropTableOperation)op);
                else if (op is RenameTableOperation) Generate((RenameTableOperation)op);
                else if (op is AddColumnOperation) Generate((AddColumnOperation)op);
                else if (op is DropColumnOperation) Generate((DropColumnOperation)op);
                else if (op is RenameColumnOperation) Generate((RenameColumnOperation)op);
                else if (op is AlterColumnOperation) Generate((AlterColumnOperation)op);
                else if (op is AddPrimaryKeyOperation) Generate((AddPrimaryKeyOperation)op);
                else if (op is DropPrimaryKeyOperation) Generate((DropPrimaryKeyOperation)op);
                else if (op is AddForeignKeyOperation) Generate((AddForeignKeyOperation)op);
                else if (op is DropForeignKeyOperation) Generate((DropForeignKeyOperation)op);
                else if (op is CreateIndexOperation) Generate((CreateIndexOperation)op);
                else if (op is DropIndexOperation) Generate((DropIndexOperation)op);
                else if (op is SqlOperation) Generate((SqlOperation)op);
                else if (op is HistoryOperation) Generate((HistoryOperation)op);
                else if (op is AlterTableOperation) { } // annotations only
                else throw new NotSupportedException("Migration operation " + op.GetType().Name + " is not supported by this provider.");
            }
            return statements;
        }

        void Add(string sql, bool suppressTransaction = false)
        {
            statements.Add(new MigrationStatement { Sql = sql, SuppressTransaction = suppressTransaction });
        }

        static string Q(string name) { return PgSqlEntitySqlGenerator.Quote(name); }

        /// <summary>"dbo.Absenzs" → "Absenzs"; another schema stays.</summary>
        static string T(string name)
        {
            int dot = name.IndexOf('.');
            return dot < 0 ? Q(name) : PgSqlEntitySqlGenerator.Table(name.Substring(0, dot), name.Substring(dot + 1));
        }

        static string Bare(string table) { int dot = table.IndexOf('.'); return dot < 0 ? table : table.Substring(dot + 1); }

        /// <summary>Constraint name without "dbo.", shortened with a hash when over 63 characters.</summary>
        static string N(string name)
        {
            name = name.Replace("dbo.", "");
            if (Encoding.UTF8.GetByteCount(name) <= 63) return Q(name);
            using (var md5 = MD5.Create())
            {
                var h = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(name))).Replace("-", "").Substring(0, 8);
                return Q(name.Substring(0, 54) + "_" + h);
            }
        }

        /// <summary>Index names are per schema in PostgreSQL: the table name goes in ("IX_Col" → "IX_Table_Col").</summary>
        static string IndexName(string table, string name)
        {
            return N(name.StartsWith("IX_") ? "IX_" + Bare(table) + "_" + name.Substring(3) : Bare(table) + "_" + name);
        }

        static string Cols(IEnumerable<string> cols) { return string.Join(", ", cols.Select(Q)); }

        static string TypeOf(ColumnModel c)
        {
            string t = c.StoreType;
            if (t == null)
            {
                switch (c.Type)
                {
                    case PrimitiveTypeKind.String: t = c.MaxLength != null ? "varchar" : "text"; break;
                    case PrimitiveTypeKind.DateTime: t = "timestamp"; break;
                    case PrimitiveTypeKind.Decimal: t = "numeric"; break;
                    default: t = PgSqlEntitySqlGenerator.StoreTypeName(TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(c.Type))); break;
                }
            }
            if (t == "varchar" && c.MaxLength != null) t += "(" + c.MaxLength + ")";
            else if (t == "timestamp" && c.Precision != null) t += "(" + c.Precision + ")";
            else if (t == "numeric") t += "(" + (c.Precision ?? 18) + ", " + (c.Scale ?? 2) + ")";
            return t;
        }

        static string Default(ColumnModel c)
        {
            if (c.DefaultValueSql != null) return c.DefaultValueSql;
            return c.DefaultValue != null ? PgSqlEntitySqlGenerator.Literal(c.DefaultValue) : null;
        }

        static string Column(ColumnModel c, bool typeDefault)
        {
            var sb = new StringBuilder(Q(c.Name)).Append(' ').Append(TypeOf(c));
            string def = Default(c);
            if (c.IsIdentity && (c.Type == PrimitiveTypeKind.Int32 || c.Type == PrimitiveTypeKind.Int64 || c.Type == PrimitiveTypeKind.Int16))
                sb.Append(" GENERATED BY DEFAULT AS IDENTITY");
            else if (c.IsIdentity && c.Type == PrimitiveTypeKind.Guid && def == null) def = "gen_random_uuid()";
            // A non-nullable column added to a table that may hold rows gets the type's default (false, 0, '').
            else if (def == null && typeDefault && c.IsNullable == false) def = PgSqlEntitySqlGenerator.Literal(c.ClrDefaultValue);
            if (c.IsNullable == false) sb.Append(" NOT NULL");
            if (def != null) sb.Append(" DEFAULT ").Append(def);
            return sb.ToString();
        }

        void Generate(CreateTableOperation op)
        {
            var parts = op.Columns.Select(c => Column(c, false)).ToList();
            if (op.PrimaryKey != null)
                parts.Add("CONSTRAINT " + N(op.PrimaryKey.Name) + " PRIMARY KEY (" + Cols(op.PrimaryKey.Columns) + ")");
            Add("CREATE TABLE " + T(op.Name) + " (" + string.Join(", ", parts) + ")");
        }

        void Generate(DropTableOperation op) { Add("DROP TABLE " + T(op.Name)); }

        void Generate(RenameTableOperation op) { Add("ALTER TABLE " + T(op.Name) + " RENAME TO " + Q(op.NewName)); }

        void Generate(AddColumnOperation op)
        {
            Add("ALTER TABLE " + T(op.Table) + " ADD COLUMN IF NOT EXISTS " + Column(op.Column, true));
        }

        void Generate(DropColumnOperation op) { Add("ALTER TABLE " + T(op.Table) + " DROP COLUMN " + Q(op.Name)); }

        void Generate(RenameColumnOperation op)
        {
            Add("ALTER TABLE " + T(op.Table) + " RENAME COLUMN " + Q(op.Name) + " TO " + Q(op.NewName));
        }

        void Generate(AlterColumnOperation op)
        {
            var c = op.Column;
            string table = T(op.Table), col = Q(c.Name), type = TypeOf(c), alter = "ALTER TABLE " + table + " ALTER COLUMN " + col;
            Add(alter + " TYPE " + type + " USING " + col + "::" + type);
            string def = Default(c);
            if (c.IsNullable == false && def != null) Add("UPDATE " + table + " SET " + col + " = " + def + " WHERE " + col + " IS NULL");
            Add(alter + (c.IsNullable == false ? " SET NOT NULL" : " DROP NOT NULL"));
            if (c.IsIdentity)
            {
                string lit = "'" + table.Replace("'", "''") + "'";
                Add("DO $$BEGIN IF NOT EXISTS (SELECT 1 FROM pg_attribute WHERE attrelid = " + lit + "::regclass AND attname = '" + c.Name.Replace("'", "''") +
                    "' AND attidentity <> '') THEN " + alter + " DROP DEFAULT; " + alter + " ADD GENERATED BY DEFAULT AS IDENTITY; PERFORM setval(pg_get_serial_sequence(" + lit + ", '" +
                    c.Name.Replace("'", "''") + "'), COALESCE((SELECT MAX(" + col + ") FROM " + table + "), 0) + 1, false); END IF; END$$");
            }
            else
            {
                Add(alter + " DROP IDENTITY IF EXISTS");
                Add(alter + (def != null ? " SET DEFAULT " + def : " DROP DEFAULT"));
            }
        }

        void Generate(AddPrimaryKeyOperation op)
        {
            Add("ALTER TABLE " + T(op.Table) + " ADD CONSTRAINT " + N(op.Name) + " PRIMARY KEY (" + Cols(op.Columns) + ")");
        }

        void Generate(DropPrimaryKeyOperation op) { Add("ALTER TABLE " + T(op.Table) + " DROP CONSTRAINT " + N(op.Name)); }

        void Generate(AddForeignKeyOperation op)
        {
            Add("ALTER TABLE " + T(op.DependentTable) + " ADD CONSTRAINT " + N(op.Name) + " FOREIGN KEY (" + Cols(op.DependentColumns) + ") REFERENCES " +
                T(op.PrincipalTable) + (op.PrincipalColumns.Any() ? " (" + Cols(op.PrincipalColumns) + ")" : "") + (op.CascadeDelete ? " ON DELETE CASCADE" : ""));
        }

        void Generate(DropForeignKeyOperation op) { Add("ALTER TABLE " + T(op.DependentTable) + " DROP CONSTRAINT " + N(op.Name)); }

        void Generate(CreateIndexOperation op)
        {
            Add("CREATE " + (op.IsUnique ? "UNIQUE " : "") + "INDEX " + IndexName(op.Table, op.Name) + " ON " + T(op.Table) + " (" + Cols(op.Columns) + ")");
        }

        void Generate(DropIndexOperation op)
        {
            string t = T(op.Table);
            int dot = t.IndexOf("\".\"", StringComparison.Ordinal);
            Add("DROP INDEX " + (dot < 0 ? "" : t.Substring(0, dot + 2)) + IndexName(op.Table, op.Name));
        }

        void Generate(SqlOperation op) { Add(op.Sql, op.SuppressTransaction); }

        void Generate(HistoryOperation op)
        {
            foreach (var tree in op.CommandTrees) Add(new PgSqlEntitySqlGenerator(true).Generate(tree));
        }
    }
}
