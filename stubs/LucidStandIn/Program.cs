// Plain stand-in for the sign-in service: it answers the device authorization and token endpoints,
// approves every request at once for the user given at its start (--user), and returns unsigned JWTs.
// Start: dotnet run --project stubs/LucidStandIn -- --urls http://127.0.0.1:5080 --user alice@example.com
using System.Buffers.Text;
using System.Collections.Concurrent;
using System.Text.Json;

var app = WebApplication.CreateBuilder(args).Build();
var user = app.Configuration["user"] ?? "user@example.com";
var deviceCodes = new ConcurrentDictionary<string, DateTimeOffset>();

string Jwt(object payload) =>
    Base64Url.EncodeToString(JsonSerializer.SerializeToUtf8Bytes(new { alg = "none", typ = "JWT" })) + "." +
    Base64Url.EncodeToString(JsonSerializer.SerializeToUtf8Bytes(payload)) + ".";

app.MapPost("/connect/deviceauthorization", (HttpRequest request) =>
{
    var deviceCode = Guid.NewGuid().ToString("N");
    var expires = DateTimeOffset.UtcNow.AddMinutes(10);
    deviceCodes[deviceCode] = expires;

    // expires_in is a Unix time, as the CLI reads it.
    return Results.Json(new
    {
        device_code = deviceCode,
        user_code = deviceCode.Substring(0, 8).ToUpperInvariant(),
        verification_uri = $"{request.Scheme}://{request.Host}/device",
        expires_in = expires.ToUnixTimeSeconds(),
        interval = 1
    });
});

app.MapGet("/device", () => "This stand-in approves every sign-in at once.");

app.MapPost("/connect/token", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();

    if (form["grant_type"] != "urn:ietf:params:oauth:grant-type:device_code")
        return Results.Json(new { error = "unsupported_grant_type" }, statusCode: 400);

    if (!deviceCodes.TryRemove(form["device_code"].ToString(), out var expires))
        return Results.Json(new { error = "invalid_grant" }, statusCode: 400);

    if (expires < DateTimeOffset.UtcNow)
        return Results.Json(new { error = "expired_token" }, statusCode: 400);

    var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    return Results.Json(new
    {
        access_token = Jwt(new { sub = user, client_id = form["client_id"].ToString(), iat = now, exp = now + 3600 }),
        id_token = Jwt(new { sub = user, usr = user, iat = now, exp = now + 3600 }),
        refresh_token = Guid.NewGuid().ToString("N"),
        token_type = "Bearer",
        expires_in = 3600
    });
});

app.Run();
