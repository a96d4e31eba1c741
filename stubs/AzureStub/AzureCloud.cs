// Stand-in for Microsoft Entra ID and Azure Resource Manager, which can't be had here: an HTTPS server on
// localhost, with the ASP.NET Core development certificate, for one app registration. It issues tokens for
// client credentials and lists a subscription's resources from an in-memory store that its caller fills.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;

namespace AzureStub;

public record Resource(string id, string name, string type, string location);

public class AzureCloud : IAsyncDisposable
{
    public List<Resource> Resources { get; } = new();
    readonly HashSet<string> tokens = new();
    WebApplication app;

    /// <summary>Starts the server for the one app registration and returns its base address.</summary>
    public async Task<string> Start(string tenantId, string clientId, string clientSecret)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseKestrelHttpsConfiguration().UseUrls("https://127.0.0.1:0");
        app = builder.Build();
        app.MapPost("/{tenant}/oauth2/v2.0/token", async (string tenant, HttpRequest request) =>
        {
            var form = await request.ReadFormAsync();
            if (tenant != tenantId || form["client_id"] != clientId || form["client_secret"] != clientSecret)
                return Results.Json(new { error = "invalid_client" }, statusCode: 401);
            var token = Guid.NewGuid().ToString("N");
            lock (tokens) tokens.Add(token);
            return Results.Json(new { token_type = "Bearer", access_token = token, expires_in = 3600 });
        });
        app.MapGet("/subscriptions/{subscriptionId}/resources", (string subscriptionId, HttpRequest request) =>
        {
            lock (tokens)
                if (!tokens.Contains(request.Headers.Authorization.ToString().Replace("Bearer ", "")))
                    return Results.Unauthorized();
            var prefix = $"/subscriptions/{subscriptionId}/";
            return Results.Json(new { value = Resources.Where(r => r.id.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) });
        });
        await app.StartAsync();
        return "https://localhost:" + new Uri(app.Urls.First()).Port + "/";
    }

    public ValueTask DisposeAsync() => app.DisposeAsync();
}
