/*
 * Lists three program kinds; their values follow declaration order from zero.
 */
namespace MS.Programs
{
    public enum ProgramType
    {
        ProXL,
        DocMaker,
        DocFiller
    }
}
