// Stand-in: namespaces of outside SDKs (Tencent TLS signature, social login, WeChat crypto and JSAPI pay,
// Swagger.Net, JPush's Java-style packages) that the controllers import but take no type from.
namespace TLSSigAPIv2 { }
namespace CommonSocialAccount { }
namespace Tencent { }
namespace WxJsApiPay { }
namespace Swagger.Net.Annotations { }
namespace cn.jpush.api.push.model { }
namespace cn.jpush.api.push.model.audience { }
namespace cn.jpush.com.thoughtworks.xstream.core.util { }
// Alipay util/request/domain namespaces imported by UserController and ShuPinController (their stand-ins come with their packages)
namespace Aop.Api.Util { }
namespace Aop.Api.Request { }
namespace Aop.Api.Domain { }
// Alipay request namespace imported by the boilerplate controllers (Danwei, DingYue, Gaoxiao...)
namespace Aop.Api.Request { }
