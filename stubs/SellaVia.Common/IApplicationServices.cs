// Stand-in for the host application's shared library SellaVia.Common: only the members this plug-in uses.
using System;

namespace SellaVia.Common
{
    /// <summary>
    /// The host's services, handed to a plug-in when it is activated.
    /// </summary>
    public interface IApplicationServices
    {
        /// <summary>
        /// Returns the service of the given type, or null when the host has none.
        /// </summary>
        object GetService(Type serviceType);
    }
}
