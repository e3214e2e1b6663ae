/*
 * Collects the XAML resource URIs known to the designer's external resource service into a list.
 * The service is held in a static property, which must be assigned before the list can contain
 * anything.
 */
using System;
using System.Collections.Generic;

using Microsoft.Windows.Design.Services;

namespace DorvaTix.Controls.Design
{
    public class ContentUris
    {
        private static ExternalResourceService fResourceService;

        public static ExternalResourceService ResourceService
        {
            get { return fResourceService; }
            set { fResourceService = value; }
        }

        public static List<Uri> PossibleContent
        {
            get
            {
                // A new list is built on each read, so callers get a snapshot; with no service
                // assigned it stays empty.
                List<Uri> lpData = new List<Uri>();

                if (ResourceService != null)
                {
                    String lpString;
                    foreach (Uri lpUri in ResourceService.ResourceUris)
                    {
                        lpString = lpUri.ToString();
                        if (lpString != null)
                        {
                            // The extension test ignores case, so "Page1.XAML" matches as well as
                            // "Page1.xaml".
                            if (System.IO.Path.GetExtension(lpString).Equals(".xaml", StringComparison.InvariantCultureIgnoreCase))
                                lpData.Add(lpUri);
                        }
                    }
                }
                return lpData;
            }
        }
    }
}
