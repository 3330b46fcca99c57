/*
 * Maps Aluno to a SQL Server database and stores each NotaAluno value as its enum member name, so
 * the column holds text such as "D" rather than a number. NotaValueConverter only forwards its two
 * expressions to the EF Core base converter.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using System;

namespace EFCore_ConvertValue.Model
{
    public class AppDbContext : DbContext
    {
        public DbSet<Aluno> Alunos { get; set; }

        protected override void OnConfiguring
                (DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlServer(@"Data Source=dbhost.example;Initial Catalog=ABDemoDB;Integrated Security=True");
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {

            modelBuilder.Entity<Aluno>().Property(p => p.Nota)
                .HasConversion(typeof(string));

            // This converter, set after the string provider type above, is the one in effect:
            // writing D yields "D", and reading runs Enum.Parse, which throws for text that names
            // no member.
            modelBuilder.Entity<Aluno>().Property(p => p.Nota)
                .HasConversion(new NotaValueConverter(
                   v => Enum.GetName(typeof(NotaAluno), v),
                   n => (NotaAluno)Enum.Parse(typeof(NotaAluno), n)));
        }
    }
    internal class NotaValueConverter : ValueConverter<NotaAluno, string>
    {
        public NotaValueConverter(
            System.Linq.Expressions.Expression<Func<NotaAluno, string>> convertToStoreExpression,
            System.Linq.Expressions.Expression<Func<string, NotaAluno>> convertFromStoreExpression,
            ConverterMappingHints mappingHints = null)
            : base(convertToStoreExpression, convertFromStoreExpression, mappingHints)
        {
        }
    }
}
