/*
 * Checks the Source converter and ContentUris against a fixed resource list of two XAML pages and
 * one PNG. The converter must offer only the XAML entries, matched regardless of the extension's
 * case, and must report no standard values when the context is null or serves no resource service.
 * ContentUris is checked through its static ResourceService, which the last test sets and then
 * clears.
 */
using System;
using System.Linq;

using Microsoft.Windows.Design.Services;
using Xunit;

namespace DorvaTix.Controls.Design.Tests
{
    public class SourceUrisTests
    {
        static ExternalResourceService Service()
        {
            // Help.XAML exercises case-insensitive matching, and Logo.png is the entry that must
            // be filtered out.
            return new ExternalResourceService(new[]
            {
                new Uri("Pages/Main.xaml", UriKind.Relative),
                new Uri("Pages/Help.XAML", UriKind.Relative),
                new Uri("Images/Logo.png", UriKind.Relative)
            });
        }

        [Fact]
        public void ConverterListsXamlUrisInAnyCase()
        {
            var lpValues = new StandardValuesSourceConverter().GetStandardValues(new ResourceContext(Service()));

            Assert.Equal(new[] { "Pages/Main.xaml", "Pages/Help.XAML" }, lpValues.Cast<string>());
        }

        [Fact]
        public void ConverterOffersValuesOnlyWithAService()
        {
            var lpConverter = new StandardValuesSourceConverter();

            Assert.True(lpConverter.GetStandardValuesSupported(new ResourceContext(Service())));
            Assert.False(lpConverter.GetStandardValuesSupported(null));
            Assert.False(lpConverter.GetStandardValuesSupported(new ResourceContext(null)));
            Assert.Empty(lpConverter.GetStandardValues(null));
            Assert.Empty(lpConverter.GetStandardValues(new ResourceContext(null)));
        }

        [Fact]
        public void ConverterTakesStringsAsThemselves()
        {
            var lpConverter = new StandardValuesSourceConverter();

            Assert.True(lpConverter.CanConvertFrom(null, typeof(string)));
            Assert.Equal("Pages/Main.xaml", lpConverter.ConvertFrom("Pages/Main.xaml"));
        }

        [Fact]
        public void PossibleContentListsXamlUrisOfTheServiceSet()
        {
            // Expects the static service to start unset, so this test relies on no earlier test
            // leaving one behind.
            Assert.Empty(ContentUris.PossibleContent);
            try
            {
                ContentUris.ResourceService = Service();

                Assert.Equal(new[] { "Pages/Main.xaml", "Pages/Help.XAML" }, ContentUris.PossibleContent.Select(u => u.ToString()));
            }
            finally
            {
                // Cleared in finally so that a failing assert does not leave the service set for
                // other tests sharing the static.
                ContentUris.ResourceService = null;
            }
        }
    }
}
