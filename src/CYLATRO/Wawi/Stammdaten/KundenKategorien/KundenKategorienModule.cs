/*
 * Plugs the customer-category screens into the host's module system. The constructor receives a
 * type registrar, and Initialize uses it to register the dialog controller under its contract
 * interface and the content controller under its own type. Name is a fixed string, and FileName is
 * the path of the loaded assembly.
 */
using System.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.KundenKategorien;

namespace CYLATRO.Wawi.Stammdaten.KundenKategorien
{
    public class KundenKategorienModule : IModule
    {
        private readonly ITypeRegistrar _typeRegistrar;

        public KundenKategorienModule(ITypeRegistrar typeRegistrar)
        {
            _typeRegistrar = typeRegistrar;
        }

        public static string Name
        {
            get { return "KundenKategorienModule"; }
        }

        public static string FileName
        {
            get { return typeof(KundenKategorienModule).Assembly.Location; }
        }

        public void Initialize()
        {
            // Only the interface mapping and the content controller are registered here; the
            // controller's own dependencies must be resolvable elsewhere.
            _typeRegistrar.RegisterType<IKundenKategorienDialogController, Presentation.KundenKategorienDialogController>();
            _typeRegistrar.RegisterType<Presentation.KundenKategorienController>();
        }

        public void Shutdown()
        {
        }
    }
}
