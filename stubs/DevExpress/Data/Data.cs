// Stands in for DevExpress.Data (the unbound column kinds of the grid).
namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer }
}
