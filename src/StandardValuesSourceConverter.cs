/*
 * Lets a string property offer a drop-down of the project's XAML resource URIs in the designer's
 * property grid, while still accepting typed strings. Both availability and values come from the
 * ExternalResourceService found through the descriptor context. Without a context or that service,
 * no drop-down is offered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;

using Microsoft.Windows.Design.Services;

namespace DorvaTix.Controls.Design
{
    public class StandardValuesSourceConverter : TypeConverter
    {
        public StandardValuesSourceConverter()
            : base()
        {
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            if (context != null && context.GetService(typeof(ExternalResourceService)) != null)
                return true;
            return false;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // With no context or service the result is an empty collection rather than null.
            List<String> lpData = new List<string>();

            if (context != null)
            {
                ExternalResourceService lpResourceService = context.GetService(typeof(ExternalResourceService)) as ExternalResourceService;
                if (lpResourceService != null)
                {
                    String lpString;
                    foreach (Uri lpUri in lpResourceService.ResourceUris)
                    {
                        lpString = lpUri.ToString();
                        // Only the extension counts, compared case-insensitively:
                        // "Views/Main.xaml" is listed, "Views/Main.baml" is not.
                        if (Path.GetExtension(lpString).Equals(".xaml", StringComparison.InvariantCultureIgnoreCase))
                            lpData.Add(lpString);
                    }
                }
            }

            return new StandardValuesCollection(lpData);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Strings are passed through unchanged; anything else goes to the base converter.
            if (value.GetType() == typeof(String))
                return value;
            return base.ConvertFrom(context, culture, value);
        }
    }
}
