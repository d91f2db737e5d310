using AT_1000.Base;

namespace AT_1000.Database
{
    /// <summary>
    /// Shared base for database access classes. It currently adds nothing to clsBase.
    /// </summary>
    class DbAccessBase : clsBase
    {
        #region 共通処理
        public DbAccessBase()
        {
            
        }
        #endregion
    }
}
