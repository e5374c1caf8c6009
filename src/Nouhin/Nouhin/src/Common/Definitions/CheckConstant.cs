namespace Nouhin.Src.Common.Definitions
{
  #region 定義文 
  public class CheckConstant
  {
    public CheckConstant()
    {
    }
  }
  #endregion
}
