// Stand-in for the app's REST backend: serves api/<Operation> the way the app's ApiClient calls it
// (POST with a JSON body, else GET with query parameters), from in-memory state seeded from seed.json,
// and the files it hands out by URL under /files/. Mail and SMS are printed, not sent.
using Microsoft.AspNetCore.StaticFiles;
using Newtonsoft.Json;

namespace SyveliaApi
{
    public class Program
    {
        public static void Main(string[] args) => Build(args).Run();

        /// <summary>Starts the server on a URL such as http://127.0.0.1:0 (any free port); app.Urls tells the one bound.</summary>
        public static async Task<WebApplication> StartAsync(string url)
        {
            var app = Build(new[] { "--urls", url });
            await app.StartAsync();
            return app;
        }

        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var state = new State(Path.Combine(AppContext.BaseDirectory, "seed.json"));
            builder.Services.AddSingleton(state);
            var app = builder.Build();
            var operations = new Api(state).Operations();

            app.MapMethods("/api/{operation}", new[] { "GET", "POST" }, async (HttpContext ctx, string operation) =>
            {
                if (!operations.TryGetValue(operation, out var op))
                    return Results.NotFound();
                if (op.Post != HttpMethods.IsPost(ctx.Request.Method))
                    return Results.StatusCode(405);
                var body = op.Post ? await new StreamReader(ctx.Request.Body).ReadToEndAsync() : null;
                lock (state)
                {
                    try
                    {
                        User user = null;
                        var auth = ctx.Request.Headers.Authorization.ToString();
                        if (!op.Anonymous && !(auth.StartsWith("Bearer ") && state.Tokens.TryGetValue(auth.Substring(7).Trim(), out user)))
                            return Results.Text("A valid bearer token is required.", statusCode: 401);
                        var result = op.Run(new Call { Ctx = ctx, User = user, BodyText = body });
                        result.GetType().GetProperty("MessageId")?.SetValue(result, Guid.NewGuid());
                        return Results.Content(JsonConvert.SerializeObject(result), "application/json");
                    }
                    catch (Fail f)
                    {
                        return Results.Text(f.Message, statusCode: f.Code);
                    }
                    catch (JsonException j)
                    {
                        return Results.Text(j.Message, statusCode: 400);
                    }
                }
            });

            app.MapGet("/files/{key}/{name}", (string key, string name) =>
            {
                lock (state)
                {
                    if (!state.Files.TryGetValue(key, out var file))
                        return Results.NotFound();
                    new FileExtensionContentTypeProvider().TryGetContentType(file.Name, out var type);
                    return Results.File(file.Data, type ?? "application/octet-stream");
                }
            });
            return app;
        }
    }
}
