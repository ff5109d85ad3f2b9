using AutoMapper;
using JalviVan.Conversor.Model.Produto.Zenlenex;
using JalviVan.Conversor.Model.Produto.Sys;

namespace JalviVan.Conversor.Model.Map
{
    /// <summary>
    /// AutoMapper profile. Each partial source map fills one field of ProdutoDadosZenlenexModel, so
    /// several sources can be mapped onto the same destination in turn.
    /// </summary>
    public class SysPdvPMap : Profile
    {
        public SysPdvPMap()
        {
            // The self-map allows copying or merging one product model into another.
            CreateMap<ProdutoDadosZenlenexModel, ProdutoDadosZenlenexModel>();

            CreateMap<SubGrupoDeProdutosSysModel, ProdutoDadosZenlenexModel>()
                .ForMember(dest => dest.DescMarca, map => { map.MapFrom(x => x.Descricao); });

            CreateMap<EstoqueSysModel, ProdutoDadosZenlenexModel>()
                .ForMember(dest => dest.QSaldo, map => { map.MapFrom(x => x.SaldoDoEStoque); });

            CreateMap<SecaoSysModel, ProdutoDadosZenlenexModel>()
                .ForMember(dest => dest.DescCategoria, map => { map.MapFrom(x => x.DescricaoDaSecao); });
        }
    }
}
