/*
 * Turns a RestSharp response into the shared Result type. If the response body is JSON that maps
 * wholly onto Result, that parsed object is returned. Otherwise a Result is built from the
 * transport success flag and error message, and for typed responses the deserialized Data goes
 * into RelatedData.
 */
using VELTADEX.UTL.Helper;
using Newtonsoft.Json;
using RestSharp;

namespace VELTADEX.Maintenance.Client.Admin
{
    public static class MaintenanceExtensions
    {
        public static Result AsVELTADEXResult<T>(this IRestResponse<T> result)
        {
            if (!string.IsNullOrEmpty(result.Content) &&
                TryParseJson(result.Content, out Result converted))
                return converted;

            // Example: a body of just 17 is not a Result object, so the parse fails and this
            // returns Result(true) with RelatedData 17.
            return new Result(result.IsSuccessful)
            {
                Message = result.ErrorMessage,
                RelatedData = result.Data
            };
        }

        public static Result AsVELTADEXResult(this IRestResponse result)
        {
            if (!string.IsNullOrEmpty(result.Content) &&
                TryParseJson(result.Content, out Result converted))
                return converted;

            return new Result(result.IsSuccessful)
            {
                Message = result.ErrorMessage
            };
        }

        /// <summary>
        /// The error handler marks each problem as handled, so parsing finishes and returns false
        /// instead of throwing. Because MissingMemberHandling is Error, any JSON property that
        /// Result lacks also makes it return false.
        /// </summary>
        private static bool TryParseJson<T>(this string @this, out T result)
        {
            bool success = true;
            var settings = new JsonSerializerSettings
            {
                Error = (sender, args) =>
                {
                    success = false;
                    args.ErrorContext.Handled = true;
                },
                MissingMemberHandling = MissingMemberHandling.Error
            };
            result = JsonConvert.DeserializeObject<T>(@this, settings);
            return success;
        }
    }
}
