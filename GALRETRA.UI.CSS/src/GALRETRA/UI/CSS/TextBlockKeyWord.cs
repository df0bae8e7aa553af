/*
 * Highlights a keyword inside a WPF TextBlock by rebuilding the block's content as one Run per
 * character, then giving the Runs at matched positions the brush, bold weight and the block's font
 * size. Changing KeyWord, Text or KeyWordBrush reruns HighlighterKeyWords, and OnAttached runs it
 * once after capturing the TextBlock, so values set before attachment still take effect. Non-ASCII
 * keywords are matched directly in the displayed text. ASCII keywords are matched against pinyin
 * data from PinYinConverterHelp, or against each comma-separated piece of Text when Text holds
 * commas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Interactivity;
using System.Windows.Media;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.CSS {
    /// <summary>
    /// KeyWord特殊显示 --针对多音字模式（多音字\拼音\首字母）
    /// </summary>
    public class TextBlockKeyWord : Behavior<System.Windows.Controls.TextBlock> {
        public static readonly DependencyProperty KeyWordBrushProperty = DependencyProperty.Register("KeyWordBrush", typeof(Brush), typeof(TextBlockKeyWord), new PropertyMetadata(null, OnKeyWordBrushPropertyChanged));
        /// <summary>
        /// 关键字符颜色
        /// </summary>
        public Brush KeyWordBrush {
            get { return (Brush)GetValue( KeyWordBrushProperty ); }
            set { SetValue( KeyWordBrushProperty, value ); }
        }
        public static readonly DependencyProperty KeyWordProperty = DependencyProperty.Register("KeyWord", typeof(string), typeof(TextBlockKeyWord), new PropertyMetadata(null, OnKeyWordPropertyChanged));
        /// <summary>
        /// 当前被查询的关键词
        /// </summary>
        public string KeyWord {
            get { return (string)GetValue( KeyWordProperty ); }
            set { SetValue( KeyWordProperty, value ); }
        }
        /// <summary>
        /// Text only decides which matching path is taken and which pinyin is computed; the
        /// characters that are split and styled come from the TextBlock's own Text. A change reruns
        /// highlighting through the same callback as KeyWord.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBlockKeyWord), new PropertyMetadata(null, OnKeyWordPropertyChanged));
        public string Text {
            get { return (string)GetValue( TextProperty ); }
            set { SetValue( TextProperty, value ); }
        }
        /// <summary>
        /// Null until OnAttached, and HighlighterKeyWords returns early while it is null.
        /// </summary>
        private System.Windows.Controls.TextBlock textBlock;
        protected override void OnAttached() {
            base.OnAttached();
            this.textBlock = this.AssociatedObject;
            HighlighterKeyWords();
        }
        private static void OnKeyWordBrushPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var mu = d as TextBlockKeyWord;
            mu?.HighlighterKeyWords();
        }
        private static void OnKeyWordPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var mu = d as TextBlockKeyWord;
            mu?.HighlighterKeyWords();
        }
        private void HighlighterKeyWords() {
            if (DesignerHelper.IsInDesignModeStatic)
                return;
            // Nothing is rebuilt unless all four inputs are present, so a blank keyword leaves
            // whatever Runs an earlier pass styled.
            if (this.textBlock == null || String.IsNullOrWhiteSpace( KeyWord ) || String.IsNullOrWhiteSpace( Text ) || KeyWordBrush == null)
                return;
            bool isTotalPingYin = false;
            string highLightSource = this.textBlock.Text;
            // Each character becomes its own Run so that a match index maps directly to an Inline
            // position; for example "abcabc" with KeyWord "BC" gives six Runs and matches at 1 and
            // 4, so Runs 1-2 and 4-5 are styled.
            this.textBlock.Inlines.Clear();
            foreach (var item in highLightSource)
                this.textBlock.Inlines.Add( new Run( item.ToString() ) );
            var listIndex = new List<int>();
            // Any non-ASCII character in KeyWord selects literal matching on the displayed text;
            // Regex.Escape keeps characters such as '.' literal, and ToLower on both sides makes
            // the match case-insensitive.
            if (this.IsHanZi( KeyWord ))
            {
                listIndex.AddRange( Regex.Matches( highLightSource.ToLower(), Regex.Escape( KeyWord.ToLower() ) ).OfType<Match>().Select( t => t.Index ) );
            } else if (!this.Text.Contains( "," ))
            {
                var totalPinYin = PinYinConverterHelp.GetTotalPingYin( this.Text );
                // When pinyin exists, indices come from three sources: positions in the
                // first-letter string, positions in the best full-pinyin string, and the position
                // of each syllable in the comma-separated list that the keyword contains.
                if (!totalPinYin.TotalPingYin.IsEmpty())//如果存在多音字的情况,暂时不支持同时多音字匹配
                {
                    string firstPingYin = totalPinYin.FirstPingYinStr;
                    string fullPingYin = totalPinYin.TotalPingYin[0];//最佳的全拼显示最正确的
                    var splitPingYin = totalPinYin._TotalPingYin[0].Split( ',' ).ToList();
                    listIndex.AddRange( Regex.Matches( firstPingYin.ToLower(), Regex.Escape( KeyWord.ToLower() ) ).OfType<Match>().Select( t => t.Index ) );//匹配首字母
                    if (!Regex.Matches( fullPingYin.ToLower(), Regex.Escape( KeyWord.ToLower() ) ).OfType<Match>().Select( t => t.Index ).IsEmpty())
                    {
                        listIndex.AddRange( Regex.Matches( fullPingYin.ToLower(), Regex.Escape( KeyWord.ToLower() ) ).OfType<Match>().Select( t => t.Index ) );//匹配全拼
                        isTotalPingYin = true;
                    }
                    // IndexOf returns the first occurrence, so a syllable repeated in the list
                    // always contributes its earliest position.
                    foreach (var item in splitPingYin.Where( item => KeyWord.ToLower().Contains( item.ToLower() ) ))
                    {
                        listIndex.Add( splitPingYin.IndexOf( item ) );
                        isTotalPingYin = true;
                    }
                } else
                {
                    // Without pinyin data, the ASCII keyword is matched against Text itself.
                    listIndex.AddRange( Regex.Matches( this.Text.ToLower(), Regex.Escape( KeyWord.ToLower() ) ).OfType<Match>().Select( t => t.Index ) );
                }
            } else //多音字匹配不区分
            {
                foreach (var item in Text.Split(','))
                {
                    // Each match index is measured from the start of its own piece, not from the
                    // start of the whole string.
                    listIndex.AddRange( Regex.Matches( item.ToLower(), Regex.Escape( KeyWord.ToLower() ) ).OfType<Match>().Select( t => t.Index ) );
                }
            }
            foreach (int index in listIndex)
            {
                // Once a full-pinyin or syllable match has set isTotalPingYin, every index,
                // including first-letter ones, styles a single Run; otherwise KeyWord.Length Runs
                // are styled from each index.
                if (!isTotalPingYin) //非全拼状态
                {
                    for (int i = 0; i < KeyWord.Length; i++)
                    {
                        // Positions past the last Run are skipped instead of throwing.
                        if (this.textBlock.Inlines.ToList().Count > i + index)
                        {
                            (this.textBlock.Inlines.ToList()[i + index] as Run).Foreground = this.KeyWordBrush;
                            (this.textBlock.Inlines.ToList()[i + index] as Run).FontSize = this.textBlock.FontSize;
                            (this.textBlock.Inlines.ToList()[i + index] as Run).FontWeight = FontWeights.Bold;
                        }
                    }
                } else if (this.textBlock.Inlines.ToList().Count > index)
                {
                    (this.textBlock.Inlines.ToList()[index] as Run).Foreground = this.KeyWordBrush;
                    (this.textBlock.Inlines.ToList()[index] as Run).FontSize = this.textBlock.FontSize;
                    (this.textBlock.Inlines.ToList()[index] as Run).FontWeight = FontWeights.Bold;
                }
            }
        }
        private bool IsHanZi(string source) {
            // Any character code above 127 counts, so accented Latin letters also take the literal
            // path.
            return source.Any( t => t > 127 );
        }
    }
}
