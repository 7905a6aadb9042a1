/*
 * Value kinds a data column can hold, numbered from zero.
 */
namespace SelleVik.Zaldator.Api.Client.Models
{
    public enum DataColumnType
    {
        String,
        Number,
        Bool,
        Date,
        Decimal
    }
}
