// Stand-in for the content server (README, "Stand-ins"): search over the index. Conditions and
// groups are clauses with a rule: every Must clause has to hold and no MustNot clause may; when
// there is no Must clause, one of the May clauses has to hold (if there are any). A group holds
// when its own clauses do. Has: the entity has the property, containing the text when one is
// given; EQ/NE compare (a '*' in a text stands for any text); GT/GTEQ/LT/LTEQ compare dates as
// dates, numbers as numbers, else text ignoring case. Pages are PageSize long; the bookmark is
// where the next page starts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Connect.Service.Contracts.R2013;

namespace ContentService
{
    public partial class ContentIndex
    {
        public SearchResults Search(Query query, int pageSize)
        {
            List<Entry> entries = Entries;
            List<Entry> hits = entries.Where(e => Holds(e, query.Conditions, query.Groups)).ToList();
            hits.Sort((a, b) => Compare(a, b, query.Sort ?? new Query.SortProperty[0]));

            int start = 0;
            if (!string.IsNullOrEmpty(query.Bookmark) && (!int.TryParse(query.Bookmark, NumberStyles.None, CultureInfo.InvariantCulture, out start) || start > hits.Count))
                throw ServiceFaults.Create(ServiceFaults.ValueMissing, "Bookmark");
            Entity[] page = hits.Skip(start).Take(pageSize).Select(e => ToEntity(e, query.PropertiesToGet)).ToArray();
            int next = start + page.Length;
            return new SearchResults(hits.Count, page.Length, page, next < hits.Count ? next.ToString(CultureInfo.InvariantCulture) : null)
            {
                AdditionalEntityResults = entries.Where(e => query.AdditionalEntityIds != null && query.AdditionalEntityIds.Contains(e.Id)).Select(e => ToEntity(e, query.PropertiesToGet)).ToArray()
            };
        }

        private static Entity ToEntity(Entry entry, PropertyId[] propertiesToGet)
        {
            bool all = propertiesToGet == null || propertiesToGet.Length == 0;
            IEnumerable<Property> properties = all ? entry.Properties : entry.Properties.Where(p => propertiesToGet.Any(g => string.Equals(g.Key, p.Id, StringComparison.OrdinalIgnoreCase)));
            return new Entity(entry.Id, entry.ProviderId, properties.ToArray(), all);
        }

        private static bool Holds(Entry entry, QueryCondition[] conditions, Query.Group[] groups)
        {
            // Both rule enums are May, Must, MustNot.
            IEnumerable<KeyValuePair<int, Func<bool>>> clauses =
                (conditions ?? new QueryCondition[0]).Select(c => new KeyValuePair<int, Func<bool>>((int)c.Rule, () => Holds(entry, c)))
                .Concat((groups ?? new Query.Group[0]).Select(g => new KeyValuePair<int, Func<bool>>((int)g.Rule, () => Holds(entry, g.Conditions, g.Groups))));
            bool must = false, may = false, mayHeld = false;
            foreach (KeyValuePair<int, Func<bool>> clause in clauses)
            {
                bool held = clause.Value();
                if (clause.Key == (int)QueryCondition.RuleType.Must)
                {
                    if (!held)
                        return false;
                    must = true;
                }
                else if (clause.Key == (int)QueryCondition.RuleType.MustNot)
                {
                    if (held)
                        return false;
                }
                else
                {
                    may = true;
                    mayHeld |= held;
                }
            }
            return must || !may || mayHeld;
        }

        private static bool Holds(Entry entry, QueryCondition condition)
        {
            if (condition.Property == null)
                return false;
            object value = entry.Get(condition.Property.Id), wanted = condition.Property.Value;
            switch (condition.Operator)
            {
                case QueryCondition.OperatorType.Has:
                    return value != null && (string.IsNullOrEmpty(Text(wanted)) || Text(value).IndexOf(Text(wanted), StringComparison.OrdinalIgnoreCase) >= 0);
                case QueryCondition.OperatorType.EQ:
                    return value != null && Equal(value, wanted);
                case QueryCondition.OperatorType.NE:
                    return value == null || !Equal(value, wanted);
            }
            if (value == null || wanted == null)
                return false;
            int order = Order(value, wanted);
            switch (condition.Operator)
            {
                case QueryCondition.OperatorType.GT: return order > 0;
                case QueryCondition.OperatorType.GTEQ: return order >= 0;
                case QueryCondition.OperatorType.LT: return order < 0;
                default: return order <= 0;
            }
        }

        private static bool Equal(object value, object wanted)
        {
            string pattern = wanted as string;
            if (pattern != null && pattern.Contains("*"))
                return Regex.IsMatch(Text(value), "^" + Regex.Escape(pattern).Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return wanted != null && Order(value, wanted) == 0;
        }

        private static int Order(object a, object b)
        {
            DateTime date = b is DateTime ? Utc((DateTime)b) : DateTime.MinValue;
            double x, y;
            if (a is DateTime && (b is DateTime || DateTime.TryParse(Text(b), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out date)))
                return Utc((DateTime)a).CompareTo(date);
            if ((a is long || a is int || a is double) && double.TryParse(Text(a), NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                && double.TryParse(Text(b), NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                return x.CompareTo(y);
            return string.Compare(Text(a), Text(b), StringComparison.OrdinalIgnoreCase);
        }

        private static DateTime Utc(DateTime date)
        {
            return date.Kind == DateTimeKind.Local ? date.ToUniversalTime() : date;
        }

        private static string Text(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
        }

        /// <summary>By the sort properties (entities without one last), then by path.</summary>
        private static int Compare(Entry a, Entry b, Query.SortProperty[] sort)
        {
            foreach (Query.SortProperty by in sort)
            {
                object x = a.Get(by.Name), y = b.Get(by.Name);
                int order = x == null || y == null ? (x == null ? 1 : 0) - (y == null ? 1 : 0) : Order(x, y) * (by.Direction == Query.SortProperty.DirectionType.Descending ? -1 : 1);
                if (order != 0)
                    return order;
            }
            return string.CompareOrdinal(a.Key, b.Key);
        }
    }
}
