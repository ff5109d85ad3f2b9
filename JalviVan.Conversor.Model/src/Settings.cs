/*
 * Groups fixed values as static expression-bodied properties on structs that carry no instance
 * data: a check interval, a default root folder and, under Arquivos, one short code string for
 * each kind of data file.
 */
namespace JalviVan.Conversor.Model
{
    public struct Settings
    {
        /// <summary>
        /// Returned as a bare int with no unit attached, so callers decide how to interpret it.
        /// </summary>
        public static int TempoDeVerificacao => 5000;
        public static string CaminhoPadrao => @"C:\Users\ZENLENEX\Documents\Raiz";

        public struct Arquivos
        {
            public static string Produto => @"SYSPPRO";

            public static string FimDeCarga => @"SYSPFIM";

            public static string Estoque => @"SYSPEST";

            public static string Cliente => @"SYSPCLI";

            public static string Secao => @"SYSPSEC";

            public static string Fornecedor => @"SYSPFOR";

            public static string GrupoDeProduto => @"SYSPGRP";

            public static string Funcionario => @"SYSPFUN";

            public static string SubGrupo => @"SYSPSGB";

            public static string EstoquePorLoja => @"SYSPFUN";

            public static string CodigoAuxiliarDoProdutoEAN => @"SYSPAUX";

            public static string PrecoProgramado => @"SYSPPRP";
        }
    }



}
