// Stand-in for the host application's shared library SellaVia.Common: only the members this plug-in uses.
using System;

namespace SellaVia.Common
{
    /// <summary>
    /// Marks a plug-in class with the name by which the host finds and names it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PlugInNameAttribute : Attribute
    {
        public PlugInNameAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }
}
