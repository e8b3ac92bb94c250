/*
 * Implements an offline license format that ties a key to this machine's fingerprint and an expiry
 * expressed in ticks. CheckLicense validates such a string, GetExpiryDateFromLicense extracts its
 * expiry, and GetFutureDate turns a date into remaining-time text. A separate record is kept as
 * XML in License.bin in per-user application data through SaveChanges and LoadLicense. When no
 * file exists, that record defaults to a used trial that has already expired.
 */
using System;
using System.IO;
using System.Linq;
using System.Management;
using System.Xml.Serialization;

namespace ChatGPTPrompts
{
    [Serializable]
    public class ResellerLicenseValidation
    {
        public string License { get; set; }
        public DateTime DateExpiry { get; set; }
        public DateTime LastUseTime { get; set; }
        public bool TrialUsed { get; set; }

        /// <summary>
        /// Returns PID- followed by the first processor ID with its dashes removed. If that query
        /// throws, it falls back to the first disk serial number, and a null property value also
        /// throws and leads to the fallback. When no object is found, the result is just PID-.
        /// </summary>
        public static string GetDeviceID()
        {
            try
            {
                ManagementObjectSearcher moSearcher = new ManagementObjectSearcher("Select ProcessorId From Win32_processor");
                ManagementObjectCollection moCollection = moSearcher.Get();
                string processId = "";
                foreach (ManagementObject mo in moCollection)
                {
                    processId = mo["ProcessorId"].ToString();
                    break;
                }
                return "PID-" + processId.Replace("-", "");
            }
            catch
            {
                ManagementObjectSearcher moSearcherHDD = new ManagementObjectSearcher("Select SerialNumber From Win32_DiskDrive");
                ManagementObjectCollection moCollectionHDD = moSearcherHDD.Get();
                string HDDSerial = "";
                foreach (ManagementObject mo in moCollectionHDD)
                {
                    HDDSerial = mo["SerialNumber"].ToString();
                    break;
                }
                return "PID-" + HDDSerial.Replace("-", "");
            }
        }

        public static void SaveChanges(ResellerLicenseValidation items)
        {
            if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName()) == false)
            {
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName());
            }
            var path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName() + "\\License.bin";

            XmlSerializer formatter = new XmlSerializer(typeof(ResellerLicenseValidation));
            FileStream fs = new FileStream(path, FileMode.Create);
            formatter.Serialize(fs, items);
            fs.Close();
        }

        public static ResellerLicenseValidation LoadLicense()
        {
            if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName()) == false)
            {
                System.IO.Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName());
            }

            // This default marks the trial as used and sets the expiry one hour in the past, so a
            // missing file reads as already expired.
            ResellerLicenseValidation entity = new ResellerLicenseValidation { TrialUsed = true, DateExpiry = DateTime.Now.AddHours(-1), LastUseTime = DateTime.Now };
            string path = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductInfo.GetProductName() + "\\License.bin";
            if (!System.IO.File.Exists(path))
            {
                return entity;
            }
            XmlSerializer formatter = new XmlSerializer(typeof(ResellerLicenseValidation));
            FileStream fs = new FileStream(path, FileMode.Open);
            entity = (ResellerLicenseValidation)formatter.Deserialize(fs);
            fs.Close();
            return entity;
        }

        /// <summary>
        /// A valid license has exactly four dash-separated parts. The first must equal key after
        /// lowercasing, so key must itself be lowercase to match. The second must contain each of
        /// six required uppercase letters in any order. The third is PID followed by a decimal
        /// checksum, and the fourth is A followed by an expiry tick count. Any failed test or any
        /// exception returns false.
        /// </summary>
        public static bool CheckLicense(string license, string key)
        {
            try
            {
                if (license.Split('-').Count() == 4)
                {
                    string[] splits = license.Split('-');
                    if (splits[0].ToLower() == key)
                    {
                        if (splits[1].Contains('O') && splits[1].Contains('X') && splits[1].Contains('L') && splits[1].Contains('I') && splits[1].Contains('M') && splits[1].Contains('A'))
                        {

                            if (splits[2].StartsWith("PID"))
                            {
                                // The checksum is the sum of the character codes of the full
                                // fingerprint, including its PID- prefix. Example: for the
                                // fingerprint PID-AB, the codes 80, 73, 68, 45, 65 and 66 sum to
                                // 397, so the third part must be PID397.
                                int sum = 0;
                                string CPUID = GetDeviceID();
                                foreach (char c in CPUID)
                                {
                                    sum += c;
                                }
                                int pid = int.Parse(splits[2].Substring(3));

                                if (pid != sum)
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                            if (splits[3].StartsWith("A"))
                            {
                                string Date = splits[3].Substring(1);
                                // The expiry must be strictly later than the current local time. A
                                // non-numeric or out-of-range tick count throws and is caught as
                                // false.
                                if (new DateTime(long.Parse(Date)) > DateTime.Now)
                                    return true;
                                else
                                    return false;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }

                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the Days, Hours and Minutes components of the remaining span, not totals. Example:
        /// 1 day 5 hours gives 1 day; 0 days 2 hours 30 minutes gives the hours text; under a
        /// minute gives Expire soon.
        /// </summary>
        public static string GetFutureDate(DateTime Date)
        {
            string PeriodText = "";
            TimeSpan Period = Date - DateTime.Now;
            // Past dates yield an empty string when Days is negative, or when Days is zero but
            // Hours or Minutes is negative. A span of under one minute in the past still gives
            // Expire soon.
            if (Period.Days == 0)
            {
                if (Period.Hours == 0 && Period.Minutes == 0)
                {
                    PeriodText = "Expire soon";
                }
                else if (Period.Hours == 0 && Period.Minutes > 0)
                {
                    PeriodText = Period.Minutes > 1 ? Period.Minutes.ToString() + " minutes" : Period.Minutes.ToString() + " minute";
                }
                else if (Period.Hours > 0)
                {
                    PeriodText = Period.Hours > 1 ? Period.Hours.ToString() + " hours " : Period.Hours.ToString() + " hour";
                }
            }
            else if (Period.Days > 0)
            {
                PeriodText = Period.Days > 1 ? Period.Days.ToString() + " days" : Period.Days.ToString() + " day";
            }
            return PeriodText;
        }

        /// <summary>
        /// Runs CheckLicense again before parsing. A wrong key, another device or an expired date
        /// therefore returns one hour ago, the same sentinel LoadLicense uses, so callers comparing
        /// with now see it as expired.
        /// </summary>
        public static DateTime GetExpiryDateFromLicense(string License, string key)
        {
            try
            {
                if (CheckLicense(License, key))
                {
                    string[] splits = License.Split('-');
                    string date = splits[3].Substring(1);
                    return new DateTime(long.Parse(date));
                }
                else
                {
                    return DateTime.Now.AddHours(-1);
                }
            }
            catch
            {
                return DateTime.Now.AddHours(-1);
            }
        }
    }
}
