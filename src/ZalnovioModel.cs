/*
 * Maps a PostgreSQL table of registrant rows through an Entity Framework Core context, which reads
 * its connection string from the application's configuration when the context is configured.
 */
using System;
using System.Configuration;
using Microsoft.EntityFrameworkCore;

namespace Zalnovio
{
    public class ZalnovioContainer : DbContext
    {
        public DbSet<Cadastro> Cadastro { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // A missing "ZalnovioContainer" entry makes the indexer return null, so this line
            // throws before any query runs.
            optionsBuilder.UseNpgsql(ConfigurationManager.ConnectionStrings["ZalnovioContainer"].ConnectionString);
        }
    }

    public class Cadastro
    {
        public int Id { get; set; }
        public string cpf { get; set; }
        public string nome { get; set; }
        public string tamanho { get; set; }
        public string padrinho { get; set; }
        public string usuario { get; set; }
        public string CELULAR { get; set; }
        public string EMAIL { get; set; }
        /// <summary>
        /// Nullable, so a row can exist without this date being set.
        /// </summary>
        public DateTime? dt { get; set; }
    }
}
