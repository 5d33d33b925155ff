using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

using LinqKit;

namespace Syteto.Common.Utils;

/// <summary>
/// Helper class to dynamically create a LINQ ExpressionStarter for filtering
/// </summary>
public static class PredicateHelper
{
    /// <summary>
    /// Maps query string operators to their corresponding LINQ expression types
    /// </summary> 
    private static readonly Dictionary<string, ExpressionType> OperatorMap = new()
    {
        {":>=", ExpressionType.GreaterThanOrEqual },
        {":>" , ExpressionType.GreaterThan },
        {":<=", ExpressionType.LessThanOrEqual },
        {":<" , ExpressionType.LessThan },
        {":!" , ExpressionType.NotEqual },
        {":" , ExpressionType.Equal },
    };

    /// <summary>
    /// Builds a dynamic LINQ predicate from a structured query string
    /// </summary>
    /// <typeparam name="T">Target model type</typeparam>
    /// <param name="query">Query string in the format: Field:Value|Field2:Value2,Field3:Value3</param>
    /// <returns>Constructed ExpressionStarter for filtering</returns>
    public static ExpressionStarter<T> BuildExpression<T>(string query)
    {
        // Starts false, so an empty or fully skipped query matches nothing unless an OR group
        // contributes.
        var predicate = PredicateBuilder.New<T>();
        var parameter = Expression.Parameter(typeof(T), "x");

        foreach (var orGroup in query.Split('|'))
        {
            // Starts true, so an OR group whose conditions are all skipped matches every row.
            var andPredicate = PredicateBuilder.New<T>(true);

            foreach (var condition in orGroup.Split(','))
            {
                try
                {
                    // Find first operator present in OperatorMap
                    var foundOperator = OperatorMap.Keys.FirstOrDefault(condition.Contains);
                    if (foundOperator == null)
                    {
                        continue;
                    }

                    var conditionParts = condition.Split(foundOperator, 2);
                    var fieldPath = conditionParts[0].Trim();
                    var valueStr = conditionParts[1].Trim();

                    var parsedOperator = OperatorMap[foundOperator];

                    // Build potential nested Property Expression
                    Expression property = parameter;
                    Type currentType = typeof(T);

                    // Call AssignProperties
                    AssignProperties(fieldPath, ref property, ref currentType);

                    // Build predicate with proper type
                    var constant = Expression.Constant(AssignTypeValue(valueStr, currentType), currentType);
                    // Ordering operators on strings or other types without them throw here and the
                    // condition is skipped.
                    var body = Expression.MakeBinary(parsedOperator, property, constant);
                    var lambda = Expression.Lambda<Func<T, bool>>(body, parameter);
                    // Expand inlines LinqKit invocations so query providers receive a plain
                    // expression tree.
                    andPredicate = andPredicate.And(lambda.Expand());
                }
                catch
                {
                    // Skip bad field or format
                    continue;
                }
            }
            predicate = predicate.Or(andPredicate);
        }
        return predicate;
    }

    /// <summary>
    /// Converts query string value to appropriate .NET type for constant comparison,
    /// supports Guid, strings, nullable, and primitive types with invariant culture.
    /// </summary>
    /// <param name="valueStr">String representation of the value to convert</param>
    /// <param name="currentType">Target type to convert the string value to</param>
    /// <returns>Converted value as the target type</returns>
    /// <exception cref="FormatException">Thrown when string cannot be parsed to target type</exception>
    private static object AssignTypeValue(string valueStr, Type currentType)
    {
        // Guid is handled first because Convert.ChangeType cannot produce a Guid from a string.
        return currentType == typeof(Guid)
            ? Guid.Parse(valueStr)
            : currentType == typeof(string)
                ? valueStr
                : Nullable.GetUnderlyingType(currentType) != null
                    ? Convert.ChangeType(valueStr, Nullable.GetUnderlyingType(currentType)!, CultureInfo.InvariantCulture)
                    : Convert.ChangeType(valueStr, currentType, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Resolves a dot-separated property path into nested property expressions
    /// </summary>
    /// <param name="propertyPath">Dot-separated property path</param>
    /// <param name="property">Nested Expression class - sets the appropriate parameter to access the expected property</param>
    /// <param name="currentType">Type of class the sequential path is applied to</param>
    /// <exception cref="ArgumentException">Throws an error if a Property type is not available</exception>
    private static void AssignProperties(string propertyPath, ref Expression property, ref Type currentType)
    {
        // Matching ignores case, so "user.name" resolves User.Name; each step advances currentType
        // for the next segment.
        foreach (string propName in propertyPath.Split('.'))
        {
            PropertyInfo prop = currentType.GetProperty(
                propName,
                BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public
            ) ?? throw new ArgumentException($"Property '{propName}' not found on {currentType.Name}");
            property = Expression.Property(property, prop);
            currentType = prop.PropertyType;
        }
    }
}
