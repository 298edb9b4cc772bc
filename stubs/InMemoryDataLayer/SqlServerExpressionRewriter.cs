// Stands in for the Entity Framework data layer on SQL Server, for the example and tests.
using System;
using System.Collections.Generic;
using System.Data.Entity.SqlServer;
using System.Linq;
using System.Linq.Expressions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace InMemoryDataLayer
{
    /// <summary>
    /// Rewrites a specification's criterion so that it runs in memory the way SQL Server runs it:
    /// SqlFunctions calls become their SqlServerFunctions forms, text compares without regard to case,
    /// marked search text becomes a full-text predicate, and a read through a null navigation or value
    /// object gives NULL, which no comparison matches, instead of throwing.
    /// </summary>
    public sealed class SqlServerExpressionRewriter : ExpressionVisitor
    {
        // The longer "All" prefixes start with the shorter ones, so they are tried first.
        private static readonly (string Prefix, string ColumnPredicate, string RowPredicate)[] FullTextModes =
        {
            (FullTextSearchModelUtil.ContainsAllPrefix, nameof(SqlServerFunctions.FullTextContains), nameof(SqlServerFunctions.FullTextContainsAll)),
            (FullTextSearchModelUtil.ContainsPrefix, nameof(SqlServerFunctions.FullTextContains), null),
            (FullTextSearchModelUtil.FreeTextAllPrefix, nameof(SqlServerFunctions.FreeText), nameof(SqlServerFunctions.FreeTextAll)),
            (FullTextSearchModelUtil.FreeTextPrefix, nameof(SqlServerFunctions.FreeText), null),
        };

        private static readonly Dictionary<string, string> TextMethods = new Dictionary<string, string>
        {
            { "Contains", nameof(SqlServerFunctions.TextContains) },
            { "StartsWith", nameof(SqlServerFunctions.TextStartsWith) },
            { "EndsWith", nameof(SqlServerFunctions.TextEndsWith) },
            { "Equals", nameof(SqlServerFunctions.TextEquals) },
            { "Compare", nameof(SqlServerFunctions.TextCompare) },
            { "CompareTo", nameof(SqlServerFunctions.TextCompare) },
        };

        private static readonly HashSet<ExpressionType> LiftableOperators = new HashSet<ExpressionType>
        {
            ExpressionType.Equal, ExpressionType.NotEqual, ExpressionType.LessThan, ExpressionType.LessThanOrEqual,
            ExpressionType.GreaterThan, ExpressionType.GreaterThanOrEqual, ExpressionType.Add, ExpressionType.AddChecked,
            ExpressionType.Subtract, ExpressionType.SubtractChecked, ExpressionType.Multiply, ExpressionType.MultiplyChecked,
            ExpressionType.Divide, ExpressionType.Modulo, ExpressionType.And, ExpressionType.Or, ExpressionType.ExclusiveOr,
        };

        private static readonly HashSet<ExpressionType> RelationalOperators = new HashSet<ExpressionType>
        {
            ExpressionType.LessThan, ExpressionType.LessThanOrEqual, ExpressionType.GreaterThan, ExpressionType.GreaterThanOrEqual,
        };

        /// <summary>
        /// Gives the criterion rewritten to run in memory with SQL Server's semantics.
        /// </summary>
        public static Expression<Func<T, bool>> Rewrite<T>(Expression<Func<T, bool>> criterion)
        {
            return Expression.Lambda<Func<T, bool>>(new SqlServerExpressionRewriter().Visit(criterion.Body), criterion.Parameters);
        }

        /// <summary>
        /// Visits a node and gives back a node of its own type: where a value lifted to nullable (a NULL
        /// read through a null navigation, or an UNKNOWN condition) reaches a place that needs the
        /// original type, NULL reads as that type's default, so an UNKNOWN condition matches no row.
        /// </summary>
        public override Expression Visit(Expression node)
        {
            var result = VisitLifted(node);
            return result == null || result.Type == node.Type ? result : Expression.Coalesce(result, Expression.Default(node.Type));
        }

        protected override Expression VisitMember(MemberExpression node)
        {
            if (node.Expression == null)
            {
                return node;
            }

            var inner = VisitLifted(node.Expression);
            if (IsNullable(node.Expression.Type) && node.Member.Name == "Value")
            {
                return inner;
            }

            return Guard(inner, node.Expression.Type, target => Expression.MakeMemberAccess(target, node.Member));
        }

        protected override Expression VisitBinary(BinaryExpression node)
        {
            if ((node.NodeType == ExpressionType.Equal || node.NodeType == ExpressionType.NotEqual) && node.Left.Type == typeof(string) && node.Right.Type == typeof(string))
            {
                var equal = Expression.Call(Function(nameof(SqlServerFunctions.TextEquals)), Visit(node.Left), Visit(node.Right));
                return node.NodeType == ExpressionType.Equal ? (Expression)equal : Expression.Not(equal);
            }

            var logical = node.NodeType == ExpressionType.AndAlso || node.NodeType == ExpressionType.OrElse;
            if (!logical && !LiftableOperators.Contains(node.NodeType))
            {
                return base.VisitBinary(node);
            }

            var left = VisitLifted(node.Left);
            var right = VisitLifted(node.Right);
            var lifted = left.Type != node.Left.Type || right.Type != node.Right.Type;
            var relational = RelationalOperators.Contains(node.NodeType);
            if (!lifted && !(relational && (IsNullable(left.Type) || IsNullable(right.Type))))
            {
                return node.Update(left, node.Conversion, right);
            }

            // NULL makes a relational test UNKNOWN, as it does an equality test with a NULL read through
            // a null navigation; an equality test of columns that may be NULL keeps C#'s semantics, as
            // Entity Framework gives it. AndAlso, OrElse and Not on bool? follow SQL's three-valued logic.
            return Expression.MakeBinary(node.NodeType, Convert(left, Lifted(left.Type)), Convert(right, Lifted(right.Type)), relational || lifted, logical ? null : node.Method);
        }

        protected override Expression VisitUnary(UnaryExpression node)
        {
            var operand = VisitLifted(node.Operand);
            if (operand == null || operand.Type == node.Operand.Type)
            {
                return node.Update(operand);
            }

            switch (node.NodeType)
            {
                case ExpressionType.Convert:
                    return Expression.Convert(operand, Lifted(node.Type), node.Method);
                case ExpressionType.ConvertChecked:
                    return Expression.ConvertChecked(operand, Lifted(node.Type), node.Method);
                case ExpressionType.TypeAs:
                    return Expression.TypeAs(operand, node.Type);
                default:
                    return Expression.MakeUnary(node.NodeType, operand, null, node.Method);
            }
        }

        protected override Expression VisitMethodCall(MethodCallExpression node)
        {
            var method = node.Method;
            if (method.DeclaringType == typeof(SqlFunctions))
            {
                var standIn = typeof(SqlServerFunctions).GetMethod(method.Name, method.GetParameters().Select(p => p.ParameterType).ToArray());
                if (standIn == null || standIn.ReturnType != method.ReturnType)
                {
                    throw new NotSupportedException("SqlFunctions." + method + " has no in-memory stand-in.");
                }

                return Expression.Call(standIn, node.Arguments.Select(Visit));
            }

            var operands = (node.Object == null ? node.Arguments : new[] { node.Object }.Concat(node.Arguments)).ToList();
            string textMethod;
            if (method.DeclaringType == typeof(string) && operands.Count == 2 && method.GetParameters().All(p => p.ParameterType == typeof(string)) && TextMethods.TryGetValue(method.Name, out textMethod))
            {
                return (method.Name == "Contains" ? FullText(node) : null) ?? Expression.Call(Function(textMethod), operands.Select(Visit));
            }

            var arguments = node.Arguments.Select(Visit).ToList();
            if (node.Object != null)
            {
                return Guard(VisitLifted(node.Object), node.Object.Type, target => Expression.Call(target, method, arguments));
            }

            if (method.DeclaringType == typeof(Enumerable) && arguments.Count > 0)
            {
                return Guard(arguments[0], node.Arguments[0].Type, source => Expression.Call(method, new[] { source }.Concat(arguments.Skip(1))));
            }

            return node.Update(null, arguments);
        }

        /// <summary>
        /// Visits a node, leaving a value type lifted to nullable where NULL can reach it, so that the
        /// operator above it can propagate the NULL.
        /// </summary>
        private Expression VisitLifted(Expression node)
        {
            return base.Visit(node);
        }

        /// <summary>
        /// Turns column.Contains(text) into CONTAINS or FREETEXT when the text carries a
        /// FullTextSearchModelUtil mark; null when it does not.
        /// </summary>
        private Expression FullText(MethodCallExpression node)
        {
            var finder = new ParameterFinder();
            finder.Visit(node.Arguments[0]);
            if (finder.Found)
            {
                return null;
            }

            var text = Expression.Lambda<Func<string>>(node.Arguments[0]).Compile()();
            foreach (var mode in FullTextModes)
            {
                if (text == null || !text.StartsWith(mode.Prefix, StringComparison.Ordinal))
                {
                    continue;
                }

                var searchText = Expression.Constant(text.Substring(mode.Prefix.Length));
                var column = node.Object as MemberExpression;
                if (mode.RowPredicate != null && column != null && column.Expression != null)
                {
                    return Expression.Call(Function(mode.RowPredicate), Convert(Visit(column.Expression), typeof(object)), searchText);
                }

                return Expression.Call(Function(mode.ColumnPredicate), Visit(node.Object), searchText);
            }

            return null;
        }

        /// <summary>
        /// Reads through a receiver that may be NULL: a null reference (other than the row itself or a
        /// captured value) or a value already lifted to NULL gives NULL, lifting a value type to nullable.
        /// </summary>
        private static Expression Guard(Expression receiver, Type originalType, Func<Expression, Expression> access)
        {
            Expression isNull;
            var target = receiver;
            if (receiver.Type != originalType)
            {
                isNull = Expression.Not(Expression.Property(receiver, "HasValue"));
                target = Expression.Property(receiver, "Value");
            }
            else if (!originalType.IsValueType && !(receiver is ParameterExpression) && !(receiver is ConstantExpression))
            {
                isNull = Expression.ReferenceEqual(receiver, Expression.Constant(null, originalType));
            }
            else
            {
                return access(receiver);
            }

            var body = access(target);
            var type = Lifted(body.Type);
            return Expression.Condition(isNull, Expression.Default(type), Convert(body, type));
        }

        private static Type Lifted(Type type)
        {
            return type.IsValueType && type != typeof(void) && !IsNullable(type) ? typeof(Nullable<>).MakeGenericType(type) : type;
        }

        private static bool IsNullable(Type type)
        {
            return Nullable.GetUnderlyingType(type) != null;
        }

        private static Expression Convert(Expression expression, Type type)
        {
            return expression.Type == type ? expression : Expression.Convert(expression, type);
        }

        private static System.Reflection.MethodInfo Function(string name)
        {
            return typeof(SqlServerFunctions).GetMethod(name);
        }

        private sealed class ParameterFinder : ExpressionVisitor
        {
            public bool Found { get; private set; }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                Found = true;
                return node;
            }
        }
    }
}
