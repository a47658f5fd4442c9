// Plays the library's caller: loads the preferences, changes a flag and a list, and syncs them
// to the API server at the URL given (the stand-in in stubs/ApiServer).
// Usage: dotnet run --project example -- http://127.0.0.1:5080/
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using RestEase;
using VpnSDK.Private.API.TORVAVEL;
using VpnSDK.Private.API.TORVAVEL.DTO.API;
using VpnSDK.Private.API.TORVAVEL.UserPreferences.Preferences;

var loaded = JsonConvert.DeserializeObject<PreferencesResponse>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "preferences.json")));
var provider = new PreferencesProvider(RestClient.For<IEMEAPI>(args[0]), loaded);

provider.Preferences.Overcloak = !provider.Preferences.Overcloak;
provider.Preferences.TrustedSsids = new ReadOnlyCollection<string>(
    provider.Preferences.TrustedSsids.Where(ssid => ssid != "home").Append("office").ToList());

PreferencesUpdateResponse answer = await provider.Sync();
Console.WriteLine(JsonConvert.SerializeObject(answer, Formatting.Indented));
