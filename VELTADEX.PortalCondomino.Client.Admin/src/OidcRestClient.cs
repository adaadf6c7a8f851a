/*
 * Wraps a RestSharp client so that requests sent through its task-based execute methods carry an
 * OAuth client-credentials token from the portal's "/connect/token" endpoint. The constructor
 * builds the inner client from application settings and stores the credentials in static fields.
 * The token is cached in a static field that all instances share, guarded by a static lock. Each
 * wrapping execute method first puts the cached token on the request and sends it. On a 401
 * response it forces a new token, stamps the same request again and sends it once more.
 */
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serialization;
using System.Net;
using System.Net.Cache;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Utils = VELTADEX.UTL.Settings;

namespace VELTADEX.PortalCondomino.Client.Admin
{
	/// <summary>
	/// Decorator over an inner RestClient that callers use through IRestClient. Callers pass in
	/// their own request objects, and this class changes them in place by replacing their
	/// Authorization header before sending.
	/// </summary>
	public class OidcRestClient : IRestClient
	{
		/// <summary>
		/// Static lock object, so at most one token fetch runs at a time across all instances in
		/// the process. Callers that arrive during a fetch wait, then read the token it stored.
		/// </summary>
		private static readonly object _syncObj = new object();

		/// <summary>
		/// Static, so constructing any instance overwrites the credentials for every instance.
		/// RequestToken reads these values later, when it builds the token request body.
		/// </summary>
		private static string _clientId;
		private static string _clientSecret;
		/// <summary>
		/// Cached token shared by all instances. It is null until the first fetch and is replaced
		/// only when RequestToken finds it null or runs with force set. A token therefore stays in
		/// use until some request gets a 401 and forces a refresh.
		/// </summary>
		private static TokenResponse _token;
		/// <summary>
		/// Per-instance inner client. It sends both the token request and the wrapped API calls, so
		/// both go to the same configured base URL.
		/// </summary>
		private readonly IRestClient restClient;

		/// <summary>
		/// Reads the base URL and the secret from application settings on every construction, while
		/// the client id is fixed. The inner client uses JsonNetSerializer, so typed responses are
		/// deserialized with Newtonsoft.Json.
		/// </summary>
		public OidcRestClient()
		{
			var baseUrl = Utils.GetAppSetting("portalCondominoUrl");
			_clientId = "veltadex";
			_clientSecret = Utils.GetAppSetting("344C7D3E-653D-433D-9FCA-F1D6341B061C");
			restClient = new RestClient(baseUrl).UseSerializer<JsonNetSerializer>();
		}

		/// <summary>
		/// Holds the token endpoint's JSON reply. Its property names match the JSON keys exactly,
		/// so JsonConvert fills them without attributes.
		/// </summary>
		public class TokenResponse
		{
			public string access_token { get; set; }
			public int expires_in { get; set; }
			public string scope { get; set; }
			public string token_type { get; set; }
		}

		/// <summary>
		/// Gives the request at most one Authorization header, holding the current token. It
		/// changes the request in place and returns the same object. With invalidateCache true, it
		/// forces a new token fetch before stamping the header.
		/// </summary>
		private IRestRequest Authenticate(IRestRequest request, bool invalidateCache = false)
		{
			var token = RequestToken(invalidateCache);
			// When the fetch produced no access_token, the request is left unchanged, including
			// any Authorization header it already carried.
			if (token?.access_token != null)
			{
				// Removing existing Authorization headers first matters for the 401 retry. The
				// same request object is sent twice, and without this step the retry would carry
				// both the stale header and the new one. The match ignores case because HTTP
				// header names are case-insensitive.
				request.Parameters.RemoveAll(p => p.Type == ParameterType.HttpHeader
					&& string.Equals(p.Name, "Authorization", System.StringComparison.OrdinalIgnoreCase));
				// Builds the header from the response's own token type. For example, token_type
				// "Bearer" with access_token "abc" gives "Bearer abc".
				request.AddHeader("Authorization", $"{token.token_type} {token.access_token}");
			}

			return request;
		}

		/// <summary>
		/// Returns the cached token, fetching it first when none is cached or when force is true.
		/// The fetch is a blocking call made while holding the lock, so an async caller's thread
		/// waits until it completes.
		/// </summary>
		private TokenResponse RequestToken(bool force = false)
		{
			lock (_syncObj)
			{
				// The non-short-circuit | evaluates both operands, but with bool operands the
				// result is the same as ||. For example, with _token already set and force false,
				// the cached token is returned without a network call.
				if (_token == null | force)
				{
					var tokenRequest = new RestRequest($"/connect/token", Method.POST);
					tokenRequest.AddHeader("cache-control", "no-cache");
					tokenRequest.AddHeader("content-type", "application/x-www-form-urlencoded");
					// Sends the client-credentials grant as a form-encoded body with scope
					// "admin", placing the client id and secret directly into the string.
					tokenRequest.AddParameter("application/x-www-form-urlencoded",
						$"grant_type=client_credentials&scope=admin&client_id={_clientId}&client_secret={_clientSecret}",
						ParameterType.RequestBody);

					var authResponse = restClient.Execute(tokenRequest);
					// The response status is not checked, so any body that comes back is parsed. A
					// JSON error body without access_token gives a non-null token whose
					// access_token is null. Authenticate then adds no header, and that token stays
					// cached until a forced refresh.
					_token = JsonConvert.DeserializeObject<TokenResponse>(authResponse.Content);
				}
			}
			// Read outside the lock, so it returns whatever token was stored last. That may be a
			// token another thread stored just after this call's own fetch.
			return _token;
		}

		#region Outros overloads

		public CookieContainer CookieContainer
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public bool AutomaticDecompression
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public int? MaxRedirects
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public string UserAgent
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public int Timeout
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public int ReadWriteTimeout
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public bool UseSynchronizationContext
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public IAuthenticator Authenticator
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public System.Uri BaseUrl
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public Encoding Encoding
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public bool ThrowOnDeserializationError
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public bool FailOnDeserializationError
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public bool ThrowOnAnyError
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public string ConnectionGroupName
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public bool PreAuthenticate
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public bool UnsafeAuthenticatedConnectionSharing
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public System.Collections.Generic.IList<Parameter> DefaultParameters
		{
			get
			{
				throw new System.NotImplementedException();
			}
		}

		public string BaseHost
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public bool AllowMultipleDefaultParametersWithSameName
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public X509CertificateCollection ClientCertificates
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public IWebProxy Proxy
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public RequestCachePolicy CachePolicy
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public bool Pipelined
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public bool FollowRedirects
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public RemoteCertificateValidationCallback RemoteCertificateValidationCallback
		{
			get
			{
				throw new System.NotImplementedException();
			}

			set
			{
				throw new System.NotImplementedException();
			}
		}

		public void AddHandler(string contentType, System.Func<RestSharp.Deserializers.IDeserializer> deserializerFactory)
		{
			throw new System.NotImplementedException();
		}

		public void AddHandler(string contentType, RestSharp.Deserializers.IDeserializer deserializer)
		{
			throw new System.NotImplementedException();
		}

		public System.Uri BuildUri(IRestRequest request)
		{
			throw new System.NotImplementedException();
		}

		public string BuildUriWithoutQueryParameters(IRestRequest request)
		{
			throw new System.NotImplementedException();
		}

		public void ClearHandlers()
		{
			throw new System.NotImplementedException();
		}

		public void ConfigureWebRequest(System.Action<System.Net.HttpWebRequest> configurator)
		{
			throw new System.NotImplementedException();
		}

		public IRestResponse<T> Deserialize<T>(IRestResponse response)
		{
			throw new System.NotImplementedException();
		}

		public byte[] DownloadData(IRestRequest request)
		{
			throw new System.NotImplementedException();
		}

		public byte[] DownloadData(IRestRequest request, bool throwOnError)
		{
			throw new System.NotImplementedException();
		}

		public IRestResponse Execute(IRestRequest request)
		{
			throw new System.NotImplementedException();
		}

		public IRestResponse Execute(IRestRequest request, Method httpMethod)
		{
			throw new System.NotImplementedException();
		}

		public IRestResponse<T> Execute<T>(IRestRequest request)
		{
			throw new System.NotImplementedException();
		}

		public IRestResponse<T> Execute<T>(IRestRequest request, Method httpMethod)
		{
			throw new System.NotImplementedException();
		}

		public IRestResponse ExecuteAsGet(IRestRequest request, string httpMethod)
		{
			throw new System.NotImplementedException();
		}

		public IRestResponse<T> ExecuteAsGet<T>(IRestRequest request, string httpMethod)
		{
			throw new System.NotImplementedException();
		}

		public IRestResponse ExecuteAsPost(IRestRequest request, string httpMethod)
		{
			throw new System.NotImplementedException();
		}

		public IRestResponse<T> ExecuteAsPost<T>(IRestRequest request, string httpMethod)
		{
			throw new System.NotImplementedException();
		}

		/// <summary>
		/// Authenticate runs before the first await, so any token fetch it triggers blocks the
		/// caller synchronously. The first attempt always uses the cached token unless none exists
		/// yet.
		/// </summary>
		public async Task<IRestResponse<T>> ExecuteAsync<T>(IRestRequest request, CancellationToken cancellationToken = default)
		{
			Authenticate(request, false);
			// ConfigureAwait(false) lets the code after the await resume off the caller's
			// synchronization context, including the retry's blocking token fetch.
			IRestResponse<T> response = await restClient.ExecuteAsync<T>(request, cancellationToken).ConfigureAwait(false);
			// Only a 401 triggers a refresh, and other failure statuses are returned as they are.
			// Trace: the cached token is rejected, the 401 forces a fetch, the request is sent
			// again, and if that returns 200 the caller sees only the 200.
			if (response.StatusCode == HttpStatusCode.Unauthorized)
			{
				// Authenticate replaces the Authorization header on the same request object, so
				// the retry carries only the newly fetched token.
				// The retry happens only once, so a second 401 is returned to the caller
				// unchanged.
				Authenticate(request, true);
				response = await restClient.ExecuteAsync<T>(request, cancellationToken).ConfigureAwait(false);
			}
			return response;
		}

		/// <summary>
		/// Follows the same authenticate, send and retry-on-401 sequence as the overload above. It
		/// passes the explicit HTTP method to the inner client on both attempts.
		/// </summary>
		public async Task<IRestResponse<T>> ExecuteAsync<T>(IRestRequest request, Method httpMethod, CancellationToken cancellationToken = default)
		{
			Authenticate(request, false);
			IRestResponse<T> response = await restClient.ExecuteAsync<T>(request, httpMethod, cancellationToken).ConfigureAwait(false);
			if (response.StatusCode == HttpStatusCode.Unauthorized)
			{
				Authenticate(request, true);
				response = await restClient.ExecuteAsync<T>(request, httpMethod, cancellationToken).ConfigureAwait(false);
			}
			return response;
		}

		/// <summary>
		/// Untyped variant of the same sequence, in which the response body is not deserialized
		/// into a type. The 401 check and the single retry work the same way.
		/// </summary>
		public async Task<IRestResponse> ExecuteAsync(IRestRequest request, Method httpMethod, CancellationToken cancellationToken = default)
		{
			Authenticate(request, false);
			IRestResponse response = await restClient.ExecuteAsync(request, httpMethod, cancellationToken).ConfigureAwait(false);
			if (response.StatusCode == HttpStatusCode.Unauthorized)
			{
				Authenticate(request, true);
				response = await restClient.ExecuteAsync(request, httpMethod, cancellationToken).ConfigureAwait(false);
			}
			return response;
		}

		public RestRequestAsyncHandle ExecuteAsync(IRestRequest request, System.Action<IRestResponse, RestRequestAsyncHandle> callback)
		{
			throw new System.NotImplementedException();
		}

		public RestRequestAsyncHandle ExecuteAsync<T>(IRestRequest request, System.Action<IRestResponse<T>, RestRequestAsyncHandle> callback)
		{
			throw new System.NotImplementedException();
		}

		public RestRequestAsyncHandle ExecuteAsync(IRestRequest request, System.Action<IRestResponse, RestRequestAsyncHandle> callback, Method httpMethod)
		{
			throw new System.NotImplementedException();
		}

		public RestRequestAsyncHandle ExecuteAsync<T>(IRestRequest request, System.Action<IRestResponse<T>, RestRequestAsyncHandle> callback, Method httpMethod)
		{
			throw new System.NotImplementedException();
		}

		public RestRequestAsyncHandle ExecuteAsyncGet(IRestRequest request, System.Action<IRestResponse, RestRequestAsyncHandle> callback, string httpMethod)
		{
			throw new System.NotImplementedException();
		}

		public RestRequestAsyncHandle ExecuteAsyncGet<T>(IRestRequest request, System.Action<IRestResponse<T>, RestRequestAsyncHandle> callback, string httpMethod)
		{
			throw new System.NotImplementedException();
		}

		public RestRequestAsyncHandle ExecuteAsyncPost(IRestRequest request, System.Action<IRestResponse, RestRequestAsyncHandle> callback, string httpMethod)
		{
			throw new System.NotImplementedException();
		}

		public RestRequestAsyncHandle ExecuteAsyncPost<T>(IRestRequest request, System.Action<IRestResponse<T>, RestRequestAsyncHandle> callback, string httpMethod)
		{
			throw new System.NotImplementedException();
		}

		/// <summary>
		/// GET variant of the pattern, using the inner client's GET helper for both the first
		/// attempt and the retry.
		/// </summary>
		public async Task<IRestResponse<T>> ExecuteGetAsync<T>(IRestRequest request, CancellationToken cancellationToken = default)
		{
			Authenticate(request, false);
			IRestResponse<T> response = await restClient.ExecuteGetAsync<T>(request, cancellationToken).ConfigureAwait(false);
			if (response.StatusCode == HttpStatusCode.Unauthorized)
			{
				Authenticate(request, true);
				response = await restClient.ExecuteGetAsync<T>(request, cancellationToken).ConfigureAwait(false);
			}
			return response;
		}

		/// <summary>
		/// Untyped GET variant. On a 401 it retries once with a forced token, as the typed version
		/// does.
		/// </summary>
		public async Task<IRestResponse> ExecuteGetAsync(IRestRequest request, CancellationToken cancellationToken = default)
		{
			Authenticate(request, false);
			IRestResponse response = await restClient.ExecuteGetAsync(request, cancellationToken).ConfigureAwait(false);
			if (response.StatusCode == HttpStatusCode.Unauthorized)
			{
				Authenticate(request, true);
				response = await restClient.ExecuteGetAsync(request, cancellationToken).ConfigureAwait(false);
			}
			return response;
		}

		public System.Threading.Tasks.Task<IRestResponse<T>> ExecuteGetTaskAsync<T>(IRestRequest request)
		{
			throw new System.NotImplementedException();
		}

		public System.Threading.Tasks.Task<IRestResponse<T>> ExecuteGetTaskAsync<T>(IRestRequest request, System.Threading.CancellationToken token)
		{
			throw new System.NotImplementedException();
		}

		public System.Threading.Tasks.Task<IRestResponse> ExecuteGetTaskAsync(IRestRequest request)
		{
			throw new System.NotImplementedException();
		}

		public System.Threading.Tasks.Task<IRestResponse> ExecuteGetTaskAsync(IRestRequest request, System.Threading.CancellationToken token)
		{
			throw new System.NotImplementedException();
		}

		/// <summary>
		/// POST variant of the pattern. The retry resends the same request object, with its
		/// parameters and body unchanged apart from the replaced Authorization header.
		/// </summary>
		public async Task<IRestResponse<T>> ExecutePostAsync<T>(IRestRequest request, CancellationToken cancellationToken = default)
		{
			Authenticate(request, false);
			IRestResponse<T> response = await restClient.ExecutePostAsync<T>(request, cancellationToken).ConfigureAwait(false);
			if (response.StatusCode == HttpStatusCode.Unauthorized)
			{
				Authenticate(request, true);
				response = await restClient.ExecutePostAsync<T>(request, cancellationToken).ConfigureAwait(false);
			}
			return response;
		}

		/// <summary>
		/// Untyped POST variant. The 401 check, forced token refresh and single resend follow the
		/// same order as the other wrappers.
		/// </summary>
		public async Task<IRestResponse> ExecutePostAsync(IRestRequest request, CancellationToken cancellationToken = default)
		{
			Authenticate(request, false);
			IRestResponse response = await restClient.ExecutePostAsync(request, cancellationToken).ConfigureAwait(false);
			if (response.StatusCode == HttpStatusCode.Unauthorized)
			{
				Authenticate(request, true);
				response = await restClient.ExecutePostAsync(request, cancellationToken).ConfigureAwait(false);
			}
			return response;
		}

		public System.Threading.Tasks.Task<IRestResponse<T>> ExecutePostTaskAsync<T>(IRestRequest request)
		{
			throw new System.NotImplementedException();
		}

		public System.Threading.Tasks.Task<IRestResponse<T>> ExecutePostTaskAsync<T>(IRestRequest request, System.Threading.CancellationToken token)
		{
			throw new System.NotImplementedException();
		}

		public System.Threading.Tasks.Task<IRestResponse> ExecutePostTaskAsync(IRestRequest request)
		{
			throw new System.NotImplementedException();
		}

		public System.Threading.Tasks.Task<IRestResponse> ExecutePostTaskAsync(IRestRequest request, System.Threading.CancellationToken token)
		{
			throw new System.NotImplementedException();
		}

		public System.Threading.Tasks.Task<IRestResponse<T>> ExecuteTaskAsync<T>(IRestRequest request)
		{
			throw new System.NotImplementedException();
		}

		public System.Threading.Tasks.Task<IRestResponse<T>> ExecuteTaskAsync<T>(IRestRequest request, System.Threading.CancellationToken token)
		{
			throw new System.NotImplementedException();
		}

		public System.Threading.Tasks.Task<IRestResponse<T>> ExecuteTaskAsync<T>(IRestRequest request, Method httpMethod)
		{
			throw new System.NotImplementedException();
		}

		public System.Threading.Tasks.Task<IRestResponse> ExecuteTaskAsync(IRestRequest request, System.Threading.CancellationToken token)
		{
			throw new System.NotImplementedException();
		}

		public System.Threading.Tasks.Task<IRestResponse> ExecuteTaskAsync(IRestRequest request, System.Threading.CancellationToken token, Method httpMethod)
		{
			throw new System.NotImplementedException();
		}

		public System.Threading.Tasks.Task<IRestResponse> ExecuteTaskAsync(IRestRequest request)
		{
			throw new System.NotImplementedException();
		}

		public void RemoveHandler(string contentType)
		{
			throw new System.NotImplementedException();
		}

		public IRestClient UseQueryEncoder(System.Func<string, Encoding, string> queryEncoder)
		{
			throw new System.NotImplementedException();
		}

		public IRestClient UseSerializer(System.Func<IRestSerializer> serializerFactory)
		{
			throw new System.NotImplementedException();
		}

		public IRestClient UseSerializer<T>() where T : IRestSerializer, new()
		{
			throw new System.NotImplementedException();
		}

		public IRestClient UseSerializer(IRestSerializer serializer)
		{
			throw new System.NotImplementedException();
		}

		public IRestClient UseUrlEncoder(System.Func<string, string> encoder)
		{
			throw new System.NotImplementedException();
		}

		#endregion Outros overloads

		public Task<IRestResponse> ExecuteAsync(IRestRequest request, CancellationToken cancellationToken = default)
		{
			throw new System.NotImplementedException();
		}
	}
}
