/*
 * Checks a license key against a remote web service and shows a warning dialog for each rejection
 * reason. On success it saves the key, its type and a computed expiry through
 * PurchaseCode.SaveChanges. It returns true only when that record was written.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace ChatGPTPrompts
{
    public class LicenseActivation
    {
        public static bool CheckLicense(string LicenseKey, string IncreaseUses)
        {
            string Response;
            try
            {
                WebClient client = new WebClient();
                // The key and IncreaseUses are appended to the query string as they are, without
                // URL escaping.
                Response = client.DownloadString("https://licensing.example/registrations/validatelicense?License=" + LicenseKey + "&Product=" + ProductInfo.GetProductSlug() + "&IncreaseUses=" + IncreaseUses);
                // The reply is plain text. Three fixed words mean rejection, and any other reply
                // is read as type and days separated by a pipe.
                if (Response == "error")
                {
                    MessageBox.Show("The License Key You Enter Is Invalid.", "Invalid License", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if (Response == "maxused")
                {
                    MessageBox.Show("The License Key You Entered Has Exceeded Its Number Of Uses.", "Invalid License", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if (Response == "expired")
                {
                    MessageBox.Show("The License Key You Enter Is Expired.", "Invalid License", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                {
                    DateTime ExpiryDate = DateTime.Now;
                    // Example: a reply of x|30 sets the expiry to now plus 30 days with type x. A
                    // reply starting with lifetime keeps the expiry at the current time.
                    if (!Response.StartsWith("lifetime"))
                    {
                        ExpiryDate = ExpiryDate.AddDays(int.Parse(Response.Split('|')[1]));
                    }

                    PurchaseCode License = new PurchaseCode();
                    License.Code = LicenseKey;
                    License.Product = ProductInfo.GetProductSlug();
                    License.ExpiryDate = ExpiryDate;
                    // The type is the text before the first pipe, or the whole reply when it
                    // contains no pipe.
                    License.LicenseType = Response.Split('|')[0];
                    PurchaseCode.SaveChanges(License);

                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The was an error while checking your license.\r\nError MSG:" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
    }
}
