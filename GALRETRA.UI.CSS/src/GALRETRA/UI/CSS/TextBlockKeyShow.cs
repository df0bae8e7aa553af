/*
 * Behavior that renders a TextBlock's Text with bracketed segments colored. Text such as "Hello
 * [world]" shows "Hello world" with "world" in the default highlight brush, and "[Red|alert]"
 * shows "alert" in the brush that BrushConverter makes from the part before the pipe. The text is
 * rebuilt as one Run per character whenever Text changes or the behavior is attached. Runs inside
 * brackets get their color, and then the bracket and prefix runs are removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interactivity;
using System.Windows.Media;


namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// 文本高亮显示
    /// </summary>
    public class TextBlockKeyShow : Behavior<TextBlock>
    {
        public const string LINK = "link:";

        private static readonly BrushConverter BrushConverter = new BrushConverter();

        /// <summary>
        /// Changing Text rebuilds the inlines through OnTextPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBlockKeyShow), new PropertyMetadata(null, OnTextPropertyChanged));

        private static Brush brush;



        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        #region dependency methond
        /// <summary>
        /// 系统高亮显示默认色
        /// </summary>
        private static Brush Brush
        {
            get
            {
                // Built once on first use and then shared by every instance.
                if (brush != null)
                    return brush;
                var cConverter = new BrushConverter();
                brush = (Brush)cConverter.ConvertFromString("#FF31A8FF");
                return brush;
            }
        }
        #endregion

        #region implement methond
        /// <summary>
        /// 设置TextBlock文本匹配高亮颜色的方法
        /// </summary>
        public void CreateHighLightTextBlock()
        {
            // In design mode, with no attached TextBlock or with null Text, the block is just
            // blanked. Each regex match runs from a '[' to the next ']' with no ']' inside, so
            // brackets do not nest.
            if (!DesignerHelper.IsInDesignModeStatic && AssociatedObject != null && Text != null)
            {
                //获取匹配颜色标记的正则对象集合
                var regexs = Regex.Matches(Text, @"\[[^\]]*\]");
                //输出文本的TextBlock
                var tb = AssociatedObject;
                // Resets the block's existing text before the new runs are added.
                tb.Text = null;

                //记录每一次颜色关键字左括号的下个位置
                var splitSymbol = new List<int>();
                //装载高亮的字符
                var runList = Text.Select(item => new Run(item.ToString())).ToList();

                //循环处理需要匹配的颜色集合
                foreach (Match item in regexs)
                {
                    var color = Brush;

                    var link = item.ToString();
                    var s = link.Split('|');
                    // Only a segment with a pipe gets a custom brush. For "[Red|abc]" at index i,
                    // the loop adds i+2 to i+5 to splitSymbol and stops at the pipe; these are the
                    // one-based positions of the runs R, e, d and | used by the removal loop
                    // below.
                    if (s.Length > 1)
                    {
                        // If the prefix is not a valid brush, the conversion throws before any
                        // position is recorded, so the whole inside, pipe included, stays visible
                        // in the default brush.
                        try
                        {
                            color =(Brush)BrushConverter.ConvertFromString(s[0].Replace("[", ""));

                            for (int index = 1; index < link.Length + 1; index++)
                            {
                                if (link[index - 1] == '|')
                                    break;
                                splitSymbol.Add(item.Index + index + 1);
                            }
                        }
                        catch
                        {
                        }
                    }
                    //将匹配到的字符包括左右选取的长度颜色配置
                    for (int cur = item.Index + 1; cur < item.Index + item.Length - 1; cur++)
                    {
                        // Colors every character between the brackets, including the prefix runs
                        // that are removed afterwards.
                        runList[cur].Foreground = color;
                    }
                }

                // Walks backward so removals do not shift runs not yet visited; index is
                // one-based, matching the splitSymbol positions. Every '[' and ']' run is dropped,
                // whether or not it was part of a match.
                for (int index = runList.Count; index > 0; index--)
                {
                    var run = runList[index - 1];
                    //去除标记符的左右括号
                    if (run.Text == "[" || run.Text == "]" || splitSymbol.Contains(index))
                    {
                        runList.Remove(run);
                    }
                }

                //将处理过后的字符串添加到文本
                tb.Inlines.AddRange(runList);

            }
            else
            {
                var tb = AssociatedObject;
                if (tb != null)
                    tb.Text = "";
            }
        }
        #endregion

        #region override methond
        /// <summary>
        /// Builds the inlines as soon as the TextBlock is attached, since Text may have been set
        /// earlier, when its callback found no AssociatedObject.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            CreateHighLightTextBlock();
        }
        #endregion

        #region Events
        /// <summary>
        /// 文本修改事件的回调方法
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TextBlockKeyShow)d).CreateHighLightTextBlock();
        }
        #endregion
    }
}
