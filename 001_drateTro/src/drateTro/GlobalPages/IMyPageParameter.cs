namespace drateTro.GlobalPages
{
    /// <summary>
    /// A page that MyPageFactory.GoTo hands a parameter to after creating it.
    /// </summary>
    public interface IMyPageParameter
    {
        void OnParamSet(object param);
    }
}
