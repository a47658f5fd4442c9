/*
 * Builds a problem report body. Topic and notes are required and must be non-empty; diagnostics is
 * optional.
 */
using System;
using System.Collections.Generic;

namespace VpnSDK.Private.API.TORVAVEL.DTO
{
    internal class ProblemReportRequest : Dictionary<string, object>
    {
        public ProblemReportRequest(string topic, string notes, string diagnostics = null)
        {
            if (string.IsNullOrEmpty(topic) || string.IsNullOrEmpty(notes))
            {
                throw new ArgumentNullException("One of the arguments is null");
            }

            Add("topic", topic);
            Add("notes", notes);

            // A null or empty diagnostics string leaves the key out entirely, so the body then
            // holds only two entries.
            if (!string.IsNullOrEmpty(diagnostics))
            {
                Add("diagnostics", diagnostics);
            }
        }
    }
}
