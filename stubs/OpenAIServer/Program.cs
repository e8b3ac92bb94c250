// Stand-in for OpenAI's chat completions API, so that the program can be tried and tested on this machine.
// POST /v1/chat/completions with a Bearer key answers a chat.completion whose assistant content is computed
// from the request: it names the model, counts the messages and repeats the last user message.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace OpenAIServer
{
    class Program
    {
        static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:" + args[0] + "/v1/chat/completions");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Reply(context, 400, Error(ex.Message));
                }
            }
        }

        static void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            if (request.HttpMethod != "POST" || request.Url.AbsolutePath != "/v1/chat/completions")
            {
                Reply(context, 404, Error("Unknown request: " + request.HttpMethod + " " + request.Url.AbsolutePath));
                return;
            }
            string authorization = request.Headers["Authorization"] ?? "";
            // Any non-empty Bearer key is accepted here, whereas the real OpenAI API answers an
            // unrecognised key with a 401 error.
            if (!authorization.StartsWith("Bearer ") || authorization.Substring(7).Trim() == "")
            {
                Reply(context, 401, Error("You didn't provide an API key. You need to provide your API key in an Authorization header using Bearer auth."));
                return;
            }
            JObject body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = JObject.Parse(reader.ReadToEnd());
            }
            string model = (string)body["model"];
            JArray messages = (JArray)body["messages"];
            JToken lastUser = messages.LastOrDefault(m => (string)m["role"] == "user");
            // The reply echoes the request instead of generated text, and the response lacks the
            // usage object that OpenAI chat completions include.
            string content = "Model " + model + " got " + messages.Count + " messages. Last user message: " + (lastUser == null ? "" : (string)lastUser["content"]);
            JObject message = new JObject { { "role", "assistant" }, { "content", content } };
            Reply(context, 200, new JObject
            {
                { "id", "chatcmpl-" + Guid.NewGuid().ToString("N") },
                { "object", "chat.completion" },
                { "created", DateTimeOffset.UtcNow.ToUnixTimeSeconds() },
                { "model", model },
                { "choices", new JArray { new JObject { { "index", 0 }, { "message", message }, { "finish_reason", "stop" } } } }
            });
        }

        static JObject Error(string message)
        {
            return new JObject { { "error", new JObject { { "message", message }, { "type", "invalid_request_error" } } } };
        }

        static void Reply(HttpListenerContext context, int status, JObject body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body.ToString());
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
