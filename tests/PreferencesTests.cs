/*
 * Exercises PreferencesProvider, which wraps a Preferences object built from a loaded
 * PreferencesResponse, turns edits into journal records of Set, Add or Delete, and sends them
 * through IEMEAPI.UpdatePreferences when Sync is called. One test starts the ApiServer program as
 * a child process and syncs over HTTP. The others put RecordingApi in the server's place so they
 * can read the form body. Together they check that repeated edits merge, that nothing is sent when
 * nothing changed, and that the journal survives a failed call.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestEase;
using VpnSDK.Private.API.TORVAVEL;
using VpnSDK.Private.API.TORVAVEL.DTO;
using VpnSDK.Private.API.TORVAVEL.DTO.API;
using VpnSDK.Private.API.TORVAVEL.UserPreferences.Preferences;
using Xunit;

namespace VpnSDK.Private.API.Tests
{
    /// <summary>
    /// Preferences loaded from the server, edited, journaled and synced.
    /// </summary>
    public class PreferencesTests
    {
        /// <summary>
        /// Each key holds a value and a time, the shape that both Loaded and the server's
        /// preferences file read. trusted-ssids starts as home and work.
        /// </summary>
        private const string ServerPreferences =
            "{\"overcloak\": {\"value\": false, \"time\": 1}, \"trusted-ssids\": {\"value\": [\"home\", \"work\"], \"time\": 1}}";

        /// <summary>
        /// Keeps what Sync sends, in place of the API server.
        /// </summary>
        internal class RecordingApi : IEMEAPI
        {
            /// <summary>
            /// Only requests that get past the Fail check are kept, so a failed call leaves no
            /// entry.
            /// </summary>
            public List<UpdatePreferencesRequest> Requests { get; } = new List<UpdatePreferencesRequest>();

            public bool Fail { get; set; }

            public Task<Response<PreferencesUpdateResponse>> UpdatePreferences(UpdatePreferencesRequest request, CancellationToken cancellationToken)
            {
                if (Fail)
                {
                    throw new HttpRequestException("unreachable");
                }
                Requests.Add(request);
                // A null response still completes the task. The tests using this class inspect
                // Requests, not Sync's answer.
                return Task.FromResult<Response<PreferencesUpdateResponse>>(null);
            }
        }

        private static PreferencesResponse Loaded()
        {
            return JsonConvert.DeserializeObject<PreferencesResponse>(ServerPreferences);
        }

        private static ReadOnlyCollection<string> List(params string[] items)
        {
            return new ReadOnlyCollection<string>(items);
        }

        [Fact]
        public async Task Sync_SendsTheEditsToTheServerAndReturnsItsAnswer()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, ServerPreferences);
            // Binding port 0 lets the operating system pick a free port, which is read back and
            // released so the server process can take it.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
            start.ArgumentList.Add(Path.Combine(System.AppContext.BaseDirectory, "ApiServer.dll"));
            start.ArgumentList.Add(port.ToString());
            start.ArgumentList.Add(file);
            using (Process server = Process.Start(start))
            {
                try
                {
                    // The server prints its listening line after Start, so reading that line waits
                    // until it can accept requests.
                    Assert.Contains("listening", server.StandardOutput.ReadLine());
                    var provider = new PreferencesProvider(RestClient.For<IEMEAPI>($"http://127.0.0.1:{port}/"), Loaded());
                    Assert.Equal(new[] { "home", "work" }, provider.Preferences.TrustedSsids);

                    provider.Preferences.Overcloak = true;
                    provider.Preferences.TrustedSsids = List("work", "office");
                    // The answer is the server's whole document after it applies the journal, so
                    // both edits must arrive for the assertions below to hold.
                    PreferencesUpdateResponse answer = await provider.Sync();

                    Assert.True(answer.Overcloak.Value);
                    Assert.Equal(new[] { "work", "office" }, answer.TrustedSsids.Value);
                }
                finally
                {
                    // The server loop never ends on its own, so it is killed in finally even when
                    // an assertion fails.
                    server.Kill();
                }
            }
        }

        [Fact]
        public async Task Sync_WithOnlyTheLoadedValuesMakesNoCallAndReturnsNull()
        {
            var api = new RecordingApi();
            var provider = new PreferencesProvider(api, Loaded());

            // No edit followed loading, so the loaded values themselves produce no journal record
            // and no request.
            Assert.Null(await provider.Sync());
            Assert.Empty(api.Requests);
        }

        [Fact]
        public async Task Journal_MergesRepeatedEditsIntoOneRecord()
        {
            var api = new RecordingApi();
            var provider = new PreferencesProvider(api, Loaded());

            // Three assignments to the flag are expected to merge into one Set record holding the
            // last value, which prints as True.
            provider.Preferences.Overcloak = true;
            provider.Preferences.Overcloak = false;
            provider.Preferences.Overcloak = true;
            // Adding cafe and then going back to home and work is expected to leave the single
            // record Delete cafe for that list.
            provider.Preferences.TrustedSsids = List("home", "work", "cafe");
            provider.Preferences.TrustedSsids = List("home", "work");
            await provider.Sync();

            var request = Assert.Single(api.Requests);
            // device_time must sit beside operations in the form body, and operations arrive as
            // one JSON string that is parsed here.
            Assert.True(request.ContainsKey("device_time"));
            var operations = JArray.Parse((string)request["operations"]);
            Assert.Equal(new[] { "Set overcloak True", "Delete trusted-ssids cafe" },
                         operations.Select(record => $"{record["op"]} {record["identifier"]} {record["value"]}"));
        }

        [Fact]
        public async Task Sync_KeepsTheJournalAfterAFailedCallAndClearsItAfterASuccessfulOne()
        {
            var api = new RecordingApi { Fail = true };
            var provider = new PreferencesProvider(api, Loaded());

            provider.Preferences.Overcloak = true;
            // The failing call throws out of Sync and records nothing, so the overcloak edit must
            // still be waiting in the journal.
            await Assert.ThrowsAsync<HttpRequestException>(() => provider.Sync());
            api.Fail = false;
            provider.Preferences.EnableSplitTunnel = true;
            await provider.Sync();
            // This second Sync has nothing left to send, so one request is recorded, carrying the
            // earlier overcloak edit and then the split-tunnel edit, in that order.
            await provider.Sync();

            var operations = JArray.Parse((string)Assert.Single(api.Requests)["operations"]);
            Assert.Equal(new[] { "overcloak", "win-enable-split-tunnel" }, operations.Select(record => (string)record["identifier"]));
        }

        [Fact]
        public void PropertyChanging_CarriesTheNewAndTheOldValue()
        {
            // The initializer runs before the handler is attached, so its change is not seen.
            var preferences = new Preferences { TrustedSsids = List("home") };
            var seen = new List<PropertyChangingEventExArgs>();
            // The handler casts to PropertyChangingEventExArgs, so the event must pass that type,
            // which carries both the new and the previous value.
            preferences.PropertyChanging += (sender, args) => seen.Add((PropertyChangingEventExArgs)args);

            // This list holds the same items as the current one, so only the following change to
            // work is expected to raise the event.
            preferences.TrustedSsids = List("home");
            preferences.TrustedSsids = List("work");

            var args = Assert.Single(seen);
            Assert.Equal("TrustedSsids", args.PropertyName);
            Assert.Equal(new[] { "work" }, (IEnumerable<string>)args.NewValue);
            Assert.Equal(new[] { "home" }, (IEnumerable<string>)args.PreviousValue);
        }
    }
}
