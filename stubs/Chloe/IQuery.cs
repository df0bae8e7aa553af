// Stands in for Chloe.IQuery<T> of the Chloe ORM. The table is read whole and the conditions run as LINQ to
// objects; Max of a plain column runs as SQL.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Chloe
{
    /// <summary>
    /// Only filtering, listing, the first row and Max are declared here; Chloe's IQuery also offers
    /// ordering, paging, projection, counting and more.
    /// </summary>
    public interface IQuery<T>
    {
        IQuery<T> Where(Expression<Func<T, bool>> predicate);
        List<T> ToList();
        T FirstOrDefault();
        TResult Max<TResult>(Expression<Func<T, TResult>> selector);
    }

    class Query<T> : IQuery<T>
    {
        readonly DbContext context;
        readonly List<Func<T, bool>> predicates = new List<Func<T, bool>>();

        public Query(DbContext context)
        {
            this.context = context;
        }

        public IQuery<T> Where(Expression<Func<T, bool>> predicate)
        {
            var query = new Query<T>(context);
            query.predicates.AddRange(predicates);
            query.predicates.Add(predicate.Compile());
            return query;
        }

        public List<T> ToList()
        {
            return context.ReadAll<T>().Where(i => predicates.All(p => p(i))).ToList();
        }

        public T FirstOrDefault()
        {
            return ToList().FirstOrDefault();
        }

        public TResult Max<TResult>(Expression<Func<T, TResult>> selector)
        {
            if (predicates.Count == 0 && selector.Body is MemberExpression member && member.Expression == selector.Parameters[0])
            {
                var value = context.ReadMax(typeof(T), member.Member.Name);
                return (TResult)Descriptors.PrimitivePropertyDescriptor.ConvertFromDb(value, typeof(TResult));
            }
            return ToList().Max(selector.Compile());
        }
    }
}
