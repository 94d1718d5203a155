// Stand-in for the update server of JalsaVel AI, which can't be had here. It answers only what
// GalraDor calls, from a folder of package zips named by version (e.g. 1.0.0.zip):
//   GET /api/v2/update          -> {"url": "http://<host>/packages/<name>.zip", "version": "<name>"}
//                                  for the newest zip by version number; 404 with no zip
//   GET /packages/<name>.zip    -> the zip's bytes
// Anything else is 404. Start: dotnet run --project stubs/UpdateServer -- <folder of zips> [port]
if (args.Length < 1)
{
    Console.Error.WriteLine("usage: UpdateServer <folder of zips> [port]");
    return 2;
}
string folder = Path.GetFullPath(args[0]);
string port = args.Length > 1 ? args[1] : "5000";

var builder = WebApplication.CreateBuilder();
builder.WebHost.UseUrls("http://127.0.0.1:" + port);
var app = builder.Build();

app.MapGet("/api/v2/update", (HttpRequest request) =>
{
    var newest = Directory.GetFiles(folder, "*.zip")
        .Select(Path.GetFileNameWithoutExtension)
        .Select(name => (name, version: Version.TryParse(name, out var v) ? v : null))
        .Where(p => p.version != null)
        .OrderByDescending(p => p.version)
        .Select(p => p.name)
        .FirstOrDefault();
    if (newest == null)
    {
        return Results.NotFound();
    }
    string url = request.Scheme + "://" + request.Host + "/packages/" + newest + ".zip";
    return Results.Json(new { url, version = newest });
});

app.MapGet("/packages/{file}", (string file) =>
{
    string path = Path.Combine(folder, Path.GetFileName(file));
    return file.EndsWith(".zip") && File.Exists(path)
        ? Results.File(path, "application/zip")
        : Results.NotFound();
});

app.Run();
return 0;
