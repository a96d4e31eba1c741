/*
 * Runs AzureQuery against a stub cloud that is started once for the whole fixture. Setup points
 * the Azure authority host and the resource manager endpoint at the stub, and stores the client,
 * tenant and subscription values under the environment variable names that the tests pass in.
 * Three resources are seeded, one of them in another subscription.
 */
using azure_m.Services;
using Azure.Identity;
using AzureStub;
using NUnit.Framework;

namespace azure_m.Test.Services;


[TestFixture]
internal class AzureQueryTests
{
    const string Subscription = "8f2d6c1e-3b4a-4e5f-9a7b-1c2d3e4f5a6b";
    readonly AzureCloud cloud = new();

    [OneTimeSetUp]
    public async Task StartCloud()
    {
        string tenant = "5a1b2c3d-4e5f-4a6b-8c7d-9e0f1a2b3c4d", url = await cloud.Start(tenant, "clientId", "clientSecret");
        // One URL from the stub serves as both the authority host and the resource manager
        // endpoint.
        Environment.SetEnvironmentVariable("AZURE_AUTHORITY_HOST", url);
        Environment.SetEnvironmentVariable("AZURE_RESOURCE_MANAGER_ENDPOINT", url);
        Environment.SetEnvironmentVariable("clientIdEnvVarName", "clientId");
        Environment.SetEnvironmentVariable("tenantIdEnvVarName", tenant);
        Environment.SetEnvironmentVariable("subscriptionEnvVarName", Subscription);
        cloud.Resources.Add(new($"/subscriptions/{Subscription}/resourceGroups/rg/providers/Microsoft.Compute/virtualMachines/vm1", "vm1", "Microsoft.Compute/virtualMachines", "westus"));
        cloud.Resources.Add(new($"/subscriptions/{Subscription}/resourceGroups/rg/providers/Microsoft.Storage/storageAccounts/store1", "store1", "Microsoft.Storage/storageAccounts", "westus"));
        // This resource belongs to a different subscription, so listResourcesTest expects it to be
        // left out of the result.
        cloud.Resources.Add(new("/subscriptions/0b9e8d7c-6f5e-4d3c-8b2a-1f0e9d8c7b6a/resourceGroups/rg/providers/Microsoft.Web/sites/site1", "site1", "Microsoft.Web/sites", "eastus"));
    }

    [OneTimeTearDown]
    public async Task StopCloud() => await cloud.DisposeAsync();

    [Test]
    public void listResourcesTest()
    {
        // Arguments are configuration names, not the client, tenant or subscription values.
        AzureQuery azureQuery = new("clientIdEnvVarName", "tenantIdEnvVarName", "subscriptionEnvVarName");
        // The secret must match the one given to Start; a different secret is refused, as the next
        // test shows.
        var resources = azureQuery.listResources("clientSecret");
        Assert.That(resources.Select(r => $"{r.Data.Name} {r.Data.ResourceType}"),
            Is.EquivalentTo(new[] { "vm1 Microsoft.Compute/virtualMachines", "store1 Microsoft.Storage/storageAccounts" }));
    }

    [Test]
    public void listResourcesRefusesWrongSecret()
    {
        AzureQuery azureQuery = new("clientIdEnvVarName", "tenantIdEnvVarName", "subscriptionEnvVarName");
        var refused = Assert.Throws<AuthenticationFailedException>(() => azureQuery.listResources("wrongSecret"));
        // Checking invalid_client tells a rejected secret apart from other authentication
        // failures.
        Assert.That(refused.InnerException, Has.Property("ErrorCode").EqualTo("invalid_client"));
    }
}
