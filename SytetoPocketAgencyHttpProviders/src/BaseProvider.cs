/*
 * Gives derived providers JSON calls over HTTP to one service and turns failures mostly into
 * NoConnectivityException, ServiceUnavailableException or the service's own C2M2Exception.
 * CreateUri(string) places command paths under index.php/hccommands on a fixed local base address.
 * Before sending, the private CreateUri(Uri, string) appends a query value: the SHA-256 hex of a
 * fixed prefix, the path and query, and the JSON body. GET calls made with withToken false skip
 * this step. Each response passes through ReadResponseIfSucess, and the ActionAsync overloads
 * apply HandleTaskResult's mapping to a request delegate's faulted task. Every call on one
 * provider shares a single HttpClient.
 */
using Syteto.PocketAgency.Contract.Exceptions;
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Torbevan.C2M2.Data.Model.Exceptions;
using System.Net;
using System.Linq;

namespace Syteto.PocketAgency.Http.Providers
{
    public abstract class BaseProvider
    {
        /// <summary>
        /// Created once in the constructor and reused for every request of this provider, so its
        /// base address, handler and timeout apply to all calls.
        /// </summary>
        private HttpClient _client;
        private Uri _baseAddress = null;
        /// <summary>
        /// Prefixed to the text that CreateUri(Uri, string) hashes; changing it changes every
        /// appended digest.
        /// </summary>
        private string _requestSalt = "PathHeader";

        public BaseProvider()
        {
            BaseAddress = new Uri("http://localhost/Syteto.PocketAgency.Services/");
            // TransportFaultHandler wraps the default handler so that a failed connection surfaces
            // as WebException, which the send methods map to NoConnectivityException.
            _client = new HttpClient(new TransportFaultHandler());
            _client.BaseAddress = BaseAddress;
            // 1 minute 30 seconds; a longer request is cancelled and surfaces as
            // TaskCanceledException, which the send methods also treat as no connectivity.
            _client.Timeout = new TimeSpan(0, 1, 30);
        }

        /// <summary>
        /// Reports a request that never reached the server as the WebException that the catch
        /// blocks below look for, as the platform's own handler did.
        /// </summary>
        private sealed class TransportFaultHandler : DelegatingHandler
        {
            public TransportFaultHandler() : base(new HttpClientHandler())
            {
            }

            /// <summary>
            /// Only HttpRequestException is converted; cancellations and any other exception pass
            /// through unchanged.
            /// </summary>
            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, System.Threading.CancellationToken cancellationToken)
            {
                try
                {
                    return await base.SendAsync(request, cancellationToken);
                }
                catch (HttpRequestException ex)
                {
                    throw new WebException(ex.Message, ex, WebExceptionStatus.ConnectFailure, null);
                }
            }
        }

        public Uri BaseAddress
        {
            get { return _baseAddress; }
            private set { _baseAddress = value; }
        }

        protected Uri CreateUri(string relativePath)
        {
            if (!string.IsNullOrEmpty(relativePath))
            {
                if (!relativePath.StartsWith("/"))
                    relativePath = string.Format("/{0}", relativePath);

                // Sends a plus sign percent-encoded rather than as a literal character.
                relativePath = relativePath.Replace("+", "%2b");
            }

            // The base ends in "/" and this part has no leading slash, so the Services segment is
            // kept; a null or empty path gives .../index.php/hccommands.
            return new Uri(this.BaseAddress, string.Format("index.php/hccommands{0}", relativePath));
        }


        /// <summary>
        /// Reads the body first so it can serve as either error data or result. A 400 is thrown as
        /// a C2M2Exception built from the body. A 500 returns its body without throwing, so callers
        /// must check it. Any other non-2xx status throws HttpRequestException.
        /// </summary>
        protected async Task<string> ReadResponseIfSucess(HttpResponseMessage response)
        {
            if (response is null)
            {
                throw new ArgumentNullException(nameof(response));
            }

            string responseContent = await response.Content.ReadAsStringAsync() ?? string.Empty;

            if (response.StatusCode == System.Net.HttpStatusCode.BadRequest || response.StatusCode == System.Net.HttpStatusCode.InternalServerError)
            {
                if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
                {
                    try
                    {
                        var error = JsonConvert.DeserializeObject<C2M2Exception>(responseContent);
                        throw error;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
            else
            {
                // The resulting HttpRequestException is mapped by the caller:
                // ServiceUnavailableException in the POST and PUT methods, NoConnectivityException
                // in GetWithResultAsync.
                response.EnsureSuccessStatusCode();
            }

            return responseContent;
        }


        protected StringContent SerializeContent(object obj)
        {
            return new StringContent(JsonConvert.SerializeObject(obj), Encoding.UTF8, "application/json");
        }

        protected string SerializeToString(object obj)
        {
            // A null object gives an empty body, and that empty string is also what gets hashed
            // into the URI.
            if (obj == null) return string.Empty;

            return JsonConvert.SerializeObject(obj);
        }

        public async Task PostAsync(Uri uri, object objToPost)
        {
            string stringContent = SerializeToString(objToPost);
            HttpContent httpContent = new StringContent(stringContent, Encoding.UTF8, "application/json");

            try
            {
                // The same serialized text is both sent and hashed, so the digest covers exactly
                // the body.
                var responseMessage = await _client.PostAsync(CreateUri(uri, stringContent), httpContent);

                await ReadResponseIfSucess(responseMessage);
                // With no result to read, a 500 that ReadResponseIfSucess lets through fails here.
                responseMessage.EnsureSuccessStatusCode();
            }
            catch (System.Net.WebException ex)
            {
                // Raised by TransportFaultHandler when the server could not be reached.
                throw new NoConnectivityException(ex);
            }
            catch (TaskCanceledException ex)
            {
                throw new NoConnectivityException(ex);
            }
            catch (C2M2Exception)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Covers, for example, the HttpRequestException from a 404 or 500 response.
                throw new ServiceUnavailableException(ex);
            }
        }

        public async Task PutAsync(Uri uri, object objToPost)
        {
            string stringContent = SerializeToString(objToPost);
            HttpContent httpContent = new StringContent(stringContent, Encoding.UTF8, "application/json");

            try
            {
                var responseMessage = await _client.PutAsync(CreateUri(uri, stringContent), httpContent);

                await ReadResponseIfSucess(responseMessage);
                // With no result to read, a 500 that ReadResponseIfSucess lets through fails here.
                responseMessage.EnsureSuccessStatusCode();
            }
            catch (System.Net.WebException ex)
            {
                throw new NoConnectivityException(ex);
            }
            catch (TaskCanceledException ex)
            {
                throw new NoConnectivityException(ex);
            }
            catch (C2M2Exception)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new ServiceUnavailableException(ex);
            }
        }


        /// <summary>
        /// With withToken false the URI is sent exactly as given, without a digest.
        /// </summary>
        protected Task<T> GetAsync<T>(Uri uri, bool withToken = true)
        {
            return GetWithResultAsync<T>(uri, withToken);
        }

        protected Task<TResult> PostAsync<TModel, TResult>(Uri uri, TModel model)
        {
            return PostWithResultAsync<TModel, TResult>(uri, model);
        }

        protected Task<TResult> PutAsync<TResult>(Uri uri, object objToPut)
        {
            return PutWithResultAsync<TResult>(uri, objToPut);
        }

        /// <summary>
        /// The continuation runs whether the request succeeded or faulted. HandleTaskResult either
        /// returns the result or throws a mapped exception, and that exception faults the awaited
        /// task.
        /// </summary>
        protected async Task<T> ActionAsync<T>(Uri uri, Func<Uri, Task<T>> request)
        {
            return await request(uri).ContinueWith<T>(HandleTaskResult<T>);
        }

        protected async Task<TResult> ActionAsync<TResult, TModel>(Uri uri, TModel model, Func<Uri, TModel, Task<TResult>> request)
        {
            return await request(uri, model).ContinueWith<TResult>(HandleTaskResult<TResult>);
        }

        protected async Task ActionAsync<TModel>(Uri uri, TModel model, Func<Uri, TModel, Task> request)
        {
            await request(uri, model).ContinueWith(HandleTaskResult);
        }

        protected Task<TResult> ActionAsync<TResult, TFirst, TSecond>(Uri uri, TFirst first, TSecond second, Func<Uri, TFirst, TSecond, Task<TResult>> request)
        {
            return InvokeAsync(request, uri, first, second);
        }


        /// <summary>
        /// "report.pdf" becomes the hccommands URI for that name, signed with no body, and is
        /// returned as an absolute string. A blank name gives an empty string.
        /// </summary>
        protected string GetDownloadUrl(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName)) return string.Empty;

            var url = CreateUri($"{fileName}");

            return CreateUri(new Uri(url.AbsoluteUri)).AbsoluteUri;
        }


        /// <summary>
        /// The URI must be absolute, because PathAndQuery throws InvalidOperationException on a
        /// relative Uri.
        /// </summary>
        private Uri CreateUri(Uri uri, string content = null)
        {
            // When the path ends in "/", its first character is dropped before hashing: "/a/b/"
            // becomes "a/b/", while "/a/b" is hashed as it stands.
            string relativeUrl = uri.PathAndQuery.EndsWith("/")
                ? uri.PathAndQuery.Substring(1, uri.PathAndQuery.Length -1)
                : uri.PathAndQuery;

            var bytes = Encoding.UTF8.GetBytes($"{this._requestSalt}{relativeUrl}{content ?? string.Empty}");

            var sha256 = SHA256.Create();
            sha256.TransformFinalBlock(bytes, 0, bytes.Length);
            byte[] hash = sha256.Hash;
            // A 32-byte hash gives 64 lowercase hex characters.
            var hexDigest = string.Join("", hash.Select(b => b.ToString("x2")));

            // ".../hccommands/users" becomes ".../hccommands/users?<digest>", while ".../x?id=1"
            // becomes ".../x?id=1&<digest>".
            return new Uri($"{uri.ToString()}{(string.IsNullOrEmpty(uri.Query) ? "?" : "&")}{hexDigest}");
        }

        /// <summary>
        /// Checks only the first inner exception of the faulted task and returns the result when
        /// there is no fault.
        /// </summary>
        private static T HandleTaskResult<T>(Task<T> task)
        {
            if (task.Exception is null || task.Exception.InnerExceptions is null)
            {
                return task.Result;
            }

            // For example, a timeout in GetWithResultAsync arrives as NoConnectivityException
            // wrapping TaskCanceledException; that inner exception matches here and is rethrown as
            // a new NoConnectivityException.
            if (task.Exception.InnerExceptions[0] is WebException || task.Exception.InnerExceptions[0].InnerException is WebException || task.Exception.InnerExceptions[0].InnerException is TaskCanceledException)
                throw new NoConnectivityException(task.Exception);

            if (task.Exception.InnerExceptions[0].InnerException is NoConnectivityException)
                throw task.Exception;

            // Throws the C2M2Exception itself, preferring the inner exception when there is one,
            // so callers see the service error directly.
            if (task.Exception.InnerExceptions[0] is C2M2Exception || task.Exception.InnerExceptions[0].InnerException is C2M2Exception)
                throw task.Exception.InnerExceptions[0].InnerException ?? task.Exception.InnerExceptions[0];

            throw new ServiceUnavailableException(task.Exception);
        }

        /// <summary>
        /// Matches C2M2Exception only as the inner exception of the first fault, not the first
        /// fault itself, and in that case rethrows the whole AggregateException.
        /// </summary>
        private static void HandleTaskResult(Task task)
        {
            if (task.Exception is null || task.Exception.InnerExceptions is null)
            {
                return;
            }

            if (task.Exception.InnerExceptions[0].InnerException is WebException || task.Exception.InnerExceptions[0].InnerException is TaskCanceledException || task.Exception.InnerExceptions[0] is WebException)
                throw new NoConnectivityException(task.Exception);

            if (task.Exception.InnerExceptions[0].InnerException is NoConnectivityException)
                throw task.Exception;

            if (task.Exception.InnerExceptions[0].InnerException is C2M2Exception)
                throw task.Exception;

            throw new ServiceUnavailableException(task.Exception);
        }

        private static async Task<TResult> InvokeAsync<TResult, TFirst, TSecond>(Func<Uri, TFirst, TSecond, Task<TResult>> request, Uri uri, TFirst first, TSecond second)
        {
            return await request(uri, first, second).ContinueWith<TResult>(HandleTaskResult<TResult>);
        }

        /// <summary>
        /// The send and ReadResponseIfSucess are outside the try, so transport, timeout and 400
        /// exceptions leave this method unmapped; only deserialization is handled.
        /// </summary>
        private async Task<TResult> PostWithResultAsync<TModel, TResult>(Uri uri, TModel model)
        {
            var jsonObj = SerializeToString(model);
            var httpContent = new StringContent(jsonObj, Encoding.UTF8, "application/json");
            var responseMessage = await _client.PostAsync(CreateUri(uri, jsonObj), httpContent);
            var responseContent = await ReadResponseIfSucess(responseMessage);

            try
            {
                return JsonConvert.DeserializeObject<TResult>(responseContent);
            }
            catch (JsonSerializationException)
            {
                try
                {
                    // Exceptions thrown in this catch block are not handled by the sibling catches
                    // below, which is why the inner try is needed.
                    throw JsonConvert.DeserializeObject<C2M2Exception>(responseContent);
                }
                catch (C2M2Exception)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    // Reached when the body cannot be read as a C2M2Exception either.
                    throw new NoConnectivityException(ex);
                }
            }
            catch (C2M2Exception)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new ServiceUnavailableException(ex);
            }
        }

        /// <summary>
        /// TModel is the result type here; its error mapping matches PutAsync, and a body that does
        /// not deserialize ends as ServiceUnavailableException.
        /// </summary>
        private async Task<TModel> PutWithResultAsync<TModel>(Uri uri, object objToPost)
        {
            string jsonObj = SerializeToString(objToPost);
            StringContent httpContent = new StringContent(jsonObj, Encoding.UTF8, "application/json");

            try
            {
                var responseMessage = await _client.PutAsync(CreateUri(uri, jsonObj), httpContent);

                var responseContent = await ReadResponseIfSucess(responseMessage);
                return JsonConvert.DeserializeObject<TModel>(responseContent);
            }
            catch (WebException ex)
            {
                throw new NoConnectivityException(ex);
            }
            catch (TaskCanceledException ex)
            {
                throw new NoConnectivityException(ex);
            }
            catch (C2M2Exception)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new ServiceUnavailableException(ex);
            }
        }

        private async Task<TType> GetWithResultAsync<TType>(Uri uri, bool createUri)
        {
            string responseContent = null;
            // Signing happens outside the try, so an error while building the URI is not mapped.
            uri = createUri ? CreateUri(uri, null) : uri;
            try
            {
                var responseMessage = await _client.GetAsync(uri);
                responseContent = await ReadResponseIfSucess(responseMessage);
                return JsonConvert.DeserializeObject<TType>(responseContent);
            }
            catch (JsonSerializationException)
            {
                // Any exception from this deserialization escapes unmapped, because the sibling
                // catches do not cover this catch block.
                throw JsonConvert.DeserializeObject<C2M2Exception>(responseContent);
            }
            catch (C2M2Exception)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Everything else, including HttpRequestException from a non-2xx status other than
                // 400 or 500, is reported as no connectivity.
                throw new NoConnectivityException(ex);
            }
        }
    }
}
