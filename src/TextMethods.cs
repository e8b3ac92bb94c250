/*
 * Returns the text between the first start marker and the next end marker found after it. It
 * returns an empty string when either marker is missing.
 */
using System;
using System.Linq;

namespace ChatGPTPrompts
{
    public class TextMethods
    {
        public static string GetBetween(string content, string startString, string endString)
        {
            int Start = 0, End = 0;
            if (content.Contains(startString) && content.Contains(endString))
            {
                Start = content.IndexOf(startString, 0) + startString.Length;
                // The end marker is searched only after the start marker. Example: a[b]c with [
                // and ] gives Start 2, End 3 and the result b, while ]x[ gives an empty string.
                End = content.IndexOf(endString, Start);
                if (End < 0)
                {
                    return string.Empty;
                }
                return content.Substring(Start, End - Start);
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
