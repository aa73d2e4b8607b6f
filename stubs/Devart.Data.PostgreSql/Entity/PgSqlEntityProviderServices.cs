// Replacement for the Entity Framework 6 provider of Devart dotConnect for PostgreSQL, written for this
// project: own code written from what EF6 asks of a provider; the SQL goes to Npgsql through PgSqlConnection.
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure.DependencyResolution;
using System.Data.Entity.Migrations.Sql;
using System.IO;
using System.Linq;
using System.Xml;

namespace Devart.Data.PostgreSql.Entity
{
    /// <summary>EF6 provider services for the invariant name "Devart.Data.PostgreSql".</summary>
    public sealed class PgSqlEntityProviderServices : DbProviderServices
    {
        public const string ProviderInvariantName = "Devart.Data.PostgreSql";
        public static readonly PgSqlEntityProviderServices Instance = new PgSqlEntityProviderServices();

        private PgSqlEntityProviderServices()
        {
            AddDependencyResolver(new SingletonDependencyResolver<Func<MigrationSqlGenerator>>(
                () => new PgSqlEntityMigrationSqlGenerator(), ProviderInvariantName));
        }

        protected override string GetDbProviderManifestToken(DbConnection connection) { return "PostgreSQL"; }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) { return PgSqlEntityProviderManifest.Instance; }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var gen = new PgSqlEntitySqlGenerator(false);
            string sql = gen.Generate(commandTree);
            return new Definition(sql, gen.Parameters.Select(p => MakeParameter(p.Item1, p.Item2, p.Item3)).ToArray());
        }

        internal static DbParameter MakeParameter(string name, TypeUsage type, object value)
        {
            var p = PgSqlProviderFactory.Instance.CreateParameter();
            p.ParameterName = name;
            var kind = type.EdmType is PrimitiveType ? ((PrimitiveType)type.EdmType).PrimitiveTypeKind : PrimitiveTypeKind.Int32;
            p.DbType = ToDbType(kind);
            p.Value = value ?? DBNull.Value;
            return p;
        }

        static DbType ToDbType(PrimitiveTypeKind k)
        {
            switch (k)
            {
                case PrimitiveTypeKind.Boolean: return DbType.Boolean;
                case PrimitiveTypeKind.Byte: return DbType.Int16;
                case PrimitiveTypeKind.Int16: return DbType.Int16;
                case PrimitiveTypeKind.Int64: return DbType.Int64;
                case PrimitiveTypeKind.Decimal: return DbType.Decimal;
                case PrimitiveTypeKind.Double: return DbType.Double;
                case PrimitiveTypeKind.Single: return DbType.Single;
                case PrimitiveTypeKind.String: return DbType.String;
                case PrimitiveTypeKind.DateTime: return DbType.DateTime;
                case PrimitiveTypeKind.Binary: return DbType.Binary;
                case PrimitiveTypeKind.Guid: return DbType.Guid;
                default: return DbType.Int32;
            }
        }

        protected override void SetDbParameterValue(DbParameter parameter, TypeUsage parameterType, object value)
        {
            parameter.Value = value is Enum ? Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType())) : value ?? DBNull.Value;
        }

        /// <summary>Hands out a fresh command with the generated text and copies of the parameters.</summary>
        sealed class Definition : DbCommandDefinition
        {
            readonly string sql; readonly DbParameter[] pars;
            public Definition(string sql, DbParameter[] pars) { this.sql = sql; this.pars = pars; }
            public override DbCommand CreateCommand()
            {
                var c = PgSqlProviderFactory.Instance.CreateCommand();
                c.CommandText = sql;
                foreach (var p in pars) c.Parameters.Add(MakeCopy(p));
                return c;
            }
            static DbParameter MakeCopy(DbParameter p)
            {
                var n = PgSqlProviderFactory.Instance.CreateParameter();
                n.ParameterName = p.ParameterName; n.DbType = p.DbType; n.Value = p.Value;
                return n;
            }
        }

        // Database existence and creation, as far as MigrateDatabaseToLatestVersion asks for them.
        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, Lazy<StoreItemCollection> storeItemCollection)
        {
            if (connection.State == ConnectionState.Open) return true;
            try { connection.Open(); connection.Close(); return true; }
            catch (Exception e)
            {
                for (var x = e; x != null; x = x.InnerException)
                    if (x is Npgsql.PostgresException && ((Npgsql.PostgresException)x).SqlState == "3D000") return false;
                throw;
            }
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = connection.ConnectionString };
            string db = (string)b["database"];
            b["database"] = "postgres";
            Execute(b.ConnectionString, "CREATE DATABASE " + PgSqlEntitySqlGenerator.Quote(db));
            object schema;
            if (b.TryGetValue("schema", out schema) && !string.IsNullOrEmpty(schema as string))
            {
                b["database"] = db;
                Execute(b.ConnectionString, "CREATE SCHEMA IF NOT EXISTS " + PgSqlEntitySqlGenerator.Quote((string)schema));
            }
        }

        static void Execute(string connectionString, string sql)
        {
            using (var c = PgSqlProviderFactory.Instance.CreateConnection())
            {
                c.ConnectionString = connectionString;
                c.Open();
                using (var cmd = c.CreateCommand()) { cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
            }
        }
    }

    /// <summary>Store types of the provider and their mapping to the EF (EDM) types.</summary>
    internal sealed class PgSqlEntityProviderManifest : DbXmlEnabledProviderManifest
    {
        public static readonly PgSqlEntityProviderManifest Instance = new PgSqlEntityProviderManifest();

        const string Xml = @"<?xml version='1.0' encoding='utf-8'?>
<ProviderManifest Namespace='PgSql' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'>
 <Types>
  <Type Name='bool' PrimitiveTypeKind='Boolean' />
  <Type Name='int2' PrimitiveTypeKind='Int16' />
  <Type Name='int4' PrimitiveTypeKind='Int32' />
  <Type Name='int8' PrimitiveTypeKind='Int64' />
  <Type Name='float4' PrimitiveTypeKind='Single' />
  <Type Name='float8' PrimitiveTypeKind='Double' />
  <Type Name='numeric' PrimitiveTypeKind='Decimal'><FacetDescriptions>
   <Precision Minimum='1' Maximum='38' DefaultValue='18' Constant='false' /><Scale Minimum='0' Maximum='38' DefaultValue='2' Constant='false' />
  </FacetDescriptions></Type>
  <Type Name='varchar' PrimitiveTypeKind='String'><FacetDescriptions>
   <MaxLength Minimum='1' Maximum='10485760' DefaultValue='10485760' Constant='false' /><Unicode DefaultValue='true' Constant='true' /><FixedLength DefaultValue='false' Constant='true' />
  </FacetDescriptions></Type>
  <Type Name='text' PrimitiveTypeKind='String'><FacetDescriptions>
   <MaxLength DefaultValue='1073741823' Constant='true' /><Unicode DefaultValue='true' Constant='true' /><FixedLength DefaultValue='false' Constant='true' />
  </FacetDescriptions></Type>
  <Type Name='timestamp' PrimitiveTypeKind='DateTime'><FacetDescriptions>
   <Precision Minimum='0' Maximum='6' DefaultValue='6' Constant='false' />
  </FacetDescriptions></Type>
  <Type Name='bytea' PrimitiveTypeKind='Binary'><FacetDescriptions>
   <MaxLength DefaultValue='1073741823' Constant='true' /><FixedLength DefaultValue='false' Constant='true' />
  </FacetDescriptions></Type>
  <Type Name='uuid' PrimitiveTypeKind='Guid' />
 </Types>
</ProviderManifest>";

        PgSqlEntityProviderManifest() : base(XmlReader.Create(new StringReader(Xml))) { }

        /// <summary>
        /// Every schema information request throws in this stub. A full EF6 provider such as the
        /// real dotConnect one instead answers the store schema definition and mapping requests
        /// that database-first model tools make.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new ProviderIncompatibleException("Schema information is not provided: " + informationType);
        }

        PrimitiveType Store(string name) { return StoreTypeNameToStorePrimitiveType[name]; }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var edm = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            Facet f;
            switch (storeType.EdmType.Name)
            {
                case "varchar":
                    bool max = !storeType.Facets.TryGetValue("MaxLength", false, out f) || f.IsUnbounded || f.Value == null;
                    return max ? TypeUsage.CreateStringTypeUsage(edm, true, false) : TypeUsage.CreateStringTypeUsage(edm, true, false, (int)f.Value);
                case "text": return TypeUsage.CreateStringTypeUsage(edm, true, false);
                case "bytea": return TypeUsage.CreateBinaryTypeUsage(edm, false);
                case "timestamp":
                    return storeType.Facets.TryGetValue("Precision", false, out f) && f.Value != null
                        ? TypeUsage.CreateDateTimeTypeUsage(edm, (byte)f.Value) : TypeUsage.CreateDateTimeTypeUsage(edm, null);
                case "numeric":
                    Facet s;
                    return storeType.Facets.TryGetValue("Precision", false, out f) && f.Value != null && storeType.Facets.TryGetValue("Scale", false, out s) && s.Value != null
                        ? TypeUsage.CreateDecimalTypeUsage(edm, (byte)f.Value, (byte)s.Value) : TypeUsage.CreateDecimalTypeUsage(edm);
                default: return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            Facet f;
            switch (kind)
            {
                case PrimitiveTypeKind.Boolean: return TypeUsage.CreateDefaultTypeUsage(Store("bool"));
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return TypeUsage.CreateDefaultTypeUsage(Store("int2"));
                case PrimitiveTypeKind.Int32: return TypeUsage.CreateDefaultTypeUsage(Store("int4"));
                case PrimitiveTypeKind.Int64: return TypeUsage.CreateDefaultTypeUsage(Store("int8"));
                case PrimitiveTypeKind.Single: return TypeUsage.CreateDefaultTypeUsage(Store("float4"));
                case PrimitiveTypeKind.Double: return TypeUsage.CreateDefaultTypeUsage(Store("float8"));
                case PrimitiveTypeKind.Guid: return TypeUsage.CreateDefaultTypeUsage(Store("uuid"));
                case PrimitiveTypeKind.Binary: return TypeUsage.CreateBinaryTypeUsage(Store("bytea"), false);
                case PrimitiveTypeKind.String:
                    if (edmType.Facets.TryGetValue("MaxLength", false, out f) && !f.IsUnbounded && f.Value != null)
                        return TypeUsage.CreateStringTypeUsage(Store("varchar"), true, false, (int)f.Value);
                    return TypeUsage.CreateStringTypeUsage(Store("text"), true, false);
                case PrimitiveTypeKind.DateTime:
                    byte? prec = edmType.Facets.TryGetValue("Precision", false, out f) && f.Value != null ? (byte?)f.Value : null;
                    return TypeUsage.CreateDateTimeTypeUsage(Store("timestamp"), prec);
                case PrimitiveTypeKind.Decimal:
                    Facet s;
                    if (edmType.Facets.TryGetValue("Precision", false, out f) && f.Value != null && edmType.Facets.TryGetValue("Scale", false, out s) && s.Value != null)
                        return TypeUsage.CreateDecimalTypeUsage(Store("numeric"), (byte)f.Value, (byte)s.Value);
                    return TypeUsage.CreateDecimalTypeUsage(Store("numeric"), 18, 2);
                default: throw new NotSupportedException("No PostgreSQL type for " + kind);
            }
        }

        public override bool SupportsEscapingLikeArgument(out char escapeCharacter) { escapeCharacter = '\\'; return true; }

        public override string EscapeLikeArgument(string argument)
        {
            return argument.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
        }

        public override bool SupportsInExpression() { return true; }
    }
}
