namespace ZenlerixComm.HuancunCommServiceReference
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="HuancunCommServiceReference.CommServiceSoap")]
    public interface CommServiceSoap
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LianmengTongbuInfo", ReplyAction="*")]
        bool LianmengTongbuInfo(int type, int action, int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateResumeName", ReplyAction="*")]
        bool UpdateResumeName(int uid);
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CommServiceClient : System.ServiceModel.ClientBase<CommServiceSoap>
    {
        public CommServiceClient() { }

        public bool LianmengTongbuInfo(int type, int action, int id) { return base.Channel.LianmengTongbuInfo(type, action, id); }

        public bool UpdateResumeName(int uid) { return base.Channel.UpdateResumeName(uid); }
    }
}
