/*
 * Creates the schema if needed, inserts one grade-D student, then prints all stored students.
 */
using System;
using EFCore_ConvertValue.Model;

namespace EFCore_ConvertValue
{
    class Program
    {
        static void Main(string[] args)
        {
            using (var contexto = new AppDbContext())
            {
                // Creates database and table only when absent, so every run adds one more row.
                contexto.Database.EnsureCreated();
                IncluiAluno(contexto);
                ListaAluno(contexto);

                Console.ReadLine();
            }
        }
        static void ListaAluno(AppDbContext contexto)
        {
            foreach (var item in contexto.Alunos)
            {
                // Nome right-aligned in 10 characters, Curso and Nota left-aligned in 15 and 10.
                Console.WriteLine(String.Format("{0,10} {1,-15} {2,-10}",
                                        item.Nome, item.Curso, item.Nota));
            }
        }
        static void IncluiAluno(AppDbContext contexto)
        {
            var aluno = new Aluno { Nome = "Vitória", Curso = "SQL", Nota = NotaAluno.D };
            contexto.Add(aluno);
            contexto.SaveChanges();
        }
    }
}
