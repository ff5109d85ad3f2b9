/*
 * Registers the conversion services with Microsoft dependency injection: the converter class as
 * transient, plus a resolver delegate that turns an origin enum value into a converter.
 */
using Microsoft.Extensions.DependencyInjection;
using JalviVan.Conversor.Model.Enum;
using JalviVan.Conversor.Service.Conversor.Classes;

namespace JalviVan.Conversor.Service.Setup
{
    public static class ConversorSetup
    {
        public static IServiceCollection AddServices(this IServiceCollection services)
        {
            services.AddTransient<SysPDVConversor>();

            return services;
        }

        public static IServiceCollection AddResolvers(this IServiceCollection services)
        {
            // The delegate keeps the provider and asks it for a new transient converter on each
            // lookup, which needs AddServices to have run too. Any origin besides the one handled
            // case throws NotImplementedException.
            services.AddTransient(resolver => new ServicesDelegate.ConversaoResolver(((EnumOrigemConversao key) =>
            {
                switch (key)
                {
                    case EnumOrigemConversao.SysPDV:
                        return resolver.GetService<SysPDVConversor>();
                    default:
                        throw new System.NotImplementedException();
                }
            })));

            return services;
        }
    }
}
