/*
 * Gives the product name and its lowercase slug, used by FrmMain's reseller license checks.
 */
namespace ChatGPTPrompts
{
    public class ProductInfo
    {
        public static string GetProductName()
        {
            return "ChatGPTPrompts";
        }

        public static string GetProductSlug()
        {
            return GetProductName().ToLower();
        }
    }
}
