// Stand-in for the framework's module and container contracts; registration hands on to Microsoft.Extensions.DependencyInjection.
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Infrastructure.Ioc
{
    public interface ITypeRegistrar
    {
        void RegisterType<TFrom, TTo>() where TTo : TFrom;

        void RegisterType<T>();
    }

    public class ServiceCollectionTypeRegistrar : ITypeRegistrar
    {
        private readonly IServiceCollection _services;

        public ServiceCollectionTypeRegistrar(IServiceCollection services)
        {
            _services = services;
        }

        public void RegisterType<TFrom, TTo>() where TTo : TFrom
        {
            _services.AddTransient(typeof(TFrom), typeof(TTo));
        }

        public void RegisterType<T>()
        {
            _services.AddTransient(typeof(T));
        }
    }
}

namespace CYLATRO.Infrastructure.Modularity
{
    public interface IModule
    {
        void Initialize();

        void Shutdown();
    }
}
