/*
 * Declares a delegate that selects an IConversorService implementation from a conversion origin
 * value.
 */
using JalviVan.Conversor.Model.Enum;
using JalviVan.Conversor.Service.Conversor;

namespace JalviVan.Conversor.Service.Setup
{
    public static class ServicesDelegate
    {
        public delegate IConversorService ConversaoResolver(EnumOrigemConversao tp);
    }
}
