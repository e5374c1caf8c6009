using Nouhin.Src.Common.Definitions;
using log4net;
using static Nouhin.Src.Common.Definitions.Constant;

namespace Nouhin.Src.Model
{
    /// <summary>
    /// Modelの基底クラス。
    /// </summary>
    public class BaseModel
    {
        /// <summary>デバッグログ用のロガー。</summary>
        internal ILog logger = LogManager.GetLogger(Constant.DebugLog);
    
    }
}
