/*
 * Lists the generic resources of one Azure subscription: QueryList exposes a ResourcesQuery, whose
 * listResources builds the subscription's resource identifier and enumerates its resources through
 * the caller's AzureClient.
 */
namespace azure_m.Services {
using Azure.Core;
using Azure.Identity;
using Azure.ResourceManager.Resources;
using Azure.ResourceManager.Resources.Models;
using Azure;
using static System.Net.WebRequestMethods;
using Flurl.Http;
using Newtonsoft.Json;
using Azure.ResourceManager;
using System.Collections.Generic;
using System.Linq;

public class QueryList {
	public ResourcesQuery resources = new ResourcesQuery();
	
	public QueryList() {

	}
}

public class ResourcesQuery {
	public ResourcesQuery() {

	}

	public List<GenericResource> listResources(AzureClient client, string subscriptionId) {
		// ToList reads the whole pageable result before returning; client.resourceClient must
		// already be assigned.
		return client.resourceClient.GetSubscriptionResource(SubscriptionResource.CreateResourceIdentifier(subscriptionId)).GetGenericResources().ToList();
	}
}
}
