/*
 * Runs the program's entry point and uses AppDbContext directly to check that students are saved
 * and listed, and that the grade enum is stored in its column as the member's name. The
 * constructor empties the database before each test, but rows pile up across runs within one test.
 */
using System;
using System.IO;
using System.Linq;
using EFCore_ConvertValue.Model;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace EFCore_ConvertValue.Tests
{
    public class AlunosTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this wipe runs before every test.
        /// </summary>
        public AlunosTests()
        {
            using (var contexto = new AppDbContext())
            {
                contexto.Database.EnsureDeleted();
            }
        }

        static string[] RodaPrograma()
        {
            var saida = new StringWriter();
            // One newline on standard input lets any line the program reads return at once.
            Console.SetIn(new StringReader(Environment.NewLine));
            Console.SetOut(saida);
            typeof(AppDbContext).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            // Empty lines are dropped before comparing.
            return saida.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void ProgramaIncluiAlunoEListaTodosOsGravados()
        {
            const string linha = "   Vitória SQL             D         ";

            Assert.Equal(new[] { linha }, RodaPrograma());
            // Nothing deletes the database between runs, so the second run lists both rows.
            Assert.Equal(new[] { linha, linha }, RodaPrograma());
        }

        [Fact]
        public void NotaGravadaComoTextoELidaDeVolta()
        {
            using (var contexto = new AppDbContext())
            {
                contexto.Database.EnsureCreated();
                contexto.Add(new Aluno { Nome = "Ana", Curso = "C#", Nota = NotaAluno.B });
                contexto.Add(new Aluno { Nome = "Rui", Curso = "SQL", Nota = NotaAluno.F });
                contexto.SaveChanges();

                // SqlQueryRaw<string> reads the column named Value, hence the alias.
                var textos = contexto.Database
                    .SqlQueryRaw<string>("SELECT Nota AS Value FROM Alunos ORDER BY AlunoId").ToList();
                Assert.Equal(new[] { "B", "F" }, textos);
            }
            // A fresh context reads from the database, not from tracked entities.
            using (var contexto = new AppDbContext())
            {
                var notas = contexto.Alunos.OrderBy(a => a.AlunoId).Select(a => a.Nota).ToList();
                Assert.Equal(new[] { NotaAluno.B, NotaAluno.F }, notas);
            }
        }

        [Fact]
        public void NotaQueNaoEUmNomeExatoFalhaNaLeitura()
        {
            using (var contexto = new AppDbContext())
            {
                contexto.Database.EnsureCreated();
                // Lower-case "d" is written directly, bypassing the enum conversion.
                contexto.Database.ExecuteSqlRaw(
                    "INSERT INTO Alunos (Nome, Curso, Nota) VALUES ({0}, {1}, {2})", "Rui", "SQL", "d");

                // The stored text must match a member name exactly, case included.
                Assert.Throws<ArgumentException>(() => contexto.Alunos.ToList());
            }
        }
    }
}
