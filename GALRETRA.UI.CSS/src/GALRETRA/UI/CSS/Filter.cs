/*
 * Filters the rows of one data grid column by three criteria that must all hold: a text search
 * with a chosen comparison, a list of tickable distinct values, and a Start/End range of T. Filt
 * is called per cell value and caches each answer. Changes to the text, the comparison, the range
 * or a tick update IsFilte and flip a DelayNotification, whose callback raises OnFilter and
 * refreshes Description and CheckedText. SetCheckContents hands the column's current values to a
 * second DelayNotification, whose callback rebuilds the tick list. FilterRange holds the bounds
 * and reports its own changes through FilterChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Text.RegularExpressions;
using GALRETRA.UI.CSS.Controls.DataGrid;
using GALRETRA.UI.CSS.Utilitys;
using GALRETRA.UI.Utility;
using static GALRETRA.UI.Utility.AppLog;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// T is the column's value type: it picks the enum path for the tick list, the numeric or date
    /// comparisons in Search, and the bound type of Range.
    /// </summary>
    public class Filter<T> : NotifyPropertyChanged, IFilter, IFilterClear where T : IComparable
    {
        public Filter(DataGridColumn dataGridColumn)
        {
            // Each change site flips this bool, so every set differs from the last one; the
            // callback ignores the bool and reads the filter's current state instead.
            DelayNotification = new DelayNotification<bool>(b =>
            {
                OnFilter?.Invoke();
                this.RaisePropertyChanged(() => Description);
                // Ticked entries are joined with commas in tick-list order, e.g. entries shown as
                // A and C give "A,C".
                CheckedText = string.Join(",", CheckFilters.Where(i => i.IsChecked).Select(i => i.ContentString).ToArray());
            }){IsForceRefrush = false};
            DelayItemsChanged = new DelayNotification<IEnumerable<object>>(value =>
            {
                // Non-enum columns mirror the values passed in: entries whose value is gone are
                // dropped, each new distinct value gets an entry, and kept entries keep their tick
                // state.
                if (!typeof(T).IsEnum)
                {
                    // Distinct uses the default equality of the values, so two cells holding 3
                    // give one entry.
                    var itemsDis = new List<object>(value).Distinct().ToList();
                    var removeColls = CheckFilters.Where(i => !itemsDis.Contains(i.Content)).ToList();
                    CheckFilters.RemoveRange(removeColls);
                    foreach (var v in itemsDis)
                    {
                        if (!CheckFilters.Select(i => i.Content).Contains(v))
                        {
                            CheckFilters.Add(new CheckFilter(this) { Content = v, DataGridColumn = DataGridColumn });
                        }
                    }
                    // A new sorted list replaces the old one, so the CheckFilters setter announces
                    // the change.
                    CheckFilters = CheckFilters.OrderBy(i => i.Content).ToList();
                }
                else
                {
                    // Enum columns list every member of T, even values that never occur; because
                    // this runs only while the list is empty, later item sets leave it as it is.
                    if (CheckFilters.IsEmpty())
                    {
                        CheckFilters = Enum.GetValues(typeof(T)).Cast<T>().Select(i => new CheckFilter(this) { Content = i, DataGridColumn = DataGridColumn }).ToList();
                    }
                }
            }){IsForceRefrush = false};
            DataGridColumn = dataGridColumn;
            Binding = DataGridUnit.ToBingding(DataGridColumn);

            // Range changes refresh IsFilte and flip DelayNotification, which is why
            // DelayNotification is created before this handler.
            Range = new FilterRange<T>();
            Range.FilterChanged += () =>
            {
                SetIsFilte();
                DelayNotification.Value = !DelayNotification.Value;
            };
            // The event is shared by all CheckFilter instances, so changes to entries that belong
            // to other filters are ignored. The event is static, so the handler holds the filter
            // weakly and removes itself once the filter is collected; the event does not keep the
            // filters of closed grids, or their columns, alive.
            var weakFilter = new WeakReference<Filter<T>>(this);
            // Declared before it is assigned so that the lambda can refer to itself when it
            // unsubscribes; C# does not let a local be read inside its own initializer.
            Action<CheckFilter, bool> onIsCheckedChanged = null;
            onIsCheckedChanged = (sender, isChecked) =>
            {
                if (!weakFilter.TryGetTarget(out var filter))
                {
                    CheckFilter.IsCheckedChanged -= onIsCheckedChanged;
                }
                else if (filter.CheckFilters.Contains(sender))
                {
                    filter.SetIsFilte();
                    filter.DelayNotification.Value = !filter.DelayNotification.Value;
                }
            };
            CheckFilter.IsCheckedChanged += onIsCheckedChanged;
            SearchTypeList = this.Enums<SearchType>().ToList();
        }

        /// <summary>
        /// Cache of Filt answers, keyed by the formatted value followed by the filter text; it is
        /// cleared when FilterText or SearchType is set, not when ticks or the range change.
        /// </summary>
        private readonly Dictionary<string, bool> FilterResult = new Dictionary<string, bool>();
        /// <summary>
        /// Filter strings whose evaluation threw once; being static, it is shared by every Filter
        /// with the same T, and Search answers false for these strings from then on.
        /// </summary>
        private static readonly Dictionary<string, bool> RegexError = new Dictionary<string, bool>();
        private readonly DelayNotification<IEnumerable<object>> DelayItemsChanged;
        private readonly DelayNotification<bool> DelayNotification;
        private string checkedText;

        private List<CheckFilter> checkFilters = new List<CheckFilter>();
        private string filterText;
        private bool isFilte;
        private SearchType searchType = SearchType.Contains;

        public event Action<bool> IsFilteChanged;
        public event Action OnFilter;

        public Binding Binding { get; }

        public string CheckedText
        {
            get { return checkedText; }
            set { Set(() => CheckedText, ref checkedText, value); }
        }

        public List<CheckFilter> CheckFilters
        {
            get { return checkFilters; }
            set { Set(() => CheckFilters, ref checkFilters, value); }
        }

        public DataGridColumn DataGridColumn { get; }

        public string Description
        {
            get
            {
                // One part is added per criterion that is both enabled in FilterType and in use,
                // joined by "  且  ", e.g. header Name with FilterText ab gives "[Name] 包含 [ab]";
                // with nothing in use the result is the empty string.
                var desclist = new List<string>();
                if (FilterType.HasFlag(FilterType.EnableSearch))
                {
                    if (!FilterText.IsEmpty())
                    {
                        desclist.Add($"[{DataGridColumn.Header}] 包含 [{FilterText}]");
                    }
                }
                if (FilterType.HasFlag(FilterType.EnableCheck))
                {
                    if (!CheckFilters.Where(i => i.IsChecked).IsEmpty())
                    {
                        desclist.Add($"[{DataGridColumn.Header}] 在 ({string.Join(",", CheckFilters.Where(i => i.IsChecked).Select(i => "[" + i.ContentString + "]").ToList())}) 之中");
                    }
                }
                if (FilterType.HasFlag(FilterType.EnableRang))
                {
                    var rangeDescription = Range.GetDescription(DataGridColumn.Header);
                    if (!rangeDescription.IsEmpty())
                    {
                        desclist.Add(rangeDescription);
                    }
                }

                return string.Join("  且  ", desclist);
            }
        }

        public string FilterText
        {
            get { return filterText; }
            set
            {
                ClearFilteResult();
                Set(() => FilterText, ref filterText, value);
                SetIsFilte();
                DelayNotification.Value = !DelayNotification.Value;
            }
        }

        public FilterType FilterType { get; set; }

        public bool IsFilte
        {
            get { return isFilte; }
            private set
            {
                // IsFilteChanged fires on every assignment, even when the value has not changed.
                Set(() => IsFilte, ref isFilte, value);
                IsFilteChanged?.Invoke(value);
            }
        }

        public FilterRange<T> Range { get; set; }

        public SearchType SearchType
        {
            get { return searchType; }
            set
            {
                // The cache key holds the value and the text but not the comparison, so stored
                // answers must be dropped when SearchType changes.
                ClearFilteResult();
                Set(() => SearchType, ref searchType, value);
                DelayNotification.Value = !DelayNotification.Value;
            }
        }

        public List<SearchType> SearchTypeList { get; set; }

        public void Clear()
        {
            // Clear writes the fields through Set, not through the FilterText and Range setters,
            // so the FilterResult cache is kept and neither FilterText's setter nor Range's
            // FilterChanged flips DelayNotification.
            Set(() => FilterText, ref filterText, string.Empty);
            foreach (var checkFilter in CheckFilters)
            {
                checkFilter.Clear();
            }
            Range.Clear();
            SetIsFilte();
            CheckedText = "";
        }

        public void ClearFilteResult()
        {
            FilterResult.Clear();
        }

        /// <summary>
        /// Turns a value into the text shown for it: null, and the empty string when the binding
        /// has no converter, become "空"; a bool gets template-column or plain wording; otherwise
        /// the binding's converter runs with the value's own type as target, and failing that
        /// ToString.
        /// </summary>
        public string Converter(object content)
        {
            if (content == null)
            {
                return "空";
            }
            if (content is bool)
            {
                bool c = (bool)content;
                if (DataGridColumn is DataGridTemplateColumn)
                {
                    return c ? "选中" : "未选中";
                }
                else
                {
                    return c ? "是" : "否";
                }
            }
            if (Binding?.Converter != null)
            {
                return Binding.Converter.Convert(content, content.GetType(), Binding.ConverterParameter, System.Globalization.CultureInfo.CurrentCulture).ToString();
            }
            var contentValue = content as String;
            if (contentValue != null && contentValue.IsEmpty())
            {
                return "空";
            }
            return content.ToString();
        }

        /// <summary>
        /// Only the range criterion checks FilterType; the text and tick criteria apply whenever
        /// they are set.
        /// </summary>
        public bool Filt(object value)
        {
            var key = null as string;
            // E.g. value A1 with filter text x gives the key "A1x"; with no text the key is "A1".
            if (filterText.IsEmpty())
            {
                key = string.Format("{0}", value);
            }
            else
            {
                key = string.Format("{0}{1}", value, filterText);
            }
            if (FilterResult.ContainsKey(key))
            {
                return FilterResult[key];
            }
            // Text matches on the raw value or on its initials; negated types must hold for both.
            // The initials are upper-cased on both sides, so that form ignores case. With nothing
            // ticked, the tick check passes every value.
            var negated = SearchType == SearchType.NotEquals || SearchType == SearchType.NotContains
                || SearchType == SearchType.NotLike || SearchType == SearchType.NotMatch
                || SearchType == SearchType.NotStartsWith || SearchType == SearchType.NotEndsWith;
            // Example: Contains with text zs passes a value whose upper-cased initials contain ZS
            // even if its raw text lacks zs; with entries 1 and 2 ticked, value 3 still fails
            // whatever the text says.
            var f = (FilterText.IsEmpty() 
                || (negated
                    ? Search(value?.ToString(),FilterText,SearchType) && Search(value != null ? Chinese2Spell.FirstPY(value.ToString()).ToUpper() : null, FilterText.ToUpper(), SearchType)
                    : Search(value?.ToString(),FilterText,SearchType) || Search(value != null ? Chinese2Spell.FirstPY(value.ToString()).ToUpper() : null, FilterText.ToUpper(), SearchType))) 
                && (CheckFilters.Where(i => i.IsChecked).IsEmpty()
                || CheckFilters?.Where(i => i.IsChecked).Select(i => i.Content).Contains(value) == true) 
&& ((FilterType.HasFlag(FilterType.EnableRang) == false) || Range.IsIn(value.As<T>()));
            
            FilterResult.Add(key, f);
            return f;
        }

        /// <summary>
        /// This only passes the values on; the tick list is rebuilt by DelayItemsChanged's callback
        /// set up in the constructor.
        /// </summary>
        public void SetCheckContents(IEnumerable<object> items)
        {
            DelayItemsChanged.Value = items;
        }

        /// <summary>
        /// Compares one source string with the filter: a null source fails every type, and any
        /// exception records the filter in RegexError so it fails from then on.
        /// </summary>
        private static bool Search(string source, string filter, SearchType searchType)
        {
            try
            {
                if (RegexError.ContainsKey(filter))
                {
                    return false;
                }

                if (source == null)
                {
                    return false;
                }

                switch (searchType)
                {
                    case SearchType.Equals:
                        return source == filter;

                    case SearchType.NotEquals:
                        return source != filter;

                    // For value-type T, DateTime columns compare the full date-time when the
                    // filter is longer than 8 characters and parses as one, or else the time of
                    // day when it parses as a TimeSpan; e.g. "08:30:00" has 8 characters and
                    // compares TimeOfDay. Other value types compare as doubles, and reference
                    // types use string.Compare. The three cases below take the same steps.
                    case SearchType.Less:
                        if (typeof(T).IsValueType)
                        {
                            if (typeof(T) == typeof(DateTime))
                            {
                                if (filter.Length > 8 && DateTime.TryParse(filter, out var d))
                                {
                                    return source.ToDateTime() < d;
                                }
                                if (TimeSpan.TryParse(filter, out var ts))
                                {
                                    return source.ToDateTime().TimeOfDay < ts;
                                }
                            }
                            return source.ToDouble() < filter.ToDouble();
                        }
                        return string.Compare(source, filter) < 0;

                    case SearchType.LessEquals:
                        if (typeof(T).IsValueType)
                        {
                            if (typeof(T) == typeof(DateTime))
                            {
                                if (filter.Length > 8 && DateTime.TryParse(filter, out var d))
                                {
                                    return source.ToDateTime() <= d;
                                }
                                if (TimeSpan.TryParse(filter, out var ts))
                                {
                                    return source.ToDateTime().TimeOfDay <= ts;
                                }
                            }
                            return source.ToDouble() <= filter.ToDouble();
                        }
                        return string.Compare(source, filter) <= 0;

                    case SearchType.Greater:
                        if (typeof(T).IsValueType)
                        {
                            if (typeof(T) == typeof(DateTime))
                            {
                                if (filter.Length > 8 && DateTime.TryParse(filter, out var d))
                                {
                                    return source.ToDateTime() > d;
                                }
                                if (TimeSpan.TryParse(filter, out var ts))
                                {
                                    return source.ToDateTime().TimeOfDay > ts;
                                }
                            }
                            return source.ToDouble() > filter.ToDouble();
                        }
                        return string.Compare(source, filter) > 0;

                    case SearchType.GreaterEquals:
                        if (typeof(T).IsValueType)
                        {
                            if (typeof(T) == typeof(DateTime))
                            {
                                if (filter.Length > 8 && DateTime.TryParse(filter, out var d))
                                {
                                    return source.ToDateTime() >= d;
                                }
                                if (TimeSpan.TryParse(filter, out var ts))
                                {
                                    return source.ToDateTime().TimeOfDay >= ts;
                                }
                            }
                            return source.ToDouble() >= filter.ToDouble();
                        }
                        return string.Compare(source, filter) >= 0;

                    // Contains, StartsWith, EndsWith and Equals are case sensitive; Like and Match
                    // ignore case.
                    case SearchType.Contains:
                        return source.Contains(filter);

                    case SearchType.NotContains:
                        return !source.Contains(filter);

                    case SearchType.Like:
                        return Regex.IsMatch(source, WildCardToRegex(filter), RegexOptions.IgnoreCase);

                    case SearchType.NotLike:
                        return !Regex.IsMatch(source, WildCardToRegex(filter), RegexOptions.IgnoreCase);

                    case SearchType.Match:
                        // A lone * is not a valid regular expression, so it is taken as match-all
                        // here and as match-nothing for NotMatch.
                        if (filter == "*")
                        {
                            return true;
                        }
                        return Regex.IsMatch(source, filter, RegexOptions.IgnoreCase);

                    case SearchType.NotMatch:

                        if (filter == "*")
                        {
                            return false;
                        }
                        return !Regex.IsMatch(source, filter, RegexOptions.IgnoreCase);

                    case SearchType.StartsWith:
                        return source.StartsWith(filter);

                    case SearchType.NotStartsWith:
                        return !source.StartsWith(filter);

                    case SearchType.EndsWith:
                        return source.EndsWith(filter);

                    case SearchType.NotEndsWith:
                        return !source.EndsWith(filter);

                    // Search types not listed here pass every value.
                    default:
                        return true;
                }
            }
            catch (Exception ex)
            {
                ShellLogger.Warn("Filter.Search");
                ShellLogger.Warn(ex);
                // Once a filter is recorded here, later calls with it return false at once and do
                // not log again.
                RegexError.Add(filter, true);
                return false;
            }
        }

        /// <summary>
        /// Escapes the text, then turns the escaped ? and * into . and .*, anchored at both ends;
        /// e.g. a*b? becomes ^a.*b.$, so a Like filter has to match the whole value.
        /// </summary>
        private static string WildCardToRegex(string wildcard)
        {
            return "^" + Regex.Escape(wildcard).Replace("\\?", ".").Replace("\\*", ".*") + "$";
        }

        /// <summary>
        /// Filtering is on when there is filter text, any ticked entry or a range in use. Each
        /// assignment raises IsFilteChanged, so one call raises it two or three times, and the last
        /// time carries the result.
        /// </summary>
        private void SetIsFilte()
        {
            IsFilte = !FilterText.IsEmpty();
            if (!CheckFilters.IsEmpty())
            {
                IsFilte = IsFilte | CheckFilters.Contains(i => i.IsChecked);
            }
            IsFilte |= Range.IsFilte;
        }
    }

    /// <summary>
    /// Holds an inclusive Start to End range over T; setting either bound through its property
    /// raises FilterChanged, which Filter uses to refresh.
    /// </summary>
    public class FilterRange<T> : NotifyPropertyChanged, IFilterClear where T : IComparable
    {
        private T end;

        private T start;

        public event Action FilterChanged;

        public T End
        {
            get { return end; }
            set
            {
                Set(() => End, ref end, value);
                FilterChanged?.Invoke();
            }
        }

        /// <summary>
        /// A range is in use unless both bounds are null or both equal DEFAULT; e.g. for int, 0 to
        /// 0 counts as unused. IsIn skips only null bounds, so a value-type bound left at its
        /// default is still compared.
        /// </summary>
        public bool IsFilte
        {
            get
            {
                if (Start == null && End == null)
                {
                    return false;
                }
                if (Start?.CompareTo(DEFAULT) == 0 && End?.CompareTo(DEFAULT) == 0)
                {
                    return false;
                }
                return true;
            }
        }

        public T Start
        {
            get { return start; }
            set
            {
                Set(() => Start, ref start, value);
                FilterChanged?.Invoke();
            }
        }

        /// <summary>
        /// Never assigned, so it stays default(T), e.g. 0 for int and null for string; it marks the
        /// unset state of both bounds.
        /// </summary>
        private T DEFAULT { get; set; }

        /// <summary>
        /// Start ≤ value ≤ End; a range not in use (see IsFilte) holds every value, and a null
        /// end bounds nothing.
        /// </summary>
        public bool IsIn(T value)
        {
            if (!IsFilte)
            {
                return true;
            }
            return (Start == null || Start.CompareTo(value) <= 0) && (End == null || End.CompareTo(value) >= 0);
        }

        /// <summary>
        /// Both bounds are reset through Set, not through the properties, so FilterChanged is not
        /// raised.
        /// </summary>
        public void Clear()
        {
            Set(() => Start, ref start, DEFAULT);
            Set(() => End, ref end, DEFAULT);
        }

        /// <summary>
        /// Returns null only when both bounds equal DEFAULT; otherwise it formats both, e.g. int
        /// bounds 1 and 5 with header Qty give "[1]≤[Qty]≤[5]". DateTime bounds use the yyyy-MM-dd
        /// HH:mm:ss form.
        /// </summary>
        public string GetDescription(object header)
        {
            if (Start.CompareTo(End) == 0)
            {
                if (Start.CompareTo(DEFAULT) == 0)
                {
                    return null;
                }
            }
            return $"[{GetString(start)}]≤[{header}]≤[{GetString(End)}]";
        }

        private string GetString(dynamic d)
        {
            if (d is DateTime)
            {
                return ((DateTime)d).ToString("yyyy-MM-dd HH:mm:ss");
            }
            return d.ToString();
        }
    }
}
