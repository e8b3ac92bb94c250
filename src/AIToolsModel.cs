/*
 * Defines a fixed catalogue of ready-made prompt tools and a small name and value pair type. Load
 * builds a new list on every call. Each entry carries a display name, a prompt template, a short
 * description and an image key. Placeholders inside each template are angle-bracketed labels such
 * as <Product Description>. PromptInputModel holds one InputName and InputValue string pair.
 */
using System.Collections.Generic;
using System.Linq;

namespace ChatGPTPrompts
{
    /// <summary>
    /// One catalogue entry. All four properties are plain strings set through object initialisers
    /// in Load, and none of them is checked for null or content.
    /// </summary>
    public class AIToolsModel
    {
        public string Name { get; set; }
        /// <summary>
        /// The source literals use an escaped backslash followed by n, so the stored template
        /// contains the two characters backslash and n rather than a real line break.
        /// </summary>
        public string PromptText { get; set; }
        public string ToolDesc { get; set; }
        /// <summary>
        /// Each key is a short lowercase word and is stored exactly as written. Any lookup by this
        /// key must therefore use the identical spelling.
        /// </summary>
        public string ImageKey { get; set; }
        /// <summary>
        /// Returns a freshly built list, so a caller can add, remove or reorder entries without
        /// affecting later calls. Entries appear in the order of the Add calls, which gives ten
        /// items in total.
        /// </summary>
        public static List<AIToolsModel> Load()
        {
            List<AIToolsModel> prompts = new List<AIToolsModel>();
            // The first seven entries share one template shape: a product description placeholder,
            // an escaped line break pair, then an instruction naming the ad platform and the ad
            // parts to produce.
            prompts.Add(new AIToolsModel
            {
                Name = "Facebook Ad Copy Generator",
                PromptText = "My Product Description: <Product Description>\\n\\nWrite a Facebook ad copy for this product including Audiences, Primary Text, CTA, Header Text, Header description, and image.",
                ImageKey = "facebook",
                ToolDesc = "Generate Facebook Ad Copy For Your Product, Including Targeted Audiences, Primary Text..."
            });

            prompts.Add(new AIToolsModel
            {
                Name = "Twitter Ad Copy Generator",
                PromptText = "My Product Description: <Product Description>\\n\\nWrite a Twitter ad copy for this product including Audiences and image.",
                ImageKey = "twitter",
                ToolDesc = "Generate Twitter Ad Copy For Your Product, Including Targeted Audiences, Primary Text..."
            });

            prompts.Add(new AIToolsModel
            {
                Name = "Instagram Ad Copy Generator",
                PromptText = "My Product Description: <Product Description>\\n\\nWrite a Instagram ad copy for this product including Audiences, Primary Text, CTA, Header Text, Header description, and image.",
                ImageKey = "instagram",
                ToolDesc = "Generate Instagram Ad Copy For Your Product, Including Targeted Audiences, Primary Text..."
            });

            prompts.Add(new AIToolsModel
            {
                Name = "TikTok Ad Copy Generator",
                PromptText = "My Product Description: <Product Description>\\n\\nWrite a TikTok ad copy for this product including Audiences, Primary Text, CTA, Header Text, Header description, and image.",
                ImageKey = "tiktok",
                ToolDesc = "Generate TikTok Ad Copy For Your Product, Including Targeted Audiences, Primary Text..."
            });

            prompts.Add(new AIToolsModel
            {
                Name = "Snapchat Ad Copy Generator",
                PromptText = "My Product Description: <Product Description>\\n\\nWrite a Snapchat ad copy for this product including Audiences, Primary Text, CTA, Header Text, Header description, and image.",
                ImageKey = "snpachat",
                ToolDesc = "Generate Snapchat Ad Copy For Your Product, Including Targeted Audiences, Primary Text..."
            });

            prompts.Add(new AIToolsModel
            {
                Name = "LinkedIn Ad Copy Generator",
                PromptText = "My Product Description: <Product Description>\\n\\nWrite a LinkedIn ad copy for this product including Audiences, Primary Text, CTA, Header Text, Header description, and image.",
                ImageKey = "linkedin",
                ToolDesc = "Generate LinkedIn Ad Copy For Your Product, Including Targeted Audiences, Primary Text..."
            });

            // This entry differs from the other ad templates only in asking for an image or video
            // idea instead of an image alone.
            prompts.Add(new AIToolsModel
            {
                Name = "Youtube Ad Copy Generator",
                PromptText = "My Product Description: <Product Description>\\n\\nWrite a Youtube ad copy for this product including Audiences, Primary Text, CTA, Header Text, Header description, and image or video idea.",
                ImageKey = "youtube",
                ToolDesc = "Generate Youtube Ad Copy For Your Product, Including Targeted Audiences, Primary Text..."
            });

            // This template has two placeholders, a product description and seed words, on
            // separate lines marked by escaped line break pairs.
            prompts.Add(new AIToolsModel
            {
                Name = "Product name generator",
                PromptText = "You will be provided with a product description and seed words, and your task is to generate product names.\\n\\nProduct description: <Product description>\\nSeed words: <Seed words>.",
                ImageKey = "product",
                ToolDesc = "Generate product names from a description and seed words."
            });

            // This is the only template with no escaped line break. Its placeholder for the scene
            // count comes before the product description placeholder.
            prompts.Add(new AIToolsModel
            {
                Name = "Short Video Script Generator",
                PromptText = "write a short video script from <number of scenes> scenes about <Product Description>",
                ImageKey = "video",
                ToolDesc = "Generate a short video script about a product or service."
            });

            // Three placeholders appear here: the source language, the target language and the
            // text itself.
            prompts.Add(new AIToolsModel
            {
                Name = "Text Translator",
                PromptText = "You will be provided with a sentence in <Original language>, and your task is to translate it into <Translate language>.\\n\\nText To Translate: <Text>",
                ImageKey = "translate",
                ToolDesc = "Translate natural language text."
            });

            return prompts;
        }
    }

    /// <summary>
    /// A single placeholder name paired with the text entered for it. Both values are plain strings
    /// with no validation.
    /// </summary>
    public class PromptInputModel
    {
        public string InputName { get; set; }
        public string InputValue { get; set; }
    }
}
