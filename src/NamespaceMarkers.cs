// 只被引用的命名空间的标记类
namespace MockExamClient.Common
{
    /// <summary>
    /// Static and empty: it cannot be instantiated and holds no members.
    /// </summary>
    internal static class NamespaceMarker { }
}

namespace MockExamClient.DBManager
{
    internal static class NamespaceMarker { }
}

namespace MockExamClient.Modules.DB
{
    internal static class NamespaceMarker { }
}
