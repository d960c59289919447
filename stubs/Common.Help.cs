// Stands in for torneTec.Common.Help (the maker's help viewer).
namespace torneTec.Common.Help
{
    /// <summary>A help viewer.</summary>
    public interface IHelpDesk
    {
    }
}
