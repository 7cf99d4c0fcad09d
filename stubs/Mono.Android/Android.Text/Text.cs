// Stand-in for Android's android.text API the widgets use (text change event arguments, TextUtils,
// input types, Html).
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Android.Text
{
    /// <summary>
    /// Plain data types plus one stateless HTML helper.
    /// </summary>
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
        {
            Text = text;
            Start = start;
            BeforeCount = before;
            AfterCount = after;
        }

        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(string editable) { Editable = editable; }
        public string Editable { get; }
    }

    public static class TextUtils
    {
        public static bool IsEmpty(string str) => string.IsNullOrEmpty(str);

        public enum TruncateAt { Start, Middle, End, Marquee }
    }

    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
        TextVariationEmailAddress = 32,
        TextVariationPassword = 128,
        TextFlagNoSuggestions = 524288,
    }

    public static class Html
    {
        /// <summary>The text without its tags and with the common entities decoded.</summary>
        public static string FromHtml(string source)
        {
            // Gives a plain string with br tags as newlines, where Android's Html.FromHtml gives
            // styled ISpanned text.
            if (source == null) return null;
            var text = Regex.Replace(source, "<br\\s*/?>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]+>", string.Empty);
            return System.Net.WebUtility.HtmlDecode(text);
        }
    }
}
