using azure_m.Services;
using NUnit.Framework;

namespace azure_m.Test.Services;


[TestFixture]
internal class AzureQueryTests
{
    [Test]
    public void listResourcesTest()
    {
        // Arguments are configuration names, not the token, tenant or subscription values.
        AzureQuery azureQuery = new("AccessTokenEnvVarName", "tenantIdEnvVarName", "subscriptionEnvVarName");
        azureQuery.listResources("clientSecret");
    }
}
