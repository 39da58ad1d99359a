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
