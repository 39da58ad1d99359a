// 只被引用、不含类型的命名空间
namespace WebApi.Common { }
namespace WebApi.Models { }
namespace WebApi.Codes { }
namespace JDZJModel.Newtonsoft.Json { }
namespace JDZJModel.Newtonsoft.Json.Linq { }
namespace JDZJDAL.PaicaiEntity { }
