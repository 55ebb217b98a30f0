/*
 * Supplies text, either as a whole or for an integer index.
 */
namespace FDPKAOLLKLNMBAMDFFDLDPNIENFKPNMAPIEA
{
    public interface ITextProvider
    {
        string GetText();
        string GetText(int index);
    }
}
