/*
 * Builds a compressed receipt acknowledgement by putting the id into RetRecebimentoZenlenexModel
 * and passing it through ToXml, ToBytes and Zip.ComprimirArquivo.
 */
using System;
using Zenlenex_Framework.Util;
using JalviVan.Conversor.Utils;

namespace JalviVan.Conversor.Model.Zenlenex
{
    public static class Recebimento
    {
        public static byte[] CriarRetorno(Guid idEnvio)
        {
            return Zip.ComprimirArquivo(new RetRecebimentoZenlenexModel() { IdRecepcao = idEnvio }.ToXml().ToBytes());
        }
    }
}
