/*
 * Builds an AutoMapper mapper from one mapping profile; each call creates a new configuration and
 * a new mapper.
 */
using AutoMapper;
using JalviVan.Conversor.Model.Map;

namespace JalviVan.Conversor.Service.Profiles
{
    public abstract class ConversionProfiles
    {
        #region Funcoes

        protected IMapper _sysPdv()
        {
            return new MapperConfiguration(cfg =>
            {
                cfg.AddProfile<SysPdvPMap>();
            }).CreateMapper();
        }

        #endregion Funcoes
    }
}
