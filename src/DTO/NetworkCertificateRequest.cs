/*
 * Builds a request body as a dictionary, with a network name under the network key and a
 * certificate signing request under the csr key.
 */
using System;
using System.Collections.Generic;

namespace VpnSDK.Private.API.TORVAVEL.DTO
{
    internal class NetworkCertificateRequest : Dictionary<string, object>
    {
        public NetworkCertificateRequest(string network, string csr)
        {
            // An empty string is refused the same as null.
            if (string.IsNullOrEmpty(network) || string.IsNullOrEmpty(csr))
            {
                throw new ArgumentNullException("One of the arguments is null");
            }

            Add("network", network);
            Add("csr", csr);
        }
    }
}
