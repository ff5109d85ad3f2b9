/*
 * Turns a Zenlenex NFe document into fixed-width exchange-item records of type "04". Each property
 * carries a SysParse range giving its start and end character positions in the record.
 * ObterItemTroca first checks the document header. It then builds one record per qualifying detail
 * line: header values are repeated on every record, tax fields come from
 * ItemVendidoFunctions.ObterICMS, and numbers are formatted through
 * NumbersFunctions.FormataDecimal. Every field is held as a string.
 */
using AutoMapper;
using static JalviVan.Conversor.Model.Zenlenex.XmlIntegracao;
using JalviVan.Conversor.Model.Sys.Utils;
using JalviVan.Conversor.Service.Extensions.Attributes;
using JalviVan.Conversor.Utils;
using Zenlenex_Framework.Util;
using System.Collections.Generic;
using System.Linq;

namespace JalviVan.Conversor.Model.Sys
{
    /// <summary>
    /// Each field's Fim equals the next field's Inicio, so the ranges tile the record from position
    /// 0 to 472 with no gaps or overlaps. A field's width is Fim minus Inicio; for example, Loja
    /// spans 2 to 6, which is four characters.
    /// </summary>
    public class ItemTrocaSysModel
    {
        [SysParse(Inicio = 0, Fim = 2)]
        public string TipoRegistro { get; set; }

        [SysParse(Inicio = 2, Fim = 6)]
        public string Loja { get; set; }

        [SysParse(Inicio = 6, Fim = 9)]
        public string Caixa { get; set; }

        [SysParse(Inicio = 9, Fim = 13)]
        public string Operador { get; set; }

        [SysParse(Inicio = 13, Fim = 19)]
        public string Sequencial { get; set; }

        [SysParse(Inicio = 19, Fim = 21)]
        public string CodigoDaSecao { get; set; }

        [SysParse(Inicio = 21, Fim = 24)]
        public string CodigoDaTributacao { get; set; }

        [SysParse(Inicio = 24, Fim = 29)]
        public string AliquotaICMS { get; set; }

        [SysParse(Inicio = 29, Fim = 35)]
        public string ReducaoICMS { get; set; }

        /// <summary>
        /// The eight characters here match the "ddMMyyyy" format that ObterItemTroca writes into
        /// Data.
        /// </summary>
        [SysParse(Inicio = 35, Fim = 43)]
        public string Data { get; set; }

        [SysParse(Inicio = 43, Fim = 57)]
        public string CodigoDoProduto { get; set; }

        [SysParse(Inicio = 57, Fim = 66)]
        public string Quantidade { get; set; }

        [SysParse(Inicio = 66, Fim = 78)]
        public string ValorUnitario { get; set; }

        [SysParse(Inicio = 78, Fim = 82)]
        public string VendedorVenda { get; set; }

        [SysParse(Inicio = 82, Fim = 86)]
        public string VendedorTroca { get; set; }

        [SysParse(Inicio = 86, Fim = 91)]
        public string ComissaoVenda { get; set; }

        [SysParse(Inicio = 91, Fim = 97)]
        public string SequencialECF { get; set; }

        [SysParse(Inicio = 97, Fim = 100)]
        public string NumeroECF { get; set; }

        /// <summary>
        /// The four characters here match the "HHmm" format that ObterItemTroca writes into Hora.
        /// </summary>
        [SysParse(Inicio = 100, Fim = 104)]
        public string Hora { get; set; }

        [SysParse(Inicio = 104, Fim = 108)]
        public string Autorizacao { get; set; }

        /// <summary>
        /// Separacao appears only on free-text and identifier fields such as this one. Cliente
        /// spans 148 minus 108, which is 40 characters.
        /// </summary>
        [SysParse(Inicio = 108, Fim = 148, Separacao = ' ')]
        public string Cliente { get; set; }

        [SysParse(Inicio = 148, Fim = 158, Separacao = ' ')]
        public string Telefone { get; set; }

        [SysParse(Inicio = 158, Fim = 218, Separacao = ' ')]
        public string Endereco { get; set; }

        [SysParse(Inicio = 218, Fim = 238, Separacao = ' ')]
        public string Identidade { get; set; }

        [SysParse(Inicio = 238, Fim = 252, Separacao = ' ')]
        public string CPF { get; set; }

        [SysParse(Inicio = 252, Fim = 264)]
        public string Desconto { get; set; }

        [SysParse(Inicio = 264, Fim = 284, Separacao = ' ')]
        public string Serie { get; set; }

        [SysParse(Inicio = 284, Fim = 285)]
        public string TipoDePreco { get; set; }

        [SysParse(Inicio = 285, Fim = 291)]
        public string Operador2 { get; set; }

        [SysParse(Inicio = 291, Fim = 297)]
        public string VendedorVenda2 { get; set; }

        [SysParse(Inicio = 297, Fim = 303)]
        public string VendedorTroca2 { get; set; }

        [SysParse(Inicio = 303, Fim = 309)]
        public string Autorizacao2 { get; set; }

        /// <summary>
        /// Three characters wide. ObterItemTroca derives this value by subtracting 100 from the
        /// integer form of the item's Devolucao_Serie.
        /// </summary>
        [SysParse(Inicio = 309, Fim = 312)]
        public string NumeroDoCaixaDeOrigem { get; set; }

        [SysParse(Inicio = 312, Fim = 320)]
        public string DataTransacaoDeOrigem { get; set; }

        [SysParse(Inicio = 320, Fim = 326)]
        public string SequencialInternoOrigem { get; set; }

        [SysParse(Inicio = 326, Fim = 332)]
        public string SequencialECFOrigem { get; set; }

        [SysParse(Inicio = 332, Fim = 352, Separacao = ' ')]
        public string CodigoAuxiliar { get; set; }

        [SysParse(Inicio = 352, Fim = 392, Separacao = ' ')]
        public string IdMovZenlenex { get; set; }

        [SysParse(Inicio = 392, Fim = 432, Separacao = ' ')]
        public string IdProdZenlenex { get; set; }

        [SysParse(Inicio = 432, Fim = 472, Separacao = ' ')]
        public string IdEnvioZenlenex { get; set; }

        /// <summary>
        /// Does not read or change the instance's own properties, so any instance can serve as the
        /// converter. Returns an empty list, never null, when the document fails any header check.
        /// </summary>
        public ICollection<ItemTrocaSysModel> ObterItemTroca(ArqXmlZenlenex model)
        {
            List<ItemTrocaSysModel> lista = new List<ItemTrocaSysModel>();
            // The null-conditional also covers a null model, so both a missing model and a missing
            // NFe yield the empty list.
            if (model?.NFe == null)
            {
                return lista;
            }

            // Only movement type "91" produces records. Any other value ends the method with
            // nothing added.
            if (model?.NFe.InfNFe.Ide.TpMov != "91")
            {
                return lista;
            }

            // The final status must also be exactly "2" for records to be built.
            if (model?.NFe.InfNFe.Ide.IndStatusFinal != "2")
            {
                return lista;
            }

            // Detail lines whose IndStatus is not "0" are skipped. Records keep the order in which
            // the detail lines appear.
            foreach (var item in model.NFe.InfNFe.Det.Where(x => x.IndStatus == "0"))
            {
                // When there is no product or no return date, the value stays as an empty string
                // and is written unchanged into DataTransacaoDeOrigem.
                var dtEmissaoOriginal = item.Prod?.Devolucao_DtEmissao ?? "";
                if (dtEmissaoOriginal.Length > 0)
                {
                    try
                    {
                        // Takes the characters at positions 6–7, then 4–5, then 0–3, so "YYYYMMDD"
                        // becomes "DDMMYYYY". A value shorter than eight characters makes
                        // Substring throw; the empty catch then keeps the original text.
                        dtEmissaoOriginal = dtEmissaoOriginal.Substring(6, 2) + dtEmissaoOriginal.Substring(4, 2) + dtEmissaoOriginal.Substring(0, 4);
                    }
                    catch { }
                }

                // Supplies Tributacao, pICMS and pRedBC, which fill the three tax fields of the
                // record.
                TributosDoItemVendido tributosVendidos = ItemVendidoFunctions.ObterICMS(item.Imposto);

                // Both VendedorVenda and VendedorTroca take the item's IdVendedor. The operator id
                // fills Operador, Autorizacao and all four "2" fields. Endereco is built by string
                // concatenation, so with no destination it still contains its separators, as ",  -
                // ". CPF falls back to CNPJ and can end up null. For NumeroDoCaixaDeOrigem, a
                // series that converts to 101 gives "1", and a null series gives "-100".
                // CodigoAuxiliar takes CEAN, otherwise CEANTrib, otherwise CProd.
                lista.Add(new ItemTrocaSysModel
                {
                    TipoRegistro = "04",
                    Loja = model.NFe.InfNFe.Emit.IdLoja,
                    Caixa = model.NFe.InfNFe.Ide.NumCaixa,
                    Operador = model.NFe.InfNFe.Ide.IdOperador,
                    Sequencial = model.NFe.InfNFe.Ide.SequencialNumero.ToString(),
                    CodigoDaSecao = "00",
                    CodigoDaTributacao = tributosVendidos.Tributacao,
                    AliquotaICMS = NumbersFunctions.FormataDecimal(tributosVendidos.pICMS, 2),
                    ReducaoICMS = NumbersFunctions.FormataDecimal(tributosVendidos.pRedBC, 3),
                    Data = Converte.ToDate(model.NFe.InfNFe.Ide.DhEmi, false).ToString("ddMMyyyy"),
                    CodigoDoProduto = item.Prod.IdProduto,
                    Quantidade = NumbersFunctions.FormataDecimal(item.Prod.QCom, 3),
                    ValorUnitario = NumbersFunctions.FormataDecimal(item.Prod.VUnCom, 2),
                    VendedorVenda = item.Prod.IdVendedor,
                    VendedorTroca = item.Prod.IdVendedor,
                    ComissaoVenda = "0",
                    SequencialECF = model.NFe.InfNFe.Ide.NNF,
                    NumeroECF = model.NFe.InfNFe.Ide.NumCaixa,
                    Hora = Converte.ToDate(model.NFe.InfNFe.Ide.DhEmi, false).ToString("HHmm"),
                    Autorizacao = model.NFe.InfNFe.Ide.IdOperador,
                    Cliente = model.NFe.InfNFe.Dest?.XNome ?? "",
                    Telefone = model.NFe.InfNFe.Dest?.EnderDest?.Fone ?? "",
                    Endereco = model.NFe.InfNFe.Dest?.EnderDest?.XLgr + ", " + model.NFe.InfNFe.Dest?.EnderDest?.Nro + " - " + model.NFe.InfNFe.Dest?.EnderDest?.XCpl,
                    Identidade = "",
                    CPF = model.NFe.InfNFe.Dest?.CPF ?? model.NFe.InfNFe.Dest?.CNPJ,
                    Desconto = NumbersFunctions.FormataDecimal(item.Prod.VDesc, 2),
                    Serie = model.NFe.InfNFe.Ide.Serie,
                    TipoDePreco = "1",
                    Operador2 = model.NFe.InfNFe.Ide.IdOperador,
                    VendedorVenda2 = model.NFe.InfNFe.Ide.IdOperador,
                    VendedorTroca2 = model.NFe.InfNFe.Ide.IdOperador,
                    Autorizacao2 = model.NFe.InfNFe.Ide.IdOperador,
                    NumeroDoCaixaDeOrigem = ((item.Prod?.Devolucao_Serie != null ? Converte.ToInt(item.Prod.Devolucao_Serie) : 0) - 100).ToString(),
                    DataTransacaoDeOrigem = dtEmissaoOriginal,
                    SequencialInternoOrigem = item.Prod?.Devolucao_Venda ?? "0",
                    SequencialECFOrigem = item.Prod?.Devolucao_Venda ?? "0",
                    CodigoAuxiliar = !string.IsNullOrEmpty(item.Prod.CEAN) ? item.Prod.CEAN : (!string.IsNullOrEmpty(item.Prod.CEANTrib) ? item.Prod.CEANTrib : item.Prod.CProd),
                    IdMovZenlenex = model?.NFe.InfNFe.Ide.IdMov,
                    IdProdZenlenex = item.IdProd
                });
            }

            // The list contains one record for each detail line that passed the IndStatus filter.
            return lista;
        }
    }
}
