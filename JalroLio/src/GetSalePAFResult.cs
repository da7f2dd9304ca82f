using System;
using System.Globalization;

namespace JalroLio
{
    /// <summary>
    /// One fuelling sale read from the concentrator. The record is one line of fields separated by
    /// ';': nozzle index (0..499), date and time (yyyy-MM-dd HH:mm:ss), volume, unit price, total
    /// and the concentrator's sale id, numbers with a '.' decimal point, e.g.
    /// "5;2026-12-14 10:30:00;20.000;6.190;123.80;000123". The other members are filled by the
    /// controller from its nozzle and product maps.
    /// </summary>
    public class GetSalePAFResult
    {
        public string raw { get; set; }
        public int bico { get; set; }
        public DateTime Tempo { get; set; }
        public double VolumeTotal { get; set; }
        public double PrecoUnitario { get; set; }
        public double ValorTotal { get; set; }
        public string idpdv { get; set; }
        public string BicoNaPista { get; set; }
        public string TipoDeCombustivel { get; set; }
        public string NomeDoProduto { get; set; }
        public string precoTotalBunker { get; set; }
        public string precoUnitarioBunker { get; set; }
        public string volumeBunker { get; set; }

        public GetSalePAFResult()
        {
        }

        public GetSalePAFResult(string raw)
        {
            this.raw = raw;
            string[] fields = raw.Trim().Split(';');
            bico = int.Parse(fields[0], CultureInfo.InvariantCulture);
            Tempo = DateTime.ParseExact(fields[1], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            VolumeTotal = double.Parse(fields[2], CultureInfo.InvariantCulture);
            PrecoUnitario = double.Parse(fields[3], CultureInfo.InvariantCulture);
            ValorTotal = double.Parse(fields[4], CultureInfo.InvariantCulture);
            idpdv = fields[5];
        }
    }
}
