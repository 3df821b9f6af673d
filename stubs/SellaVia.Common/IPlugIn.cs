// Stand-in for the host application's shared library SellaVia.Common: only the members this plug-in uses.
namespace SellaVia.Common
{
    /// <summary>
    /// A plug-in that the host activates and deactivates.
    /// </summary>
    public interface IPlugIn
    {
        void Activate(IApplicationServices applicationServices);

        void DeActivate();
    }
}
