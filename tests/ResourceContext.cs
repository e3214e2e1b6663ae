/*
 * A minimal ITypeDescriptorContext for converter tests: GetService answers only requests for
 * ExternalResourceService, returning the service given to the constructor (which may be null), and
 * gives null for any other service type; container, instance and descriptor are all null.
 */
using System;
using System.ComponentModel;

using Microsoft.Windows.Design.Services;

namespace DorvaTix.Controls.Design.Tests
{
    /// <summary>
    /// The context a property grid hands to a converter, serving one resource service (or none).
    /// </summary>
    class ResourceContext : ITypeDescriptorContext
    {
        private readonly ExternalResourceService fService;

        public ResourceContext(ExternalResourceService service)
        {
            fService = service;
        }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(ExternalResourceService) ? fService : null;
        }

        public IContainer Container { get { return null; } }
        public object Instance { get { return null; } }
        public PropertyDescriptor PropertyDescriptor { get { return null; } }
        /// <summary>
        /// Always allows the change, since no component is tracked here.
        /// </summary>
        public bool OnComponentChanging() { return true; }
        public void OnComponentChanged() { }
    }
}
