/*
 * Reads one field's values from each article through the selector given at construction and
 * flattens them into a set, so each value appears once. A HashSet has no defined order, which is
 * why the tests sort before comparing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dial.PlugInComponents.Model;

namespace Dial.PlugIns.Backend.ArticleSearch.Queries
{
    /// <summary>
    /// Collects the distinct values that the selector reads from each article.
    /// </summary>
    internal class ArticleValuesQuery<TResult> : IQuery<TResult>
    {
        private readonly Func<Article, IEnumerable<TResult>> _selectValues;

        public ArticleValuesQuery(Func<Article, IEnumerable<TResult>> selectValues)
        {
            _selectValues = selectValues;
        }

        public HashSet<TResult> Fetch(IEnumerable<Article> dataContext)
        {
            // The default comparer is used, so strings match case-sensitively.
            return new HashSet<TResult>(dataContext.SelectMany(_selectValues));
        }
    }
}
