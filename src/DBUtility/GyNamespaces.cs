//以下命名空间只被 using 引用，不需要其中的类型；各放一个空类使命名空间存在
namespace DBUtility.Gy { internal class ClsNamespace { } }
namespace BLL.Gy { internal class ClsNamespace { } }
namespace Model.Gy { internal class ClsNamespace { } }
namespace Pub_Control { internal class ClsNamespace { } }
