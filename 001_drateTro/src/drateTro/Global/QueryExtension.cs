/*
 * Builds LINQ sort calls from property names given as text, so a query can be ordered by a column
 * chosen at run time. The string overload splits a SQL-like list and passes each key to the
 * single-key overload, which builds the lambda p => p.Property and calls the matching Queryable
 * method through the query's provider.
 */
using System;
using System.Linq;
using System.Linq.Expressions;


namespace drateTro.Global
{
    public static class QueryExtension
    {
        public static IQueryable<TEntity> OrderByExt<TEntity>(this IQueryable<TEntity> source, string orderByProperty, bool desc, bool isThenBy = false)
        {
            string command = isThenBy ? (desc ? "ThenByDescending" : "ThenBy") : (desc ? "OrderByDescending" : "OrderBy");
            var type = typeof(TEntity);
            // GetProperty matches the exact name and case; an unknown name gives null, and
            // building the member access then fails.
            var property = type.GetProperty(orderByProperty);
            var parameter = Expression.Parameter(type, "p");
            var propertyAccess = Expression.MakeMemberAccess(parameter, property);
            var orderByExpression = Expression.Lambda(propertyAccess, parameter);
            var resultExpression = Expression.Call(typeof(Queryable), command, new Type[] { type, property.PropertyType }, source.Expression, Expression.Quote(orderByExpression));
            return source.Provider.CreateQuery<TEntity>(resultExpression);
        }

        public static IQueryable<TEntity> OrderByExt<TEntity>(this IQueryable<TEntity> source, string sqlOrderByList)
        {
            // "Name desc, Id" gives OrderByDescending on Name, then ThenBy on Id. Any second word
            // other than desc, in any case, or no second word, sorts ascending. Name and direction
            // are split on a single space, so "Name  desc" yields an empty second word and sorts
            // ascending.
            string[] orderby = sqlOrderByList.Trim().Split(',');
            IQueryable<TEntity> result = source;
            int index = 0;
            foreach (var item in orderby)
            {
                string[] details = item.Trim().Split(' ');
                result = result.OrderByExt(details[0].Trim(), details.Length > 1 && details[1].Trim().ToLower() == "desc", index > 0);
                index = index + 1;
            }
            return result;
        }
    }
}
