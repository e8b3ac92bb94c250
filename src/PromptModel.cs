/*
 * Builds the prompt list from an embedded text resource in which each line has the form
 * prompt|category.
 */
using System;
using System.Collections.Generic;

namespace ChatGPTPrompts
{
    public class PromptModel
    {
        public string PromptText { get; set; }
        public string category { get; set; }
        public static List<PromptModel> GetPrompts()
        {
            List<PromptModel> prompts = new List<PromptModel>();
            string[] PromptTexts = Properties.Resources.Prompts.Split('\n');
            foreach (string PromptText in PromptTexts)
            {
                // A line without a pipe throws, which aborts the whole load. Trim on the category
                // also removes a trailing carriage return left by CRLF line endings.
                prompts.Add(new PromptModel { category = PromptText.Split('|')[1].Trim(), PromptText = PromptText.Split('|')[0] });
            }
            return prompts;
        }
    }
}
