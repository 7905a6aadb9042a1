/*
 * Comparison operators for filter conditions, numbered in declared order from Eq at zero to
 * Between at eleven.
 */
namespace SelleVik.Zaldator.Api.Client.Models
{
    public enum FilterOperator
    {
        Eq,
        Neq,
        Contains,
        Startswith,
        EndsWith,
        Gte,
        Gt,
        Lte,
        Lt,
        ThisDayOfYear,
        ThisMonth,
        Between
    }
}
