// Replacement for the Entity Framework 6 provider of Devart dotConnect for PostgreSQL, written for this
// project: turns the store command trees EF6 builds into PostgreSQL text. Every relational node becomes
// (part of) a SELECT; anything that cannot be merged into the current SELECT becomes a subquery.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Devart.Data.PostgreSql.Entity
{
    /// <summary>
    /// Generate handles two kinds of command tree: query trees go through Query, and insert, update
    /// and delete trees each become one statement, with a RETURNING list when the tree has a
    /// Returning expression. Query builds a Sel, which Render then writes out as SELECT text. Eval
    /// turns scalar and structured expressions into Node values, resolving binding variables
    /// through the shared scope map. Flatten turns a typed value into a list of uniquely named
    /// output columns plus a shape, and Rebind points that shape at a subquery alias. The aliases
    /// set and the Parameters list only ever grow, so they build up over every Generate call on the
    /// same instance. Parameters gets the tree's parameters and any constant that is not inlined,
    /// named "p" plus the list's current count.
    /// </summary>
    internal sealed class PgSqlEntitySqlGenerator
    {
        /// <summary>A value in scope: a scalar SQL expression, a table alias whose columns are the
        /// properties, or a structure of named members (joins, rows, flattened subqueries).</summary>
        sealed class Node
        {
            public string Sql, Alias;
            public Dictionary<string, Node> Props;
            public Node Get(string name)
            {
                if (Alias != null) return new Node { Sql = Alias + "." + Quote(name) };
                if (Props == null) throw new NotSupportedException("Member access on a scalar value: " + name);
                return Props[name];
            }
        }

        /// <summary>A SELECT under construction.</summary>
        sealed class Sel
        {
            public string From;
            public Node Row;
            public TypeUsage RowType;
            public List<string> Where = new List<string>();
            public List<KeyValuePair<string, string>> Cols; // (sql, column name)
            public Node Shape;                              // output structure, leaves are quoted column names
            public string OrderBy, Limit, Offset, GroupBy;
            public bool Distinct;
        }

        readonly bool inline; // constants as literals (migrations) instead of parameters
        readonly Dictionary<string, Node> scope = new Dictionary<string, Node>();
        readonly HashSet<string> aliases = new HashSet<string>();
        public readonly List<Tuple<string, TypeUsage, object>> Parameters = new List<Tuple<string, TypeUsage, object>>();

        public PgSqlEntitySqlGenerator(bool inlineConstants) { inline = inlineConstants; }

        public static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        /// <summary>Table name; the schema "dbo" of the model is left out so the search_path applies.</summary>
        public static string Table(string schema, string table)
        {
            return string.IsNullOrEmpty(schema) || schema == "dbo" ? Quote(table) : Quote(schema) + "." + Quote(table);
        }

        static string Table(EntitySetBase set) { return Table(set.Schema, set.Table ?? set.Name); }

        string NewAlias(string hint)
        {
            string a = hint; int i = 1;
            while (!aliases.Add(a)) a = hint + "_" + i++;
            return Quote(a);
        }

        public string Generate(DbCommandTree tree)
        {
            if (tree is DbQueryCommandTree)
            {
                foreach (var p in tree.Parameters) Parameters.Add(Tuple.Create(p.Key, p.Value, (object)null));
                var q = Query(((DbQueryCommandTree)tree).Query);
                if (q.Cols == null) Project(q);
                return Render(q);
            }
            var mod = tree as DbModificationCommandTree;
            if (mod == null) throw new NotSupportedException("Command tree " + tree.GetType().Name);
            string table = Table(((DbScanExpression)mod.Target.Expression).Target);
            string alias = NewAlias(mod.Target.VariableName);
            scope[mod.Target.VariableName] = new Node { Alias = alias };
            var sb = new StringBuilder();
            DbExpression returning = null;
            if (mod is DbInsertCommandTree)
            {
                var ins = (DbInsertCommandTree)mod;
                returning = ins.Returning;
                sb.Append("INSERT INTO ").Append(table).Append(" AS ").Append(alias);
                if (ins.SetClauses.Count == 0) sb.Append(" DEFAULT VALUES");
                else sb.Append(" (").Append(string.Join(", ", ins.SetClauses.Cast<DbSetClause>().Select(c => SetColumn(c))))
                       .Append(") VALUES (").Append(string.Join(", ", ins.SetClauses.Cast<DbSetClause>().Select(c => Sql(c.Value)))).Append(")");
            }
            else if (mod is DbUpdateCommandTree)
            {
                var up = (DbUpdateCommandTree)mod;
                returning = up.Returning;
                var sets = up.SetClauses.Cast<DbSetClause>().Select(c => SetColumn(c) + " = " + Sql(c.Value)).ToList();
                if (sets.Count == 0)
                {
                    // Nothing to set: touch the key so that the row count still tells whether the row exists.
                    string key = Quote(((DbScanExpression)mod.Target.Expression).Target.ElementType.KeyMembers[0].Name);
                    sets.Add(key + " = " + alias + "." + key);
                }
                sb.Append("UPDATE ").Append(table).Append(" AS ").Append(alias).Append(" SET ").Append(string.Join(", ", sets))
                  .Append(" WHERE ").Append(Sql(up.Predicate));
            }
            else
            {
                sb.Append("DELETE FROM ").Append(table).Append(" AS ").Append(alias)
                  .Append(" WHERE ").Append(Sql(((DbDeleteCommandTree)mod).Predicate));
            }
            if (returning != null)
            {
                var cols = new List<KeyValuePair<string, string>>();
                Flatten(returning.ResultType, Eval(returning), "", cols, true);
                sb.Append(" RETURNING ").Append(string.Join(", ", cols.Select(c => c.Key + " AS " + Quote(c.Value))));
            }
            return sb.ToString();
        }

        static string SetColumn(DbSetClause c) { return Quote(((DbPropertyExpression)c.Property).Property.Name); }

        // ---------------------------------------------------------------- relational nodes

        Sel Query(DbExpression e)
        {
            var rowType = ((CollectionType)e.ResultType.EdmType).TypeUsage;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    {
                        var a = NewAlias(((DbScanExpression)e).Target.Name);
                        return new Sel { From = Table(((DbScanExpression)e).Target) + " AS " + a, Row = new Node { Alias = a }, RowType = rowType };
                    }
                case DbExpressionKind.Filter:
                    {
                        var f = (DbFilterExpression)e;
                        var s = Input(f.Input, x => x.Cols != null || x.GroupBy != null || x.Limit != null || x.Offset != null || x.Distinct);
                        s.Where.Add(Sql(f.Predicate));
                        return s;
                    }
                case DbExpressionKind.Project:
                    {
                        var p = (DbProjectExpression)e;
                        var s = Input(p.Input, x => x.Cols != null || x.Distinct);
                        s.Cols = new List<KeyValuePair<string, string>>();
                        s.Shape = Flatten(p.Projection.ResultType, Eval(p.Projection), "", s.Cols, true);
                        s.RowType = rowType;
                        return s;
                    }
                case DbExpressionKind.Sort:
                    {
                        var o = (DbSortExpression)e;
                        var s = Input(o.Input, x => x.Cols != null || x.GroupBy != null || x.Limit != null || x.Offset != null || x.Distinct);
                        s.OrderBy = Order(o.SortOrder);
                        return s;
                    }
                case DbExpressionKind.Skip:
                    {
                        var k = (DbSkipExpression)e;
                        var s = Input(k.Input, x => x.Cols != null || x.GroupBy != null || x.Limit != null || x.Offset != null || x.Distinct);
                        s.OrderBy = Order(k.SortOrder);
                        s.Offset = Sql(k.Count);
                        return s;
                    }
                case DbExpressionKind.Limit:
                    {
                        var l = (DbLimitExpression)e;
                        var s = Query(l.Argument);
                        if (s.Limit != null) s = Wrap(s, "Limit");
                        s.Limit = Sql(l.Limit);
                        return s;
                    }
                case DbExpressionKind.Distinct:
                    {
                        var s = Query(((DbDistinctExpression)e).Argument);
                        if (s.Limit != null || s.Offset != null || s.OrderBy != null || s.Distinct) s = Wrap(s, "Distinct");
                        if (s.Cols == null) Project(s);
                        s.Distinct = true;
                        return s;
                    }
                case DbExpressionKind.GroupBy:
                    {
                        var g = (DbGroupByExpression)e;
                        var s = Query(g.Input.Expression);
                        if (s.Cols != null || s.GroupBy != null || s.Limit != null || s.Offset != null || s.Distinct || s.OrderBy != null) s = Wrap(s, g.Input.VariableName);
                        scope[g.Input.VariableName] = s.Row;
                        scope[g.Input.GroupVariableName] = s.Row;
                        var props = ((RowType)rowType.EdmType).Properties;
                        s.Cols = new List<KeyValuePair<string, string>>();
                        var shape = new Node { Props = new Dictionary<string, Node>() };
                        int i = 0;
                        foreach (var k in g.Keys)
                        {
                            shape.Props[props[i].Name] = Flatten(k.ResultType, Eval(k), props[i].Name, s.Cols, false);
                            i++;
                        }
                        int keyCols = s.Cols.Count;
                        foreach (var a in g.Aggregates)
                        {
                            s.Cols.Add(new KeyValuePair<string, string>(Aggregate(a), ColName(props[i].Name, s.Cols)));
                            shape.Props[props[i].Name] = new Node { Sql = Quote(s.Cols[s.Cols.Count - 1].Value) };
                            i++;
                        }
                        if (keyCols > 0) s.GroupBy = string.Join(", ", Enumerable.Range(1, keyCols));
                        s.Shape = shape;
                        s.RowType = rowType;
                        return s;
                    }
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                case DbExpressionKind.FullOuterJoin:
                case DbExpressionKind.CrossJoin:
                case DbExpressionKind.CrossApply:
                case DbExpressionKind.OuterApply:
                    {
                        Node row;
                        var from = FromJoin(e, out row);
                        return new Sel { From = from, Row = row, RowType = rowType };
                    }
                case DbExpressionKind.UnionAll:
                case DbExpressionKind.Except:
                case DbExpressionKind.Intersect:
                    {
                        var b = (DbBinaryExpression)e;
                        string op = e.ExpressionKind == DbExpressionKind.UnionAll ? " UNION ALL " : e.ExpressionKind == DbExpressionKind.Except ? " EXCEPT " : " INTERSECT ";
                        var l = Query(b.Left); var r = Query(b.Right);
                        if (l.Cols == null) Project(l);
                        if (r.Cols == null) Project(r);
                        var a = NewAlias("Set");
                        return new Sel { From = "((" + Render(l) + ")" + op + "(" + Render(r) + ")) AS " + a, Row = Rebind(l.Shape, a), RowType = rowType };
                    }
                case DbExpressionKind.NewInstance:
                    {
                        // A collection constructor such as the single row table {1}.
                        Node shape = null;
                        var rows = new List<string>();
                        foreach (var x in ((DbNewInstanceExpression)e).Arguments)
                        {
                            var cols = new List<KeyValuePair<string, string>>();
                            var sh = Flatten(rowType, Eval(x), "X", cols, false);
                            shape = shape ?? sh;
                            rows.Add("SELECT " + string.Join(", ", cols.Select(c => c.Key + " AS " + Quote(c.Value))));
                        }
                        if (shape == null) { shape = S(Quote("X")); rows.Add("SELECT NULL AS \"X\" WHERE FALSE"); }
                        var a = NewAlias("SingleRowTable");
                        return new Sel { From = "(" + string.Join(" UNION ALL ", rows) + ") AS " + a, Row = Rebind(shape, a), RowType = rowType };
                    }
                default:
                    throw new NotSupportedException("Relational expression " + e.ExpressionKind);
            }
        }

        /// <summary>Query for an input binding; wraps it into a subquery when the new clause cannot be merged.</summary>
        Sel Input(DbExpressionBinding b, Func<Sel, bool> mustWrap)
        {
            var s = Query(b.Expression);
            if (mustWrap(s)) s = Wrap(s, b.VariableName);
            scope[b.VariableName] = s.Row;
            return s;
        }

        string Order(IList<DbSortClause> keys)
        {
            return string.Join(", ", keys.Select(k => Sql(k.Expression) + (k.Ascending ? " ASC" : " DESC") + (k.Ascending ? " NULLS FIRST" : " NULLS LAST")));
        }

        void Project(Sel s)
        {
            s.Cols = new List<KeyValuePair<string, string>>();
            s.Shape = Flatten(s.RowType, s.Row, "", s.Cols, true);
        }

        Sel Wrap(Sel s, string hint)
        {
            if (s.Cols == null) Project(s);
            var a = NewAlias(hint);
            return new Sel { From = "(" + Render(s) + ") AS " + a, Row = Rebind(s.Shape, a), RowType = s.RowType };
        }

        string Render(Sel s)
        {
            var sb = new StringBuilder("SELECT ");
            if (s.Distinct) sb.Append("DISTINCT ");
            sb.Append(s.Cols == null ? "1" : string.Join(", ", s.Cols.Select(c => c.Key + " AS " + Quote(c.Value))));
            sb.Append(" FROM ").Append(s.From);
            if (s.Where.Count > 0) sb.Append(" WHERE ").Append(string.Join(" AND ", s.Where));
            if (s.GroupBy != null) sb.Append(" GROUP BY ").Append(s.GroupBy);
            if (s.OrderBy != null) sb.Append(" ORDER BY ").Append(s.OrderBy);
            if (s.Limit != null) sb.Append(" LIMIT ").Append(s.Limit);
            if (s.Offset != null) sb.Append(" OFFSET ").Append(s.Offset);
            return sb.ToString();
        }

        /// <summary>FROM text of a join or apply; row maps the binding variables to their values.</summary>
        string FromJoin(DbExpression e, out Node row)
        {
            var r0 = row = new Node { Props = new Dictionary<string, Node>() };
            if (e is DbApplyExpression)
            {
                var ap = (DbApplyExpression)e;
                var left = FromItem(ap.Input, row);
                var right = FromItem(ap.Apply, row, true);
                return left + (e.ExpressionKind == DbExpressionKind.CrossApply ? " CROSS JOIN " + right : " LEFT JOIN " + right + " ON TRUE");
            }
            if (e is DbCrossJoinExpression)
                return string.Join(" CROSS JOIN ", ((DbCrossJoinExpression)e).Inputs.Select(i => FromItem(i, r0)).ToList());
            var j = (DbJoinExpression)e;
            string l = FromItem(j.Left, row), r = FromItem(j.Right, row);
            string kind = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : e.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " FULL OUTER JOIN ";
            return l + kind + r + " ON " + Sql(j.JoinCondition);
        }

        string FromItem(DbExpressionBinding b, Node row, bool lateral = false)
        {
            Node n; string text;
            var k = b.Expression.ExpressionKind;
            if (k == DbExpressionKind.Scan)
            {
                var a = NewAlias(b.VariableName);
                text = Table(((DbScanExpression)b.Expression).Target) + " AS " + a;
                n = new Node { Alias = a };
            }
            else if (b.Expression is DbJoinExpression || b.Expression is DbApplyExpression || b.Expression is DbCrossJoinExpression)
                text = "(" + FromJoin(b.Expression, out n) + ")";
            else
            {
                var s = Query(b.Expression);
                if (s.Cols == null) Project(s);
                var a = NewAlias(b.VariableName);
                text = (lateral ? "LATERAL (" : "(") + Render(s) + ") AS " + a;
                n = Rebind(s.Shape, a);
            }
            scope[b.VariableName] = n;
            row.Props[b.VariableName] = n;
            return text;
        }

        // ---------------------------------------------------------------- structure helpers

        static string ColName(string wish, List<KeyValuePair<string, string>> cols)
        {
            string n = wish.Length <= 60 ? wish : "C" + (cols.Count + 1);
            while (cols.Any(c => c.Value == n)) n = "C" + (cols.Count + 1) + "_" + n.Length;
            return n;
        }

        /// <summary>Adds the columns of a value of the given type to cols; returns the output structure.</summary>
        static Node Flatten(TypeUsage t, Node n, string path, List<KeyValuePair<string, string>> cols, bool top)
        {
            var st = t.EdmType as StructuralType;
            if (st == null)
            {
                if (n.Sql == null) throw new NotSupportedException("Structured value where a scalar was expected");
                string name = ColName(path == "" ? "C1" : path, cols);
                cols.Add(new KeyValuePair<string, string>(n.Sql, name));
                return new Node { Sql = Quote(name) };
            }
            var shape = new Node { Props = new Dictionary<string, Node>() };
            foreach (EdmMember m in st.Members.Where(x => x is EdmProperty))
                shape.Props[m.Name] = Flatten(m.TypeUsage, n.Get(m.Name), top ? m.Name : path + "_" + m.Name, cols, false);
            return shape;
        }

        static Node Rebind(Node shape, string alias)
        {
            if (shape.Sql != null) return new Node { Sql = alias + "." + shape.Sql };
            return new Node { Props = shape.Props.ToDictionary(p => p.Key, p => Rebind(p.Value, alias)) };
        }

        // ---------------------------------------------------------------- scalar expressions

        string Sql(DbExpression e)
        {
            var n = Eval(e);
            if (n.Sql == null) throw new NotSupportedException("Structured value where a scalar was expected: " + e.ExpressionKind);
            return n.Sql;
        }

        static Node S(string sql) { return new Node { Sql = sql }; }

        Node Eval(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.VariableReference: return scope[((DbVariableReferenceExpression)e).VariableName];
                case DbExpressionKind.Property:
                    {
                        var p = (DbPropertyExpression)e;
                        return Eval(p.Instance).Get(p.Property.Name);
                    }
                case DbExpressionKind.NewInstance:
                    {
                        var ni = (DbNewInstanceExpression)e;
                        var st = ni.ResultType.EdmType as StructuralType;
                        if (st == null) throw new NotSupportedException("Collection constructor in a scalar position");
                        var props = st.Members.Where(x => x is EdmProperty).ToList();
                        var n = new Node { Props = new Dictionary<string, Node>() };
                        for (int i = 0; i < props.Count; i++) n.Props[props[i].Name] = Eval(ni.Arguments[i]);
                        return n;
                    }
                case DbExpressionKind.Constant: return S(Constant((DbConstantExpression)e));
                case DbExpressionKind.ParameterReference: return S("@" + ((DbParameterReferenceExpression)e).ParameterName);
                case DbExpressionKind.Null: return S("CAST(NULL AS " + StoreTypeName(e.ResultType) + ")");
                case DbExpressionKind.Equals: return Binary(e, " = ");
                case DbExpressionKind.NotEquals: return Binary(e, " <> ");
                case DbExpressionKind.LessThan: return Binary(e, " < ");
                case DbExpressionKind.LessThanOrEquals: return Binary(e, " <= ");
                case DbExpressionKind.GreaterThan: return Binary(e, " > ");
                case DbExpressionKind.GreaterThanOrEquals: return Binary(e, " >= ");
                case DbExpressionKind.And: return Binary(e, " AND ");
                case DbExpressionKind.Or: return Binary(e, " OR ");
                case DbExpressionKind.Not: return S("(NOT " + Sql(((DbNotExpression)e).Argument) + ")");
                case DbExpressionKind.IsNull: return S("(" + Sql(((DbIsNullExpression)e).Argument) + " IS NULL)");
                case DbExpressionKind.Plus: return Arith(e, " + ");
                case DbExpressionKind.Minus: return Arith(e, " - ");
                case DbExpressionKind.Multiply: return Arith(e, " * ");
                case DbExpressionKind.Divide: return Arith(e, " / ");
                case DbExpressionKind.Modulo: return Arith(e, " % ");
                case DbExpressionKind.UnaryMinus: return S("(-" + Sql(((DbArithmeticExpression)e).Arguments[0]) + ")");
                case DbExpressionKind.Cast: return S("CAST(" + Sql(((DbCastExpression)e).Argument) + " AS " + StoreTypeName(e.ResultType) + ")");
                case DbExpressionKind.Case:
                    {
                        var c = (DbCaseExpression)e;
                        var sb = new StringBuilder("CASE");
                        for (int i = 0; i < c.When.Count; i++) sb.Append(" WHEN ").Append(Sql(c.When[i])).Append(" THEN ").Append(Sql(c.Then[i]));
                        return S(sb.Append(" ELSE ").Append(Sql(c.Else)).Append(" END").ToString());
                    }
                case DbExpressionKind.Like:
                    {
                        var l = (DbLikeExpression)e;
                        return S("(" + Sql(l.Argument) + " LIKE " + Sql(l.Pattern) + (l.Escape is DbNullExpression ? "" : " ESCAPE " + Sql(l.Escape)) + ")");
                    }
                case DbExpressionKind.In:
                    {
                        var i = (DbInExpression)e;
                        if (i.List.Count == 0) return S("FALSE");
                        return S("(" + Sql(i.Item) + " IN (" + string.Join(", ", i.List.Select(Sql)) + "))");
                    }
                case DbExpressionKind.IsEmpty: return S("(NOT EXISTS (" + Render(Query(((DbIsEmptyExpression)e).Argument)) + "))");
                case DbExpressionKind.Element:
                    {
                        var s = Query(((DbElementExpression)e).Argument);
                        if (s.Cols == null) Project(s);
                        return S("(" + Render(s) + ")");
                    }
                case DbExpressionKind.Function: return S(Function((DbFunctionExpression)e));
                default: throw new NotSupportedException("Expression " + e.ExpressionKind);
            }
        }

        Node Binary(DbExpression e, string op)
        {
            var b = (DbBinaryExpression)e;
            return S("(" + Sql(b.Left) + op + Sql(b.Right) + ")");
        }

        Node Arith(DbExpression e, string op)
        {
            var a = ((DbArithmeticExpression)e).Arguments;
            return S("(" + Sql(a[0]) + op + Sql(a[1]) + ")");
        }

        string Constant(DbConstantExpression c)
        {
            if (!inline && !(c.Value is bool || c.Value is int || c.Value is long || c.Value is short))
            {
                string name = "p" + Parameters.Count;
                Parameters.Add(Tuple.Create(name, c.ResultType, c.Value));
                return "@" + name;
            }
            return Literal(c.Value);
        }

        public static string Literal(object v)
        {
            if (v == null || v is DBNull) return "NULL";
            if (v is bool) return (bool)v ? "TRUE" : "FALSE";
            if (v is string) return "'" + ((string)v).Replace("'", "''") + "'";
            if (v is DateTime) return "TIMESTAMP '" + ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
            if (v is byte[]) return "'\\x" + BitConverter.ToString((byte[])v).Replace("-", "") + "'::bytea";
            if (v is Guid) return "'" + v + "'::uuid";
            if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture) + "::float8";
            if (v is float) return ((float)v).ToString("R", CultureInfo.InvariantCulture) + "::float4";
            if (v is Enum) v = Convert.ChangeType(v, Enum.GetUnderlyingType(v.GetType()));
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public static string StoreTypeName(TypeUsage t)
        {
            var p = t.EdmType as PrimitiveType;
            if (p == null) return "int4"; // enum
            switch (p.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return "bool";
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return "int2";
                case PrimitiveTypeKind.Int64: return "int8";
                case PrimitiveTypeKind.Single: return "float4";
                case PrimitiveTypeKind.Double: return "float8";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.String: return "text";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.Binary: return "bytea";
                case PrimitiveTypeKind.Guid: return "uuid";
                default: return "int4";
            }
        }

        string Aggregate(DbAggregate a)
        {
            var fa = a as DbFunctionAggregate;
            if (fa == null) throw new NotSupportedException("Aggregate " + a.GetType().Name);
            string arg = (fa.Distinct ? "DISTINCT " : "") + string.Join(", ", fa.Arguments.Select(Sql));
            string name = fa.Function.Name.ToUpperInvariant();
            if (name == "BIGCOUNT") name = "COUNT";
            if (name == "AVERAGE") name = "AVG";
            if (name == "STDEV") name = "STDDEV_SAMP";
            return "CAST(" + name + "(" + arg + ") AS " + StoreTypeName(a.ResultType) + ")";
        }

        string Function(DbFunctionExpression f)
        {
            var a = f.Arguments.Select(Sql).ToList();
            if (f.Function.NamespaceName != "Edm")
                return (f.Function.NamespaceName == "PgSql" ? "" : Quote(f.Function.NamespaceName) + ".") + f.Function.Name + "(" + string.Join(", ", a) + ")";
            switch (f.Function.Name)
            {
                case "Concat": return "(" + a[0] + " || " + a[1] + ")";
                case "ToLower": return "LOWER(" + a[0] + ")";
                case "ToUpper": return "UPPER(" + a[0] + ")";
                case "Trim": return "BTRIM(" + a[0] + ")";
                case "LTrim": return "LTRIM(" + a[0] + ")";
                case "RTrim": return "RTRIM(" + a[0] + ")";
                case "Length": return "CHAR_LENGTH(" + a[0] + ")";
                case "Substring": return "SUBSTRING(" + a[0] + " FROM " + a[1] + " FOR " + a[2] + ")";
                case "Left": return "LEFT(" + a[0] + ", " + a[1] + ")";
                case "Right": return "RIGHT(" + a[0] + ", " + a[1] + ")";
                case "Replace": return "REPLACE(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "Reverse": return "REVERSE(" + a[0] + ")";
                case "IndexOf": return "STRPOS(" + a[1] + ", " + a[0] + ")";
                case "Contains": return "(STRPOS(" + a[0] + ", " + a[1] + ") > 0)";
                case "StartsWith": return "(STRPOS(" + a[0] + ", " + a[1] + ") = 1)";
                case "EndsWith": return "(RIGHT(" + a[0] + ", CHAR_LENGTH(" + a[1] + ")) = " + a[1] + ")";
                case "Year": case "Month": case "Day": case "Hour": case "Minute": case "DayOfYear":
                    return "CAST(DATE_PART('" + (f.Function.Name == "DayOfYear" ? "doy" : f.Function.Name.ToLowerInvariant()) + "', " + a[0] + ") AS int4)";
                case "Second": return "CAST(FLOOR(DATE_PART('second', " + a[0] + ")) AS int4)";
                case "Millisecond": return "(CAST(FLOOR(DATE_PART('milliseconds', " + a[0] + ")) AS int4) % 1000)";
                case "TruncateTime": return "DATE_TRUNC('day', " + a[0] + ")";
                case "CurrentDateTime": return "LOCALTIMESTAMP";
                case "CurrentUtcDateTime": return "(NOW() AT TIME ZONE 'UTC')";
                case "AddYears": return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 year')";
                case "AddMonths": return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 month')";
                case "AddDays": return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 day')";
                case "AddHours": return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 hour')";
                case "AddMinutes": return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 minute')";
                case "AddSeconds": return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 second')";
                case "DiffDays": return "CAST(DATE_PART('day', DATE_TRUNC('day', " + a[1] + ") - DATE_TRUNC('day', " + a[0] + ")) AS int4)";
                case "CreateDateTime": return "MAKE_TIMESTAMP(" + string.Join(", ", a) + ")";
                case "Abs": return "ABS(" + a[0] + ")";
                case "Floor": return "FLOOR(" + a[0] + ")";
                case "Ceiling": return "CEILING(" + a[0] + ")";
                case "Round": return "ROUND(" + string.Join(", ", a) + ")";
                case "Truncate": return "TRUNC(" + string.Join(", ", a) + ")";
                case "Power": return "POWER(" + a[0] + ", " + a[1] + ")";
                case "NewGuid": return "gen_random_uuid()";
                default: throw new NotSupportedException("Function Edm." + f.Function.Name);
            }
        }
    }
}
