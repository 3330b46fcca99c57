/*
 * Letter grades A to F, stored by name, not number.
 */
namespace EFCore_ConvertValue.Model
{
    public enum NotaAluno
    {
        A, B, C, D, E, F
    }
}
