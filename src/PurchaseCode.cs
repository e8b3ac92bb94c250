/*
 * Stores the activated license record as XML in License-V2.bin, inside a per-user application data
 * folder named after the product. SaveChanges overwrites the file, and LoadLicense reads it back.
 * Both methods first create the folder if it is missing.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace ChatGPTPrompts
{
    [Serializable]
    public class PurchaseCode
    {
        public string Code { get; set; }
        public DateTime ExpiryDate { get; set; }
        public string Product { get; set; }
        public string LicenseType { get; set; }

        /// <summary>
        /// The two methods below rebuild this same path inline. If the path changes in one place,
        /// it must change in all three, or saves and loads would use different files.
        /// </summary>
        public static string PathLicenseFile()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName() + "\\License-V2.bin";
        }

        public static void SaveChanges(PurchaseCode items)
        {
            if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName()) == false)
            {
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName());
            }
            var path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName() + "\\License-V2.bin";

            XmlSerializer formatter = new XmlSerializer(typeof(PurchaseCode));
            // FileMode.Create replaces any earlier record completely.
            FileStream fs = new FileStream(path, FileMode.Create);
            formatter.Serialize(fs, items);
            fs.Close();
        }

        public static PurchaseCode LoadLicense()
        {
            if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName()) == false)
            {
                System.IO.Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName());
            }

            // This is returned when no file exists. Code is empty, ExpiryDate is
            // DateTime.MinValue, and Product and LicenseType are null.
            PurchaseCode entity = new PurchaseCode { Code = "" };
            string path = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName() + "\\License-V2.bin";
            if (!System.IO.File.Exists(path))
            {
                return entity;
            }
            XmlSerializer formatter = new XmlSerializer(typeof(PurchaseCode));
            FileStream fs = new FileStream(path, FileMode.Open);
            // A malformed or truncated file makes Deserialize throw, and the exception is not
            // caught here.
            entity = (PurchaseCode)formatter.Deserialize(fs);
            fs.Close();
            return entity;
        }
    }
}
