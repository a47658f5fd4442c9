// A stand-in for the VPN API server, which can't be had here. It serves only POST preferences:
// it applies the form's journal operations to a preferences document (key -> {value, time}),
// loaded at start from a JSON file, and answers with the whole document.
// Usage: dotnet run --project stubs/ApiServer -- PORT PREFERENCES.json
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Web;

var document = JsonNode.Parse(File.ReadAllText(args[1]))!.AsObject();
var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
listener.Start();
Console.WriteLine($"API server stand-in listening on http://127.0.0.1:{args[0]}/");

while (true)
{
    var context = listener.GetContext();
    var response = context.Response;
    if (context.Request.HttpMethod != "POST" || context.Request.Url!.AbsolutePath != "/preferences")
    {
        response.StatusCode = 404;
        response.Close();
        continue;
    }

    try
    {
        string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
        foreach (var operation in JsonNode.Parse(HttpUtility.ParseQueryString(body)["operations"]!)!.AsArray())
        {
            var identifier = (string)operation!["identifier"]!;
            var value = operation["value"]?.DeepClone();
            if (document[identifier] is not JsonObject field)
            {
                document[identifier] = field = new JsonObject();
            }
            string op = (string)operation["op"]!;
            if (op == "Set")
            {
                field["value"] = value;
            }
            else if (op == "Add" || op == "Delete")
            {
                if (field["value"] is not JsonArray list)
                {
                    field["value"] = list = new JsonArray();
                }
                var present = list.FirstOrDefault(item => JsonNode.DeepEquals(item, value));
                if (op == "Delete")
                {
                    list.Remove(present);
                }
                else if (present == null)
                {
                    list.Add(value);
                }
            }
            else
            {
                throw new InvalidDataException("unknown operation " + op);
            }
            field["time"] = operation["time"]?.DeepClone();
        }
    }
    catch (Exception error) when (error is not HttpListenerException)
    {
        response.StatusCode = 400;
        response.Close();
        continue;
    }

    byte[] answer = Encoding.UTF8.GetBytes(document.ToJsonString());
    response.ContentType = "application/json";
    response.OutputStream.Write(answer);
    response.Close();
}
