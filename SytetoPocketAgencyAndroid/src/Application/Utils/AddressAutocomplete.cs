/*
 * Asks the Google Places Autocomplete web service for suggestions matching a typed text, limited
 * to Brazil, and returns each prediction's description. The request runs synchronously on the
 * calling thread. The whole body is read into a buffer and the connection is closed before the
 * text is parsed as JSON. A null result means the URL or connection failed, or the body could not
 * be parsed or lacked a predictions array.
 */
using Android.App;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Text;
using Java.Net;
using Java.IO;
using Org.Json;

using Google.Analytics.Tracking;


namespace Syteto.PocketAgency.Android.Application.Utils
{
        public static class AddressAutocomplete
        {
            private static String PLACES_API_BASE = "https://maps.googleapis.com/maps/api/place";
            private static String TYPE_AUTOCOMPLETE = "/autocomplete";
            private static String OUT_JSON = "/json";

            private static String API_KEY = "YOUR_API_KEY";

            /// <summary>
            /// Returns null, not an empty list, on these failures, so callers must check. A JSON
            /// error while reading one prediction returns the entries collected before it.
            /// </summary>
            public static List<String> autocomplete(String input)
            {
                List<String> resultList = null;
                HttpURLConnection conn = null;
                StringBuilder jsonResults = new StringBuilder();

                try
                {
                    StringBuilder sb = new StringBuilder(PLACES_API_BASE + TYPE_AUTOCOMPLETE + OUT_JSON);
                    sb.Append("?key=" + API_KEY);
                    sb.Append("&components=country:br");
                    // The input is percent-encoded as UTF-8 so that spaces and accented letters
                    // survive in the query string.
                    sb.Append("&input=" + URLEncoder.Encode(input, "utf8"));

                    URL url = new URL(sb.ToString());
                    conn = (HttpURLConnection)url.OpenConnection();
                    using var stream = conn.InputStream;
                    InputStreamReader reader = new InputStreamReader(stream);
                    
                    char[] buff = new char[1024];
                    int read;

                    // Read returns -1 at end of stream, and each pass appends only the characters
                    // actually read, up to 1024.
                    while ((read = reader.Read(buff)) != -1)
                    {
                        jsonResults.Append(buff, 0, read);
                    }
                }
                catch (MalformedURLException)
                {
                    Log.E("Error processing Places API URL");
                    return resultList;
                }
                catch (IOException)
                {
                    Log.E("Error connecting to Places API");
                    return resultList;
                }
                finally
                {
                    // conn is still null if the URL could not be built, and this block also runs
                    // after the early returns above.
                    if (conn != null)
                    {
                        conn.Disconnect();
                    }
                }

                try
                {
                    // Create a JSON object hierarchy from the results 
                    JSONObject jsonObj = new JSONObject(jsonResults.ToString());
                    JSONArray predsJsonArray = jsonObj.GetJSONArray("predictions");

                    // Extract the Place descriptions from the results 
                    resultList = new List<String>(predsJsonArray.Length());
                    for (int i = 0; i < predsJsonArray.Length(); i++)
                    {
                        resultList.Add(predsJsonArray.GetJSONObject(i).GetString("description"));
                    }
                }
                catch (JSONException)
                {
                    Log.E("Cannot process JSON results");
                }

                return resultList;
            }
        }
    }
