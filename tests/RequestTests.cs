/*
 * Builds the form bodies that update a device, ask for a network certificate and report a problem,
 * and reads the certificate and support-topic answers with Json.NET. Required strings that are
 * null or empty throw ArgumentNullException, while an empty diagnostics value is simply left out.
 */
using System;
using Newtonsoft.Json;
using VpnSDK.Private.API.TORVAVEL.DTO;
using VpnSDK.Private.API.TORVAVEL.DTO.API;
using Xunit;

namespace VpnSDK.Private.API.Tests
{
    /// <summary>
    /// The bodies that update a device, ask for network certificates and report a
    /// problem, and the answers they go with.
    /// </summary>
    public class RequestTests
    {
        [Fact]
        public void UpdateDeviceRequest_PutsInOnlyTheDevicesNonNullFields()
        {
            // Device fields left null add no key, but platform is added anyway. So three set
            // fields give a count of four, with platform holding "windows".
            var request = new UpdateDeviceRequest(new Device { Name = "laptop", PushToken = "push", OSVersion = "10.0" });

            Assert.Equal(4, request.Count);
            Assert.Equal("laptop", request["name"]);
            Assert.Equal("push", request["push_token"]);
            Assert.Equal("10.0", request["os_version"]);
            Assert.Equal("windows", request["platform"]);
        }

        [Fact]
        public void NetworkCertificates_AreAskedForAndRead()
        {
            var request = new NetworkCertificateRequest("office", "CSR");
            // The answer holds one entry certificate, lists for intermediates, extras and anchors,
            // and plain strings for crls. The empty extras array must give an empty list rather
            // than null.
            var answer = JsonConvert.DeserializeObject<NetworkCertificates>(
                "{\"network\": \"office\", \"entry\": {\"data\": \"E\", \"serial\": \"1\", \"expires_at\": 99, \"is_public\": true}," +
                " \"intermediates\": [{\"data\": \"I\"}], \"extras\": [], \"anchors\": [{\"data\": \"A\"}], \"crls\": [\"C\"]}");

            Assert.Equal("office", request["network"]);
            Assert.Equal("CSR", request["csr"]);
            Assert.Equal(99, answer.Entry.ExpiresAt);
            Assert.True(answer.Entry.IsPublic);
            Assert.Equal("I", Assert.Single(answer.Intermediates).Data);
            Assert.Empty(answer.Extras);
            Assert.Equal("A", Assert.Single(answer.Anchors).Data);
            Assert.Equal("C", Assert.Single(answer.Crls));
            Assert.Throws<ArgumentNullException>(() => new NetworkCertificateRequest("office", ""));
            Assert.Throws<ArgumentNullException>(() => new NetworkCertificateRequest(null, "CSR"));
        }

        [Fact]
        public void ProblemReport_IsSentOnATopicReadFromTheServer()
        {
            var topic = JsonConvert.DeserializeObject<SupportTopic>("{\"code\": \"slow\", \"description\": \"Slow connection\"}");

            // The topic's code, read from the server, is what goes under the topic key; its
            // description is not sent.
            var request = new ProblemReportRequest(topic.Code, "It is slow", "log");

            Assert.Equal("Slow connection", topic.Description);
            Assert.Equal("slow", request["topic"]);
            Assert.Equal("It is slow", request["notes"]);
            Assert.Equal("log", request["diagnostics"]);
        }

        [Fact]
        public void ProblemReport_LeavesOutEmptyDiagnosticsAndRefusesMissingTopicOrNotes()
        {
            // An empty diagnostics string leaves the key out instead of sending an empty value.
            Assert.False(new ProblemReportRequest("slow", "It is slow", "").ContainsKey("diagnostics"));
            // Topic and notes are required, so an empty topic or null notes throws.
            Assert.Throws<ArgumentNullException>(() => new ProblemReportRequest("", "It is slow"));
            Assert.Throws<ArgumentNullException>(() => new ProblemReportRequest("slow", null));
        }
    }
}
