using privoRo.Lohn;

namespace drateTro.GlobalPages
{
    /// <summary>
    /// A page that MyPageFactory.GoTo hands the request with its filter to after creating it.
    /// </summary>
    public interface IMyPageQuery
    {
        LohnRequest QueryParam { get; set; }
    }
}
