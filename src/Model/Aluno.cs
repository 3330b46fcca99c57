/*
 * Student entity; its Nota grade is persisted as text by AppDbContext.
 */
namespace EFCore_ConvertValue.Model
{
    public class Aluno
    {
        public int AlunoId { get; set; }
        public string Nome { get; set; }
        public string Curso { get; set; }
        public NotaAluno Nota { get; set; }
    }
}
