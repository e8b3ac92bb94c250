/*
 * Holds the API key, model name and chat endpoint URL, and persists them as XML in Settings.bin
 * beside the executable. Load returns built-in defaults when that file is absent and otherwise
 * deserialises it. Save overwrites the whole file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ChatGPTPrompts
{
    [Serializable]
    public class AppSettings
    {
        public string OpenAIApiKey { get; set; }
        public string OpenAIModel { get; set; }
        public string OpenAIChatUrl { get; set; }

        public static AppSettings Load()
        {
            string path = Application.StartupPath + "\\Settings.bin";
            // These defaults apply only when no file exists. When a file is present, any property
            // missing from its XML keeps the parameterless constructor value, which is null.
            AppSettings entity = new AppSettings { OpenAIApiKey = "", OpenAIModel = "gpt-4o", OpenAIChatUrl = "https://api.openai.com/v1/chat/completions" };
            if (!File.Exists(path))
            {
                return entity;
            }
            // Despite the .bin name the content is XML, so Load and Save must keep using the same
            // serializer type.
            XmlSerializer formatter = new XmlSerializer(typeof(AppSettings));
            using (FileStream fs = new FileStream(path, FileMode.Open))
            {
                entity = (AppSettings)formatter.Deserialize(fs);
            }
            return entity;
        }

        public static void Save(AppSettings entity)
        {
            string path = Application.StartupPath + "\\Settings.bin";

            XmlSerializer formatter = new XmlSerializer(typeof(AppSettings));
            // FileMode.Create truncates an existing file, so each save replaces all earlier
            // settings.
            FileStream fs = new FileStream(path, FileMode.Create);
            formatter.Serialize(fs, entity);
            fs.Close();
        }
    }
}
