// Stand-in for the WPF designer's API (Microsoft.Windows.Design.Services): only what the design assembly calls.
using System;
using System.Collections.Generic;

namespace Microsoft.Windows.Design.Services
{
    /// <summary>
    /// The project's resources, as the host lists them.
    /// </summary>
    public class ExternalResourceService
    {
        public ExternalResourceService(IEnumerable<Uri> resourceUris)
        {
            ResourceUris = resourceUris;
        }

        public IEnumerable<Uri> ResourceUris { get; private set; }
    }
}
