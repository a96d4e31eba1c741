/*
 * Lists the Azure resources of one subscription. The constructor reads the client id, tenant id
 * and subscription id once from the named environment variables. listResources then builds a
 * client-secret credential and an ARM client from them and passes the client to the query helper.
 */
namespace azure_m.Services {
using System;
using System.Collections.Generic;
using Azure.Identity;
using Azure.ResourceManager;
using Azure.ResourceManager.Resources;

public class AzureQuery {
	string clientId;
	string tenantId;
	string subscriptionId;

	/// <summary>
	/// The arguments name the environment variables that hold the client id, the tenant id and the subscription id.
	/// </summary>
	public AzureQuery(string clientIdName, string tenantIdName, string subscriptionName) {
		// An unset variable gives null, which is stored as is.
		clientId = Environment.GetEnvironmentVariable(clientIdName);
		tenantId = Environment.GetEnvironmentVariable(tenantIdName);
		subscriptionId = Environment.GetEnvironmentVariable(subscriptionName);
	}

	public List<GenericResource> listResources(string clientSecret) {
		var credential = new ClientSecretCredential(tenantId, clientId, clientSecret, new ClientSecretCredentialOptions { DisableInstanceDiscovery = true });
		var options = new ArmClientOptions();
		var endpoint = Environment.GetEnvironmentVariable("AZURE_RESOURCE_MANAGER_ENDPOINT");
		// When AZURE_RESOURCE_MANAGER_ENDPOINT is set, that URI replaces the default Resource
		// Manager endpoint and also serves as the token audience.
		if (endpoint != null) {
			options.Environment = new ArmEnvironment(new Uri(endpoint), endpoint);
		}
		var client = new AzureClient();
		client.resourceClient = new ArmClient(credential, subscriptionId, options);
		return new QueryList().resources.listResources(client, subscriptionId);
	}
}
}
