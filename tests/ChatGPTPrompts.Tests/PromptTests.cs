/*
 * Checks that the shipped prompt list loads with a text and a category on every entry. It also
 * checks that the main form's category list filters the prompt list, and that using a prompt
 * copies its text into the chat box and opens the chat tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ChatGPTPrompts.Tests
{
    public class PromptTests
    {
        [Fact]
        public void EveryShippedLineGivesAPromptAndACategory()
        {
            List<PromptModel> prompts = PromptModel.GetPrompts();
            Assert.All(prompts, p => Assert.False(string.IsNullOrWhiteSpace(p.PromptText) || p.category == ""));
            // The distinct category count is required to reach at least three.
            Assert.True(prompts.Select(p => p.category).Distinct().Count() >= 3);
        }

        [Fact]
        public void ACategoryListsItsPromptsAndAUsedPromptLandsInTheChat()
        {
            List<PromptModel> prompts = PromptModel.GetPrompts();
            FrmMain form = new FrmMain();
            // Distinct keeps first-appearance order, so the form must list categories in the order
            // they first occur in the prompt data.
            Assert.Equal(prompts.Select(p => p.category).Distinct(), form.lstCategories.Items.Cast<string>());
            foreach (string category in form.lstCategories.Items)
            {
                // Setting SelectedItem alone must refill lstPrompts with that category's prompts,
                // in data order.
                form.lstCategories.SelectedItem = category;
                Assert.Equal(prompts.Where(p => p.category == category).Select(p => p.PromptText), form.lstPrompts.Items.Cast<string>());
            }
            form.tabMain.SelectedIndex = 1;
            // Index 1 needs at least two prompts in the category that was selected last in the
            // loop.
            form.lstPrompts.SelectedIndex = 1;
            // The click handler is called directly with a null sender.
            form.btnUsePrompt_Click(null, EventArgs.Empty);
            Assert.Equal(form.lstPrompts.Items[1], form.txtMessage.Text);
            Assert.Same(form.tabChat, form.tabMain.SelectedTab);
        }
    }
}
