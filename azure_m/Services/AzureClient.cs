/*
 * Holds the ArmClient that the resource queries in this namespace go through.
 */
namespace azure_m.Services {
using Azure.Core;
using Azure.Identity;
using Azure.ResourceManager;
using Azure.ResourceManager.Resources;
using Azure.ResourceManager.Resources.Models;
using Azure;
using static System.Net.WebRequestMethods;
using Flurl.Http;
using Newtonsoft.Json;

public class AzureClient {
	/// <summary>
	/// Stays null until a caller assigns it, since the constructor sets nothing.
	/// </summary>
	public ArmClient resourceClient;
	public AzureClient() {

	}
}
}
